/*
 * Wraps a PlayableHandle in a small struct that creates and configures a native facing-warp
 * animation node inside a PlayableGraph. Create asks the native side for a node tied to a graph
 * and an avatar root Transform, gives it one input, and wraps the handle. Every setter and getter
 * after that passes the stored handle by reference to an extern static binding, so the node's
 * state lives in native code and not in this struct. Before forwarding, the managed side checks
 * only list and string arguments: null lists throw, and null or empty bone names make the call
 * return without effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Bindings;
using UnityEngine.Playables;
using UnityEngine.Scripting;

namespace UnityEngine.Animations
{
    /// <summary>
    /// StaticAccessor with DoubleColon maps each extern method below to a static function of
    /// AnimationFacingWarpPlayableBindings. RequiredByNativeCode keeps the type from being
    /// stripped, because native code needs to find it.
    /// </summary>
    [StaticAccessor("AnimationFacingWarpPlayableBindings", StaticAccessorType.DoubleColon)]
    [NativeHeader("Modules/Animation/ScriptBindings/AnimationFacingWarpPlayable.bindings.h")]
    [NativeHeader("Modules/Animation/Director/AnimationFacingWarpPlayable.h")]
    [RequiredByNativeCode]
    public struct AnimationFacingWarpPlayable : IPlayable, IEquatable<AnimationFacingWarpPlayable>
    {
        /// <summary>
        /// The only instance state. Copying the struct copies just this handle, so every copy
        /// addresses the same native node, and a change made through one copy shows through the
        /// others.
        /// </summary>
        private PlayableHandle m_Handle;

        /// <summary>
        /// Shared wrapper around PlayableHandle.Null. The constructor accepts it because the type
        /// check only runs on valid handles.
        /// </summary>
        private static AnimationFacingWarpPlayable m_NullPlayable = new AnimationFacingWarpPlayable(PlayableHandle.Null);
        public static AnimationFacingWarpPlayable Null
        {
            // Returns the same static instance on every call. Comparing with Equals against this
            // value tells whether a wrapper holds the null handle.
            get { return m_NullPlayable; }
        }

        /// <summary>
        /// If native creation reports failure, this returns a wrapper around the null handle
        /// instead of throwing. Check the result before configuring it. CreateHandleInternal is
        /// marked NativeThrows, so native errors can still surface as exceptions.
        /// </summary>
        public static AnimationFacingWarpPlayable Create(PlayableGraph graph, Transform avatarRoot)
        {
            // Creation happens in CreateHandle. The type check in the constructor then passes,
            // because the handle comes from this playable's own native factory.
            PlayableHandle handle = CreateHandle(graph, avatarRoot);

            return new AnimationFacingWarpPlayable(handle);
        }

        /// <summary>
        /// Starts from the null handle and lets the native call fill it through the ref parameter.
        /// The early return on false keeps SetInputCount from ever being called on a handle that
        /// was never created.
        /// </summary>
        private static PlayableHandle CreateHandle(PlayableGraph graph, Transform avatarRoot)
        {
            PlayableHandle handle = PlayableHandle.Null;

            if (!CreateHandleInternal(graph, avatarRoot, ref handle))
                return PlayableHandle.Null;
            
            // AnimationFacingWarpPlayable works in Direction or Angle mode.
            // Both modes need 1 input: the locomotion animation.
            handle.SetInputCount(1);
            
            return handle;
        }

        /// <summary>
        /// Invalid handles are allowed through so that Null and failed creations can still be
        /// represented. A valid handle for a different playable type throws InvalidCastException.
        /// For example, casting a Playable that wraps some other node type with the explicit
        /// operator below fails here.
        /// </summary>
        internal AnimationFacingWarpPlayable(PlayableHandle handle)
        {
            if (handle.IsValid())
            {
                if (!handle.IsPlayableOfType<AnimationFacingWarpPlayable>())
                    throw new InvalidCastException("Can't set handle: the playable is not an AnimationFacingWarpPlayable.");
            }

            m_Handle = handle;
        }

        /// <summary>
        /// Satisfies IPlayable and lets generic playable code (connections, graph queries) work
        /// with this node through its raw handle.
        /// </summary>
        public PlayableHandle GetHandle()
        {
            return m_Handle;
        }

        /// <summary>
        /// The widening conversion always succeeds because it only rewraps the handle and performs
        /// no check.
        /// </summary>
        public static implicit operator Playable(AnimationFacingWarpPlayable playable)
        {
            return new Playable(playable.GetHandle());
        }

        /// <summary>
        /// The narrowing conversion goes through the constructor, so it throws when the handle is
        /// valid but belongs to another playable type.
        /// </summary>
        public static explicit operator AnimationFacingWarpPlayable(Playable playable)
        {
            return new AnimationFacingWarpPlayable(playable.GetHandle());
        }

        /// <summary>
        /// Two wrappers are equal exactly when their handles compare equal with ==. Two wrappers
        /// around the null handle are therefore equal.
        /// </summary>
        public bool Equals(AnimationFacingWarpPlayable other)
        {
            return GetHandle() == other.GetHandle();
        }
        
        //-------------------------------------------------------------------------
        
        // AnimationFacingWarpPlayable (AnimationFacingWarpHandle) Properties:
        
        public void SetNodeWeight(float weight)
        { SetNodeWeightInternal(ref m_Handle, weight); }
        /// <summary>
        /// The node weight is passed through unchanged in both directions, and this side applies no
        /// range check to it.
        /// </summary>
        public float GetNodeWeight()
        { return GetNodeWeightInternal(ref m_Handle); }


        /// <summary>
        /// A null list throws before reaching native code. Otherwise the whole list is handed over
        /// in one call.
        /// </summary>
        public void SetSpineBones(List<WeightedBone> spineBones)
        {
            if (spineBones == null)
                throw new ArgumentNullException(nameof(spineBones));
            SetSpineBonesInternal(ref m_Handle, spineBones);
        }
        /// <summary>
        /// The caller owns the list, which lets one list be reused across calls. It is cleared
        /// first so that afterwards it holds only what the native call appends, not entries left
        /// from earlier use.
        /// </summary>
        public void GetSpineBones(List<WeightedBone> spineBones)
        {
            if (spineBones == null)
                throw new ArgumentNullException(nameof(spineBones));
            // If this Clear were removed, a reused list would keep its old bones in front of the
            // new ones.
            spineBones.Clear();
            GetSpineBonesInternal(ref m_Handle, spineBones);
        }
        
        /// <summary>
        /// Unlike the list methods, a null or empty name is silently ignored rather than raising an
        /// exception.
        /// </summary>
        public void SetSpineBoneWeight(string boneName, float boneWeight)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            SetSpineBoneWeightInternal(ref m_Handle, boneName, boneWeight);
        }
        /// <summary>
        /// When the name is null or empty, boneWeight is left exactly as the caller passed it. For
        /// example, 0.7 stays 0.7.
        /// </summary>
        public void GetSpineBoneWeight(string boneName, ref float boneWeight)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            // Reset before the native call, so if the native side writes nothing the caller reads
            // 0 rather than its own input value.
            boneWeight = 0.0f;
            GetSpineBoneWeightInternal(ref m_Handle, boneName, ref boneWeight);
        }
        
        /// <summary>
        /// The guard checks only the bone field. A bone with an empty name is dropped, whatever its
        /// weight.
        /// </summary>
        public void AddSpineBone(WeightedBone spineBone)
        {
            if (string.IsNullOrEmpty(spineBone.bone))
                return;
            
            AddSpineBoneInternal(ref m_Handle, spineBone);
        }
        /// <summary>
        /// Builds the same WeightedBone the other overload takes, so both overloads reach the same
        /// native call.
        /// </summary>
        public void AddSpineBone(string boneName, float boneWeight)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            WeightedBone spineBone = new WeightedBone { bone = boneName, boneWeight = boneWeight };
            AddSpineBoneInternal(ref m_Handle, spineBone);
        }

        /// <summary>
        /// Only the name is filled in, and boneWeight keeps its default of zero. Removing by name
        /// and removing by struct therefore send the same kind of value.
        /// </summary>
        public void RemoveSpineBone(string boneName)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            WeightedBone spineBone = new WeightedBone { bone = boneName };
            RemoveSpineBoneInternal(ref m_Handle, spineBone);
        }
        /// <summary>
        /// Same empty-name guard as the name overload. Any weight carried in the struct is passed
        /// along unchanged.
        /// </summary>
        public void RemoveSpineBone(WeightedBone spineBone)
        {
            if (string.IsNullOrEmpty(spineBone.bone))
                return;
            RemoveSpineBoneInternal(ref m_Handle, spineBone);
        }

        /// <summary>
        /// Hands the full name list to native code in one call. Null throws, but entries inside the
        /// list are not checked here.
        /// </summary>
        public void SetIKBoneNames(List<string> ikBoneNames)
        {
            if (ikBoneNames == null)
                throw new ArgumentNullException(nameof(ikBoneNames));
            SetIKBoneNamesListInternal(ref m_Handle, ikBoneNames);
        }
        /// <summary>
        /// Null or empty names are ignored, matching the spine-bone helpers.
        /// </summary>
        public void AddIKBone(string boneName)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            AddIKBoneInternal(ref m_Handle, boneName);
        }
        /// <summary>
        /// The same guard as AddIKBone, so an empty name never reaches the native remove call.
        /// </summary>
        public void RemoveIKBone(string boneName)
        {
            if (string.IsNullOrEmpty(boneName))
                return;
            RemoveIKBoneInternal(ref m_Handle, boneName);
        }

        /// <summary>
        /// The IK contribution weight is forwarded as given, with no clamping on the managed side.
        /// </summary>
        public void SetIKBoneContributionWeight(float weight)
        { SetIKBoneContributionWeightInternal(ref m_Handle, weight); }
        public float GetIKBoneContributionWeight()
        { return GetIKBoneContributionWeightInternal(ref m_Handle); }

        /// <summary>
        /// Root-motion use is a flag stored on the native node. Reading it back returns whatever
        /// native code holds, not a managed copy.
        /// </summary>
        public void SetUseRootMotion(bool useRootMotion)
        { SetUseRootMotionInternal(ref m_Handle, useRootMotion); }
        public bool GetUseRootMotion()
        { return GetUseRootMotionInternal(ref m_Handle); }
        
        /// <summary>
        /// The parameter name differs from the method name, but the value reaches the same native
        /// setter that GetKeepCurrentWarping reads.
        /// </summary>
        public void SetKeepCurrentWarping(bool keepCurrentRotation)
        { SetKeepCurrentWarpingInternal(ref m_Handle, keepCurrentRotation); }
        public bool GetKeepCurrentWarping()
        { return GetKeepCurrentWarpingInternal(ref m_Handle); }

        /// <summary>
        /// The offset angle goes straight to native code, and this side applies no range or unit
        /// conversion.
        /// </summary>
        public void SetWarpingOffsetAngle(float warpingOffsetAngle)
        { SetWarpingOffsetAngleInternal(ref m_Handle, warpingOffsetAngle); }
        public float GetWarpingOffsetAngle()
        { return GetWarpingOffsetAngleInternal(ref m_Handle); }

        /// <summary>
        /// The Axis value is passed across unchanged. Reading it back returns the native value cast
        /// to Axis.
        /// </summary>
        public void SetRotationAxis(Axis axis)
        { SetRotationAxisInternal(ref m_Handle, axis); }
        public Axis GetRotationAxis()
        { return GetRotationAxisInternal(ref m_Handle); }

        /// <summary>
        /// A null or empty name is ignored, so this method cannot clear a root bone that has
        /// already been set.
        /// </summary>
        public void SetRootBone(string rootBone)
        {
            if (string.IsNullOrEmpty(rootBone))
                return;
            SetRootBoneInternal(ref m_Handle, rootBone);
        }
        /// <summary>
        /// Returns the string produced by the native getter, with no managed-side check.
        /// </summary>
        public string GetRootBone()
        { return GetRootBoneInternal(ref m_Handle); }

        /// <summary>
        /// Smooth damping is a flag on the native node. SetSmoothTime below sets a separate value
        /// and does not change this flag.
        /// </summary>
        public void SetUseSmoothDamping(bool useSmoothDamping)
        { SetUseSmoothDampingInternal(ref m_Handle, useSmoothDamping); }
        public bool GetUseSmoothDamping()
        { return GetUseSmoothDampingInternal(ref m_Handle); }

        /// <summary>
        /// Forwarded without validation, so a zero or negative time reaches native code as given.
        /// </summary>
        public void SetSmoothTime(float smoothTime)
        { SetSmoothTimeInternal(ref m_Handle, smoothTime); }
        public float GetSmoothTime()
        { return GetSmoothTimeInternal(ref m_Handle); }

        /// <summary>
        /// The speed limit is passed through unchanged, and this side applies no clamping.
        /// </summary>
        public void SetMaxRotationSpeed(float maxRotationSpeed)
        { SetMaxRotationSpeedInternal(ref m_Handle, maxRotationSpeed); }
        public float GetMaxRotationSpeed()
        { return GetMaxRotationSpeedInternal(ref m_Handle); }

        /// <summary>
        /// The angle limit is forwarded as given, and the managed side does no range check.
        /// </summary>
        public void SetMaxRotationAngle(float maxRotationAngle)
        { SetMaxRotationAngleInternal(ref m_Handle, maxRotationAngle); }
        public float GetMaxRotationAngle()
        { return GetMaxRotationAngleInternal(ref m_Handle); }

        /// <summary>
        /// The interpolation speed is stored natively. The getter returns the native value, not a
        /// cached one.
        /// </summary>
        public void SetInterpRotationSpeed(float interpRotationSpeed)
        { SetInterpRotationSpeedInternal(ref m_Handle, interpRotationSpeed); }
        public float GetInterpRotationSpeed()
        { return GetInterpRotationSpeedInternal(ref m_Handle); }
        
        
        /// <summary>
        /// The enum crosses the binding as an int: Direction is sent as 0 and Angle as 1. An
        /// undefined enum value would also be sent as its raw integer.
        /// </summary>
        public void SetInputMode(FacingWarpInputMode inputMode)
        {
            SetInputModeInternal(ref m_Handle, (int)inputMode);
        }
        public FacingWarpInputMode GetInputMode()
        {
            // The native int is cast back without checking that it matches a defined
            // FacingWarpInputMode member.
            return (FacingWarpInputMode)GetInputModeInternal(ref m_Handle);
        }
        
        // used in Direction mode only
        public void SetDirectionInput(Vector3 locomotionDirection, bool useGlobalSpace)
        {
            // Sets the direction and the space flag in one native call, instead of calling
            // SetLocomotionDirection and SetUseGlobalSpaceForDirection separately.
            SetDirectionInputInternal(ref m_Handle, locomotionDirection, useGlobalSpace);
        }
        // used in Direction mode only
        public void SetLocomotionDirection(Vector3 locomotionDirection)
        {
            // Changes only the direction and leaves the stored space flag as it was.
            SetLocomotionDirectionInternal(ref m_Handle, locomotionDirection);
        }
        // used in Direction mode only
        public Vector3 GetLocomotionDirection()
        {
            // Returns the stored direction, and the managed side does not normalize it.
            return GetLocomotionDirectionInternal(ref m_Handle);
        }

        // used in Direction mode only
        public void SetReferenceDirection(Vector3 referenceDirection)
        {
            // The reference direction is stored separately from the locomotion direction and is
            // passed through unchanged.
            SetReferenceDirectionInternal(ref m_Handle, referenceDirection);
        }
        // used in Direction mode only
        public Vector3 GetReferenceDirection()
        {
            // Reads the reference direction back from the node.
            return GetReferenceDirectionInternal(ref m_Handle);
        }
        
        // used in Direction mode only
        public void SetUseGlobalSpaceForDirection(bool useGlobalSpace)
        { SetUseGlobalSpaceForDirectionInternal(ref m_Handle, useGlobalSpace); }
        // used in Direction mode only
        public bool GetUseGlobalSpaceForDirection()
        { return GetUseGlobalSpaceForDirectionInternal(ref m_Handle); }


        // used in Angle mode only
        public void SetLocomotionAngle(float locomotionAngle)
        { SetLocomotionAngleInternal(ref m_Handle, locomotionAngle); }
        // used in Angle mode only
        public float GetLocomotionAngle()
        { return GetLocomotionAngleInternal(ref m_Handle); }
        
        //-------------------------------------------------------------------------
        // Runtime Binding Functions:

        [NativeThrows]
        private static extern bool CreateHandleInternal(PlayableGraph graph, Transform avatarRoot, ref PlayableHandle handle);
        
        //-------------------------------------------------------------------------
        // AnimationFacingWarpPlayable (AnimationFacingWarpHandle) Properties:
        
        [NativeThrows]
        private static extern void SetNodeWeightInternal(ref PlayableHandle handle, float weight);
        /// <summary>
        /// Every extern here takes the handle by ref and is marked NativeThrows, so errors raised
        /// in native code, such as an invalid handle, surface as managed exceptions at the calling
        /// method.
        /// </summary>
        [NativeThrows]
        private static extern float GetNodeWeightInternal(ref PlayableHandle handle);
        
        /// <summary>
        /// Receives a list already checked for null by SetSpineBones.
        /// </summary>
        [NativeThrows]
        private static extern void SetSpineBonesInternal(ref PlayableHandle handle,
            List<WeightedBone> spineBones);
        /// <summary>
        /// Fills the caller's list. GetSpineBones clears that list first.
        /// </summary>
        [NativeThrows]
        private static extern void GetSpineBonesInternal(ref PlayableHandle handle,
            List<WeightedBone> spineBones);
        /// <summary>
        /// Reached only with a non-empty bone name.
        /// </summary>
        [NativeThrows]
        private static extern void SetSpineBoneWeightInternal(ref PlayableHandle handle,
            string boneName, float boneWeight);
        /// <summary>
        /// Writes its result through the ref parameter, which GetSpineBoneWeight has already set to
        /// zero.
        /// </summary>
        [NativeThrows]
        private static extern void GetSpineBoneWeightInternal(ref PlayableHandle handle,
            string boneName, ref float boneWeight);
        
        /// <summary>
        /// Both AddSpineBone overloads end here with a struct whose bone name is non-empty.
        /// </summary>
        [NativeThrows]
        private static extern void AddSpineBoneInternal(ref PlayableHandle handle,
            WeightedBone spineBone);
        /// <summary>
        /// Both RemoveSpineBone overloads end here.
        /// </summary>
        [NativeThrows]
        private static extern void RemoveSpineBoneInternal(ref PlayableHandle handle,
            WeightedBone spineBone);
        
        /// <summary>
        /// The whole list is handed over at once. Null is rejected by SetIKBoneNames before this
        /// call.
        /// </summary>
        [NativeThrows]
        private static extern void SetIKBoneNamesListInternal(ref PlayableHandle handle,
            List<string> ikBoneNames);
        [NativeThrows]
        private static extern void AddIKBoneInternal(ref PlayableHandle handle, string boneName);
        [NativeThrows]
        private static extern void RemoveIKBoneInternal(ref PlayableHandle handle, string boneName);
        [NativeThrows]
        private static extern void SetIKBoneContributionWeightInternal(ref PlayableHandle handle, float weight);
        [NativeThrows]
        private static extern float GetIKBoneContributionWeightInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetUseRootMotionInternal(ref PlayableHandle handle, bool useRootMotion);
        [NativeThrows]
        private static extern bool GetUseRootMotionInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetKeepCurrentWarpingInternal(ref PlayableHandle handle, bool keepCurrentRotation);
        [NativeThrows]
        private static extern bool GetKeepCurrentWarpingInternal(ref PlayableHandle handle);

        [NativeThrows]
        private static extern void SetWarpingOffsetAngleInternal(ref PlayableHandle handle, float warpingOffsetAngle);
        [NativeThrows]
        private static extern float GetWarpingOffsetAngleInternal(ref PlayableHandle handle);
       
        [NativeThrows]
        private static extern void SetRotationAxisInternal(ref PlayableHandle handle, Axis axis);
        [NativeThrows]
        private static extern Axis GetRotationAxisInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetRootBoneInternal(ref PlayableHandle handle, string rootBone);
        /// <summary>
        /// The string returned here is passed on unchanged by GetRootBone.
        /// </summary>
        [NativeThrows]
        private static extern string GetRootBoneInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetUseSmoothDampingInternal(ref PlayableHandle handle, bool useSmoothDamping);
        [NativeThrows]
        private static extern bool GetUseSmoothDampingInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetSmoothTimeInternal(ref PlayableHandle handle, float smoothTime);
        [NativeThrows]
        private static extern float GetSmoothTimeInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetMaxRotationSpeedInternal(ref PlayableHandle handle, float maxRotationSpeed);
        [NativeThrows]
        private static extern float GetMaxRotationSpeedInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetMaxRotationAngleInternal(ref PlayableHandle handle,
            float maxRotationAngle);
        [NativeThrows]
        private static extern float GetMaxRotationAngleInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetInterpRotationSpeedInternal(ref PlayableHandle handle,
            float interpRotationSpeed);
        [NativeThrows]
        private static extern float GetInterpRotationSpeedInternal(ref PlayableHandle handle);
        
        /// <summary>
        /// Takes the raw int that SetInputMode produces from the enum.
        /// </summary>
        [NativeThrows]
        private static extern void SetInputModeInternal(ref PlayableHandle handle, int inputMode);
        /// <summary>
        /// Its result is cast to FacingWarpInputMode by GetInputMode without any range check.
        /// </summary>
        [NativeThrows]
        private static extern int GetInputModeInternal(ref PlayableHandle handle);
        
        /// <summary>
        /// Sets the direction and the space flag together, as used by SetDirectionInput.
        /// </summary>
        [NativeThrows]
        private static extern void SetDirectionInputInternal(ref PlayableHandle handle,
            Vector3 locomotionDirection, bool useGlobalSpace);
        [NativeThrows]
        private static extern void SetLocomotionDirectionInternal(ref PlayableHandle handle,
            Vector3 locomotionDirection);
        [NativeThrows]
        private static extern Vector3 GetLocomotionDirectionInternal(ref PlayableHandle handle);

        [NativeThrows]
        private static extern void SetReferenceDirectionInternal(ref PlayableHandle handle,
            Vector3 referenceDirection);
        [NativeThrows]
        private static extern Vector3 GetReferenceDirectionInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetUseGlobalSpaceForDirectionInternal(ref PlayableHandle handle, bool useGlobalSpace);
        [NativeThrows]
        private static extern bool GetUseGlobalSpaceForDirectionInternal(ref PlayableHandle handle);
        
        [NativeThrows]
        private static extern void SetLocomotionAngleInternal(ref PlayableHandle handle,
            float locomotionAngle);
        [NativeThrows]
        private static extern float GetLocomotionAngleInternal(ref PlayableHandle handle);
        
        /// <summary>
        /// The values 0 and 1 are the integers exchanged with the native input-mode bindings, so
        /// changing them changes what native code receives.
        /// </summary>
        [Serializable]
        public enum FacingWarpInputMode
        {
            Direction = 0,
            Angle = 1,
        }
    }
}
