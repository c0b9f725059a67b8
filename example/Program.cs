// Does the engine's part for the game's scripts: builds the objects a scene would hold, sets their
// fields, plays frames and calls the handlers that buttons and animation events are wired to.
using System;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Console.WriteLine("1. Home");
var home = new GameObject();
var homeAnim = home.AddComponent<Animator>();
var homeController = home.AddComponent<HomeController>();
// Frame sends Start to each live behaviour that hasn't had it, so Start has run before ShowHole;
// Awake and OnEnable already ran inside AddComponent.
Engine.Frame(0.1f);
homeController.ShowHole();
Console.WriteLine($"showHole: {homeAnim.GetBool("showHole")}");
homeController.HideHole();
Console.WriteLine($"active after HideHole: {home.activeSelf}");

Console.WriteLine("2. Title");
var title = new GameObject().AddComponent<GameName>();
title.onAnimationComplete = () => Console.WriteLine("onAnimationComplete called");
title.CompleteAnimation();

Console.WriteLine("3. Help");
var helpObject = new GameObject();
var help = helpObject.AddComponent<HelpPanel>();
// These fields are set after AddComponent, when Awake and OnEnable have already run, but before
// the first frame, where Start runs.
help.helpPanel = helpObject.AddComponent<Animator>();
help.content = new GameObject().AddComponent<Text>();
help.image = new GameObject().AddComponent<Image>();
help.helpImageList = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
help.nextButton = new GameObject().AddComponent<Button>();
help.previousButton = new GameObject().AddComponent<Button>();
help.onClose = () => Console.WriteLine("onClose called");
void ShowPage(string step) {
    // In the test, one 0.1 s frame after a page turn still shows the old page and a second frame
    // shows the new one, so 0.25 s lets each turn finish.
    Engine.Frame(0.25f);
    Console.WriteLine($"{step}: '{help.content.text.Substring(0, 30)}...' next {help.nextButton.gameObject.activeSelf}, previous {help.previousButton.gameObject.activeSelf}");
}
help.SetShowHelpPanel(true);
ShowPage("open");
// With four pages, the fourth press finds the last page, where the test expects paging to stop and
// next to be hidden; the loop below does the same at the first page.
for (int i = 0; i < 4; i++) { help.ShowNext(); ShowPage("next"); }
for (int i = 0; i < 4; i++) { help.ShowPrevious(); ShowPage("previous"); }
// The test expects two closes to call onClose once and to save SHOW_HELP as 1.
help.SetShowHelpPanel(false);
help.SetShowHelpPanel(false);
Console.WriteLine($"ShowHelp saved: {PlayerPrefs.GetInt(Settings.SHOW_HELP)}");

Console.WriteLine("4. Level complete");
var completeObject = new GameObject();
// Inactive first, so Awake and OnEnable wait for SetActive(true) below, after the fields are
// filled.
completeObject.SetActive(false);
var complete = completeObject.AddComponent<LevelComplete>();
complete.currentMove = new GameObject().AddComponent<Text>();
complete.bestMove = new GameObject().AddComponent<Text>();
complete.premiumBtn = new GameObject();
complete.restoreBtn = new GameObject();
completeObject.SetActive(true);
// BUY_ITEM is unset in this run, so IsBuyItem reads 0, which is false, and the test expects both
// buttons shown.
Console.WriteLine($"premium shown: {complete.premiumBtn.activeSelf}, restore shown: {complete.restoreBtn.activeSelf}");
foreach (var current in new[] { 12, 15 }) {
    complete.SetNewMove(current, 12);
    var c = complete.currentMove.color;
    Console.WriteLine($"move {complete.currentMove.text}, {complete.bestMove.text}, colour ({c.r}, {c.g}, {c.b})");
}

