/*
 * Read-only mirror of native per-emitter state; the fields are readonly, so the first-update flag
 * is changed through the native SetIsFirstUpdate instance call.
 */
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommon.h")]
    internal readonly struct InfinityEmitterState
    {
        /// <summary>
        /// U1 marshals the flag as one byte, matching a native bool.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] internal readonly bool m_FirstUpdate;
        internal readonly InfinityRigidbodyInfo m_RigidbodyInfo;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = false)] extern internal void SetIsFirstUpdate(bool updated);
    }
}
