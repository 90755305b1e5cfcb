/*
 * Gives read-only, inlinable access to a limit-velocity module's settings as raw memory: five
 * curve fields, a float, five one-byte flags and a trailing pointer. The flag and float properties
 * return the struct's own fields. The curve properties and GetModulePtr ignore those fields and
 * build addresses from m_Ptr, treating it as the start of a block shaped like this struct. No
 * member writes anything, so the values come only from the memory the struct is read from.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// <para>Script interface for the LimitVelocity module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/LimitVelocityModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct ILimitVelocityModule
    {
        internal bool enabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Enabled;
        }

        /// <summary>
        /// The limitX curve is at offset zero from m_Ptr, the place m_LimitX takes as the first
        /// field. The next curve properties each step by IInfinityMinMaxCurve.StructSize bytes, so
        /// with a size S, limitY is at m_Ptr + S and drag at m_Ptr + 4S.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* limitX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)m_Ptr.ToPointer();
        }

        internal unsafe IInfinityMinMaxCurve* limitY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize).ToPointer();
        }

        internal unsafe IInfinityMinMaxCurve* limitZ
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2).ToPointer();
        }

        internal unsafe IInfinityMinMaxCurve* magnitude
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 3).ToPointer();
        }

        internal unsafe IInfinityMinMaxCurve* drag
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 4).ToPointer();
        }

        internal bool worldSpace
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_WorldSpace;
        }

        internal bool separateAxes
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_SeparateAxes;
        }

        internal bool multiplyDragByParticleSize
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_MultiplyDragByParticleSize;
        }

        internal bool multiplyDragByParticleVelocity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_MultiplyDragByParticleVelocity;
        }

        internal float dampen
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Dampen;
        }

        /// <summary>
        /// Reinterprets m_Ptr as a whole ILimitVelocityModule, the same base address the curve
        /// properties offset from.
        /// </summary>
        unsafe internal ILimitVelocityModule* GetModulePtr()
        {
            return (ILimitVelocityModule*)m_Ptr.ToPointer();
        }

        /// <summary>
        /// These five curves must stay in the declared order, because the curve properties compute
        /// offsets of 0 to 4 times StructSize in this sequence. Reordering them would make a
        /// property point at a different curve.
        /// </summary>
        readonly IInfinityMinMaxCurve m_LimitX;
        readonly IInfinityMinMaxCurve m_LimitY;
        readonly IInfinityMinMaxCurve m_LimitZ;
        readonly IInfinityMinMaxCurve m_Magnitude;
        readonly IInfinityMinMaxCurve m_Drag;
        readonly float m_Dampen;

        /// <summary>
        /// Each flag is marked for one-byte marshaling, so it is a single byte rather than the
        /// default four-byte boolean.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_WorldSpace;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_SeparateAxes;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_MultiplyDragByParticleSize;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_MultiplyDragByParticleVelocity;

        readonly IntPtr m_Ptr;
    }
}
