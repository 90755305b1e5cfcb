/*
 * Static bridge for 2D trigger tests on particles. GetCollider2DPtr passes an int ID array and an
 * IntPtr array to native code. ParticleBatchSphereCast2D takes an IntPtr collider array and an
 * index array, plus per-particle position, velocity, animated velocity, size and size-multiplier
 * data, each split into separate X, Y and Z buffers. Those go to one native batch call along with
 * castResultPtr and anyOverlapPtr buffers. Both wrappers unwrap NativeArrays with GetUnsafePtr and
 * IntPtrs with ToPointer before the native call.
 */
using System;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/ParticleSystemTrigger2DBindings.h")]
    [StaticAccessor("Trigger2DBindings", StaticAccessorType.DoubleColon)]
    internal struct TriggerCast2D
    {
        /// <summary>
        /// Both pointers come from NativeArray buffers. colliderCount is the only length native
        /// code receives, so each array needs at least that many elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void GetCollider2DPtr_Internal(void* colliderIDsPtr, void* collider2DsPtr, int colliderCount);

        /// <summary>
        /// Position, velocity, animated velocity, size and size multiplier each arrive as three
        /// separate component buffers rather than Vector3 arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void ParticleBatchSphereCast2D_Internal_Injected(
            void* collidersPtr,
            void* collidersIndex,
            void* toPosXPtr,
            void* toPosYPtr,
            void* toPosZPtr,
            void* velXPtr,
            void* velYPtr,
            void* velZPtr,
            void* avelXPtr,
            void* avelYPtr,
            void* avelZPtr,
            void* sizeXPtr,
            void* sizeYPtr,
            void* sizeZPtr,
            void* sizeMulXPtr,
            void* sizeMulYPtr,
            void* sizeMulZPtr,
            void* castResultPtr,
            void* anyOverlapPtr,
            int particleCount, int colliderCount, float dt, float radiusScale, int hitmode, ref Matrix4x4 localToWorld
            );

        /// <summary>
        /// Takes localToWorld by value, then passes a ref to that local copy, so native code never
        /// sees the caller's own matrix.
        /// </summary>
        [ThreadSafe]
        static unsafe void ParticleBatchSphereCast2D_Internal(
            void* collidersPtr,
            void* collidersIndex,
            void* toPosXPtr,
            void* toPosYPtr,
            void* toPosZPtr,
            void* velXPtr,
            void* velYPtr,
            void* velZPtr,
            void* avelXPtr,
            void* avelYPtr,
            void* avelZPtr,
            void* sizeXPtr,
            void* sizeYPtr,
            void* sizeZPtr,
            void* sizeMulXPtr,
            void* sizeMulYPtr,
            void* sizeMulZPtr,
            void* castResultPtr,
            void* anyOverlapPtr,
            int particleCount, int colliderCount, float dt, float radiusScale, int hitmode, Matrix4x4 localToWorld
            )
        {
            ParticleBatchSphereCast2D_Internal_Injected(
                collidersPtr,
                collidersIndex,
                toPosXPtr,
                toPosYPtr,
                toPosZPtr,
                velXPtr,
                velYPtr,
                velZPtr,
                avelXPtr,
                avelYPtr,
                avelZPtr,
                sizeXPtr,
                sizeYPtr,
                sizeZPtr,
                sizeMulXPtr,
                sizeMulYPtr,
                sizeMulZPtr,
                castResultPtr,
                anyOverlapPtr,
                particleCount, colliderCount, dt, radiusScale, hitmode, ref localToWorld
                );
        }

        /// <summary>
        /// GetUnsafePtr hands over the arrays' own storage without copying, so both NativeArrays
        /// must stay allocated until the call returns.
        /// </summary>
        internal static unsafe void GetCollider2DPtr(Unity.Collections.NativeArray<int> colliderIDs, Unity.Collections.NativeArray<IntPtr> collider2DsPtr, int colliderCount)
        {
            GetCollider2DPtr_Internal(Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(colliderIDs), Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(collider2DsPtr), colliderCount);
        }

        internal static unsafe void ParticleBatchSphereCast2D(
            Unity.Collections.NativeArray<IntPtr> collidersPtr,
            Unity.Collections.NativeArray<int> collidersIndex,
            IntPtr toPosXPtr,
            IntPtr toPosYPtr,
            IntPtr toPosZPtr,
            IntPtr velXPtr,
            IntPtr velYPtr,
            IntPtr velZPtr,
            IntPtr avelXPtr,
            IntPtr avelYPtr,
            IntPtr avelZPtr,
            IntPtr sizeXPtr,
            IntPtr sizeYPtr,
            IntPtr sizeZPtr,
            IntPtr sizeMulXPtr,
            IntPtr sizeMulYPtr,
            IntPtr sizeMulZPtr,
            IntPtr castResultPtr,
            IntPtr anyOverlapPtr,
            int particleCount, int colliderCount, float dt, float radiusScale, int hitmode, Matrix4x4 localToWorld
            )
        {
            // An empty batch on either side returns before any pointer is unwrapped. For example,
            // 100 particles with 0 colliders leave castResultPtr and anyOverlapPtr untouched.
            if (colliderCount == 0 || particleCount == 0)
            {
                return;
            }

            // Nothing here checks that the buffers hold particleCount or colliderCount entries.
            ParticleBatchSphereCast2D_Internal(
                Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(collidersPtr),
                Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility.GetUnsafePtr(collidersIndex),
                toPosXPtr.ToPointer(),
                toPosYPtr.ToPointer(),
                toPosZPtr.ToPointer(),
                velXPtr.ToPointer(),
                velYPtr.ToPointer(),
                velZPtr.ToPointer(),
                avelXPtr.ToPointer(),
                avelYPtr.ToPointer(),
                avelZPtr.ToPointer(),
                sizeXPtr.ToPointer(),
                sizeYPtr.ToPointer(),
                sizeZPtr.ToPointer(),
                sizeMulXPtr.ToPointer(),
                sizeMulYPtr.ToPointer(),
                sizeMulZPtr.ToPointer(),
                castResultPtr.ToPointer(),
                anyOverlapPtr.ToPointer(),
                particleCount, colliderCount, dt, radiusScale, hitmode, localToWorld
                );
        }
    }
}
