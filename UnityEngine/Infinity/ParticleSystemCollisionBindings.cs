/*
 * Static bridge from managed particle collision code to native 3D physics queries, shaped like the
 * 2D bridge but working on Bounds. GetHitsAABB takes caller-owned hits and hitaabbs buffers for
 * one Bounds and returns an int. GetRaycastResultAndColliderForce takes those same two buffers
 * with a shapeCount and reports its hit and force results through ref arguments. The remaining
 * bindings turn instance IDs into GameObject IDs or collider components, send collision messages
 * for a particle system GameObject, and pass a force to a native rigidbody pointer.
 */
using System;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/ParticleSystemCollisionBindings.h")]
    [StaticAccessor("CollisionBindings", StaticAccessorType.DoubleColon)]
    internal struct CollisionCast
    {
        // If native supports Raycast
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static bool SupportRaycaster_Internal();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        extern static unsafe void GetRaycastResultAndColliderForce_Internal(in Vector3 to, in Vector3 from, in Vector3 direction, in Bounds rayBounds, float distance, float radius, void* hits, void* hitaabbs, int shapeCount,
            float timeScale, float colliderForce, bool multiplyColliderForceByCollisionAngle, bool multiplyColliderForceByParticleSpeed, bool multiplyColliderForceByParticleSize, ref bool hasHitCollider, ref Vector3 resultFrom, ref Vector3 resultDirection,
            ref Vector3 resultNormal, ref Vector3 resultIntersection, ref int colliderInstanceID, ref int rigidBodyOrColliderInstanceID, ref bool hasColliderForce, ref Vector3 impactForce, ref Vector3 forcePosition, void* rigidBody);

        /// <summary>
        /// Takes LayerMask by ref and Bounds by readonly reference. hits and hitaabbs are separate
        /// raw buffers passed in one call alongside the maxCollisionShapes limit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe int GetHitsAABB_Internal_Injected(int physicsSceneHandle, in Bounds bounds, int maxCollisionShapes, void* hits, void* hitaabbs, ref LayerMask collidesWith, bool collidesWithDynamic);

        internal static bool SupportRaycaster()
        {
            return SupportRaycaster_Internal();
        }

        [ThreadSafe]
        private static unsafe int GetHitsAABB_Internal(int physicsSceneHandle, in Bounds bounds, int maxCollisionShapes, void* hits, void* hitaabbs, LayerMask collidesWith, bool collidesWithDynamic)
        {
            // The local collidesWith copy is what goes by ref, so the caller's mask is unchanged
            // whatever native code does with it.
            return GetHitsAABB_Internal_Injected(physicsSceneHandle, bounds, maxCollisionShapes, hits, hitaabbs, ref collidesWith, collidesWithDynamic);
        }

        internal static unsafe int GetHitsAABB(int physicsSceneHandle, in Bounds bounds, int maxCollisionShapes, void* hits, void* hitaabbs, LayerMask collidesWith, bool collidesWithDynamic)
        {
            return GetHitsAABB_Internal(physicsSceneHandle, bounds, maxCollisionShapes, hits, hitaabbs, collidesWith, collidesWithDynamic);
        }

        /// <summary>
        /// Unlike the 2D version, this also carries direction, distance and rayBounds alongside
        /// from and to. It pairs hits with hitaabbs under a single shapeCount.
        /// </summary>
        internal static unsafe void GetRaycastResultAndColliderForce(
            in Vector3 to, in Vector3 from, in Vector3 direction, in Bounds rayBounds, float distance, float radius, void* hits, void* hitaabbs, int shapeCount, float timeScale,
            float colliderForce, bool multiplyColliderForceByCollisionAngle, bool multiplyColliderForceByParticleSpeed, bool multiplyColliderForceByParticleSize,
            ref bool hasHitCollider, ref Vector3 resultFrom, ref Vector3 resultDirection, ref Vector3 resultNormal, ref Vector3 resultIntersection,
            ref int colliderInstanceID, ref int rigidBodyOrColliderInstanceID,
            ref bool hasColliderForce, ref Vector3 impactForce, ref Vector3 forcePosition, IntPtr* rigidBody)
        {
            // Skip negative, infinite or NaN time scales.
            uint timeScaleBits = *(uint*)&timeScale;
            // Same bit test as the 2D binding, where 0x7F7FFFFF is the bit pattern of the largest
            // finite float. A timeScale of 0.5f (0x3F000000) continues, while -0.0f, -2.0f,
            // +Infinity or NaN return with every ref output untouched.
            if (timeScaleBits > 0x7F7FFFFFu)
                return;

            // rigidBody crosses as the address of the caller's IntPtr, so native code receives a
            // pointer to that slot.
            GetRaycastResultAndColliderForce_Internal(to, from, direction, rayBounds, distance, radius, hits, hitaabbs, shapeCount, timeScale,
                colliderForce, multiplyColliderForceByCollisionAngle, multiplyColliderForceByParticleSpeed, multiplyColliderForceByParticleSize,
                ref hasHitCollider, ref resultFrom, ref resultDirection, ref resultNormal, ref resultIntersection,
                ref colliderInstanceID, ref rigidBodyOrColliderInstanceID,
                ref hasColliderForce, ref impactForce, ref forcePosition, (void*)rigidBody);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void SendCollisionMessage_Internal(GameObject particleSystem, void* eventIDs, int eventIDsCount);

        /// <summary>
        /// eventIDs and eventIDsCount are a raw buffer and its length. They are forwarded unchecked
        /// together with the particle system's GameObject.
        /// </summary>
        internal static unsafe void SendCollisionMessage(GameObject particleSystem, void* eventIDs, int eventIDsCount)
        {
            SendCollisionMessage_Internal(particleSystem, eventIDs, eventIDsCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern int GetGameObjectIDFromInstanceID_Internal(int rigidBodyOrColliderInstanceID);

        /// <summary>
        /// Maps an instance ID, such as the rigidBodyOrColliderInstanceID written by
        /// GetRaycastResultAndColliderForce, to an int through native code.
        /// </summary>
        internal static int GetGameObjectIDFromInstanceID(int rigidBodyOrColliderInstanceID)
        {
            return GetGameObjectIDFromInstanceID_Internal(rigidBodyOrColliderInstanceID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern Component InstanceIDToColliderComponent_Internal(int colliderInstanceID);

        /// <summary>
        /// Resolves a colliderInstanceID, the kind GetRaycastResultAndColliderForce writes out, to
        /// whatever Component native code returns for it.
        /// </summary>
        internal static Component InstanceIDToColliderComponent(int colliderInstanceID)
        {
            return InstanceIDToColliderComponent_Internal(colliderInstanceID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void ApplyParticleForce_Internal(void* rigidBody, in Vector3 impactForce, in Vector3 forcePosition);

        /// <summary>
        /// Same unwrapping as the 2D ApplyParticleForce: the IntPtr's raw value goes to native code
        /// with no null check.
        /// </summary>
        internal static unsafe void ApplyParticleForce(IntPtr rigidBody, in Vector3 impactForce, in Vector3 forcePosition)
        {
            ApplyParticleForce_Internal(rigidBody.ToPointer(), impactForce, forcePosition);
        }
    }
}
