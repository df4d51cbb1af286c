using System;
using System.IO;
using StandIn;
using UnityEngine;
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
        Scenes.Register();
        Engine.Errors.Clear();
        Engine.Start();
        Engine.Frame();
    }

    /// <summary>Closes the app and starts it again from what it saved.</summary>
    protected void Restart()
    {
        Application.Quit();
        Engine.Start();
        Engine.Frame();
    }

    public void Dispose()
    {
        if (Directory.Exists(SaveDir)) Directory.Delete(SaveDir, true);
    }
}
