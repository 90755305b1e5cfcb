/*
 * Declares delegate shapes for JS and NAPI callbacks and a permission API whose bodies are native
 * functions reached through the named helper accessor, compiled natively only for the OpenHarmony
 * platform.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine
{
    public delegate object JSCallbackFunc(params OpenHarmonyJSObject[] args);

    public delegate object NapiCallbackFunc(params IntPtr[] args);

    [NativeHeader("Modules/OpenHarmonyJS/Public/OpenHarmonyPermissionBindingsHelpers.h")]
    [NativeConditional("PLATFORM_OPENHARMONY")]
    [StaticAccessor("OpenHarmonyPermissionBindingsHelpers", StaticAccessorType.DoubleColon)]
    public static class OpenHarmonyPermissionAPI
    {
        /// <summary>
        /// Outcomes come back through the two string callbacks rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void RequestUserPermissions(string[] permissions, Action<string> onPermissionGranted, Action<string> onPermissionDenied);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void CheckUserAuthorizedPermission(string permission, Action<string> onPermissionAuthorized, Action<string> onPermissionUnauthorized);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool HasUserAuthorizedPermission(string permission);
    }
}
