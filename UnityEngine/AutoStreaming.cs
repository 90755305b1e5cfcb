/*
 * Exposes the player-settings auto-streaming flag, a custom cloud-assets path and GameObject
 * pre-download to managed code, each backed by native calls reached through GetPlayerSettings() or
 * the static PreDownloadGOAsAssetAsync.
 */
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine
{
    [NativeHeader("Runtime/Misc/PlayerSettings.h")]
    [NativeHeader("Modules/AutoStreaming/Public/PreDownloadAsAssetOperation.h")]
    [StaticAccessor("GetPlayerSettings()")]
    public static class AutoStreaming
    {
        public static extern bool autoStreaming
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern string GetAutoStreamingUrlRoot();

        /// <summary>
        /// NativeThrows lets native failures reach the caller as managed exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeThrows]
        [StaticAccessor("PreDownloadGOAsAssetAsync", StaticAccessorType.DoubleColon)]
        static extern AsyncOperation PreDownloadGOAsAssetAsync_Internal(Object obj);

        /// <summary>
        /// Appends "/CUS/" to the native root, so root R yields "R/CUS/".
        /// </summary>
        public static string CustomCloudAssetsRoot =>
            string.Format("{0}/CUS/", GetAutoStreamingUrlRoot());

        /// <summary>
        /// Forwards the GameObject directly to the native call.
        /// </summary>
        public static AsyncOperation PreDownloadAsAssetAsync(GameObject go)
        {
            return PreDownloadGOAsAssetAsync_Internal(go);
        }
    }
}
