/*
 * Wraps a native inherit-velocity module behind a struct that holds only a pointer, m_ModulePtr.
 * Each public property forwards to a Get or Set method, which passes the whole struct by reference
 * to an internal call. Every read or write is one trip into native code, and nothing is cached on
 * the managed side. Copies of the struct carry the same pointer value, so the native calls get the
 * same pointer whichever copy is used.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// <para>Script interface for the InheritVelocity module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/InheritVelocityModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct InheritVelocityModule
    {
        /// <summary>
        /// <para>Pointer to the native module data.</para>
        /// </summary>
        internal IntPtr m_ModulePtr;

        /// <summary>
        /// These are internal calls that the runtime implements. Each receives this struct by
        /// reference, so the native side can read m_ModulePtr from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref InheritVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref InheritVelocityModule _unity_self, bool enabled);

        /// <summary>
        /// The curve comes back through an out parameter rather than a return value, and GetCurve
        /// below returns the local that the call fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetCurve_Injected(ref InheritVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetCurve_Injected(ref InheritVelocityModule _unity_self, ref InfinityMinMaxCurve curve);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern InfinityInheritVelocityMode GetMode_Injected(ref InheritVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMode_Injected(ref InheritVelocityModule _unity_self, InfinityInheritVelocityMode mode);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetEnabled(); set => SetEnabled(value); }

        /// <summary>
        /// <para>Specifies how the Particle System velocity will be inherited by the particles.</para>
        /// </summary>
        public InfinityInheritVelocityMode mode { get => GetMode(); set => SetMode(value); }

        /// <summary>
        /// <para>Control how the Particle System's velocity will be imparted on the particles.</para>
        /// </summary>
        public InfinityMinMaxCurve curve { get => GetCurve(); set => SetCurve(value); }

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
            // The ref points at this method's own parameter copy of curve, so native code working
            // through it cannot reassign the caller's variable.
            SetCurve_Injected(ref this, ref curve);
        }

        public InfinityInheritVelocityMode GetMode()
        {
            return GetMode_Injected(ref this);
        }

        public void SetMode(InfinityInheritVelocityMode mode)
        {
            // The mode value is passed as given, and nothing on this side checks it against the
            // defined enum members.
            SetMode_Injected(ref this, mode);
        }
    }
}
