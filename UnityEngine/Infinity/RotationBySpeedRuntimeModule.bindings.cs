/*
 * Exposes a native rotation-by-speed runtime object through the same read/write split used for the
 * renderer. Getters fetch a read-only RotationBySpeedModule and read one value; setters fetch a
 * writable one and write one value. The struct holds only m_Ptr, so each property access is its
 * own native lookup.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct RotationBySpeedRuntimeModule
    {
        internal IntPtr m_Ptr;

        #region Generated Native Code

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool CheckDetached_Injected(ref RotationBySpeedRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetReadOnlyModule_Injected(ref RotationBySpeedRuntimeModule _unity_self, out RotationBySpeedModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetWritableModule_Injected(ref RotationBySpeedRuntimeModule _unity_self, out RotationBySpeedModule ret);

        #endregion

        /// <summary>
        /// None of the properties below consult CheckDetached, so call it separately when the
        /// detached state matters.
        /// </summary>
        public bool CheckDetached() => CheckDetached_Injected(ref this);
        /// <summary>
        /// Both accessors return a RotationBySpeedModule filled in by native code through an out
        /// parameter, and the properties below never reuse one between calls.
        /// </summary>
        public RotationBySpeedModule GetReadOnlyModule() { GetReadOnlyModule_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public RotationBySpeedModule GetWritableModule() { GetWritableModule_Injected(ref this, out var unityReturnValue); return unityReturnValue; }

        public bool enabled
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetEnabled();
            }
            set
            {
                var write = GetWritableModule();
                write.SetEnabled(value);
            }
        }

        /// <summary>
        /// x, y and z each go to their own module method, so writing one axis leaves the other two
        /// untouched by that call.
        /// </summary>
        public InfinityMinMaxCurve x
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRotationX();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRotationX(value);
            }
        }

        public InfinityMinMaxCurve y
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRotationY();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRotationY(value);
            }
        }

        public InfinityMinMaxCurve z
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRotationZ();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRotationZ(value);
            }
        }

        /// <summary>
        /// Setting range goes through SetRangeAndUnLerp, the same combined setter
        /// RotationBySpeedModule.range uses.
        /// </summary>
        public Vector2 range
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRange();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRangeAndUnLerp(value);
            }
        }

        /// <summary>
        /// This property is read-only with no setter, matching RotationBySpeedModule.unlerp.
        /// </summary>
        public Vector2 unlerp
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetUnLerp();
            }
        }

        /// <summary>
        /// The flag is written through its own setter, and toggling it writes none of the x, y or z
        /// curves here.
        /// </summary>
        public bool separateAxes
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetSeparateAxes();
            }
            set
            {
                var write = GetWritableModule();
                write.SetSeparateAxes(value);
            }
        }
    }
}
