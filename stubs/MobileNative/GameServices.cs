// Stand-in for the mobile-services plug-in's sign-in, leaderboards and achievements: sign-in
// connects as one local player; submitted scores and unlocked achievements are kept and printed when shown.
using System;
using System.Collections.Generic;
using System.Linq;
using SA.Common.Pattern;
using StandIn;

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayerTemplate
{
    internal GooglePlayerTemplate(string playerId, string name)
    {
        this.playerId = playerId;
        this.name = name;
    }

    public string playerId { get; }

    public string name { get; }
}

public class UM_PlayerTemplate
{
    internal UM_PlayerTemplate(GooglePlayerTemplate player) { GooglePlayPlayer = player; }

    public GooglePlayerTemplate GooglePlayPlayer { get; }
}

public class UM_GameServiceManager : Singleton<UM_GameServiceManager>
{
    /// <summary>The one player of this machine.</summary>
    internal static readonly GooglePlayerTemplate LocalPlayer = new GooglePlayerTemplate("local_player", "Player");

    /// <summary>The best score submitted to each leaderboard, by leaderboard id.</summary>
    public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

    /// <summary>The ids of the unlocked achievements, in the order they were unlocked.</summary>
    public static readonly List<string> Achievements = new List<string>();

    public static event Action OnPlayerConnected;
    public static event Action OnPlayerDisconnected;

    public UM_ConnectionState ConnectionSate { get; private set; }

    public UM_PlayerTemplate Player => ConnectionSate == UM_ConnectionState.CONNECTED ? new UM_PlayerTemplate(LocalPlayer) : null;

    public void Connect()
    {
        PluginCallbacks.Later(() =>
        {
            ConnectionSate = UM_ConnectionState.CONNECTED;
            Engine.Write("game services: signed in as " + LocalPlayer.name);
            OnPlayerConnected?.Invoke();
        });
    }

    public void Disconnect()
    {
        PluginCallbacks.Later(() =>
        {
            ConnectionSate = UM_ConnectionState.DISCONNECTED;
            Engine.Write("game services: signed out");
            OnPlayerDisconnected?.Invoke();
        });
    }

    public void SubmitScore(string LeaderboardId, long score)
    {
        if (ConnectionSate != UM_ConnectionState.CONNECTED) return;
        // The higher score is always kept, which matches a leaderboard ranked from high to low; a
        // Google Play leaderboard can also rank lower scores as better, and this stub has no such
        // case.
        Scores[LeaderboardId] = Scores.TryGetValue(LeaderboardId, out long best) ? Math.Max(best, score) : score;
    }

    public void UnlockAchievement(string id)
    {
        if (ConnectionSate == UM_ConnectionState.CONNECTED && !Achievements.Contains(id)) Achievements.Add(id);
    }

    public void ResetAchievements()
    {
        if (ConnectionSate == UM_ConnectionState.CONNECTED) Achievements.Clear();
    }

    public void ShowLeaderBoardsUI()
    {
        Engine.Write("leaderboards: " + (Scores.Count == 0 ? "none" : string.Join(", ", Scores.Select(s => s.Key + " = " + s.Value))));
    }

    public void ShowLeaderBoardUI(string leaderboardId)
    {
        Engine.Write("leaderboard " + leaderboardId + ": " + (Scores.TryGetValue(leaderboardId, out long score) ? score.ToString() : "no score"));
    }

    public void ShowAchievementsUI()
    {
        Engine.Write("achievements: " + (Achievements.Count == 0 ? "none" : string.Join(", ", Achievements)));
    }
}

public class GooglePlayConnection : Singleton<GooglePlayConnection>
{
    public static GPConnectionState State =>
        UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED ? GPConnectionState.STATE_CONNECTED : GPConnectionState.STATE_DISCONNECTED;
}

public class GooglePlayManager : Singleton<GooglePlayManager>
{
    public GooglePlayerTemplate player =>
        UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED ? UM_GameServiceManager.LocalPlayer : null;
}
