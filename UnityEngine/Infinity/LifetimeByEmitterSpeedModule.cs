/*
 * Defines two views of the lifetime-by-emitter-speed settings. ILifetimeByEmitterSpeedModule reads
 * them straight from memory: enabled and range come from its own fields, while curve and
 * GetModulePtr are derived from the pointer stored in m_Ptr. LifetimeByEmitterSpeedModule holds
 * only m_ModulePtr and forwards every property through a Get or Set method to an internal call
 * that takes the struct by reference.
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
    /// A read-only layout struct with no constructor. Managed code never assigns its fields, so its
    /// values mean something only when it is read from memory laid out the same way.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/LifetimeByEmitterSpeedModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct ILifetimeByEmitterSpeedModule
    {
        internal bool enabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Enabled;
        }

        /// <summary>
        /// This module has only one curve, so it sits at offset zero from m_Ptr, the same place
        /// m_Curve takes as the first field.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* curve
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)m_Ptr.ToPointer();
        }

        internal Vector2 range
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Range;
        }

        /// <summary>
        /// Reinterprets m_Ptr as a whole ILifetimeByEmitterSpeedModule, the same base address the
        /// curve property uses.
        /// </summary>
        unsafe internal ILifetimeByEmitterSpeedModule* GetModulePtr()
        {
            return (ILifetimeByEmitterSpeedModule*)m_Ptr.ToPointer();
        }

        /// <summary>
        /// m_Curve must stay the first field for the curve property's zero offset to land on it.
        /// m_Range follows it as two floats.
        /// </summary>
        readonly IInfinityMinMaxCurve m_Curve;
        readonly Vector2 m_Range;

        [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;

        readonly IntPtr m_Ptr;
    }

    /// <summary>
    /// <para>Script interface for the LifetimeByEmitterSpeed module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/LifetimeByEmitterSpeedModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct LifetimeByEmitterSpeedModule
    {
        /// <summary>
        /// <para>Pointer to the native module data.</para>
        /// </summary>
        internal IntPtr m_ModulePtr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref LifetimeByEmitterSpeedModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref LifetimeByEmitterSpeedModule _unity_self, bool enabled);

        /// <summary>
        /// Curve and range results come back through out parameters. The setters pass a reference
        /// to their own parameter copy, so the native side can never reassign the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetCurve_Injected(ref LifetimeByEmitterSpeedModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetCurve_Injected(ref LifetimeByEmitterSpeedModule _unity_self, ref InfinityMinMaxCurve curve);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRange_Injected(ref LifetimeByEmitterSpeedModule _unity_self, out Vector2 ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRange_Injected(ref LifetimeByEmitterSpeedModule _unity_self, ref Vector2 range);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetEnabled(); set => SetEnabled(value); }

        /// <summary>
        /// <para>Control Particle System's lifetime by its emitter speed.</para>
        /// </summary>
        public InfinityMinMaxCurve curve { get => GetCurve(); set => SetCurve(value); }

        /// <summary>
        /// <para>Apply curve within this speed range.</para>
        /// </summary>
        public Vector2 range { get => GetRange(); set => SetRange(value); }

        public bool GetEnabled()
        {
            return GetEnabled_Injected(ref this);
        }

        public void SetEnabled(bool enabled)
        {
            SetEnabled_Injected(ref this, enabled);
        }

        public InfinityMinMaxCurve GetCurve()
        {
            InfinityMinMaxCurve ret;
            GetCurve_Injected(ref this, out ret);
            return ret;
        }

        public void SetCurve(InfinityMinMaxCurve curve)
        {
            SetCurve_Injected(ref this, ref curve);
        }

        /// <summary>
        /// The range travels as a single Vector2 in one native call. Neither GetRange nor SetRange
        /// inspects or orders its two components.
        /// </summary>
        public Vector2 GetRange()
        {
            Vector2 ret;
            GetRange_Injected(ref this, out ret);
            return ret;
        }

        public void SetRange(Vector2 range)
        {
            SetRange_Injected(ref this, ref range);
        }
    }
}
