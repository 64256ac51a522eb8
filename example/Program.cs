// The start: does the engine's part. It holds the scenes, loads Splash, then follows typed commands
// (see README.md) until standard input ends.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program has no overview of its own. Each method below either builds a scene or turns one typed
/// command into calls on the Engine stub and the live components.
/// </summary>
public static class Program
{
    /// <summary>
    /// Registers one builder per scene name; each creates the scene's objects and fills the public
    /// fields the scripts read. AddComponent only queues behaviours in Engine.Fresh, and
    /// Engine.Load runs Awake and Start after the builder returns, so every field set here is in
    /// place before they run.
    /// </summary>
    public static void AddScenes()
    {
        Engine.Scenes["Splash"] = () => new GameObject("Splash").AddComponent<VideoHandler>();
        Engine.Scenes["MainMenu"] = () =>
        {
            var menu = new GameObject("MainMenu").AddComponent<MainMenuHandler>();
            menu.TitlePanel = new GameObject("TitlePanel");
            menu.SettingPanel = new GameObject("SettingPanel");
            menu.StorePanel = new GameObject("StorePanel");
            // Every GameObject starts active, so on entry the store panel is the only hidden
            // panel.
            menu.StorePanel.SetActive(false);
            menu.TotalCoins = Label("TotalCoins");
            new GameObject("DownloadGame").AddComponent<DownloadGame>();
            var music = new GameObject("MusicButton");
            music.AddComponent<Image>();
            // The Image is added first so it is on the object when ChangeSprite runs; after load
            // the tests find the second sprite, MusicOff, on it.
            music.AddComponent<ChangeSprite>().mySprite = new[] { new Sprite { name = "MusicOn" }, new Sprite { name = "MusicOff" } };
        };
        Engine.Scenes["LevelSelection"] = () =>
        {
            // The scene gets two page objects, three buttons and, through the reflection below, 25
            // lock images named Lock1 to Lock25, so _Levels[0] is Lock1.
            var selection = new GameObject("LevelSelection").AddComponent<levelSelection>();
            selection.LevelPart1 = new GameObject("LevelPart1");
            selection.LevelPart2 = new GameObject("LevelPart2");
            selection.BtnNext = new GameObject("BtnNext");
            selection.BtnPrev = new GameObject("BtnPrev");
            selection.BtnUnlockAllLevels = new GameObject("BtnUnlockAllLevels");
            // A private [SerializeField], set as Unity's scene loader would.
            typeof(levelSelection).GetField("_Levels", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(selection,
                Enumerable.Range(1, 25).Select(i => new GameObject("Lock" + i).AddComponent<Image>()).ToArray());
        };
        Engine.Scenes["LevelComplete"] = () =>
        {
            // The name matches the one Unity gives an instantiated copy of a prefab named UI; its
            // Menus are the objects that UIManager.CloseMenu can hide by name.
            new GameObject("UI(Clone)").AddComponent<UIManager>().Menus = new[] { new GameObject("HUD"), new GameObject("TouchScreenControls") };
            var complete = new GameObject("LevelComplete").AddComponent<LevelCompleteHandler>();
            // Six characters, Character0 to Character5; LevelCompleteTests expects the one at
            // CarIndex to be shown and the others hidden.
            complete.Characters = Enumerable.Range(0, 6).Select(i => new GameObject("Character" + i)).ToArray();
            complete.TotalCoins = Label("TotalCoins");
            complete.Rewards = Label("Rewards");
            complete.RewardVal = new[] { 50, 100, 150, 200 };
        };
    }

    /// <summary>
    /// A named object holding only a Text, whose text stays null until a script sets it.
    /// </summary>
    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    /// <summary>
    /// Loads Splash at once, so its Awake and Start run inside Load, then follows one command per
    /// input line. A failing command prints its message and the loop goes on; for click, the
    /// reflection wrapper is unwrapped to the exception the invoked method threw.
    /// </summary>
    public static void Main()
    {
        AddScenes();
        Engine.Load("Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Repeated spaces are dropped, so a blank line gives an empty array, which Follow
            // ignores.
            try { Follow(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) { Console.WriteLine("can't follow '" + line + "': " + (e.InnerException ?? e).Message); }
        }
    }

    /// <summary>
    /// A missing argument throws IndexOutOfRangeException, and a bad number throws FormatException;
    /// Main catches and prints both.
    /// </summary>
    static void Follow(string[] words)
    {
        switch (words.FirstOrDefault())
        {
            case null: return;
            // The wait runs 20 ms frames until the time has passed. For example, "wait 0.05"
            // becomes 50 ms, which takes three frames (20, 40, 60).
            case "wait": Engine.Wait(double.Parse(words[1], CultureInfo.InvariantCulture)); return;
            // LoadLevel only records the scene name; the Frame that follows loads it, so the
            // switch is done before the next command.
            case "load": Application.LoadLevel(words[1]); Engine.Frame(); return;
            // The extra Frame runs Awake and Start of anything the click created, and carries out
            // any LoadLevel it asked for.
            case "click": Click(words[1].Split('.'), words.Skip(2).ToArray()); Engine.Frame(); return;
            // Lists live objects in creation order, hidden ones included.
            case "show": Engine.Objects.ForEach(o => Console.WriteLine(Describe(o))); return;
            // A key that was never set prints 0, since GetInt gives 0 for it.
            case "prefs": words.Skip(1).ToList().ForEach(key => Console.WriteLine(key + " " + PlayerPrefs.GetInt(key))); return;
            default: throw new ArgumentException("unknown command");
        }
    }

    // As a button's OnClick: a public method of a live component, its argument converted.
    static void Click(string[] typeAndMethod, string[] arguments)
    {
        // Takes the first component, on any live object active or not, whose class name matches
        // exactly and without namespace.
        var component = Engine.Objects.SelectMany(o => o.components).FirstOrDefault(c => c.GetType().Name == typeAndMethod[0])
            ?? throw new ArgumentException("no live " + typeAndMethod[0]);
        var method = component.GetType().GetMethod(typeAndMethod[1]) ?? throw new ArgumentException("no public " + typeAndMethod[1]);
        var parameters = method.GetParameters();
        // Each word is converted to its parameter's type with invariant culture; for example, "7"
        // becomes int 7 for LoadScene. Extra words index past the parameter array, and too few
        // make Invoke throw; Main reports both.
        method.Invoke(component, arguments.Select((a, i) => Convert.ChangeType(a, parameters[i].ParameterType, CultureInfo.InvariantCulture)).ToArray());
    }

    static string Describe(GameObject o)
    {
        // A Text's string comes first; with no Text, or a null text, the Image's sprite name is
        // used.
        string shown = o.GetComponent<Text>()?.text ?? o.GetComponent<Image>()?.sprite?.name;
        // Gives lines such as "StorePanel off" or "TotalCoins on 1000".
        return o.name + (o.activeSelf ? " on" : " off") + (shown == null ? "" : " " + shown);
    }
}
