/*
 * Wraps a handle to a native stride-warping node in a playable graph and exposes its settings as
 * getter and setter pairs. Create asks the native side for a handle bound to an avatar root and,
 * on success, gives the node one input port. Each accessor passes the stored handle by reference
 * to a static extern function, so every setting lives in the native node and none is cached in
 * managed memory. The constructor checks a valid handle's playable type and lets an invalid handle
 * through. Conversions to and from Playable pass through that same check.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Bindings;
using UnityEngine.Playables;
using UnityEngine.Scripting;

namespace UnityEngine.Animations
{
    /// <summary>
    /// These attributes tie the struct to its native headers and route each static extern member to
    /// a function of the bindings class, called with "::" syntax. RequiredByNativeCode keeps the
    /// type for native callers.
    /// </summary>
    [NativeHeader("Modules/Animation/Director/AnimationStrideWarpingPlayable.h")]
    [NativeHeader("Modules/Animation/ScriptBindings/AnimationStrideWarpingPlayable.bindings.h")]
    [RequiredByNativeCode]
    [StaticAccessor("AnimationStrideWarpingPlayableBindings", StaticAccessorType.DoubleColon)]
    public struct AnimationStrideWarpingPlayable : IPlayable, IEquatable<AnimationStrideWarpingPlayable>
    {
        /// <summary>
        /// Built once from PlayableHandle.Null. Because the constructor checks the type only for
        /// valid handles, building this instance cannot throw.
        /// </summary>
        static AnimationStrideWarpingPlayable m_NullPlayable = new AnimationStrideWarpingPlayable(PlayableHandle.Null);

        /// <summary>
        /// Returns a copy of the shared null wrapper, since the type is a struct. Compare
        /// GetHandle() against PlayableHandle.Null, or test IsValid(), to spot it.
        /// </summary>
        public static AnimationStrideWarpingPlayable Null => m_NullPlayable;

        /// <summary>
        /// The only per-instance state. Every accessor passes it by ref to a native function, and
        /// all node settings are stored on the native side.
        /// </summary>
        PlayableHandle m_Handle;

        /// <summary>
        /// Does not throw when native creation fails. It returns a wrapper around
        /// PlayableHandle.Null, so callers should check GetHandle().IsValid() before connecting or
        /// configuring the node.
        /// </summary>
        public static AnimationStrideWarpingPlayable Create(PlayableGraph graph, Transform avatarRoot)
        {
            PlayableHandle handle = CreateHandle(graph, avatarRoot);
            return new AnimationStrideWarpingPlayable(handle);
        }

        /// <summary>
        /// The handle starts as Null so that the failure branch returns an invalid handle instead
        /// of one that native code left half filled.
        /// </summary>
        static PlayableHandle CreateHandle(PlayableGraph graph, Transform avatarRoot)
        {
            PlayableHandle handle = PlayableHandle.Null;
            // The native call writes the new handle through the ref parameter and reports success
            // as a bool. A false result skips SetInputCount.
            if (!CreateHandleInternal(graph, avatarRoot, ref handle))
                return PlayableHandle.Null;

            // The node gets exactly one input port, to which a caller connects the source playable
            // with the graph's usual connect calls.
            handle.SetInputCount(1);
            return handle;
        }

        /// <summary>
        /// An invalid handle, such as Null or a default handle, is stored without any type check. A
        /// valid handle for any other playable type raises InvalidCastException, so a wrapper never
        /// refers to a live node of the wrong kind.
        /// </summary>
        internal AnimationStrideWarpingPlayable(PlayableHandle handle)
        {
            if (handle.IsValid())
            {
                if (!handle.IsPlayableOfType<AnimationStrideWarpingPlayable>())
                    throw new InvalidCastException("Can't set handle: the playable is not an AnimationStrideWarpingPlayable.");
            }

            m_Handle = handle;
        }

        public PlayableHandle GetHandle() => m_Handle;

        /// <summary>
        /// This conversion never fails. It wraps the same handle, so the Playable and this struct
        /// address the same native node.
        /// </summary>
        public static implicit operator Playable(AnimationStrideWarpingPlayable playable)
        {
            return new Playable(playable.GetHandle());
        }

        /// <summary>
        /// This conversion goes through the checking constructor. Casting a Playable that holds a
        /// different valid playable type throws InvalidCastException, and casting an invalid
        /// Playable gives an invalid wrapper.
        /// </summary>
        public static explicit operator AnimationStrideWarpingPlayable(Playable playable)
        {
            return new AnimationStrideWarpingPlayable(playable.GetHandle());
        }

        /// <summary>
        /// Equality is decided by the handle alone. Two wrappers made separately over the same
        /// native node compare equal, and any two invalid Null wrappers compare equal as well.
        /// </summary>
        public bool Equals(AnimationStrideWarpingPlayable other)
        {
            return GetHandle() == other.GetHandle();
        }

        /// <summary>
        /// The extern functions receive the field itself by ref, not a local copy. Every accessor
        /// below follows the same one-line forwarding pattern.
        /// </summary>
        public void SetNodeWeight(float weight)
        {
            SetNodeWeightInternal(ref m_Handle, weight);
        }

        public float GetNodeWeight()
        {
            // Reads the weight back from the native node each time, so the result reflects
            // whatever the native side stored.
            return GetNodeWeightInternal(ref m_Handle);
        }

        /// <summary>
        /// The enum is sent as its underlying int, which follows declaration order: Manual is 0 and
        /// Graph is 1.
        /// </summary>
        public void SetMode(StrideWarpingMode mode)
        {
            SetModeInternal(ref m_Handle, (int)mode);
        }

        public StrideWarpingMode GetMode()
        {
            // The int from native code is cast back without a range check. A value of 2 would
            // become an unnamed StrideWarpingMode instead of raising an error.
            return (StrideWarpingMode)GetModeInternal(ref m_Handle);
        }

        /// <summary>
        /// The vector is passed by value as given. This layer does not normalize it or check that
        /// it is non-zero.
        /// </summary>
        public void SetStrideDirection(Vector3 direction)
        {
            SetStrideDirectionInternal(ref m_Handle, direction);
        }

        public Vector3 GetStrideDirection()
        {
            return GetStrideDirectionInternal(ref m_Handle);
        }

        /// <summary>
        /// Like the other float setters, the scale is forwarded without a managed range check. Any
        /// validation happens in the native function, which may raise a managed exception through
        /// NativeThrows.
        /// </summary>
        public void SetStrideScale(float scale)
        {
            SetStrideScaleInternal(ref m_Handle, scale);
        }

        public float GetStrideScale()
        {
            return GetStrideScaleInternal(ref m_Handle);
        }

        public void SetLocomotionSpeed(float speed)
        {
            SetLocomotionSpeedInternal(ref m_Handle, speed);
        }

        public float GetLocomotionSpeed()
        {
            return GetLocomotionSpeedInternal(ref m_Handle);
        }

        public void SetMinRootMotionSpeedThreshold(float threshold)
        {
            SetMinRootMotionSpeedThresholdInternal(ref m_Handle, threshold);
        }

        public float GetMinRootMotionSpeedThreshold()
        {
            return GetMinRootMotionSpeedThresholdInternal(ref m_Handle);
        }

        /// <summary>
        /// The floor normal and the gravity direction below are separate native settings.
        /// SetOrientStrideDirectionUsingFloorNormal controls whether the floor normal is used to
        /// orient the stride direction.
        /// </summary>
        public void SetFloorNormalDirection(Vector3 normal)
        {
            SetFloorNormalDirectionInternal(ref m_Handle, normal);
        }

        public Vector3 GetFloorNormalDirection()
        {
            return GetFloorNormalDirectionInternal(ref m_Handle);
        }

        public void SetGravityDirection(Vector3 gravity)
        {
            SetGravityDirectionInternal(ref m_Handle, gravity);
        }

        public Vector3 GetGravityDirection()
        {
            return GetGravityDirectionInternal(ref m_Handle);
        }

        /// <summary>
        /// The boolean flags in this group map one to one to native toggles and are read back
        /// through matching getters.
        /// </summary>
        public void SetOrientStrideDirectionUsingFloorNormal(bool orient)
        {
            SetOrientStrideDirectionUsingFloorNormalInternal(ref m_Handle, orient);
        }

        public bool GetOrientStrideDirectionUsingFloorNormal()
        {
            return GetOrientStrideDirectionUsingFloorNormalInternal(ref m_Handle);
        }

        public void SetCompensateIKUsingFKThighRotation(bool compensate)
        {
            SetCompensateIKUsingFKThighRotationInternal(ref m_Handle, compensate);
        }

        public bool GetCompensateIKUsingFKThighRotation()
        {
            return GetCompensateIKUsingFKThighRotationInternal(ref m_Handle);
        }

        public void SetClampIKUsingFKLimits(bool clamp)
        {
            SetClampIKUsingFKLimitsInternal(ref m_Handle, clamp);
        }

        public bool GetClampIKUsingFKLimits()
        {
            return GetClampIKUsingFKLimitsInternal(ref m_Handle);
        }

        public void SetUseSmoothDamping(bool useSmoothDamping)
        {
            SetUseSmoothDampingInternal(ref m_Handle, useSmoothDamping);
        }

        public bool GetUseSmoothDamping()
        {
            return GetUseSmoothDampingInternal(ref m_Handle);
        }

        /// <summary>
        /// SmoothTime, MaxChangeSpeed and InterpSpeed are forwarded individually. Whether one of
        /// them is used alongside UseSmoothDamping is decided in native code.
        /// </summary>
        public void SetSmoothTime(float smoothTime)
        {
            SetSmoothTimeInternal(ref m_Handle, smoothTime);
        }

        public float GetSmoothTime()
        {
            return GetSmoothTimeInternal(ref m_Handle);
        }

        public void SetMaxChangeSpeed(float maxChangeSpeed)
        {
            SetMaxChangeSpeedInternal(ref m_Handle, maxChangeSpeed);
        }

        public float GetMaxChangeSpeed()
        {
            return GetMaxChangeSpeedInternal(ref m_Handle);
        }

        public void SetInterpSpeed(float interpSpeed)
        {
            SetInterpSpeedInternal(ref m_Handle, interpSpeed);
        }

        public float GetInterpSpeed()
        {
            return GetInterpSpeedInternal(ref m_Handle);
        }

        /// <summary>
        /// A null or empty name returns early without an error and leaves the previously set hips
        /// bone in place. SetFeet, by contrast, throws on null.
        /// </summary>
        public void SetHipsBone(string boneName)
        {
            if (string.IsNullOrEmpty(boneName))
                return;

            SetHipsBoneInternal(ref m_Handle, boneName);
        }

        /// <summary>
        /// Returns the name string produced by native code, so it reflects the last non-empty name
        /// the setter accepted.
        /// </summary>
        public string GetHipsBone()
        {
            return GetHipsBoneInternal(ref m_Handle);
        }

        /// <summary>
        /// A null list throws ArgumentNullException before any native call. An empty list is passed
        /// through to the native setter.
        /// </summary>
        public void SetFeet(List<StrideWarpingFootConfig> feet)
        {
            if (feet == null)
                throw new ArgumentNullException(nameof(feet));

            SetFeetInternal(ref m_Handle, feet);
        }

        /// <summary>
        /// The list is an output buffer owned by the caller. It is cleared first, so reusing one
        /// list across calls leaves only the native foot entries and never builds up old ones.
        /// </summary>
        public void GetFeet(List<StrideWarpingFootConfig> feet)
        {
            if (feet == null)
                throw new ArgumentNullException(nameof(feet));

            // Clearing happens on the managed side before the native fill. If GetFeetInternal
            // throws, the caller's list is left empty, not holding its earlier contents.
            feet.Clear();
            GetFeetInternal(ref m_Handle, feet);
        }

        /// <summary>
        /// The HipsDown settings that follow are plain native forwards with no managed validation,
        /// each read back from the node by its getter.
        /// </summary>
        public void SetHipsDownWeight(float weight)
        {
            SetHipsDownWeightInternal(ref m_Handle, weight);
        }

        public float GetHipsDownWeight()
        {
            return GetHipsDownWeightInternal(ref m_Handle);
        }

        public void SetHipsDownMaxOffset(float maxOffset)
        {
            SetHipsDownMaxOffsetInternal(ref m_Handle, maxOffset);
        }

        public float GetHipsDownMaxOffset()
        {
            return GetHipsDownMaxOffsetInternal(ref m_Handle);
        }

        public void SetHipsDownErrorTolerance(float errorTolerance)
        {
            SetHipsDownErrorToleranceInternal(ref m_Handle, errorTolerance);
        }

        public float GetHipsDownErrorTolerance()
        {
            return GetHipsDownErrorToleranceInternal(ref m_Handle);
        }

        /// <summary>
        /// The iteration counts are ints and are forwarded without a range check, so zero or
        /// negative values reach native code unchanged.
        /// </summary>
        public void SetHipsDownMaxIterations(int maxIterations)
        {
            SetHipsDownMaxIterationsInternal(ref m_Handle, maxIterations);
        }

        public int GetHipsDownMaxIterations()
        {
            return GetHipsDownMaxIterationsInternal(ref m_Handle);
        }

        public void SetHipsDownSpringDamping(float damping)
        {
            SetHipsDownSpringDampingInternal(ref m_Handle, damping);
        }

        public float GetHipsDownSpringDamping()
        {
            return GetHipsDownSpringDampingInternal(ref m_Handle);
        }

        public void SetHipsDownSpringStiffness(float stiffness)
        {
            SetHipsDownSpringStiffnessInternal(ref m_Handle, stiffness);
        }

        public float GetHipsDownSpringStiffness()
        {
            return GetHipsDownSpringStiffnessInternal(ref m_Handle);
        }

        public void SetHipsDownSpringUpdateRate(float updateRate)
        {
            SetHipsDownSpringUpdateRateInternal(ref m_Handle, updateRate);
        }

        public float GetHipsDownSpringUpdateRate()
        {
            return GetHipsDownSpringUpdateRateInternal(ref m_Handle);
        }

        /// <summary>
        /// This count is a separate native setting from the one set by SetHipsDownMaxIterations,
        /// and the two can hold different values.
        /// </summary>
        public void SetHipsDownSpringMaxIterations(int maxIterations)
        {
            SetHipsDownSpringMaxIterationsInternal(ref m_Handle, maxIterations);
        }

        public int GetHipsDownSpringMaxIterations()
        {
            return GetHipsDownSpringMaxIterationsInternal(ref m_Handle);
        }

        /// <summary>
        /// NativeThrows lets native code raise a managed exception from these calls. The handle is
        /// passed by ref so native code receives the caller's handle field without a managed copy.
        /// </summary>
        [NativeThrows]
        static extern void SetNodeWeightInternal(ref PlayableHandle handle, float weight);

        [NativeThrows]
        static extern float GetNodeWeightInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetModeInternal(ref PlayableHandle handle, int mode);

        [NativeThrows]
        static extern int GetModeInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetStrideDirectionInternal(ref PlayableHandle handle, Vector3 direction);

        [NativeThrows]
        static extern Vector3 GetStrideDirectionInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetStrideScaleInternal(ref PlayableHandle handle, float scale);

        [NativeThrows]
        static extern float GetStrideScaleInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetLocomotionSpeedInternal(ref PlayableHandle handle, float speed);

        [NativeThrows]
        static extern float GetLocomotionSpeedInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetMinRootMotionSpeedThresholdInternal(ref PlayableHandle handle, float threshold);

        [NativeThrows]
        static extern float GetMinRootMotionSpeedThresholdInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetFloorNormalDirectionInternal(ref PlayableHandle handle, Vector3 normal);

        [NativeThrows]
        static extern Vector3 GetFloorNormalDirectionInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetGravityDirectionInternal(ref PlayableHandle handle, Vector3 gravity);

        [NativeThrows]
        static extern Vector3 GetGravityDirectionInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetOrientStrideDirectionUsingFloorNormalInternal(ref PlayableHandle handle, bool orient);

        [NativeThrows]
        static extern bool GetOrientStrideDirectionUsingFloorNormalInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetCompensateIKUsingFKThighRotationInternal(ref PlayableHandle handle, bool compensate);

        [NativeThrows]
        static extern bool GetCompensateIKUsingFKThighRotationInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetClampIKUsingFKLimitsInternal(ref PlayableHandle handle, bool clamp);

        [NativeThrows]
        static extern bool GetClampIKUsingFKLimitsInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetUseSmoothDampingInternal(ref PlayableHandle handle, bool useSmoothDamping);

        [NativeThrows]
        static extern bool GetUseSmoothDampingInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetSmoothTimeInternal(ref PlayableHandle handle, float smoothTime);

        [NativeThrows]
        static extern float GetSmoothTimeInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetMaxChangeSpeedInternal(ref PlayableHandle handle, float maxChangeSpeed);

        [NativeThrows]
        static extern float GetMaxChangeSpeedInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetInterpSpeedInternal(ref PlayableHandle handle, float interpSpeed);

        [NativeThrows]
        static extern float GetInterpSpeedInternal(ref PlayableHandle handle);

        /// <summary>
        /// Called only with a non-empty name, because SetHipsBone filters out null and empty
        /// strings first.
        /// </summary>
        [NativeThrows]
        static extern void SetHipsBoneInternal(ref PlayableHandle handle, string boneName);

        [NativeThrows]
        static extern string GetHipsBoneInternal(ref PlayableHandle handle);

        /// <summary>
        /// Receives the caller's list as given. SetFeet has already rejected null.
        /// </summary>
        [NativeThrows]
        static extern void SetFeetInternal(ref PlayableHandle handle, List<StrideWarpingFootConfig> feet);

        /// <summary>
        /// Fills the list passed in. GetFeet clears it beforehand.
        /// </summary>
        [NativeThrows]
        static extern void GetFeetInternal(ref PlayableHandle handle, List<StrideWarpingFootConfig> feet);

        [NativeThrows]
        static extern void SetHipsDownWeightInternal(ref PlayableHandle handle, float weight);

        [NativeThrows]
        static extern float GetHipsDownWeightInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownMaxOffsetInternal(ref PlayableHandle handle, float maxOffset);

        [NativeThrows]
        static extern float GetHipsDownMaxOffsetInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownErrorToleranceInternal(ref PlayableHandle handle, float errorTolerance);

        [NativeThrows]
        static extern float GetHipsDownErrorToleranceInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownMaxIterationsInternal(ref PlayableHandle handle, int maxIterations);

        [NativeThrows]
        static extern int GetHipsDownMaxIterationsInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownSpringDampingInternal(ref PlayableHandle handle, float damping);

        [NativeThrows]
        static extern float GetHipsDownSpringDampingInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownSpringStiffnessInternal(ref PlayableHandle handle, float stiffness);

        [NativeThrows]
        static extern float GetHipsDownSpringStiffnessInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownSpringUpdateRateInternal(ref PlayableHandle handle, float updateRate);

        [NativeThrows]
        static extern float GetHipsDownSpringUpdateRateInternal(ref PlayableHandle handle);

        [NativeThrows]
        static extern void SetHipsDownSpringMaxIterationsInternal(ref PlayableHandle handle, int maxIterations);

        [NativeThrows]
        static extern int GetHipsDownSpringMaxIterationsInternal(ref PlayableHandle handle);

        /// <summary>
        /// Returns false when creation fails. On success, the created handle is written back
        /// through the ref parameter.
        /// </summary>
        [NativeThrows]
        static extern bool CreateHandleInternal(PlayableGraph graph, Transform avatarRoot, ref PlayableHandle handle);

        /// <summary>
        /// Stored natively as an int through SetModeInternal. Serializable lets fields of this type
        /// be serialized.
        /// </summary>
        [Serializable]
        public enum StrideWarpingMode
        {
            /// <summary>
            /// Underlying value 0, which is also the default of an unassigned StrideWarpingMode
            /// field.
            /// </summary>
            Manual,
            /// <summary>
            /// Underlying value 1.
            /// </summary>
            Graph
        }
    }
}
