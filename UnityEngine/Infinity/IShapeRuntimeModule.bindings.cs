/*
 * Holds a native runtime pointer and a one-byte detached flag laid out for interop; IsValid
 * reports whether the pointer is nonzero.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    readonly struct IShapeRuntimeModule
    {
        internal bool IsValid()
            => m_data != IntPtr.Zero;
        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_detached;
    }
}
