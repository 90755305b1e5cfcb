using System;
using System.IO;
using DeadYet;
using UnityEngine;
using Xunit;

// The engine stand-in's scene, input and time are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeadYet.Tests
{
    /// <summary>Plays the host's part, as examples/Play does: starts GrayGame and ticks at 60 frames a second.</summary>
    static class Host
    {
        /// <summary>
        /// Sixty ticks make one second of game time, so Run(2f) ticks 120 frames.
        /// </summary>
        public const float Frame = 1f / 60f;
        public static readonly string Root = FindRoot();

        /// <summary>A fresh engine: an empty scene over the game's Assets, and no saved preferences.</summary>
        public static void Reset()
        {
            PlayerLoop.Clear();
            Cursor.lockState = CursorLockMode.None;
            Application.dataPath = Path.Combine(Root, "DeadYet", "Assets");
            // A new temp directory on every reset, so no saved preferences carry over from an
            // earlier test.
            Application.persistentDataPath = NewDir();
        }

        public static GrayGame Start()
        {
            Reset();
            return new GameObject("GrayGame").AddComponent<GrayGame>();
        }

        public static void Run(float seconds)
        {
            // At least one tick even when seconds rounds to zero frames, e.g. Run(0.001f) still
            // ticks once.
            for (int f = 0; f < Math.Max(1, (int)Math.Round(seconds / Frame)); f++) PlayerLoop.Tick(Frame);
        }

        /// <summary>Holds the keys for the given seconds, then releases them for a frame.</summary>
        public static void Hold(float seconds, params KeyCode[] keys)
        {
            foreach (var k in keys) Input.SetKey(k, true);
            Run(seconds);
            foreach (var k in keys) Input.SetKey(k, false);
            // The extra tick lets the game see the release in a frame of its own.
            PlayerLoop.Tick(Frame);
        }

        /// <summary>
        /// Two ticks in all: one with the key down, one after its release.
        /// </summary>
        public static void Press(KeyCode key) { Hold(Frame, key); }

        public static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "deadyet-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        private static string FindRoot()
        {
            string d = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "DeadYet.csproj"))) d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
            return d;
        }
    }
}
