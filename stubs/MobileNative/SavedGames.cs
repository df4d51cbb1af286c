// Stand-in for the mobile-services plug-in's saved games (Google Play snapshots and Game Center
// saves): each snapshot is a file in the folder GAME_CLOUD_DIR names, so a save can be loaded back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using SA.Common.Models;
using SA.Common.Pattern;
using StandIn;
using UnityEngine;

namespace StandIn
{
    /// <summary>The player's saved games: one JSON file a snapshot, in GAME_CLOUD_DIR (the folder cloud/ beside the save folder by default).</summary>
    internal static class Cloud
    {
        internal sealed class Record
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public long Modified { get; set; }
            public long PlayedTime { get; set; }
            public byte[] Data { get; set; }
        }

        /// <summary>The version of each snapshot that this device last read or wrote.</summary>
        private static readonly Dictionary<string, long> seen = new Dictionary<string, long>();

        internal static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_CLOUD_DIR");
                if (!string.IsNullOrEmpty(dir)) return Path.GetFullPath(dir);
                string save = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
                save = Path.GetFullPath(string.IsNullOrEmpty(save) ? "save" : save).TrimEnd(Path.DirectorySeparatorChar);
                return Path.Combine(Path.GetDirectoryName(save), "cloud");
            }
        }

        private static string PathOf(string name) =>
            Path.Combine(Folder, string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)) + ".json");

        private static Record Load(string path) => JsonSerializer.Deserialize<Record>(File.ReadAllText(path));

        /// <summary>The snapshot as it is now, without taking it as this device's version.</summary>
        internal static Record Peek(string name) => File.Exists(PathOf(name)) ? Load(PathOf(name)) : null;

        internal static Record Read(string name)
        {
            Record r = Peek(name);
            if (r != null) seen[name] = r.Modified;
            return r;
        }

        internal static Record Write(string name, string description, byte[] data, long playedTime)
        {
            Record before = Peek(name);
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var r = new Record { Name = name, Description = description, PlayedTime = playedTime, Data = data, Modified = before != null && before.Modified >= now ? before.Modified + 1 : now };
            Directory.CreateDirectory(Folder);
            File.WriteAllText(PathOf(name), JsonSerializer.Serialize(r));
            seen[name] = r.Modified;
            return r;
        }

        internal static bool Delete(string name)
        {
            seen.Remove(name);
            if (!File.Exists(PathOf(name))) return false;
            File.Delete(PathOf(name));
            return true;
        }

        internal static List<Record> All() =>
            Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.json").Select(Load).OrderByDescending(r => r.Modified).ToList() : new List<Record>();

        /// <summary>Another device has written the snapshot since this one last read or wrote it.</summary>
        internal static bool ChangedElsewhere(Record current) => current != null && seen.TryGetValue(current.Name, out long v) && v != current.Modified;
    }
}

public class GP_SnapshotMeta
{
    public string Description;
    public long LastModifiedTimestamp;
    internal long TotalPlayedTime;
}

public class GP_Snapshot
{
    public GP_SnapshotMeta meta = new GP_SnapshotMeta();
    internal byte[] data;

    internal GP_Snapshot(Cloud.Record r)
    {
        meta.Description = r.Description;
        meta.LastModifiedTimestamp = r.Modified;
        meta.TotalPlayedTime = r.PlayedTime;
        data = r.Data;
    }

    public string stringData => data == null ? null : Encoding.UTF8.GetString(data);
}

public class GP_SpanshotLoadResult : GooglePlayResult
{
    internal GP_SpanshotLoadResult(GP_Snapshot snapshot) { Snapshot = snapshot; }

    internal GP_SpanshotLoadResult(string error) : base(error) { }

    public GP_Snapshot Snapshot { get; }
}

public class GP_DeleteSnapshotResult : GooglePlayResult
{
    internal GP_DeleteSnapshotResult() { }

    internal GP_DeleteSnapshotResult(string error) : base(error) { }
}

/// <summary>A save met a snapshot that another device wrote meanwhile: the game picks the one to keep.</summary>
public class GP_SnapshotConflict
{
    private readonly Action<GP_Snapshot> resolve;

    internal GP_SnapshotConflict(GP_Snapshot snapshot, GP_Snapshot conflicting, Action<GP_Snapshot> resolve)
    {
        Snapshot = snapshot;
        ConflictingSnapshot = conflicting;
        this.resolve = resolve;
    }

    /// <summary>The snapshot as it is stored now.</summary>
    public GP_Snapshot Snapshot { get; }

    /// <summary>The snapshot this device was saving.</summary>
    public GP_Snapshot ConflictingSnapshot { get; }

    /// <summary>Stores the chosen snapshot, which ends the save.</summary>
    public void Resolve(GP_Snapshot snapshot) => resolve(snapshot);
}

public class GooglePlaySavedGamesManager : Singleton<GooglePlaySavedGamesManager>
{
    /// <summary>Raised by the add button of the saved-games screen; this stand-in's screen only prints the list.</summary>
    public static event Action ActionNewGameSaveRequest;
    public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;
    public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
    public static event Action<GP_DeleteSnapshotResult> ActionGameSaveRemoved;
    public static event Action<GP_SnapshotConflict> ActionConflict;

