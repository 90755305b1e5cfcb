/*
 * Holds a native data pointer and a one-byte detached flag laid out for interop, and reports
 * itself valid only while that pointer is non-zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct IRotationBySpeedRuntimeModule
    {
        private readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_detached;

        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }
    }
}
