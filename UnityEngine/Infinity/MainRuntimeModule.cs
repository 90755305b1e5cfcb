/*
 * Gives managed read and write access to the main particle settings through a single native
 * pointer. No property touches m_Ptr directly. Each getter first asks native code, through
 * GetReadOnlyModule, for a MainModule and reads one value from it. Each setter does the same
 * through GetWritableModule and then writes one value. Every property access is therefore a fresh
 * native lookup plus an accessor call, and nothing is cached between accesses. CheckDetached is
 * the one other entry point, and it too goes straight to native code.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// API for controlling the particle system main module. Most features of particle
    /// systems are present in this module.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct MainRuntimeModule
    {
        /// <summary>
        /// The only state of the struct. Copies of a MainRuntimeModule carry the same pointer
        /// value. The internal calls receive the struct by reference, so native code reads this
        /// field in place. A default instance holds IntPtr.Zero.
        /// </summary>
        internal IntPtr m_Ptr;

        /// <summary>
        /// Returns whatever CheckDetached_Injected reports for this handle; nothing on the managed
        /// side inspects m_Ptr first.
        /// </summary>
        public bool CheckDetached() => CheckDetached_Injected(ref this);

        /// <summary>
        /// Native code fills the MainModule through the out parameter, and that value is returned.
        /// Every property getter below starts here, so each read repeats this native call. Code
        /// that reads many settings can call this once and read them all from the returned module.
        /// </summary>
        public MainModule GetReadOnlyModule()
        {
            GetReadOnlyModule_Injected(ref this, out var ret);
            return ret;
        }

        /// <summary>
        /// Same shape as GetReadOnlyModule but through the writable entry point. Every property
        /// setter gets its module here and writes one value into it, without reading the current
        /// value first.
        /// </summary>
        public MainModule GetWritableModule()
        {
            GetWritableModule_Injected(ref this, out var ret);
            return ret;
        }

        /// <summary>
        /// All properties below follow this pattern: the getter goes through GetReadOnlyModule and
        /// the setter through GetWritableModule. Toggling a flag with a get followed by a set
        /// therefore makes four calls, two of them native calls that only fetch a module.
        /// </summary>
        public bool enabled
        {
            get { unsafe { return GetReadOnlyModule().GetEnabled(); } }
            set { unsafe { GetWritableModule().SetEnabled(value); } }
        }

        public float duration
        {
            get { unsafe { return GetReadOnlyModule().GetDuration(); } }
            set { unsafe { GetWritableModule().SetDuration(value); } }
        }

        public bool looping
        {
            get { unsafe { return GetReadOnlyModule().GetLoop(); } }
            set { unsafe { GetWritableModule().SetLoop(value); } }
        }

        public bool prewarm
        {
            get { unsafe { return GetReadOnlyModule().GetPrewarm(); } }
            set { unsafe { GetWritableModule().SetPrewarm(value); } }
        }

        public InfinityMinMaxCurve startDelay
        {
            get { unsafe { return GetReadOnlyModule().GetStartDelay(); } }
            set { unsafe { GetWritableModule().SetStartDelay(value); } }
        }

        public InfinityMinMaxCurve startLifetime
        {
            get { unsafe { return GetReadOnlyModule().GetStartLifetime(); } }
            set { unsafe { GetWritableModule().SetStartLifetime(value); } }
        }

        public InfinityMinMaxCurve startSpeed
        {
            get { unsafe { return GetReadOnlyModule().GetStartSpeed(); } }
            set { unsafe { GetWritableModule().SetStartSpeed(value); } }
        }

        /// <summary>
        /// Passed through on its own, like the three per-axis start size curves that follow; this
        /// struct does not link the flag to those curves.
        /// </summary>
        public bool startSize3D
        {
            get { unsafe { return GetReadOnlyModule().GetStartSize3D(); } }
            set { unsafe { GetWritableModule().SetStartSize3D(value); } }
        }

        public InfinityMinMaxCurve startSizeX
        {
            get { unsafe { return GetReadOnlyModule().GetStartSizeX(); } }
            set { unsafe { GetWritableModule().SetStartSizeX(value); } }
        }

        public InfinityMinMaxCurve startSizeY
        {
            get { unsafe { return GetReadOnlyModule().GetStartSizeY(); } }
            set { unsafe { GetWritableModule().SetStartSizeY(value); } }
        }

        public InfinityMinMaxCurve startSizeZ
        {
            get { unsafe { return GetReadOnlyModule().GetStartSizeZ(); } }
            set { unsafe { GetWritableModule().SetStartSizeZ(value); } }
        }

        public bool startRotation3D
        {
            get { unsafe { return GetReadOnlyModule().GetStartRotation3D(); } }
            set { unsafe { GetWritableModule().SetStartRotation3D(value); } }
        }

        public InfinityMinMaxCurve startRotationX
        {
            get { unsafe { return GetReadOnlyModule().GetStartRotationX(); } }
            set { unsafe { GetWritableModule().SetStartRotationX(value); } }
        }

        public InfinityMinMaxCurve startRotationY
        {
            get { unsafe { return GetReadOnlyModule().GetStartRotationY(); } }
            set { unsafe { GetWritableModule().SetStartRotationY(value); } }
        }

        public InfinityMinMaxCurve startRotationZ
        {
            get { unsafe { return GetReadOnlyModule().GetStartRotationZ(); } }
            set { unsafe { GetWritableModule().SetStartRotationZ(value); } }
        }

        public float flipRotation
        {
            get { unsafe { return GetReadOnlyModule().GetFlipRotation(); } }
            set { unsafe { GetWritableModule().SetFlipRotation(value); } }
        }

        public InfinityMinMaxGradient startColor
        {
            get { unsafe { return GetReadOnlyModule().GetStartColor(); } }
            set { unsafe { GetWritableModule().SetStartColor(value); } }
        }

        public InfinityGravitySource gravitySource
        {
            get { unsafe { return GetReadOnlyModule().GetGravitySource(); } }
            set { unsafe { GetWritableModule().SetGravitySource(value); } }
        }

        public InfinityMinMaxCurve gravityModifier
        {
            get { unsafe { return GetReadOnlyModule().GetGravityModifier(); } }
            set { unsafe { GetWritableModule().SetGravityModifier(value); } }
        }

        public InfinitySimulationSpace simulationSpace
        {
            get { unsafe { return GetReadOnlyModule().GetSimulationSpace(); } }
            set { unsafe { GetWritableModule().SetSimulationSpace(value); } }
        }

        public float simulationSpeed
        {
            get { unsafe { return GetReadOnlyModule().GetSimulationSpeed(); } }
            set { unsafe { GetWritableModule().SetSimulationSpeed(value); } }
        }

        public bool useUnscaledTime
        {
            get { unsafe { return GetReadOnlyModule().GetUseUnscaledTime(); } }
            set { unsafe { GetWritableModule().SetUseUnscaledTime(value); } }
        }

        public InfinityScalingMode scalingMode
        {
            get { unsafe { return GetReadOnlyModule().GetScalingMode(); } }
            set { unsafe { GetWritableModule().SetScalingMode(value); } }
        }

        public bool playOnAwake
        {
            get { unsafe { return GetReadOnlyModule().GetPlayOnAwake(); } }
            set { unsafe { GetWritableModule().SetPlayOnAwake(value); } }
        }

        public InfinityEmitterVelocityMode emitterVelocityMode
        {
            get { unsafe { return GetReadOnlyModule().GetEmitterVelocityMode(); } }
            set { unsafe { GetWritableModule().SetEmitterVelocityMode(value); } }
        }

        /// <summary>
        /// Vector3 is a struct, so the getter returns a copy. Setting one component on the result
        /// changes nothing until the whole vector is assigned back through the setter.
        /// </summary>
        public Vector3 customEmitterVelocity
        {
            get { unsafe { return GetReadOnlyModule().GetCustomEmitterVelocity(); } }
            set { unsafe { GetWritableModule().SetCustomEmitterVelocity(value); } }
        }

        public Vector3 emitterVelocity
        {
            get { unsafe { return GetReadOnlyModule().GetEmitterVelocity(); } }
            set { unsafe { GetWritableModule().SetEmitterVelocity(value); } }
        }

        /// <summary>
        /// The int is handed to the writable module as given. No range check or clamping happens in
        /// this struct, so zero or negative values reach SetMaxParticles unchanged.
        /// </summary>
        public int maxParticles
        {
            get { unsafe { return GetReadOnlyModule().GetMaxParticles(); } }
            set { unsafe { GetWritableModule().SetMaxParticles(value); } }
        }

        public bool autoRandomSeed
        {
            get { unsafe { return GetReadOnlyModule().GetAutoRandomSeed(); } }
            set { unsafe { GetWritableModule().SetAutoRandomSeed(value); } }
        }

        /// <summary>
        /// Forwarded untouched like maxParticles; this struct does nothing to tie the seed to
        /// autoRandomSeed.
        /// </summary>
        public int randomSeed
        {
            get { unsafe { return GetReadOnlyModule().GetRandomSeed(); } }
            set { unsafe { GetWritableModule().SetRandomSeed(value); } }
        }

        public InfinityStopAction stopAction
        {
            get { unsafe { return GetReadOnlyModule().GetStopAction(); } }
            set { unsafe { GetWritableModule().SetStopAction(value); } }
        }

        public InfinityCullingMode cullingMode
        {
            get { unsafe { return GetReadOnlyModule().GetCullingMode(); } }
            set { unsafe { GetWritableModule().SetCullingMode(value); } }
        }

        public InfinityRingBufferMode ringBufferMode
        {
            get { unsafe { return GetReadOnlyModule().GetRingBufferMode(); } }
            set { unsafe { GetWritableModule().SetRingBufferMode(value); } }
        }

        /// <summary>
        /// Vector2 also comes back by value, so an edit to x or y needs the whole vector
        /// reassigned.
        /// </summary>
        public Vector2 ringBufferLoopRange
        {
            get { unsafe { return GetReadOnlyModule().GetRingBufferLoopRange(); } }
            set { unsafe { GetWritableModule().SetRingBufferLoopRange(value); } }
        }

        /// <summary>
        /// These three externs are implemented by the runtime as internal calls. Each takes the
        /// struct by ref, so native code receives the address of this struct rather than a copy of
        /// its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern private static bool CheckDetached_Injected(ref MainRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern private static void GetReadOnlyModule_Injected(ref MainRuntimeModule _unity_self, out MainModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern private static void GetWritableModule_Injected(ref MainRuntimeModule _unity_self, out MainModule ret);
    }
}
