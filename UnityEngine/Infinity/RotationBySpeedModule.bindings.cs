/*
 * Binds a native rotation-by-speed module. RotationBySpeedModule forwards each get and set to
 * injected native calls through its module pointer, and IRotationBySpeedModule is a read-only
 * struct laid out to match native memory. Three per-axis curves, an enabled flag, a separate-axes
 * flag, a range and an unlerp vector are exposed. Unlerp can only be read, and the range setter
 * goes through SetRangeAndUnLerp. IRotationBySpeedModule reaches the three curves by offsetting
 * its stored pointer in multiples of IInfinityMinMaxCurve.StructSize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// A value handle like RendererRuntimeModule: all state lives behind m_ModulePtr, and every
    /// accessor is one native round trip with no caching.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/RotationBySpeedModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct RotationBySpeedModule
    {
        internal IntPtr m_ModulePtr;

        #region Generated Native Code

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool GetEnabled_Injected(ref RotationBySpeedModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetEnabled_Injected(ref RotationBySpeedModule _unity_self, bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationX_Injected(ref RotationBySpeedModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationX_Injected(ref RotationBySpeedModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationY_Injected(ref RotationBySpeedModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationY_Injected(ref RotationBySpeedModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRotationZ_Injected(ref RotationBySpeedModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRotationZ_Injected(ref RotationBySpeedModule _unity_self, ref InfinityMinMaxCurve value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetRange_Injected(ref RotationBySpeedModule _unity_self, out Vector2 ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetRangeAndUnLerp_Injected(ref RotationBySpeedModule _unity_self, ref Vector2 value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetUnLerp_Injected(ref RotationBySpeedModule _unity_self, out Vector2 ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool GetSeparateAxes_Injected(ref RotationBySpeedModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SetSeparateAxes_Injected(ref RotationBySpeedModule _unity_self, bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void SyncUnlerpByRange_Injected(ref RotationBySpeedModule _unity_self);

        #endregion

        public bool GetEnabled() => GetEnabled_Injected(ref this);
        public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

        public bool enabled
        {
            get => GetEnabled();
            set => SetEnabled(value);
        }

        /// <summary>
        /// Curves come back through an out parameter and go in by ref. Because value is the
        /// setter's own parameter, the ref points at that local copy, not at the caller's variable.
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

        /// <summary>
        /// Range writes are routed through the combined SetRangeAndUnLerp native setter; there is
        /// no plain range-only setter.
        /// </summary>
        public Vector2 GetRange() { GetRange_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public void SetRangeAndUnLerp(Vector2 value) => SetRangeAndUnLerp_Injected(ref this, ref value);

        public Vector2 range
        {
            get => GetRange();
            set => SetRangeAndUnLerp(value);
        }

        public Vector2 GetUnLerp() { GetUnLerp_Injected(ref this, out var unityReturnValue); return unityReturnValue; }

        /// <summary>
        /// This property is getter only, so the struct offers no way to assign unlerp directly.
        /// </summary>
        public Vector2 unlerp
        {
            get => GetUnLerp();
        }

        public bool GetSeparateAxes() => GetSeparateAxes_Injected(ref this);
        public void SetSeparateAxes(bool value) => SetSeparateAxes_Injected(ref this, value);

        public bool separateAxes
        {
            get => GetSeparateAxes();
            set => SetSeparateAxes(value);
        }

        /// <summary>
        /// Takes no arguments and works entirely on the native module behind m_ModulePtr.
        /// </summary>
        public void SyncUnlerpByRange() => SyncUnlerpByRange_Injected(ref this);
    }

    /// <summary>
    /// Field order and the one-byte (U1) bool marshaling set this struct's layout, so changing
    /// either shifts the offset of every later field.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/RotationBySpeedModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct IRotationBySpeedModule
    {
        private readonly IInfinityMinMaxCurve m_CurveX;
        private readonly IInfinityMinMaxCurve m_CurveY;
        private readonly IInfinityMinMaxCurve m_CurveZ;
        private readonly Vector2 m_Range;
        private readonly Vector2 m_UnLerp;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_SeparateAxes;
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// x, y and z treat m_Ptr as the start of three curves stored back to back. With a
        /// StructSize of, say, 40 bytes, x is m_Ptr, y is m_Ptr + 40 and z is m_Ptr + 80. These are
        /// computed from m_Ptr, not from this copy's m_CurveX/Y/Z fields.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* x { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)m_Ptr; }
        internal unsafe IInfinityMinMaxCurve* y { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
        internal unsafe IInfinityMinMaxCurve* z { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(void*)(m_Ptr + (IInfinityMinMaxCurve.StructSize * 2)); }
        /// <summary>
        /// These are plain field reads with no native call, unlike the RotationBySpeedModule
        /// accessors, so they return what is stored in this struct's memory.
        /// </summary>
        internal Vector2 range { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Range; }
        internal Vector2 unlerp { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_UnLerp; }
        internal bool separateAxes { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SeparateAxes; }
        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

        /// <summary>
        /// Returns m_Ptr reinterpreted as a pointer to this struct type, with no offset applied.
        /// </summary>
        internal unsafe IRotationBySpeedModule* GetModulePtr() => (IRotationBySpeedModule*)(void*)m_Ptr;
    }
}
