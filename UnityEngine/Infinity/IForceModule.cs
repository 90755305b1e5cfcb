/*
 * Read-only struct laid out to match a native force module: three axis curves, three one-byte
 * flags and a pointer, in sequential order. The flag properties read fields directly, while the
 * axis properties and GetModulePtr derive addresses from m_Ptr.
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
    [NativeHeader("Modules/Infinity/Public/Modules/ForceModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly unsafe struct IForceModule
    {
        readonly IInfinityMinMaxCurve m_X;
        readonly IInfinityMinMaxCurve m_Y;
        readonly IInfinityMinMaxCurve m_Z;

        /// <summary>
        /// Each bool is marshaled as one byte so later field offsets stay in step with the native
        /// struct.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_WorldSpace;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Randomized;
        readonly IntPtr m_Ptr;

        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
        internal IInfinityMinMaxCurve* x { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }
        /// <summary>
        /// Axis curves are addressed by stride from m_Ptr. With a curve size of S bytes, x sits at
        /// m_Ptr, y at m_Ptr + S and z at m_Ptr + 2S, so the three curves must lie back to back.
        /// </summary>
        internal IInfinityMinMaxCurve* y { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
        internal IInfinityMinMaxCurve* z { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2); }

        internal bool worldSpace { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_WorldSpace; }
        internal bool randomized { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Randomized; }

        internal IForceModule* GetModulePtr()
        {
            return (IForceModule*)m_Ptr;
        }
    }
}