    /// <summary>
    /// The cover image is ignored here, whereas the plug-in's call stores it with the snapshot as
    /// its cover.
    /// </summary>
    public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string spanshotData, long PlayedTime)
    {
        PluginCallbacks.Later(() =>
        {
            var record = new Cloud.Record { Name = name, Description = description, PlayedTime = PlayedTime, Data = Encoding.UTF8.GetBytes(spanshotData ?? ""), Modified = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            Cloud.Record stored = Cloud.Peek(name);
            if (Cloud.ChangedElsewhere(stored))
            {
                bool done = false;
                ActionConflict?.Invoke(new GP_SnapshotConflict(new GP_Snapshot(stored), new GP_Snapshot(record), chosen =>
                {
                    if (done) return;
                    done = true;
                    Save(name, chosen.meta.Description, chosen.data, chosen.meta.TotalPlayedTime);
                }));
                return;
            }
            Save(name, description, record.Data, PlayedTime);
        });
    }

    private static void Save(string name, string description, byte[] data, long playedTime)
    {
        var snapshot = new GP_Snapshot(Cloud.Write(name, description, data, playedTime));
        Engine.Write("saved games: " + name + " saved (" + description + ")");
        ActionGameSaveResult?.Invoke(new GP_SpanshotLoadResult(snapshot));
    }

    public void LoadSpanshotByName(string name)
    {
        PluginCallbacks.Later(() =>
        {
            Cloud.Record r = Cloud.Read(name);
            ActionGameSaveLoaded?.Invoke(r != null ? new GP_SpanshotLoadResult(new GP_Snapshot(r)) : new GP_SpanshotLoadResult("No snapshot named " + name));
        });
    }

    public void DeleteSpanshotByName(string name)
    {
        PluginCallbacks.Later(() => ActionGameSaveRemoved?.Invoke(Cloud.Delete(name) ? new GP_DeleteSnapshotResult() : new GP_DeleteSnapshotResult("No snapshot named " + name)));
    }

    /// <summary>
    /// Only the list is printed: allowAddButton and allowDelete have no effect, so this screen
    /// never raises the add request and never deletes a save, unlike the plug-in's native screen.
    /// </summary>
    public void ShowSavedGamesUI(string title, int maxNumberOfSavedGamesToShow, bool allowAddButton, bool allowDelete)
    {
        List<Cloud.Record> all = Cloud.All();
        Engine.Write(title + ": " + (all.Count == 0 ? "no saved games" : string.Join(", ", all.Take(maxNumberOfSavedGamesToShow)
            .Select(r => r.Name + " (" + r.Description + ", " + DateTimeOffset.FromUnixTimeMilliseconds(r.Modified).LocalDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")"))));
    }
}

public class GK_SavedGame
{
    internal GK_SavedGame(Cloud.Record r)
    {
        Name = r.Name;
        ModificationDate = DateTimeOffset.FromUnixTimeMilliseconds(r.Modified).LocalDateTime;
    }

    public event Action<GK_SaveDataLoaded> ActionDataLoaded;

    internal string Name { get; }

    public DateTime ModificationDate { get; }

    /// <summary>Null until LoadData has brought it.</summary>
    public byte[] Data { get; private set; }

    public void LoadData()
    {
        PluginCallbacks.Later(() =>
        {
            Cloud.Record r = Cloud.Read(Name);
            Data = r?.Data;
            ActionDataLoaded?.Invoke(r != null ? new GK_SaveDataLoaded(this) : new GK_SaveDataLoaded(this, new Error("The saved game " + Name + " is gone")));
        });
    }
}

public class GK_FetchResult : Result
{
    internal GK_FetchResult(List<GK_SavedGame> games) { SavedGames = games; }

    public List<GK_SavedGame> SavedGames { get; }
}

public class GK_SaveDataLoaded : Result
{
    internal GK_SaveDataLoaded(GK_SavedGame game, Error error = null) : base(error) { SavedGame = game; }

    public GK_SavedGame SavedGame { get; }
}

public class GK_SaveResult : Result
{
    internal GK_SaveResult(GK_SavedGame game) { SavedGame = game; }

    public GK_SavedGame SavedGame { get; }
}

public class GK_SaveRemoveResult : Result
{
    internal GK_SaveRemoveResult(Error error) : base(error) { }
}

public class ISN_GameSaves : Singleton<ISN_GameSaves>
{
    public static event Action<GK_FetchResult> ActionSavesFetched;
    public static event Action<GK_SaveResult> ActionGameSaved;
    public static event Action<GK_SaveRemoveResult> ActionSaveRemoved;

    public void FetchSavedGames() =>
        PluginCallbacks.Later(() => ActionSavesFetched?.Invoke(new GK_FetchResult(Cloud.All().Select(r => new GK_SavedGame(r)).ToList())));

    public void SaveGame(byte[] data, string name) =>
        PluginCallbacks.Later(() => ActionGameSaved?.Invoke(new GK_SaveResult(new GK_SavedGame(Cloud.Write(name, "", data, 0)))));

    public void DeleteSavedGame(string name) =>
        PluginCallbacks.Later(() => ActionSaveRemoved?.Invoke(new GK_SaveRemoveResult(Cloud.Delete(name) ? null : new Error("No saved game named " + name))));
}
