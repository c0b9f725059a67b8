/*
 * Checks the game scripts on the stub engine: each test builds objects, fills the fields a scene
 * would hold, plays frames with Engine.Frame or calls handlers directly, then asserts on
 * components, GUI.color, PlayerPrefs or files. The stub keeps PlayerPrefs, GUI.color and its list
 * of behaviours in static fields, so behaviours made by one test stay live and keep getting Start,
 * coroutines and OnGUI in later tests' frames. The help and level-complete tests therefore set the
 * PlayerPrefs keys they read before using them.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time over the stand-in's static state.
public class GameTests
{
    /// <summary>
    /// Starts the scale coroutine on a fresh block listed in a new MapManager; StartCoroutine runs
    /// it to its first yield at once, and the block's y scale heads for y.
    /// </summary>
    static (GameObject, MapManager) StartScale(bool destroyAfterAnim, float y = 0)
    {
        var map = new GameObject().AddComponent<MapManager>();
        var block = new GameObject();
        map.animObject.Add(block);
        map.StartCoroutine(AnimationUtil.Fade(block, 2f, 0.5f, new Vector3(1, y, 1), destroyAfterAnim));
        return (block, map);
    }

    [Fact]
    public void ScaleAnimationWaitsScalesAtSpeedThenDestroys()
    {
        var (block, map) = StartScale(true);
        // Frame 1 leaves 0.25 s of the 0.5 s wait, so nothing moves. On frame 2 the wait runs out
        // and the coroutine scales 2 × 0.25 = 0.5 off 1. Frame 3 reaches 0 with the block still
        // alive, and frame 4 destroys it.
        Engine.Frame(0.25f);
        Assert.Equal(1f, block.transform.localScale.y);
        Engine.Frame(0.25f);
        Assert.Equal(0.5f, block.transform.localScale.y);
        Engine.Frame(0.25f);
        Assert.True(block.transform.localScale.y == 0 && block != null);
        Engine.Frame(0.25f);
        Assert.True(block == null);
        Assert.Empty(map.animObject);
        // 1 + (0.1 - 1) rounds to 0.10000002, never equal to 0.1f
        (block, map) = StartScale(true, 0.1f);
        for (int i = 0; i < 4; i++) Engine.Frame(0.25f);
        Assert.True(block == null);
    }

    [Fact]
    public void ScaleAnimationWithoutDestroyKeepsObject()
    {
        var (block, map) = StartScale(false);
        // Six frames, 1.5 s, outlast the 1 s the destroying run needs, so the block survives for a
        // reason other than time.
        for (int i = 0; i < 6; i++) Engine.Frame(0.25f);
        Assert.True(block != null && map.animObject.Contains(block));
    }

    [Fact]
    public void FadeTurnsAndClampsAlpha()
    {
        var fade = new GameObject().AddComponent<FadeEffect>();
        // BeginFade(1) returns the speed, 0.8, and the first frame then holds alpha at 1.
        Assert.Equal(0.8f, fade.BeginFade(1));
        Engine.Frame(0.25f);
        Assert.Equal(1f, GUI.color.a);
        SceneManager.LoadScene(1);
        Engine.Frame(0.25f);
        // After the load, a 0.25 s frame takes 0.8 × 0.25 = 0.2 off 1, and float error needs the
        // 4-decimal check. The 2 s frame would give −0.8 and is clamped to 0.
        Assert.Equal(0.8f, GUI.color.a, 4);
        Engine.Frame(2f);
        Assert.Equal(0f, GUI.color.a);
    }

    [Fact]
    public void TitleAnimationEventCallsHandler()
    {
        var title = new GameObject().AddComponent<GameName>();
        int calls = 0;
        title.onAnimationComplete = () => calls++;
        title.CompleteAnimation();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void HelpPanelPagesStopAtBothEndsAndFirstCloseSaves()
    {
        // PlayerPrefs is shared by all tests, so SHOW_HELP starts at 0 here, which lets the close
        // be seen saving 1.
        PlayerPrefs.SetInt(Settings.SHOW_HELP, 0);
        var help = new GameObject().AddComponent<HelpPanel>();
        help.helpPanel = help.gameObject.AddComponent<Animator>();
        help.content = help.gameObject.AddComponent<Text>();
        help.image = help.gameObject.AddComponent<Image>();
        help.helpImageList = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        help.nextButton = new GameObject().AddComponent<Button>();
        help.previousButton = new GameObject().AddComponent<Button>();
        help.SetShowHelpPanel(true);
        int closes = 0;
        // onClose is attached after opening, so only closes are counted.
        help.onClose = () => closes++;
        Assert.True(help.nextButton.gameObject.activeSelf && !help.previousButton.gameObject.activeSelf);
        help.ShowNext();
        // One 0.1 s frame after ShowNext still shows the first page; the page turns on the second
        // frame.
        Engine.Frame(0.1f);
        Assert.StartsWith("Get the block", help.content.text);
        Engine.Frame(0.1f);
        Assert.StartsWith("Bridges", help.content.text);
        Assert.Same(help.helpImageList[1], help.image.sprite);
        Assert.True(help.previousButton.gameObject.activeSelf);
        // From page 2, the second press reaches page 4, the last one; the third press is ignored
        // there and next is hidden.
        for (int i = 0; i < 3; i++) { help.ShowNext(); Engine.Frame(0.25f); }
        Assert.StartsWith("Yellow tiles", help.content.text);
        Assert.False(help.nextButton.gameObject.activeSelf);
        // Three presses lead back to page 1; the fourth is ignored and previous is hidden.
        for (int i = 0; i < 4; i++) { help.ShowPrevious(); Engine.Frame(0.25f); }
        Assert.StartsWith("Get the block", help.content.text);
        Assert.False(help.previousButton.gameObject.activeSelf);
        help.ShowNext();
        Engine.Frame(0.25f);
        help.SetShowHelpPanel(true);
        Assert.StartsWith("Get the block", help.content.text);
        help.SetShowHelpPanel(false);
        help.SetShowHelpPanel(false);
        Assert.Equal(1, closes);
        Assert.Equal(1, PlayerPrefs.GetInt(Settings.SHOW_HELP));
    }

    [Fact]
    public void HomeShowsHoleAfterStartAndHides()
    {
        var home = new GameObject().AddComponent<HomeController>();
        var anim = home.gameObject.AddComponent<Animator>();
        Engine.Frame(0.1f);
        home.ShowHole();
        Assert.True(anim.GetBool("showHole"));
        home.HideHole();
        Assert.False(home.gameObject.activeSelf);
    }

    static LevelComplete ShowLevelComplete()
    {
        var go = new GameObject();
        // Made inactive first, so the stub holds Awake and OnEnable back until SetActive(true),
        // after the fields are set.
        go.SetActive(false);
        var complete = go.AddComponent<LevelComplete>();
        complete.currentMove = go.AddComponent<Text>();
        complete.bestMove = new GameObject().AddComponent<Text>();
        complete.premiumBtn = new GameObject();
        complete.restoreBtn = new GameObject();
        go.SetActive(true);
        return complete;
    }

    [Fact]
    public void LevelCompleteShowsMovesAndPremiumWhileNotBought()
    {
        PlayerPrefs.SetInt(Settings.BUY_ITEM, 0);
        var complete = ShowLevelComplete();
        Assert.True(complete.premiumBtn.activeSelf && complete.restoreBtn.activeSelf);
        complete.SetNewMove(12, 12);
        Assert.Equal(("12", "Best Move: 12"), (complete.currentMove.text, complete.bestMove.text));
        Assert.Equal(Color.yellow, complete.currentMove.color);
        complete.SetNewMove(15, 12);
        Assert.Equal(new Color(1f, 1f, 0.8f, 1f), complete.currentMove.color);
        // Bought for one build only, then reset, so later tests reading the shared PlayerPrefs see
        // the item as not bought.
        PlayerPrefs.SetInt(Settings.BUY_ITEM, 1);
        complete = ShowLevelComplete();
        PlayerPrefs.SetInt(Settings.BUY_ITEM, 0);
        Assert.False(complete.premiumBtn.activeSelf || complete.restoreBtn.activeSelf);
    }

    [Fact]
    public void PremiumPanelDescribesAndShows()
    {
        var premium = new GameObject().AddComponent<UpgradePremium>();
        premium.upgradeDescriptText = premium.gameObject.AddComponent<Text>();
        premium.upgradePremium = premium.gameObject.AddComponent<Animator>();
        Engine.Frame(0.1f);
        Assert.Equal("Get Premium to remove ads", premium.upgradeDescriptText.text);
        premium.SetShowUpdragePremium(true);
        Assert.True(premium.upgradePremium.GetBool("isShow"));
    }

    [Fact]
    public void LevelFileFillsGridSplittingOnRepeatedSpaces()
    {
        // Written where the stub's Resources.Load looks. Row 0 splits into 1, h1 and 0 despite
        // three spaces, which leaves column 3 null. Row 1's leading spaces are skipped, so sc4
        // lands in column 0 and column 2 stays null.
        var folder = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Resources")).FullName;
        File.WriteAllText(Path.Combine(folder, "test-level.txt"), "1 h1   0\n  sc4 1\n");
        var grid = LevelLoader.GetTextFromFile("test-level");
        Assert.Equal(new[] { "1", "h1", "0", null, "sc4", "1", null }, new[] { grid[0, 0], grid[0, 1], grid[0, 2], grid[0, 3], grid[1, 0], grid[1, 1], grid[1, 2] });
    }

    [Fact]
    public void MissingLevelFileIsLoggedAndLeavesGridEmpty()
    {
        var log = new StringWriter();
        var console = Console.Out;
        // The stub's Debug.Log writes to Console, so its output is caught here and the real writer
        // is put back at once.
        Console.SetOut(log);
        var grid = LevelLoader.GetTextFromFile("no-such-level");
        Console.SetOut(console);
        Assert.Contains("not found", log.ToString());
        Assert.All(grid.Cast<string>(), Assert.Null);
    }

    [Fact]
    public void CellCodesTellSwitches()
    {
        Assert.Equal("4", Util.GetCellNumber("sc4"));
        Assert.True(Util.IsSoftSwitch("sc4") && !Util.IsHardSwitch("sc4"));
        Assert.True(Util.IsCloseSwitch("sc4") && !Util.IsOpenSwitch("sc4"));
        Assert.True(Util.IsOpenSwitch("ho3") && !Util.IsCloseSwitch("ho3"));
        // h1 counts as both open and closed, sc4 only as closed and ho3 only as open; a plain
        // number is neither, and 1 gives an empty switch number.
        Assert.True(Util.IsOpenSwitch("h1") && Util.IsCloseSwitch("h1"));
        Assert.False(Util.IsOpenSwitch("11") || Util.IsCloseSwitch("11"));
        Assert.Equal("", Util.GetCellNumber("1"));
        Assert.False(Util.IsOpenSwitch("h") || Util.IsHardSwitch("") || Util.IsSoftSwitch(null));
    }

    [Fact]
    public void WorldAndItemReadFromJson()
    {
        var world = JsonConvert.DeserializeObject<World>("{'id':1,'Name':'Forest','TotalLevel':3,'ListStep':[7,9,12]}");
        Assert.Equal((1, "Forest", 3), (world.id, world.Name, world.TotalLevel));
        Assert.Equal(new[] { 7, 9, 12 }, world.ListStep);
        // A missing ListStep comes back as an empty list, not null.
        Assert.Empty(JsonConvert.DeserializeObject<World>("{'id':2}").ListStep);
        var item = JsonConvert.DeserializeObject<Item>("{'level':'1-1','step':7,'isLock':true}");
        Assert.Equal(("1-1", 7, true), (item.level, item.step, item.isLock));
    }
}
