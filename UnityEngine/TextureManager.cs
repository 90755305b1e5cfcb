/*
 * Starts a native texture pre-download for a GameObject and returns its AsyncOperation. The
 * attributes bind the class to the native texture manager reached through GetTextureManager().
 */
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine
{
    [NativeHeader("Modules/TextureManager/Public/TextureManager.h")]
    [NativeHeader("Modules/TextureManager/Public/TextureManagerPreDownloadOperation.h")]
    [StaticAccessor("GetTextureManager()")]
    public static class TextureManager
    {
        /// <summary>
        /// Implemented natively. The DoubleColon accessor calls the static native
        /// PreDownloadTextureAsync rather than a member of the manager instance, and NativeThrows
        /// lets native errors surface as managed exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [StaticAccessor("PreDownloadTextureAsync", StaticAccessorType.DoubleColon), NativeThrows]
        extern private static AsyncOperation PreDownloadTexture_Internal(UnityEngine.Object obj);

        /// <summary>
        /// These internal members do no native work; each returns nothing or a fixed value such as
        /// default, an empty string or an empty array.
        /// </summary>
        internal static void GenerateWebStreamingDataInternal(string[] guids, bool doCleanup = true) { }

        internal static void SetWebstreamingInternal(string[] textureGuids, string[] spriteatlasGuids, bool disable) { }

        internal static bool GetUseTextureManagerInternal() { return default; }

        internal static string GetCachePathInternal() { return string.Empty; }

        internal static int GetPlatformOperationGroupSettingsSizeInternal() { return default; }

        internal static TextureMultiFormat GetPlatformOperationGroupSettingsInternal(int index) { return default; }

        internal static string[] GetAllPlatformOperationNamesInternal() { return new string[0]; }

        /// <summary>
        /// The GameObject is passed on as a UnityEngine.Object; callers can poll the returned
        /// AsyncOperation's isDone.
        /// </summary>
        public static AsyncOperation PreDownloadTextureAsync(GameObject go)
        {
            return PreDownloadTexture_Internal(go);
        }
    }
}
