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
    protected readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
        Environment.SetEnvironmentVariable("GAME_CLOUD_DIR", Path.Combine(SaveDir, "cloud"));
        Billing.Reset();
        // A test is a new start of the program: the game's static events, which only the end of the
        // process would clear, start without the handlers of an earlier test's objects.
        foreach (Type t in typeof(GameMgr).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsInitOnly && !f.IsLiteral) f.SetValue(null, null);
        Scenes.Register();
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

    /// <summary>The text shown at this path.</summary>
    protected static string TextAt(string path) => (Engine.Find(path) ?? throw new ArgumentException("nothing at " + path)).GetComponents<Text>().Single().text;

    public void Dispose()
    {
        if (Directory.Exists(SaveDir)) Directory.Delete(SaveDir, true);
    }
}
