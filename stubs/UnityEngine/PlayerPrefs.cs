// Stand-in for UnityEngine.PlayerPrefs: kept in one JSON file, prefs.json, in the folder that the
// setting GAME_SAVE_DIR names (save/ in the working folder by default), written on Save().
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        internal static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
                return Path.GetFullPath(string.IsNullOrEmpty(dir) ? "save" : dir);
            }
        }

        internal static string FilePath => Path.Combine(Folder, "prefs.json");

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null) Reload();
                return values;
            }
        }

        /// <summary>Reads the file again, as a new start of the program does.</summary>
        internal static void Reload()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            using var doc = JsonDocument.Parse(File.ReadAllText(FilePath));
            foreach (JsonProperty p in doc.RootElement.EnumerateObject())
            {
                JsonElement v = p.Value;
                values[p.Name] = v.ValueKind switch
                {
                    JsonValueKind.String => v.GetString(),
                    JsonValueKind.True => true,
                    JsonValueKind.False => false,
                    JsonValueKind.Number when v.TryGetInt32(out int i) && !v.GetRawText().Contains('.') => i,
                    _ => v.GetDouble(),
                };
            }
        }

        internal static object GetValue(string key) => Values.TryGetValue(key, out object v) ? v : null;

        internal static void SetValue(string key, object value) => Values[key] = value;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key) => Values.Remove(key);

        public static void DeleteAll() => Values.Clear();

        /// <summary>
        /// The file is written only here, unlike Unity, which also writes the prefs to disk when
        /// the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Folder);
            var sorted = new SortedDictionary<string, object>(Values, StringComparer.Ordinal);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(sorted, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
