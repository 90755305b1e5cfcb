using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// <para>Script interface for the InheritVelocity module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct IInheritVelocityRuntimeModule
    {
        /// <summary>
        /// Valid only means the native data pointer is non-zero; m_detached plays no part in this
        /// check.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }

        /// <summary>
        /// Field order mirrors the native runtime data, and U1 keeps the bool one byte wide.
        /// </summary>
        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;
    }

    /// <summary>
    /// <para>Script interface for the InheritVelocity module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct InheritVelocityRuntimeModule
    {
        /// <summary>
        /// <para>Pointer to the native runtime module data.</para>
        /// </summary>
        internal IntPtr m_Ptr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref InheritVelocityRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref InheritVelocityRuntimeModule _unity_self, out InheritVelocityModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref InheritVelocityRuntimeModule _unity_self, out InheritVelocityModule ret);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetReadOnlyModule().GetEnabled(); set => GetWritableModule().SetEnabled(value); }

        /// <summary>
        /// <para>Specifies how the Particle System velocity will be inherited by the particles.</para>
        /// </summary>
        public InfinityInheritVelocityMode mode { get => GetReadOnlyModule().GetMode(); set => GetWritableModule().SetMode(value); }

        /// <summary>
        /// <para>Control how the Particle System's velocity will be imparted on the particles.</para>
        /// </summary>
        public InfinityMinMaxCurve curve { get => GetReadOnlyModule().GetCurve(); set => GetWritableModule().SetCurve(value); }

        public bool CheckDetached()
        {
            return CheckDetached_Injected(ref this);
        }

        /// <summary>
        /// Property getters fetch this read-only module and setters fetch GetWritableModule on
        /// every access, so each property read or write costs two native calls: one for the module,
        /// one for the value.
        /// </summary>
        public InheritVelocityModule GetReadOnlyModule()
        {
            InheritVelocityModule ret;
            GetReadOnlyModule_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// To change several values, fetch the writable module once and call its setters rather
        /// than assigning the properties one at a time.
        /// </summary>
        public InheritVelocityModule GetWritableModule()
        {
            InheritVelocityModule ret;
            GetWritableModule_Injected(ref this, out ret);
            return ret;
        }
    }
}
