// Stand-in for the Unity engine's static services: Time, Input, Screen, Application,
// QualitySettings, SystemInfo, PlayerPrefs, Resources, Random and Debug, with the enums that the
// scripts name. The host is an Android phone with a 1920-pixel screen at 480 dpi.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { Android, IPhonePlayer }

    public enum SystemLanguage { English, Japanese }

    public enum KeyCode { Escape }

    public static class Time
    {
        /// <summary>The host's frame step: 1/30 s of game time.</summary>
        public static float deltaTime => 1f / 30f;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);

        public static bool GetKeyUp(KeyCode key) => Engine.keysUp.Contains(key);
    }

    public static class Screen
    {
        public static int height => 1920;

        public static float dpi => 480;
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>Follows the machine's UI culture: Japanese for "ja", English otherwise.</summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;

        public static int targetFrameRate { get; set; }

        public static string version => "1.0";

        public static void OpenURL(string url) => Engine.Output.WriteLine("open " + url);

        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class SystemInfo
    {
        public static string deviceModel => "Android phone";
    }

    /// <summary>
    /// A key/value store kept in a file: the PLAYERPREFS environment variable names it, or
    /// playerprefs.txt in the working folder. It is read on first use and written by Save().
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") is { Length: > 0 } p ? p : "playerprefs.txt";

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                {
                    foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length != 3) continue;
                        var key = Unescape(parts[0]);
                        var text = Unescape(parts[2]);
                        values[key] = parts[1] switch
                        {
                            "int" => int.Parse(text, CultureInfo.InvariantCulture),
                            "float" => float.Parse(text, CultureInfo.InvariantCulture),
                            _ => (object)text,
                        };
                    }
                }
                return values;
            }
        }

        internal static void Unload() => values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && v is float f ? f : 0f;

        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void SetString(string key, string value) => Values[key] = value;

        public static void Save()
        {
            var lines = Values.Select(kv =>
            {
                var (type, text) = kv.Value switch
                {
                    int i => ("int", i.ToString(CultureInfo.InvariantCulture)),
                    float f => ("float", f.ToString("R", CultureInfo.InvariantCulture)),
                    _ => ("string", (string)kv.Value),
                };
                return Escape(kv.Key) + "\t" + type + "\t" + Escape(text);
            });
            File.WriteAllLines(FilePath, lines, new UTF8Encoding(false));
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The prefab that the host registered for this path, or else an empty object named after
        /// the last part of the path, kept outside the scene as a prefab asset is.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (Engine.prefabs.TryGetValue(path, out var prefab)) return prefab;
            var go = Engine.CreatePrefab(path.Substring(path.LastIndexOf('/') + 1));
            Engine.prefabs[path] = go;
            return go;
        }

        /// <summary>No art ships, so there are no sprites to load.</summary>
        public static T[] LoadAll<T>(string path) => new T[0];
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) => rng = new System.Random(seed);

        /// <summary>The maximum is excluded, as in Unity.</summary>
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive > minInclusive ? rng.Next(minInclusive, maxExclusive) : minInclusive;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
