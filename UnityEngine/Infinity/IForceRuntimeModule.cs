/*
 * Holds native force runtime data as a pointer plus a one-byte detached flag. IsValid reports
 * whether that pointer is non-zero, nothing more.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly unsafe struct IForceRuntimeModule
    {
        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_detached;

        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }
    }
}
