/*
 * Presents a read-only, blittable view of a collision module's settings whose field order sets its
 * memory layout. Scalar, enum, layer mask and flag values come straight from the struct's own
 * fields through inlined getters. The three curve accessors and GetModulePtr instead work out
 * addresses from the stored pointer m_Ptr. There are no setters and no constructor, so every value
 * is whatever the underlying memory holds when it is read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity;

[NativeHeader("Modules/Infinity/Public/Modules/CollisionModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
internal readonly unsafe struct ICollisionModule
{
    /// <summary>
    /// Curves stored inline; structs default to sequential layout, so moving or resizing any field
    /// here shifts the offset of every field after it.
    /// </summary>
    readonly IInfinityMinMaxCurve m_Dampen;
    readonly IInfinityMinMaxCurve m_Bounce;
    readonly IInfinityMinMaxCurve m_LifetimeLoss;
    readonly InfinityCollisionType m_Type;
    readonly InfinityCollisionMode m_Mode;
    readonly InfinityCollisionQuality m_Quality;
    readonly LayerMask m_CollidesWith;
    readonly float m_MinKillSpeed;
    readonly float m_MaxKillSpeed;
    readonly float m_RadiusScale;
    readonly float m_ColliderForce;
    readonly float m_VoxelSize;
    readonly int m_MaxCollisionShapes;
    /// <summary>
    /// Each bool is marshalled as a single byte (U1) instead of the default four-byte Win32 BOOL,
    /// which keeps the marshalled layout byte-sized.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_Enabled;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_MultiplyByCollisionAngle;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_MultiplyByParticleSpeed;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_MultiplyByParticleSize;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_EnableDynamicColliders;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_SendCollisionMessages;
    /// <summary>
    /// Base address for the curve accessors and GetModulePtr; no getter here reads the inline curve
    /// fields above, only this pointer.
    /// </summary>
    readonly IntPtr m_Ptr;

    internal bool enabled
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_Enabled;
    }

    internal InfinityCollisionType type
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_Type;
    }

    internal InfinityCollisionMode mode
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_Mode;
    }

    /// <summary>
    /// Offset zero from m_Ptr, so this yields the same address that GetModulePtr returns, typed as
    /// a curve.
    /// </summary>
    internal IInfinityMinMaxCurve* dampen
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => (IInfinityMinMaxCurve*)m_Ptr;
    }

    /// <summary>
    /// One curve size past m_Ptr: with a curve size of S bytes, bounce starts at m_Ptr + S.
    /// </summary>
    internal IInfinityMinMaxCurve* bounce
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize);
    }

    /// <summary>
    /// Two curve sizes past m_Ptr, at m_Ptr + 2S, so the three curves are read as back-to-back
    /// blocks in dampen, bounce, lifetimeLoss order.
    /// </summary>
    internal IInfinityMinMaxCurve* lifetimeLoss
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2);
    }

    internal float minKillSpeed
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MinKillSpeed;
    }

    internal float maxKillSpeed
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MaxKillSpeed;
    }

    internal float radiusScale
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_RadiusScale;
    }

    internal float colliderForce
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_ColliderForce;
    }

    internal InfinityCollisionQuality quality
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_Quality;
    }

    internal LayerMask collidesWith
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_CollidesWith;
    }

    internal int maxCollisionShapes
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MaxCollisionShapes;
    }

    internal float voxelSize
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_VoxelSize;
    }

    internal bool multiplyByCollisionAngle
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MultiplyByCollisionAngle;
    }

    internal bool multiplyByParticleSpeed
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MultiplyByParticleSpeed;
    }

    internal bool multiplyByParticleSize
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_MultiplyByParticleSize;
    }

    internal bool enableDynamicColliders
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_EnableDynamicColliders;
    }

    internal bool sendCollisionMessages
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => m_SendCollisionMessages;
    }

    /// <summary>
    /// Reinterprets m_Ptr with no check, so a zero m_Ptr gives a null pointer and the caller must
    /// not dereference it.
    /// </summary>
    internal ICollisionModule* GetModulePtr()
    {
        return (ICollisionModule*)m_Ptr;
    }
}
