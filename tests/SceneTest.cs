/*
 * Base fixture for the scene tests. Each test gets a fresh temp data folder and empty PlayerPrefs,
 * and its static host, store flag, hover object and console output are reset in the constructor
 * and restored in Dispose. Parallel runs are turned off because these statics and the singletons
 * are shared across tests. The helper methods act as a player: each calls a panel callback or
 * sends OnClick, then advances host time so tweens and coroutines settle before the test asserts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test: its own PlayerPrefs folder, the example's scene, and a player's hands.</summary>
public abstract class SceneTest : IDisposable
{
    /// <summary>
    /// A fresh GUID gives each test its own prefs folder, and Dispose deletes it.
    /// </summary>
    readonly string dataPath = Path.Combine(Path.GetTempPath(), "dressup-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    /// <summary>
    /// Every static the game reads is reset here, because a previous test may have left prefs,
    /// errors, purchase approval or a hovered object behind.
    /// </summary>
    protected SceneTest()
    {
        Host.SetDataPath(dataPath);
        PlayerPrefs.DeleteAll();
        Host.Errors.Clear();
        StandInStore.ApprovePurchases = false;
        UICamera.hoveredObject = null;
        // Console output is captured so tests can assert on the game's log lines through Log.
        Console.SetOut(log);
    }

    public void Dispose()
    {
        // The scene is unloaded before the folder is deleted, and the console and the approval
        // flag are restored.
        Host.Unload();
        StandInStore.ApprovePurchases = false;
        Console.SetOut(console);
        if (Directory.Exists(dataPath))
            Directory.Delete(dataPath, true);
    }

    protected string Log { get { return log.ToString(); } }
    protected static GameManager GM { get { return GameManager.Instance; } }
    protected static GameManager.GameState Top { get { return MenuManager.Instance.CurrentState; } }
    protected static OutFit Outfit { get { return CreateOutfit.Instance._outfit; } }
    protected static string Skin { get { return OutfitProperties.Instance.skinMesh.sharedMaterial.name; } }

    protected static void Run(float seconds = 0.1f)
    {
        Host.Run(seconds);
    }

    /// <summary>
    /// The default of -1 leaves PLAYER_COINS unset, so the game takes the new-player path with 100
    /// coins. Load(600) saves 600 before the scene starts.
    /// </summary>
    protected static void Load(int coins = -1)
    {
        if (coins >= 0)
            PlayerPrefs.SetInt("PLAYER_COINS", coins);
        Scene.Build().Load();
        Run();
    }

    /// <summary>Quits without OnApplicationQuit and starts again from what was saved to disk.</summary>
    protected void Restart()
    {
        // Unloading without Quit means only what the game had already written to the data folder
        // survives into the new load.
        Host.Unload();
        Host.SetDataPath(dataPath);
        Load();
    }

    /// <summary>The daily bonus as a player who last played daysAgo days ago, on a run of days.</summary>
    protected static void PlayedBefore(int daysAgo, int days)
    {
        // The date is written as yyyy-MM-dd in invariant culture. For example, daysAgo 1 stores
        // yesterday's date.
        PlayerPrefs.SetString("DAILY_BONUS_LAST_PLAY_DATE", DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        PlayerPrefs.SetInt("DAILY_BONUS_PLAY_DAYS_COUNT", days);
    }

    protected static void Tap(string name)
    {
        GameObject target = Scene.Find(name);
        // The tapped object is set as UICamera's hovered object only while OnClick is sent, then
        // cleared so later taps do not see it.
        UICamera.hoveredObject = target;
        target.SendMessage("OnClick");
        UICamera.hoveredObject = null;
        Run();
    }

    protected static void Yes()
    {
        PopUpPanel.Instance.YesButtonCallback();
        Run();
    }

    protected static void No()
    {
        PopUpPanel.Instance.NoButtonCallback();
        Run();
    }

    protected static bool Active(string name)
    {
        return Scene.Find(name).activeInHierarchy;
    }

    /// <summary>The popup is up showing that content.</summary>
    protected static bool Shows(string content)
    {
        // This requires both the popup itself and the named content object inside it to be active.
        return PopUpPanel.Instance.gameObject.activeInHierarchy && Active(content);
    }

    /// <summary>A level or character button's lock overlay (its first child) is showing.</summary>
    protected static bool LockShown(string name)
    {
        return Scene.Find(name).transform.GetChild(0).gameObject.activeSelf;
    }

    protected static bool TileLocked(string tile)
    {
        return Scene.Find<ItemsExtended>(tile).lockObject.activeSelf;
    }

    protected static void ToLevels()
    {
        Scene.Find<SplashPanel>("SplashPanel").PopSplashPanel();
        Run();
    }

    protected static void Level(string name)
    {
        Scene.Find<LevelSelectionPanel>("LevelSelectionPanel").OnLevelClicked(Scene.Find<Level>(name));
        Run();
    }

    /// <summary>Splash, Level1 bought for 0 coins, its details, character selection.</summary>
    protected static void ToCharacters()
    {
        ToLevels();
        Level("Level1");
        Yes();
        Level("Level1");
        Yes();
    }

    protected static void Character(string name)
    {
        Scene.Find<CharacterSelectionPanel>("CharacterSelectionPanel").OnCharacterClicked(Scene.Find(name));
        Run();
    }

    protected static void Next()
    {
        HudMenu.Instance.NextButtonCallback();
        // Next waits longer than the default 0.1 seconds to let the panel change settle.
        Run(0.2f);
    }

    protected static void ToCloset()
    {
        ToCharacters();
        Character("Character1");
        Next();
    }

    protected static void Category(string name)
    {
        ItemsPanelsHandler.Instance.EnableItemPanels(name);
        Run(0.2f);
    }

    /// <summary>Taps a locked tile of the category and waits for its purchase popup.</summary>
    protected static void TryOn(string category, string tile)
    {
        Category(category);
        Tap(tile);
        Run(0.3f);
    }

    /// <summary>The shown meshes of a model with their materials, as " Name=material" entries.</summary>
    protected static string Worn(string model = "ClosetModel")
    {
        List<string> worn = new List<string>();
        // Only direct children of the model are read, and only those that are active and have a
        // Renderer. Each adds " Name=material", or "-" when there is no material. The leading
        // space lets Contains match from the start of a mesh name.
        foreach (Transform mesh in Scene.Find(model).transform)
        {
            Renderer r = mesh.GetComponent<Renderer>();
            if (r != null && mesh.gameObject.activeSelf)
                worn.Add(" " + mesh.name + "=" + (r.sharedMaterial == null ? "-" : r.sharedMaterial.name));
        }
        return string.Concat(worn);
    }
}
