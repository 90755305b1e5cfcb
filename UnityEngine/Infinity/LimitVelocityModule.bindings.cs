/*
 * Exposes a module's limit-velocity settings through a struct that holds nothing but a native
 * pointer. Each public property forwards to a Get or Set method, and each of those passes the
 * struct by reference to a runtime-implemented extern that reads or writes the setting.
 * Curve-valued settings come back through an out parameter and go in by ref, while bool and float
 * settings pass directly. Because m_ModulePtr is the only state, copies of the struct refer to the
 * same native module, and every read reflects the native value at the time of the call.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Scripting;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// NativeHeader lists the native headers associated with these bindings; the attributes carry
    /// no managed logic.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/LimitVelocityModule.h")]
    public struct LimitVelocityModule
    {
        /// <summary>
        /// This is the only field and the only thing the native calls can read from the ref self
        /// argument. Copying the struct copies just this pointer, so a setter called on a copy
        /// still changes the shared module.
        /// </summary>
        internal IntPtr m_ModulePtr;

        /// <summary>
        /// No value is cached: each get and set is a native call, so reading the same property
        /// twice can give different results if the module changed in between.
        /// </summary>
        public bool enabled
        {
            get => GetEnabled();
            set => SetEnabled(value);
        }

        /// <summary>
        /// limitX, limitY and limitZ are separate per-axis curves; these accessors read and write
        /// them whatever separateAxes is set to.
        /// </summary>
        public InfinityMinMaxCurve limitX
        {
            get => GetLimitX();
            set => SetLimitX(value);
        }

        public InfinityMinMaxCurve limitY
        {
            get => GetLimitY();
            set => SetLimitY(value);
        }

        public InfinityMinMaxCurve limitZ
        {
            get => GetLimitZ();
            set => SetLimitZ(value);
        }

        public InfinityMinMaxCurve magnitude
        {
            get => GetMagnitude();
            set => SetMagnitude(value);
        }

        public InfinityMinMaxCurve drag
        {
            get => GetDrag();
            set => SetDrag(value);
        }

        public bool worldSpace
        {
            get => GetWorldSpace();
            set => SetWorldSpace(value);
        }

        public bool separateAxes
        {
            get => GetSeparateAxes();
            set => SetSeparateAxes(value);
        }

        public bool multiplyDragByParticleSize
        {
            get => GetMultiplyDragByParticleSize();
            set => SetMultiplyDragByParticleSize(value);
        }

        public bool multiplyDragByParticleVelocity
        {
            get => GetMultiplyDragByParticleVelocity();
            set => SetMultiplyDragByParticleVelocity(value);
        }

        public float dampen
        {
            get => GetDampen();
            set => SetDampen(value);
        }

        /// <summary>
        /// The struct is passed as ref this rather than by value, so the native side gets the
        /// address of this instance and its m_ModulePtr without a copy being made for the call.
        /// </summary>
        public bool GetEnabled()
        {
            return GetEnabled_Injected(ref this);
        }

        public void SetEnabled(bool enabled)
        {
            SetEnabled_Injected(ref this, enabled);
        }


        public InfinityMinMaxCurve GetLimitX()
        {
            // Native code writes the curve into the out local ret, which is then handed back to
            // the caller.
            GetLimitX_Injected(ref this, out var ret);
            return ret;
        }

        public void SetLimitX(InfinityMinMaxCurve limitX)
        {
            // ref limitX passes the address of this method's parameter, not of the caller's
            // variable.
            SetLimitX_Injected(ref this, ref limitX);
        }


        public InfinityMinMaxCurve GetLimitY()
        {
            GetLimitY_Injected(ref this, out var ret);
            return ret;
        }

        public void SetLimitY(InfinityMinMaxCurve limitY)
        {
            SetLimitY_Injected(ref this, ref limitY);
        }


        public InfinityMinMaxCurve GetLimitZ()
        {
            GetLimitZ_Injected(ref this, out var ret);
            return ret;
        }

        public void SetLimitZ(InfinityMinMaxCurve limitZ)
        {
            SetLimitZ_Injected(ref this, ref limitZ);
        }


        public InfinityMinMaxCurve GetMagnitude()
        {
            GetMagnitude_Injected(ref this, out var ret);
            return ret;
        }

        public void SetMagnitude(InfinityMinMaxCurve magnitude)
        {
            SetMagnitude_Injected(ref this, ref magnitude);
        }


        public InfinityMinMaxCurve GetDrag()
        {
            GetDrag_Injected(ref this, out var ret);
            return ret;
        }

        public void SetDrag(InfinityMinMaxCurve drag)
        {
            SetDrag_Injected(ref this, ref drag);
        }

        /// <summary>
        /// Bool settings are passed and returned by value with no out parameter, unlike the curve
        /// settings.
        /// </summary>
        public bool GetWorldSpace()
        {
            return GetWorldSpace_Injected(ref this);
        }

        public void SetWorldSpace(bool worldSpace)
        {
            SetWorldSpace_Injected(ref this, worldSpace);
        }

        public bool GetSeparateAxes()
        {
            return GetSeparateAxes_Injected(ref this);
        }

        public void SetSeparateAxes(bool separateAxes)
        {
            SetSeparateAxes_Injected(ref this, separateAxes);
        }

        public bool GetMultiplyDragByParticleSize()
        {
            return GetMultiplyDragByParticleSize_Injected(ref this);
        }

        public void SetMultiplyDragByParticleSize(bool multiplyDragByParticleSize)
        {
            SetMultiplyDragByParticleSize_Injected(ref this, multiplyDragByParticleSize);
        }

        public bool GetMultiplyDragByParticleVelocity()
        {
            return GetMultiplyDragByParticleVelocity_Injected(ref this);
        }

        public void SetMultiplyDragByParticleVelocity(bool multiplyDragByParticleVelocity)
        {
            SetMultiplyDragByParticleVelocity_Injected(ref this, multiplyDragByParticleVelocity);
        }

        /// <summary>
        /// dampen is a float passed straight through; no clamping or validation is done here.
        /// </summary>
        public float GetDampen()
        {
            return GetDampen_Injected(ref this);
        }
        
        public void SetDampen(float dampen)
        {
            SetDampen_Injected(ref this, dampen);
        }

        /// <summary>
        /// InternalCall externs have no managed body: the runtime supplies the implementation, and
        /// each one takes the struct by ref as _unity_self to identify the module.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref LimitVelocityModule _unity_self, bool enabled);

        /// <summary>
        /// Curve results use a void extern with an out parameter rather than a return value, and
        /// the paired Set externs take the curve by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetLimitX_Injected(ref LimitVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetLimitX_Injected(ref LimitVelocityModule _unity_self, ref InfinityMinMaxCurve limitX);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetLimitY_Injected(ref LimitVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetLimitY_Injected(ref LimitVelocityModule _unity_self, ref InfinityMinMaxCurve limitY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetLimitZ_Injected(ref LimitVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetLimitZ_Injected(ref LimitVelocityModule _unity_self, ref InfinityMinMaxCurve limitZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetMagnitude_Injected(ref LimitVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMagnitude_Injected(ref LimitVelocityModule _unity_self, ref InfinityMinMaxCurve magnitude);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetDrag_Injected(ref LimitVelocityModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetDrag_Injected(ref LimitVelocityModule _unity_self, ref InfinityMinMaxCurve drag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetWorldSpace_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetWorldSpace_Injected(ref LimitVelocityModule _unity_self, bool worldSpace);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSeparateAxes_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSeparateAxes_Injected(ref LimitVelocityModule _unity_self, bool separateAxes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetMultiplyDragByParticleSize_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMultiplyDragByParticleSize_Injected(ref LimitVelocityModule _unity_self, bool multiplyDragByParticleSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetMultiplyDragByParticleVelocity_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMultiplyDragByParticleVelocity_Injected(ref LimitVelocityModule _unity_self, bool multiplyDragByParticleVelocity);

        /// <summary>
        /// The float externs return and accept the value directly, like the bool ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetDampen_Injected(ref LimitVelocityModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetDampen_Injected(ref LimitVelocityModule _unity_self, float dampen);
    }
}
