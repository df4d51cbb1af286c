using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the Player does, with a save folder of its own for each test.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>The game's static delegate fields as the program starts them, read before any test ran the game.</summary>
    private static readonly System.Collections.Generic.Dictionary<FieldInfo, object> StartingEvents =
        typeof(GameMgr).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsInitOnly && !f.IsLiteral)
            .ToDictionary(f => f, f => f.GetValue(null));

    protected readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
        Environment.SetEnvironmentVariable("GAME_CLOUD_DIR", Path.Combine(SaveDir, "cloud"));
        Billing.Reset();
        // A test is a new start of the program: the game's static events, which only the end of the
        // process would clear, are as the program starts them, without an earlier test's handlers.
        foreach (var e in StartingEvents) e.Key.SetValue(null, e.Value);
        Scenes.Register();
        GameServer.Start();
        Engine.Errors.Clear();
        Engine.Start();
        Engine.Frame();
    }

    /// <summary>Picks English on the first start's language picker and runs the game's first frames.</summary>
    protected void EnterGame()
    {
        Engine.Frame(Engine.Find("LoadScene").GetComponent<LoadScene>().English);
        Engine.RunFrames(5);
    }

    /// <summary>Closes the app and starts it again from what it saved.</summary>
    protected void Restart()
    {
        Application.Quit();
        Engine.Start();
        Engine.Frame();
    }

    /// <summary>Presses the Button at this path, as the Player's click command does.</summary>
    protected void Click(string path)
    {
        GameObject go = Engine.Find(path) ?? throw new ArgumentException("nothing at " + path);
        Button button = go.GetComponents<Button>().Single();
        Assert.True(go.activeInHierarchy && button.interactable, path + " cannot be pressed");
        Engine.Frame(button.onClick.Invoke);
    }

    /// <summary>Presses this Button, as the Player's click command does at its path.</summary>
    protected void Press(Button button) => Click(Engine.PathOf(button.gameObject));

    /// <summary>The text shown at this path.</summary>
    protected static string TextAt(string path) => (Engine.Find(path) ?? throw new ArgumentException("nothing at " + path)).GetComponents<Text>().Single().text;

    /// <summary>Taps the building on the town's street (button location + 3), enters, and skips the enter cartoon if one plays.</summary>
    protected void Visit(TownLocation at)
    {
        Click("UIManager/sceneTown/menuParent/main/" + ((int)at + 3));
        Click("UIManager/popupParent/enterMenu/btn_yes");
        if (Engine.Find("UIManager/sceneTown/townCartoon/btn_skip")?.activeInHierarchy == true) Click("UIManager/sceneTown/townCartoon/btn_skip");
    }

    /// <summary>Back to the street and to bed for a mana: the next morning.</summary>
    protected void NextDay()
    {
        Click("UIManager/sceneTown/btn_goBack");
        Click("UIManager/sceneTown/btn_nextDay");
        Click("UIManager/popupParent/usePopup/btn_yes");
    }

    public void Dispose()
    {
        if (Directory.Exists(SaveDir)) Directory.Delete(SaveDir, true);
    }
}
