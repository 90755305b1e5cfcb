/*
 * Read-only struct laid out to match a native inherit-velocity module: a curve, a mode and a
 * one-byte enabled flag, followed by a pointer. The enabled and mode properties read fields
 * directly, while curve and GetModulePtr both return m_Ptr reinterpreted as a typed pointer.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Rendering;
using UnityEngine.Scripting.APIUpdating;

namespace UnityEngine.Infinity
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/Public/Modules/InheritVelocityModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly unsafe struct IInheritVelocityModule
    {
        readonly IInfinityMinMaxCurve m_Curve;
        readonly InfinityInheritVelocityMode m_Mode;

        /// <summary>
        /// U1 keeps the flag one byte wide so the offset of m_Ptr after it matches the native
        /// struct.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Enabled;
        readonly IntPtr m_Ptr;

        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
        internal InfinityInheritVelocityMode mode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Mode; }
        internal IInfinityMinMaxCurve* curve { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }

        internal IInheritVelocityModule* GetModulePtr()
        {
            return (IInheritVelocityModule*)m_Ptr;
        }
    }
}
