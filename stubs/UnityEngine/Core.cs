// Stand-in of the Unity engine's Time, Input, Cursor, Debug, Application, PlayerPrefs and Resources, as the host sets them.
// Written from the callers in this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode
    {
        None = 0, Space = 32, Minus = 45, Equals = 61,
        A = 97, D = 100, E = 101, F = 102, G = 103, Q = 113, S = 115, V = 118, W = 119,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, RightShift = 303, LeftShift = 304,
    }

    /// <summary>Keys and axes as the host holds them; a key is "down" on the first frame it is held.</summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>(), HeldLastFrame = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) { return Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Held.Contains(key) && !HeldLastFrame.Contains(key); }
        /// <summary>
        /// An axis the host never set gives 0 here, unlike Unity, which throws an ArgumentException
        /// for an axis that is not set up. Values come back exactly as set, without the smoothing
        /// Unity applies to keyboard axes.
        /// </summary>
        public static float GetAxis(string axisName) { return Axes.TryGetValue(axisName, out var v) ? v : 0f; }

        /// <summary>Host: holds or releases a key.</summary>
        public static void SetKey(KeyCode key, bool held) { if (held) Held.Add(key); else Held.Remove(key); }
        /// <summary>Host: sets an axis (Horizontal, Vertical, Mouse X/Y, LookX/Y).</summary>
        public static void SetAxis(string axisName, float value) { Axes[axisName] = value; }

        internal static void EndFrame()
        {
            HeldLastFrame.Clear();
            HeldLastFrame.UnionWith(Held);
        }
    }

    public enum CursorLockMode { None = 0, Locked = 1 }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        public static void Assert(bool condition, object message) { if (!condition) LogError("Assertion failed: " + message); }
    }

    public static class Application
    {
        private static string _persistent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DeadYet");

        /// <summary>The game's Assets folder; the host points it at the project.</summary>
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

        /// <summary>
        /// In this stub the host can set this path, unlike Unity, where it is read-only.
        /// </summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(_persistent); return _persistent; }
            set { _persistent = value; }
        }
    }

    /// <summary>Preferences kept in a file under persistentDataPath, so that they survive a restart.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> _values;
        private static string _file;

        private static Dictionary<string, string> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (_values != null && file == _file) return _values;
                _file = file;
                _values = File.Exists(file)
                    ? File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]))
                    : new Dictionary<string, string>();
                return _values;
            }
        }

        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue; }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { Values[key] = value; }

        /// <summary>
        /// Nothing reaches the file until Save is called. Unity also writes the preferences when
        /// the application quits, which this stub never does.
        /// </summary>
        public static void Save()
        {
            var values = Values;
            File.WriteAllLines(_file, values.Select(kv => kv.Key + "\t" + Uri.EscapeDataString(kv.Value)));
        }
    }

    /// <summary>Assets under Assets/Resources: a file of any extension gives a blank asset of the asked type, named after it.</summary>
    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> Loaded = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object
        {
            string full = Path.Combine(Application.dataPath, "Resources", path);
            var key = (full, typeof(T));
            if (Loaded.TryGetValue(key, out var cached)) return (T)cached;
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            bool exists = Directory.Exists(dir) && Directory.EnumerateFiles(dir, name + ".*").Any(f => !f.EndsWith(".meta"));
            if (!exists) return null;
            // A found file gives a new blank object of T named after it, with the file's contents
            // never read, unlike Unity, which loads the asset's data.
            Object asset = typeof(T) == typeof(GameObject) ? new GameObject(name, true) : (Object)Activator.CreateInstance(typeof(T), true);
            asset.name = name;
            Loaded[key] = asset;
            return (T)asset;
        }
    }
}
