/*
 * Presents a read-only view of a main module's settings as laid out in native memory. Scalar
 * settings such as duration, looping, simulation speed, the random seed and the culling and
 * ring-buffer modes are returned straight from the struct's own fields. The start color, the nine
 * start curves and the gravity modifier are instead returned as pointers computed from m_Ptr.
 * Those pointers rely on the memory at m_Ptr starting with one gradient followed by ten curves in
 * the order the fields are declared. So field order, the marshalling attributes and the StructSize
 * constants must all match that layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Scripting;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [UnityEngine.Bindings.NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [UnityEngine.Bindings.NativeHeader("Modules/Infinity/Public/Modules/MainModule.h")]
    readonly struct IMainModule
    {
        /// <summary>
        /// The gradient and the ten curve fields come first and in this order because the pointer
        /// getters compute offsets from m_Ptr in the same sequence: the gradient at offset zero,
        /// then startDelay as curve 0 through gravityModifier as curve 9.
        /// </summary>
        readonly IInfinityMinMaxGradient m_StartColor;
        readonly IInfinityMinMaxCurve m_StartDelay;
        readonly IInfinityMinMaxCurve m_StartLifetime;
        readonly IInfinityMinMaxCurve m_StartSpeed;
        readonly IInfinityMinMaxCurve m_StartSizeX;
        readonly IInfinityMinMaxCurve m_StartSizeY;
        readonly IInfinityMinMaxCurve m_StartSizeZ;
        readonly IInfinityMinMaxCurve m_StartRotationX;
        readonly IInfinityMinMaxCurve m_StartRotationY;
        readonly IInfinityMinMaxCurve m_StartRotationZ;
        readonly IInfinityMinMaxCurve m_GravityModifier;
        /// <summary>
        /// The Vector3 and Vector2 fields are value types, so their getters hand back copies, and
        /// changing a returned vector does not alter this struct.
        /// </summary>
        readonly Vector3 m_CustomEmitterVelocity;
        readonly Vector3 m_EmitterVelocity;
        readonly Vector2 m_RingBufferLoopRange;
        readonly InfinityGravitySource m_GravitySource;
        readonly InfinitySimulationSpace m_SimulationSpace;
        readonly InfinityScalingMode m_ScalingMode;
        readonly InfinityEmitterVelocityMode m_EmitterVelocityMode;
        readonly InfinityStopAction m_StopAction;
        readonly InfinityCullingMode m_CullingMode;
        readonly InfinityRingBufferMode m_RingBufferMode;
        readonly float m_Duration;
        readonly float m_FlipRotation;
        readonly float m_SimulationSpeed;
        readonly int m_MaxParticles;
        readonly int m_RandomSeed;
        /// <summary>
        /// Each bool is marshalled as a single byte (U1) rather than the default four-byte BOOL, so
        /// its size matches a one-byte bool in the mirrored layout; removing any of these
        /// attributes would shift every later field, including m_Ptr.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Loop;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Prewarm;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_StartSize3D;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_StartRotation3D;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_UseUnscaledTime;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_PlayOnAwake;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_AutoRandomSeed;
        /// <summary>
        /// Address of memory laid out like this struct, beginning with m_StartColor. The pointer
        /// getters and GetModulePtr all work from it, and none of them checks it for zero, so a
        /// caller needs a valid pointer before dereferencing any result.
        /// </summary>
        readonly IntPtr m_Ptr;

        internal bool enabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Enabled;
        }

        internal float duration
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Duration;
        }

        internal bool looping
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Loop;
        }

        internal bool prewarm
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Prewarm;
        }

        /// <summary>
        /// Points one gradient past m_Ptr, which is the first curve after startColor; each later
        /// curve getter adds one more IInfinityMinMaxCurve.StructSize.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* startDelay
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize);
        }

        internal unsafe IInfinityMinMaxCurve* startLifetime
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize);
        }

        internal unsafe IInfinityMinMaxCurve* startSpeed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 2);
        }

        internal bool startSize3D
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_StartSize3D;
        }

        /// <summary>
        /// Worked offsets: with gradient size G and curve size C, startSizeX is at m_Ptr + G + 3C,
        /// startSizeY at G + 4C and startSizeZ at G + 5C. The Y and Z pointers are computed whether
        /// or not startSize3D is set, because that getter only reports the flag.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* startSizeX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 3);
        }

        internal unsafe IInfinityMinMaxCurve* startSizeY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 4);
        }

        internal unsafe IInfinityMinMaxCurve* startSizeZ
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 5);
        }

        internal bool startRotation3D
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_StartRotation3D;
        }

        /// <summary>
        /// startRotationX, Y and Z use the multipliers 6, 7 and 8 and, like the size curves, are
        /// addressable regardless of startRotation3D.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* startRotationX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 6);
        }

        internal unsafe IInfinityMinMaxCurve* startRotationY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 7);
        }

        internal unsafe IInfinityMinMaxCurve* startRotationZ
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 8);
        }

        internal float flipRotation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_FlipRotation;
        }

        /// <summary>
        /// startColor sits at offset zero, so its pointer is m_Ptr itself reinterpreted as a
        /// gradient.
        /// </summary>
        internal unsafe IInfinityMinMaxGradient* startColor
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxGradient*)m_Ptr;
        }

        internal InfinityGravitySource gravitySource
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_GravitySource;
        }

        /// <summary>
        /// gravityModifier is the tenth and last curve, at m_Ptr + G + 9C, matching
        /// m_GravityModifier being the last curve field.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* gravityModifier
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize + IInfinityMinMaxCurve.StructSize * 9);
        }

        internal InfinitySimulationSpace simulationSpace
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_SimulationSpace;
        }

        internal float simulationSpeed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_SimulationSpeed;
        }

        internal bool useUnscaledTime
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_UseUnscaledTime;
        }

        internal InfinityScalingMode scalingMode
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_ScalingMode;
        }

        internal bool playOnAwake
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_PlayOnAwake;
        }

        internal InfinityEmitterVelocityMode emitterVelocityMode
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_EmitterVelocityMode;
        }

        internal Vector3 customEmitterVelocity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_CustomEmitterVelocity;
        }

        internal Vector3 emitterVelocity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_EmitterVelocity;
        }

        internal int maxParticles
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_MaxParticles;
        }

        internal bool autoRandomSeed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_AutoRandomSeed;
        }

        internal int randomSeed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_RandomSeed;
        }

        internal InfinityStopAction stopAction
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_StopAction;
        }

        internal InfinityCullingMode cullingMode
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_CullingMode;
        }

        internal InfinityRingBufferMode ringBufferMode
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_RingBufferMode;
        }

        internal Vector2 ringBufferLoopRange
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_RingBufferLoopRange;
        }

        /// <summary>
        /// Reinterprets m_Ptr as a pointer to a whole IMainModule, at the same address as
        /// startColor; this works because the pointed-to memory begins with this struct's layout.
        /// </summary>
        internal unsafe IMainModule* GetModulePtr()
        {
            return (IMainModule*)m_Ptr;
        }
    }
}