Console.WriteLine("5. Premium");
var premiumObject = new GameObject();
var premium = premiumObject.AddComponent<UpgradePremium>();
premium.upgradeDescriptText = premiumObject.AddComponent<Text>();
premium.upgradePremium = premiumObject.AddComponent<Animator>();
Engine.Frame(0.1f);
premium.SetShowUpdragePremium(true);
Console.WriteLine($"{premium.upgradeDescriptText.text}; isShow: {premium.upgradePremium.GetBool("isShow")}");

Console.WriteLine("6. Fade");
var fade = new GameObject().AddComponent<FadeEffect>();
fade.fadeOutTexture = new Texture2D();
// Nothing is loaded; live behaviours are only sent OnLevelWasLoaded. In the test, a 0.25 s frame
// after this takes alpha from 1 to 0.8, which is 0.8 per second, and a longer frame stops it at 0.
SceneManager.LoadScene(1);
for (int i = 0; i < 4; i++) { Engine.Frame(0.5f); Console.WriteLine($"fading in, alpha {GUI.color.a:0.00}"); }
Console.WriteLine($"BeginFade(1) speed {fade.BeginFade(1)}");
for (int i = 0; i < 4; i++) { Engine.Frame(0.5f); Console.WriteLine($"fading out, alpha {GUI.color.a:0.00}"); }

Console.WriteLine("7. Scale animation");
var map = new GameObject().AddComponent<MapManager>();
var block = new GameObject();
block.AddComponent<Animator>();
map.animObject.Add(block);
// In the test this scales in 0.25 s frames: y is 1, then 0.5 (2 × 0.25 off 1), then 0, and at 1 s
// the block is destroyed and dropped from animObject.
map.StartCoroutine(AnimationUtil.Fade(block, 2f, 0.5f, new Vector3(1, 0, 1), true));
for (int i = 1; i <= 5; i++) {
    Engine.Frame(0.25f);
    // block == null uses the stub's operator, which is true once the block is destroyed, while its
    // transform can still be read.
    Console.WriteLine($"{i * 0.25f:0.00} s: scale y {block.transform.localScale.y}, destroyed {block == null}, in animObject {map.animObject.Contains(block)}");
}

Console.WriteLine("8. Level file");
// Read from Resources/level1.txt beside the program and indexed [row, column]; cells past the end
// of a row stay null.
var grid = LevelLoader.GetTextFromFile("level1");
for (int row = 0; row < 4; row++) {
    Console.WriteLine(string.Join(" ", Enumerable.Range(0, 6).Select(column => grid[row, column])));
}
foreach (var cell in grid) {
    if (Util.IsHardSwitch(cell) || Util.IsSoftSwitch(cell)) {
        Console.WriteLine($"{cell}: switch {Util.GetCellNumber(cell)}, hard {Util.IsHardSwitch(cell)}, soft {Util.IsSoftSwitch(cell)}, open {Util.IsOpenSwitch(cell)}, closed {Util.IsCloseSwitch(cell)}");
    }
}
// The test expects a not-found message and every cell null, so this counts 0.
var missing = LevelLoader.GetTextFromFile("level999");
Console.WriteLine($"cells filled: {missing.Cast<string>().Count(cell => cell != null)}");

Console.WriteLine("9. Data");
foreach (var json in new[] { "{'id':1,'Name':'Forest','TotalLevel':3,'ListStep':[7,9,12]}", "{'id':2,'Name':'Desert','TotalLevel':3}" }) {
    var worldItem = new GameObject().AddComponent<WorldItem>();
    worldItem.data = JsonConvert.DeserializeObject<World>(json);
    Console.WriteLine($"World {worldItem.data.id} {worldItem.data.Name}, {worldItem.data.TotalLevel} levels, steps [{string.Join(", ", worldItem.data.ListStep)}]");
}
var levelItem = new GameObject().AddComponent<LevelItem>();
levelItem.data = JsonConvert.DeserializeObject<Item>("{'level':'1-1','step':7,'isLock':false}");
Console.WriteLine($"Item {levelItem.data.level}: step {levelItem.data.step}, locked {levelItem.data.isLock}");
