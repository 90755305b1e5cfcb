/*
 * Declares the option sets that Infinity scripting types use to pick behaviour, plus two internal
 * read-only structs that hold cached collision-plane and wind-zone values. Most enums give
 * explicit numbers. Those numbers matter because InfinityMinMaxCurve and InfinityMinMaxGradient
 * store their mode as a plain int and cast it back. Renumbering a member therefore changes how
 * already-stored data is read.
 */
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

    public enum InfinityAnimationGridType
    {
        WholeSheet = 0,
        SingleRow = 1
    }


    public enum InfinityAnimationMode
    {
        Grid = 0,
        Sprites = 1
    }


    public enum InfinityAnimationRowMode
    {
        Custom = 0,
        Random = 1,
        MeshIndex = 2
    }


    public enum InfinityAnimationTimeMode
    {
        Lifetime = 0,
        Speed = 1,
        FPS = 2
    }


    /// <summary>
    /// Every field is readonly and no constructor exists, so C# can read these values but not
    /// assign them. A default instance holds instance ID 0, distance 0 and a zero normal.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommon.h")]
    internal readonly struct InfinityCachedCollisionPlane
    {

        internal readonly int m_InstanceID;
        internal readonly float m_PlaneDistance;
        internal readonly Vector3 m_PlaneNormal;
    }


    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommon.h")]
    internal readonly struct InfinityCachedWindZoneInfo
    {

        /// <summary>
        /// Stored as a plain int rather than an enum, so no member range is enforced here.
        /// </summary>
        internal readonly int m_Mode;
        internal readonly Vector3 m_Position;
        internal readonly Vector3 m_Forward;
        internal readonly float m_WindMain;
        internal readonly float m_Radius;
        internal readonly float m_PulseFrequency;
        internal readonly float m_PulseMagnitude;
        internal readonly float m_Turbulence;
    }

    public enum InfinityColliderQueryMode
    {
        Disabled = 0,
        One = 1,
        All = 2
    }


    public enum InfinityCollisionMode
    {
        Collision3D = 0,
        Collision2D = 1
    }


    public enum InfinityCollisionQuality
    {
        High = 0,
        Medium = 1,
        Low = 2
    }


    public enum InfinityCollisionType
    {
        PlaneCollision = 0,
        WorldCollision = 1
    }

    public enum InfinityCullingMode
    {
        Automatic = 0,
        PauseAndCatchup = 1,
        Pause = 2,
        AlwaysSimulate = 3
    }


    /// <summary>
    /// InfinityMinMaxCurve.Evaluate switches on this. Scalar returns the max constant, Curve and
    /// TwoCurves scale sampled curves by the multiplier, and TwoConstants interpolates between two
    /// constants.
    /// </summary>
    public enum InfinityCurveStateMode
    {
        Scalar = 0,
        Curve = 1,
        TwoCurves = 2,
        TwoConstants = 3
    }


    public enum InfinityCustomData
    {
        Custom1 = 0,
        Custom2 = 1
    }


    public enum InfinityCustomDataMode
    {
        Disabled = 0,
        Vector = 1,
        Color = 2
    }


    public enum InfinityEmitterVelocityMode
    {
        Transform = 0,
        Rigidbody = 1,
        Custom = 2
    }


    public enum InfinityForceFieldShape
    {
        /// <summary>
        /// Wind sits at -1, outside the contiguous 0 to 3 range used by the other shapes.
        /// </summary>
        ForceFieldWind = -1,
        ForceFieldSphere = 0,
        ForceFieldHemisphere = 1,
        ForceFieldCylinder = 2,
        ForceFieldBox = 3,
    }


    public enum InfinityGameObjectFilter
    {
    }


    /// <summary>
    /// RandomColor samples the max gradient at the lerp factor instead of at the time; see
    /// InfinityMinMaxGradient.Evaluate.
    /// </summary>
    public enum InfinityGradientStateMode
    {
        Color = 0,
        Gradient = 1,
        TwoColors = 2,
        TwoGradients = 3,
        RandomColor = 4
    }


    public enum InfinityGravitySource
    {
    }


    public enum InfinityInheritVelocityMode
    {
    }


    public enum InfinityMeshDistribution
    {
    }


    public enum InfinityMeshShapeMode
    {
    }


    public enum InfinityMultiModeValue
    {
    }


    public enum InfinityNoiseQuality
    {
    }


    public enum InfinityOverlapAction
    {
    }


    public enum InfinityRenderMode
    {
        Mesh
    }


    public enum InfinityRenderSpace
    {
    }


    public enum InfinityRingBufferMode
    {
    }


    public enum InfinityScalingMode
    {
    }


    public enum InfinityShapeType
    {
    }


    public enum InfinitySimulationSpace
    {
    }


    public enum InfinityStopAction
    {
    }


    public enum InfinityTextureChannel
    {
    }


    public enum InfinityTrailMode
    {
    }


    public enum InfinityTrailTextureMode
    {
    }


    public enum InfinityVertexStream
    {
    }
}
