/*
 * Keeps four user settings in static fields read from PlayerPrefs the first time the class is
 * used. The defaults are volume 35, mid quality and both toggles on. Assigning a field directly
 * has no effect until ApplyAll or ApplyQuality runs, and it is not stored until Save.
 */
using UnityEngine;

namespace DeadYet
{
    public static class GraySettings
    {
        public const string KeyVolume = "DeadYet_Volume";
        public const string KeyQuality = "DeadYet_Quality";
        public const string KeyShowKeys = "DeadYet_ShowKeys";
        public const string KeyTutorial = "DeadYet_Tutorial";

        public static int volume = PlayerPrefs.GetInt(KeyVolume, 35);
        public static string quality = PlayerPrefs.GetString(KeyQuality, "mid");
        public static bool showKeys = PlayerPrefs.GetInt(KeyShowKeys, 1) == 1;
        public static bool showTutorial = PlayerPrefs.GetInt(KeyTutorial, 1) == 1;

        public static void Save()
        {
            PlayerPrefs.SetInt(KeyVolume, volume);
            PlayerPrefs.SetString(KeyQuality, quality);
            PlayerPrefs.SetInt(KeyShowKeys, showKeys ? 1 : 0);
            PlayerPrefs.SetInt(KeyTutorial, showTutorial ? 1 : 0);
            PlayerPrefs.Save();
        }

        public static string QualityName()
        {
            switch (quality)
            {
                case "low": return "低（流畅）";
                case "high": return "高（细腻）";
                default: return "中（标准）";
            }
        }

        public static void CycleQuality()
        {
            // Cycles low, mid, high; any unrecognised value moves to low.
            quality = quality == "low" ? "mid" : quality == "mid" ? "high" : "low";
            ApplyQuality();
            Save();
        }

        public static void SetVolume(int v)
        {
            volume = Mathf.Clamp(v, 0, 100);
            // Master volume tops out at 0.35; the default 35 gives about 0.12.
            AudioListener.volume = volume / 100f * 0.35f;
            Save();
        }

        public static void ApplyQuality()
        {
            // Unrecognised values get mid's 0.625 scale and 2x anti-aliasing, matching the default
            // label in QualityName.
            float scale = quality == "low" ? 0.375f : quality == "high" ? 1f : 0.625f;
            ScalableBufferManager.ResizeBuffers(scale, scale);
            QualitySettings.antiAliasing = quality == "high" ? 4 : (quality == "low" ? 0 : 2);
        }

        public static void ApplyAll()
        {
            AudioListener.volume = volume / 100f * 0.35f;
            ApplyQuality();
        }
    }
}
