/*
 * Static bridge for 3D trigger tests on particles. GetColliderPtr and GetShapeActorPtr pass
 * NativeArrays to native code for colliderCount colliders. ParticleSphereSweep sweeps one sphere
 * against a single shape and actor pair and returns a bool. FindParticleOverlaps runs one native
 * call over entryCount particles, using runtime and cached data pointers plus per-axis particle
 * buffers and two result buffers.
 */
using System;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/ParticleSystemTriggerBindings.h")]
    [StaticAccessor("TriggerBindings", StaticAccessorType.DoubleColon)]
    internal struct TriggerCast
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void GetColliderPtr_Internal(void* colliderIDsPtr, void* colliderPtrs, int colliderCount);

        /// <summary>
        /// Takes a colliderPtrs buffer plus shape, actor and active-flag buffers, all sized by the
        /// single colliderCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void GetShapeActorPtr_Internal(void* colliderPtrs, void* colliderShapes, void* colliderActors, void* colliderIsActive, int colliderCount);

        /// <summary>
        /// distance and radius go by readonly reference. The result is a plain bool with no hit
        /// details.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        extern static unsafe bool ParticleSphereSweep_Internel(void* colliderShape, void* colliderActor, in Vector3 fromPos, in Vector3 direction, in float distance, in float radius);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        private static unsafe extern void FindParticleOverlaps_Internal(int entryCount, float dt, bool sizeMultiplierSet, bool use3DSize, IInfinityRuntimeData* runtimeData, IInfinityCachedData* cachedData,
            void* positionX, void* positionY, void* positionZ, void* velocityX, void* velocityY, void* velocityZ, void* animVelX, void* animVelY, void* animVelZ,
            void* startSizeX, void* startSizeY, void* startSizeZ, void* sizeMultX, void* sizeMultY, void* sizeMultZ, void* overlapResult, void* anyOverlap
        );

        internal static unsafe void GetColliderPtr(Unity.Collections.NativeArray<int> colliderIDsPtr, Unity.Collections.NativeArray<IntPtr> colliderPtrs, int colliderCount)
        {
            GetColliderPtr_Internal(Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderIDsPtr), Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderPtrs), colliderCount);
        }

        /// <summary>
        /// colliderPtrs here has the same element type as the colliderPtrs array GetColliderPtr
        /// takes, so one NativeArray&lt;IntPtr&gt; can be handed to both.
        /// </summary>
        internal static unsafe void GetShapeActorPtr(Unity.Collections.NativeArray<IntPtr> colliderPtrs, Unity.Collections.NativeArray<IntPtr> colliderShapes, Unity.Collections.NativeArray<IntPtr> colliderActors, Unity.Collections.NativeArray<bool> colliderIsActive, int colliderCount)
        {
            GetShapeActorPtr_Internal(Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderPtrs),
                Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderShapes),
                Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderActors),
                Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderIsActive),
                colliderCount);
        }

        /// <summary>
        /// The raw shape and actor pointers are unwrapped and forwarded, and a zero IntPtr reaches
        /// native code as null.
        /// </summary>
        internal static unsafe bool ParticleSphereSweep(IntPtr colliderShape, IntPtr colliderActor, in Vector3 fromPos, in Vector3 direction, in float distance, in float radius)
        {
            return ParticleSphereSweep_Internel((void*)colliderShape.ToPointer(), (void*)colliderActor.ToPointer(), fromPos, direction, distance, radius);
        }

        /// <summary>
        /// Unlike the 2D batch cast, there is no early return on an empty batch, so an entryCount
        /// of 0 still makes the native call.
        /// </summary>
        internal static unsafe void FindParticleOverlaps(int entryCount, float dt, bool sizeMultiplierSet, bool use3DSize, IInfinityRuntimeData* runtimeData, IInfinityCachedData* cachedData,
            IntPtr positionX, IntPtr positionY, IntPtr positionZ, IntPtr velocityX, IntPtr velocityY, IntPtr velocityZ, IntPtr animVelX, IntPtr animVelY, IntPtr animVelZ,
            IntPtr startSizeX, IntPtr startSizeY, IntPtr startSizeZ, IntPtr sizeMultX, IntPtr sizeMultY, IntPtr sizeMultZ, IntPtr overlapResult, IntPtr anyOverlap
        )
        {
            // runtimeData and cachedData are already raw pointers and pass through as they are.
            // The other buffers are unwrapped from IntPtr with no length checks.
            FindParticleOverlaps_Internal(entryCount, dt, sizeMultiplierSet, use3DSize, runtimeData, cachedData,
                (void*)positionX.ToPointer(), (void*)positionY.ToPointer(), (void*)positionZ.ToPointer(), (void*)velocityX.ToPointer(), (void*)velocityY.ToPointer(), (void*)velocityZ.ToPointer(), (void*)animVelX.ToPointer(), (void*)animVelY.ToPointer(), (void*)animVelZ.ToPointer(),
                (void*)startSizeX.ToPointer(), (void*)startSizeY.ToPointer(), (void*)startSizeZ.ToPointer(), (void*)sizeMultX.ToPointer(), (void*)sizeMultY.ToPointer(), (void*)sizeMultZ.ToPointer(), (void*)overlapResult.ToPointer(), (void*)anyOverlap.ToPointer());
        }

    }

}
