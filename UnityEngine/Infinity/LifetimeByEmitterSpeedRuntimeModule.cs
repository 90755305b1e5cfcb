/*
 * Exposes runtime lifetime-by-emitter-speed settings through a struct that holds a pointer and
 * never stores the settings itself. Each property first asks native code for a
 * LifetimeByEmitterSpeedModule, a read-only one for gets and a writable one for sets, then calls
 * the matching method on it. One property access therefore costs two internal calls.
 * ILifetimeByEmitterSpeedRuntimeModule is a separate raw layout, judged valid only by a non-zero
 * data pointer.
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
    /// <para>Script interface for the LifetimeByEmitterSpeed module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct ILifetimeByEmitterSpeedRuntimeModule
    {
        /// <summary>
        /// A zero m_data reports invalid, and m_detached plays no part in the result.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }

        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;
    }

    /// <summary>
    /// <para>Script interface for the LifetimeByEmitterSpeed module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct LifetimeByEmitterSpeedRuntimeModule
    {
        /// <summary>
        /// <para>Pointer to the native runtime module data.</para>
        /// </summary>
        internal IntPtr m_Ptr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref LifetimeByEmitterSpeedRuntimeModule _unity_self);

        /// <summary>
        /// Both of these fill a LifetimeByEmitterSpeedModule through an out parameter. The property
        /// getters use the read-only call and the setters use the writable one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref LifetimeByEmitterSpeedRuntimeModule _unity_self, out LifetimeByEmitterSpeedModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref LifetimeByEmitterSpeedRuntimeModule _unity_self, out LifetimeByEmitterSpeedModule ret);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetReadOnlyModule().GetEnabled(); set => GetWritableModule().SetEnabled(value); }

        /// <summary>
        /// <para>Control Particle System's lifetime by its emitter speed.</para>
        /// </summary>
        public InfinityMinMaxCurve curve { get => GetReadOnlyModule().GetCurve(); set => GetWritableModule().SetCurve(value); }

        /// <summary>
        /// <para>Apply curve within this speed range.</para>
        /// </summary>
        public Vector2 range { get => GetReadOnlyModule().GetRange(); set => GetWritableModule().SetRange(value); }

        /// <summary>
        /// Returns whatever the internal call reports for this struct. None of the properties
        /// consult it before fetching a module.
        /// </summary>
        public bool CheckDetached()
        {
            return CheckDetached_Injected(ref this);
        }

        public LifetimeByEmitterSpeedModule GetReadOnlyModule()
        {
            LifetimeByEmitterSpeedModule ret;
            GetReadOnlyModule_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// For example, setting range makes this call first and then calls SetRange on the returned
        /// module. The change goes through the module the writable call hands back, not through
        /// this struct's own m_Ptr.
        /// </summary>
        public LifetimeByEmitterSpeedModule GetWritableModule()
        {
            LifetimeByEmitterSpeedModule ret;
            GetWritableModule_Injected(ref this, out ret);
            return ret;
        }
    }
}
