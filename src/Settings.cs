/*
 * Shared constants: world and level counts, a premium code, PlayerPrefs key strings, and external
 * social and store page URLs.
 */
using UnityEngine;

public class Settings {
    public const int NUM_FREE_WORLD = 8;
    public const int NUM_OF_LEVELS = 160;
    public const int PREMIUM_CODE = 1991;

    public const string SOUND = "Sound";
	public const string GAME_PROGRESS = "GameProgress";
    /// <summary>
    /// HelpPanel stores 1 here after its first close; an unset key reads as 0.
    /// </summary>
    public const string SHOW_HELP = "ShowHelp";
    public const string BUY_ITEM = "BuyItem";
    public const string WORLD = "w";
    public const string LEVEL = "l";
    
    public const string FACEBOOK_PAGE = "https://www.facebook.com/examplestudio";
    public const string GOOGLE_PAGE = "https://plus.google.com/000000000000000000000/posts";
    public const string IOS_STORE = "https://itunes.apple.com/us/artist/example-developer/id000000000";
    public const string GOOGLE_STORE="https://play.google.com/store/apps/developer?id=ExampleStudio";
}
