/*
 * Static bridge from managed particle collision code to native 2D physics queries. GetHits takes a
 * caller-owned hits buffer and a batch bounding box and returns an int straight from native code.
 * PerPageAABBIntersectAny and GetRaycastResultAndColliderForce both take a hits pointer with a hit
 * count, so they consume hits in that form. The raycast reports a hit and any collider force
 * through ref arguments, and ApplyParticleForce passes a force and position to a native rigidbody
 * pointer. Apart from a time-scale guard, the wrappers only forward arguments or unwrap pointers.
 */
using System;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/ParticleSystemCollision2DBindings.h")]
    [StaticAccessor("Collision2DBindings", StaticAccessorType.DoubleColon)]
    internal struct CollisionCast2D
    {
        // If native supports Raycaster2D
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static bool SupportRaycaster2D_Internal();

        /// <summary>
        /// hits and hitCount are a raw buffer and its length, and nothing here checks that they
        /// agree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        extern private static unsafe bool PerPageAABBIntersectAny_Internal(float pageLowerBoundX, float pageLowerBoundY, float pageUpperBoundX, float pageUpperBoundY, void* hits, int hitCount);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        extern static unsafe void GetRaycastResultAndColliderForce_Internal(in Vector3 to, in Vector3 from, float radius, float timeScale, void* hit, int hitCount, void* candidateFixtureContacts, float colliderForce,
            bool multiplyColliderForceByCollisionAngle, bool multiplyColliderForceByParticleSpeed, bool multiplyColliderForceByParticleSize,
            ref bool hasHitCollider, ref Vector3 resultFrom, ref Vector3 resultDirection, ref Vector3 resultNormal, ref Vector3 resultIntersection,
            ref int colliderInstanceID, ref int rigidBodyOrColliderInstanceID,
            ref bool hasColliderForce, ref Vector3 impactForce, ref Vector3 forcePosition, void* rigidBody);

        /// <summary>
        /// The _Injected form takes LayerMask by ref, so GetHits_Internal has to supply an
        /// addressable copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe int GetHits_Internal_Injected(int physicsSceneHandle2D, float batchLowerBoundX, float batchLowerBoundY, float batchUpperBoundX, float batchUpperBoundY, int maxCollisionShapes, void* hits, ref LayerMask collidesWith, bool collidesWithDynamic, int sizeofFixtureProxy);

        internal static bool SupportRaycaster2D()
        {
            return SupportRaycaster2D_Internal();
        }

        [ThreadSafe]
        private static unsafe int GetHits_Internal(int physicsSceneHandle2D, float batchLowerBoundX, float batchLowerBoundY, float batchUpperBoundX, float batchUpperBoundY, int maxCollisionShapes, void* hits, LayerMask collidesWith, bool collidesWithDynamic, int sizeofFixtureProxy)
        {
            // collidesWith is a by-value parameter, so passing it by ref exposes only this local
            // copy and never changes the caller's mask.
            return GetHits_Internal_Injected(physicsSceneHandle2D, batchLowerBoundX, batchLowerBoundY, batchUpperBoundX, batchUpperBoundY, maxCollisionShapes, hits, ref collidesWith, collidesWithDynamic, sizeofFixtureProxy);
        }

        /// <summary>
        /// Forwards unchanged through GetHits_Internal to the injected native call. The int it
        /// returns comes straight from native code.
        /// </summary>
        internal static unsafe int GetHits(int physicsSceneHandle2D, float batchLowerBoundX, float batchLowerBoundY, float batchUpperBoundX, float batchUpperBoundY, int maxCollisionShapes, void* hits, LayerMask collidesWith, bool collidesWithDynamic, int sizeofFixtureProxy)
        {
            return GetHits_Internal(physicsSceneHandle2D, batchLowerBoundX, batchLowerBoundY, batchUpperBoundX, batchUpperBoundY, maxCollisionShapes, hits, collidesWith, collidesWithDynamic, sizeofFixtureProxy);
        }

        internal static unsafe bool PerPageAABBIntersectAny(float pageLowerBoundX, float pageLowerBoundY, float pageUpperBoundX, float pageUpperBoundY, void* hits, int hitCount)
        {
            return PerPageAABBIntersectAny_Internal(pageLowerBoundX, pageLowerBoundY, pageUpperBoundX, pageUpperBoundY, hits, hitCount);
        }

        internal static unsafe void GetRaycastResultAndColliderForce(
            in Vector3 to, in Vector3 from, float radius, float timeScale, void* hit, int hitCount, void* candidateFixtureContacts, float colliderForce,
            bool multiplyColliderForceByCollisionAngle, bool multiplyColliderForceByParticleSpeed, bool multiplyColliderForceByParticleSize,
            ref bool hasHitCollider, ref Vector3 resultFrom, ref Vector3 resultDirection, ref Vector3 resultNormal, ref Vector3 resultIntersection,
            ref int colliderInstanceID, ref int rigidBodyOrColliderInstanceID,
            ref bool hasColliderForce, ref Vector3 impactForce, ref Vector3 forcePosition, IntPtr* rigidBody)
        {
            // Skip negative, infinite or NaN time scales.
            uint timeScaleBits = *(uint*)&timeScale;
            // Read as a uint, every finite float at or above +0 falls in 0x00000000..0x7F7FFFFF.
            // +Infinity (0x7F800000), NaN and anything with the sign bit set, including -0.0f
            // (0x80000000), compare higher. For example, 1.0f is 0x3F800000 and runs, while -1.0f
            // is 0xBF800000 and returns early, leaving every ref output as the caller set it.
            if (timeScaleBits > 0x7F7FFFFFu)
                return;

            // rigidBody is the address of the caller's IntPtr slot cast to void*, not the pointer
            // value held in that slot.
            GetRaycastResultAndColliderForce_Internal(to, from, radius, timeScale, hit, hitCount, candidateFixtureContacts, colliderForce,
                multiplyColliderForceByCollisionAngle, multiplyColliderForceByParticleSpeed, multiplyColliderForceByParticleSize,
                ref hasHitCollider, ref resultFrom, ref resultDirection, ref resultNormal, ref resultIntersection,
                ref colliderInstanceID, ref rigidBodyOrColliderInstanceID,
                ref hasColliderForce, ref impactForce, ref forcePosition, (void*)rigidBody);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void ApplyParticleForce_Internal(void* rigidBody, in Vector3 impactForce, in Vector3 forcePosition);

        /// <summary>
        /// Unwraps the IntPtr into a raw pointer for the native call. A zero IntPtr is forwarded as
        /// a null pointer without any check here.
        /// </summary>
        internal static unsafe void ApplyParticleForce(IntPtr rigidBody, in Vector3 impactForce, in Vector3 forcePosition)
        {
            ApplyParticleForce_Internal(rigidBody.ToPointer(), impactForce, forcePosition);
        }
    }
}
