/*
 * Binds a native rotation module with the same shape as the rotation-by-speed binding, minus range
 * and unlerp. RotationModule forwards an enabled flag, three per-axis curves and a separate-axes
 * flag to injected native calls. IRotationModule is a read-only struct whose layout mirrors native
 * memory. It reaches the three curves by offsetting its stored pointer in steps of
 * IInfinityMinMaxCurve.StructSize and reads its flags directly from its own fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// Holds only m_ModulePtr, so copies of this struct carry the same pointer, and each property
    /// is one native call with no managed cache.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/RotationModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct RotationModule
    {
        internal IntPtr m_ModulePtr;

        #region Generated Native Code

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool GetEnabled_Injected(ref RotationModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetEnabled_Injected(ref RotationModule _unity_self, bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationX_Injected(ref RotationModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationX_Injected(ref RotationModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationY_Injected(ref RotationModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationY_Injected(ref RotationModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationZ_Injected(ref RotationModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationZ_Injected(ref RotationModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool GetSeparateAxes_Injected(ref RotationModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetSeparateAxes_Injected(ref RotationModule _unity_self, bool value);

        #endregion

        /// <summary>
        /// enabled and separateAxes return bools directly, while the curve accessors use out and
        /// ref parameters instead.
        /// </summary>
        public bool GetEnabled() => GetEnabled_Injected(ref this);
        public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

        public bool enabled
        {
            get => GetEnabled();
            set => SetEnabled(value);
        }

        /// <summary>
        /// The setter passes ref to its own parameter, so native code sees the address of that
        /// local copy, never the caller's variable.
        /// </summary>
        public InfinityMinMaxCurve GetRotationX() { GetRotationX_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public void SetRotationX(InfinityMinMaxCurve value) => SetRotationX_Injected(ref this, ref value);

        public InfinityMinMaxCurve x
        {
            get => GetRotationX();
            set => SetRotationX(value);
        }

        public InfinityMinMaxCurve GetRotationY() { GetRotationY_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public void SetRotationY(InfinityMinMaxCurve value) => SetRotationY_Injected(ref this, ref value);

        public InfinityMinMaxCurve y
        {
            get => GetRotationY();
            set => SetRotationY(value);
        }

        public InfinityMinMaxCurve GetRotationZ() { GetRotationZ_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public void SetRotationZ(InfinityMinMaxCurve value) => SetRotationZ_Injected(ref this, ref value);

        public InfinityMinMaxCurve z
        {
            get => GetRotationZ();
            set => SetRotationZ(value);
        }

        public bool GetSeparateAxes() => GetSeparateAxes_Injected(ref this);
        public void SetSeparateAxes(bool value) => SetSeparateAxes_Injected(ref this, value);

        public bool separateAxes
        {
            get => GetSeparateAxes();
            set => SetSeparateAxes(value);
        }
    }

    /// <summary>
    /// Fields are declared in layout order with one-byte bools. With no range or unlerp fields,
    /// m_Ptr sits at a different offset than in IRotationBySpeedModule, so the two layouts are not
    /// interchangeable.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/RotationModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct IRotationModule
    {
        private readonly IInfinityMinMaxCurve m_CurveX;
        private readonly IInfinityMinMaxCurve m_CurveY;
        private readonly IInfinityMinMaxCurve m_CurveZ;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_SeparateAxes;
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// Curves are taken as consecutive blocks starting at m_Ptr: with a StructSize of 48, x is
        /// m_Ptr, y is m_Ptr + 48 and z is m_Ptr + 96.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* x { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)m_Ptr; }
        internal unsafe IInfinityMinMaxCurve* y { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
        internal unsafe IInfinityMinMaxCurve* z { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)(m_Ptr + (IInfinityMinMaxCurve.StructSize * 2)); }
        /// <summary>
        /// These are direct field reads; unlike RotationModule, no native call is made.
        /// </summary>
        internal bool separateAxes { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SeparateAxes; }
        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

        /// <summary>
        /// Returns m_Ptr reinterpreted as an IRotationModule pointer, with no offset applied.
        /// </summary>
        internal unsafe IRotationModule* GetModulePtr() => (IRotationModule*)(void*)m_Ptr;
    }
}
