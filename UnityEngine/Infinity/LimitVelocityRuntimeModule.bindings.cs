/*
 * Gives access to limit-velocity settings through a runtime handle that lends out
 * LimitVelocityModule views. Every property getter first asks native code for a read-only module,
 * and every setter asks for a writable one, before forwarding the call. So each access costs two
 * native calls, and no module is kept between accesses. A separate internal readonly struct
 * carries a data pointer and a detached flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Scripting;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    readonly struct ILimitVelocityRuntimeModule
    {
        readonly IntPtr m_data;
        /// <summary>
        /// Marshalled as one byte to match a one-byte bool in the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_detached;

        /// <summary>
        /// Validity is judged from m_data alone; m_detached plays no part.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }
    }

    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct LimitVelocityRuntimeModule
    {
        /// <summary>
        /// This is the only field; the native calls identify the runtime module from it through the
        /// ref self argument.
        /// </summary>
        internal IntPtr m_Ptr;

        public bool enabled
        {
            // The LimitVelocityModule returned here is a temporary: its pointer serves one call
            // and is then dropped.
            get => GetReadOnlyModule().GetEnabled();
            set => GetWritableModule().SetEnabled(value);
        }

        public InfinityMinMaxCurve limitX
        {
            get => GetReadOnlyModule().GetLimitX();
            set => GetWritableModule().SetLimitX(value);
        }

        public InfinityMinMaxCurve limitY
        {
            get => GetReadOnlyModule().GetLimitY();
            set => GetWritableModule().SetLimitY(value);
        }

        public InfinityMinMaxCurve limitZ
        {
            get => GetReadOnlyModule().GetLimitZ();
            set => GetWritableModule().SetLimitZ(value);
        }

        public InfinityMinMaxCurve magnitude
        {
            get => GetReadOnlyModule().GetMagnitude();
            set => GetWritableModule().SetMagnitude(value);
        }

        public InfinityMinMaxCurve drag
        {
            get => GetReadOnlyModule().GetDrag();
            set => GetWritableModule().SetDrag(value);
        }

        public bool worldSpace
        {
            get => GetReadOnlyModule().GetWorldSpace();
            set => GetWritableModule().SetWorldSpace(value);
        }

        public bool separateAxes
        {
            get => GetReadOnlyModule().GetSeparateAxes();
            set => GetWritableModule().SetSeparateAxes(value);
        }

        public bool multiplyDragByParticleSize
        {
            get => GetReadOnlyModule().GetMultiplyDragByParticleSize();
            set => GetWritableModule().SetMultiplyDragByParticleSize(value);
        }

        public bool multiplyDragByParticleVelocity
        {
            get => GetReadOnlyModule().GetMultiplyDragByParticleVelocity();
            set => GetWritableModule().SetMultiplyDragByParticleVelocity(value);
        }

        public float dampen
        {
            get => GetReadOnlyModule().GetDampen();
            set => GetWritableModule().SetDampen(value);
        }

        /// <summary>
        /// Native code reports whether this handle is detached. No property calls it first, so
        /// callers who care must check it themselves.
        /// </summary>
        public bool CheckDetached()
        {
            return CheckDetached_Injected(ref this);
        }

        public LimitVelocityModule GetReadOnlyModule()
        {
            GetReadOnlyModule_Injected(ref this, out var ret);
            return ret;
        }

        public LimitVelocityModule GetWritableModule()
        {
            GetWritableModule_Injected(ref this, out var ret);
            return ret;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref LimitVelocityRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref LimitVelocityRuntimeModule _unity_self, out LimitVelocityModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref LimitVelocityRuntimeModule _unity_self, out LimitVelocityModule ret);
    }
}
