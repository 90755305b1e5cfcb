/*
 * Exposes the settings of a native renderer module to managed code. The struct holds only a native
 * pointer, and every public getter, setter and property passes the struct by reference to a
 * matching extern internal call. The engine reads or writes the value on the native side, so
 * nothing is cached in managed memory. Properties are thin pairs over the Get and Set methods. The
 * mesh and weight array overloads funnel down to one full-argument form that supplies default size
 * and offset. The vertex stream methods forward a single InfinityVertexStream value, or none, to
 * native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityEngine.Infinity
{
/// <summary>
/// The NativeHeader attributes name the native headers that the binding layer includes, so the
/// extern calls below can resolve to engine functions.
/// </summary>
[UnityEngine.Bindings.NativeHeader("Modules/Infinity/Public/Modules/RendererModule.h")]
[UnityEngine.Bindings.NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
public struct RendererModule
{
    /// <summary>
    /// This pointer is the struct's only state, and its internal access leaves assignment to
    /// engine-side code. Copying the struct copies just this IntPtr, so every copy passes the same
    /// pointer to each native call. default(RendererModule) holds IntPtr.Zero.
    /// </summary>
    internal IntPtr m_ModulePtr;

    /// <summary>
    /// Each extern takes the struct by ref, so native code receives this instance's m_ModulePtr.
    /// InternalCall tells the runtime that the body is supplied by the engine, so these
    /// declarations have no managed code, and their parameter lists have to line up with what the
    /// native side expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetEnabled_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetEnabled_Injected(ref RendererModule _unity_self, bool value);
    /// <summary>
    /// Vector3 results come back through an out parameter instead of a return value, and the public
    /// wrapper supplies the local for native code to fill.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetPivot_Injected(ref RendererModule _unity_self, out Vector3 ret);
    /// <summary>
    /// The value to set is passed by ref. The public setter takes its own copy as a parameter and
    /// passes a reference to that copy, so the caller's variable is never aliased.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetPivot_Injected(ref RendererModule _unity_self, ref Vector3 value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetFlip_Injected(ref RendererModule _unity_self, out Vector3 ret);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetFlip_Injected(ref RendererModule _unity_self, ref Vector3 value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityRenderSpace GetAlignment_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetAlignment_Injected(ref RendererModule _unity_self, InfinityRenderSpace value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityRenderMode GetRenderMode_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetRenderMode_Injected(ref RendererModule _unity_self, InfinityRenderMode value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityMeshDistribution GetMeshDistribution_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMeshDistribution_Injected(ref RendererModule _unity_self, InfinityMeshDistribution value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern SpriteMaskInteraction GetMaskInteraction_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMaskInteraction_Injected(ref RendererModule _unity_self, SpriteMaskInteraction value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern UnityEngine.Rendering.ShadowCastingMode GetShadowCastingMode_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetShadowCastingMode_Injected(ref RendererModule _unity_self, UnityEngine.Rendering.ShadowCastingMode value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern MotionVectorGenerationMode GetMotionVectorGenerationMode_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMotionVectorGenerationMode_Injected(ref RendererModule _unity_self, MotionVectorGenerationMode value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern UnityEngine.Rendering.LightProbeUsage GetLightProbeUsage_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetLightProbeUsage_Injected(ref RendererModule _unity_self, UnityEngine.Rendering.LightProbeUsage value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetLengthScale_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetLengthScale_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetVelocityScale_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetVelocityScale_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetCameraVelocityScale_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetCameraVelocityScale_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetNormalDirection_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetNormalDirection_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetSortingFudge_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetSortingFudge_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetMinParticleSize_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMinParticleSize_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetMaxParticleSize_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMaxParticleSize_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetShadowBias_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetShadowBias_Injected(ref RendererModule _unity_self, float value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSortingOrder_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetSortingOrder_Injected(ref RendererModule _unity_self, int value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSortingLayerID_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetSortingLayerID_Injected(ref RendererModule _unity_self, int value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetRenderingLayerMask_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetRenderingLayerMask_Injected(ref RendererModule _unity_self, int value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetCustomBatchKey_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetCustomBatchKey_Injected(ref RendererModule _unity_self, int value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetFreeformStretching_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetFreeformStretching_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetRotateWithStretchDirection_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetRotateWithStretchDirection_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetAllowRoll_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetAllowRoll_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetVisualizePivot_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetVisualizePivot_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetApplyActiveColorSpace_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetApplyActiveColorSpace_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetReceiveShadows_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetReceiveShadows_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetStaticShadowCaster_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetStaticShadowCaster_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetCustomVertexStreams_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetCustomVertexStreams_Injected(ref RendererModule _unity_self, bool value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetVertexStreamCount_Injected(ref RendererModule _unity_self);
    /// <summary>
    /// Returns one InfinityVertexStream value, while GetVertexStreamCount returns a separate int.
    /// Both are read from native state on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityVertexStream GetVertexStreams_Injected(ref RendererModule _unity_self);
    /// <summary>
    /// The index goes to native code as given, and neither this call nor its setter counterpart has
    /// a managed range check.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern Mesh GetMeshAtIndex_Injected(ref RendererModule _unity_self, int index);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMeshAtIndex_Injected(ref RendererModule _unity_self, Mesh mesh, int index);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetMeshCount_Injected(ref RendererModule _unity_self);
    /// <summary>
    /// The array is passed with explicit size and offset arguments. The public overloads supply 0
    /// for offset and -1 for size when callers omit them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetMeshes_Injected(ref RendererModule _unity_self, [Out] Mesh[] meshes, int size, int offset);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMeshes_Injected(ref RendererModule _unity_self, [Out] Mesh[] meshes, int size);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetMeshWeightingAtIndex_Injected(ref RendererModule _unity_self, int index);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMeshWeightingAtIndex_Injected(ref RendererModule _unity_self, float value, int index);
    /// <summary>
    /// Follows the SetMeshes pattern of an array plus size, with no offset argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMeshWeights_Injected(ref RendererModule _unity_self, [Out] float[] weights, int size);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern Material GetMaterial_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMaterial_Injected(ref RendererModule _unity_self, Material material);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern Material GetTrailMaterial_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetTrailMaterial_Injected(ref RendererModule _unity_self, Material trailMaterial);
    /// <summary>
    /// These stream externs each take a single InfinityVertexStream value. The clear-all call takes
    /// none, and GetVertexStreams is the only one here that returns one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetVertexStream_Injected(ref RendererModule _unity_self, InfinityVertexStream value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void ClearVertexStream_Injected(ref RendererModule _unity_self, InfinityVertexStream value);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void ClearAllVertexStreams_Injected(ref RendererModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool HasVertexStream_Injected(ref RendererModule _unity_self, InfinityVertexStream value);

    /// <summary>
    /// Each public method forwards in one line with ref this. In a struct method this is a
    /// reference, so the extern sees this very instance. Marking the struct readonly would make ref
    /// this a compile error, because this becomes read-only there.
    /// </summary>
    public bool GetEnabled() => GetEnabled_Injected(ref this);
    public void SetEnabled(bool value) => SetEnabled_Injected(ref this, value);
    /// <summary>
    /// Properties add no logic. Every read or write is a fresh native call, so reading enabled
    /// twice crosses into native code twice and sees any change made in between.
    /// </summary>
    public bool enabled { get => GetEnabled(); set => SetEnabled(value); }
    /// <summary>
    /// Declares ret inline as the out target, lets native code fill it, and returns it by value, so
    /// callers get a plain Vector3 copy.
    /// </summary>
    public Vector3 GetPivot() { GetPivot_Injected(ref this, out Vector3 ret); return ret; }
    public void SetPivot(Vector3 value) => SetPivot_Injected(ref this, ref value);
    /// <summary>
    /// The property setter only forwards to native code and never changes m_ModulePtr, so assigning
    /// pivot on a local copy is enough. C# rejects assigning a property on a struct returned
    /// directly from another property or method (CS1612), so hold the module in a local first.
    /// </summary>
    public Vector3 pivot { get => GetPivot(); set => SetPivot(value); }
    public Vector3 GetFlip() { GetFlip_Injected(ref this, out Vector3 ret); return ret; }
    public void SetFlip(Vector3 value) => SetFlip_Injected(ref this, ref value);
    public Vector3 flip { get => GetFlip(); set => SetFlip(value); }

    /// <summary>
    /// Enum-typed settings from here to the float block pass the enum by value both ways. Managed
    /// code never checks that a value is a defined member, so any integer cast to the enum reaches
    /// native code.
    /// </summary>
    public InfinityRenderSpace GetAlignment() => GetAlignment_Injected(ref this);
    public void SetAlignment(InfinityRenderSpace value) => SetAlignment_Injected(ref this, value);
    public InfinityRenderSpace alignment { get => GetAlignment(); set => SetAlignment(value); }
    public InfinityRenderMode GetRenderMode() => GetRenderMode_Injected(ref this);
    public void SetRenderMode(InfinityRenderMode value) => SetRenderMode_Injected(ref this, value);
    /// <summary>
    /// IRendererRuntimeModule.UsePackedMesh tests this same InfinityRenderMode type and is true for
    /// any value other than Mesh.
    /// </summary>
    public InfinityRenderMode renderMode { get => GetRenderMode(); set => SetRenderMode(value); }
    public InfinityMeshDistribution GetMeshDistribution() => GetMeshDistribution_Injected(ref this);
    public void SetMeshDistribution(InfinityMeshDistribution value) => SetMeshDistribution_Injected(ref this, value);
    public InfinityMeshDistribution meshDistribution { get => GetMeshDistribution(); set => SetMeshDistribution(value); }
    /// <summary>
    /// SpriteMaskInteraction and MotionVectorGenerationMode resolve without a using directive
    /// because this namespace sits inside UnityEngine. The UnityEngine.Rendering enums have no such
    /// import, so they are written out in full.
    /// </summary>
    public SpriteMaskInteraction GetMaskInteraction() => GetMaskInteraction_Injected(ref this);
    public void SetMaskInteraction(SpriteMaskInteraction value) => SetMaskInteraction_Injected(ref this, value);
    public SpriteMaskInteraction maskInteraction { get => GetMaskInteraction(); set => SetMaskInteraction(value); }
    public UnityEngine.Rendering.ShadowCastingMode GetShadowCastingMode() => GetShadowCastingMode_Injected(ref this);
    public void SetShadowCastingMode(UnityEngine.Rendering.ShadowCastingMode value) => SetShadowCastingMode_Injected(ref this, value);
    public UnityEngine.Rendering.ShadowCastingMode shadowCastingMode { get => GetShadowCastingMode(); set => SetShadowCastingMode(value); }
    public MotionVectorGenerationMode GetMotionVectorGenerationMode() => GetMotionVectorGenerationMode_Injected(ref this);
    public void SetMotionVectorGenerationMode(MotionVectorGenerationMode value) => SetMotionVectorGenerationMode_Injected(ref this, value);
    public MotionVectorGenerationMode motionVectorGenerationMode { get => GetMotionVectorGenerationMode(); set => SetMotionVectorGenerationMode(value); }
    public UnityEngine.Rendering.LightProbeUsage GetLightProbeUsage() => GetLightProbeUsage_Injected(ref this);
    public void SetLightProbeUsage(UnityEngine.Rendering.LightProbeUsage value) => SetLightProbeUsage_Injected(ref this, value);
    public UnityEngine.Rendering.LightProbeUsage lightProbeUsage { get => GetLightProbeUsage(); set => SetLightProbeUsage(value); }
    /// <summary>
    /// Float settings are forwarded unclamped, with no range, NaN or sign check in managed code.
    /// For example, a maxParticleSize set below minParticleSize is passed through as given.
    /// </summary>
    public float GetLengthScale() => GetLengthScale_Injected(ref this);
    public void SetLengthScale(float value) => SetLengthScale_Injected(ref this, value);
    public float lengthScale { get => GetLengthScale(); set => SetLengthScale(value); }
    public float GetVelocityScale() => GetVelocityScale_Injected(ref this);
    public void SetVelocityScale(float value) => SetVelocityScale_Injected(ref this, value);
    public float velocityScale { get => GetVelocityScale(); set => SetVelocityScale(value); }
    public float GetCameraVelocityScale() => GetCameraVelocityScale_Injected(ref this);
    public void SetCameraVelocityScale(float value) => SetCameraVelocityScale_Injected(ref this, value);
    public float cameraVelocityScale { get => GetCameraVelocityScale(); set => SetCameraVelocityScale(value); }
    public float GetNormalDirection() => GetNormalDirection_Injected(ref this);
    public void SetNormalDirection(float value) => SetNormalDirection_Injected(ref this, value);
    public float normalDirection { get => GetNormalDirection(); set => SetNormalDirection(value); }
    public float GetSortingFudge() => GetSortingFudge_Injected(ref this);
    public void SetSortingFudge(float value) => SetSortingFudge_Injected(ref this, value);
    public float sortingFudge { get => GetSortingFudge(); set => SetSortingFudge(value); }
    public float GetMinParticleSize() => GetMinParticleSize_Injected(ref this);
    public void SetMinParticleSize(float value) => SetMinParticleSize_Injected(ref this, value);
    public float minParticleSize { get => GetMinParticleSize(); set => SetMinParticleSize(value); }
    public float GetMaxParticleSize() => GetMaxParticleSize_Injected(ref this);
    public void SetMaxParticleSize(float value) => SetMaxParticleSize_Injected(ref this, value);
    public float maxParticleSize { get => GetMaxParticleSize(); set => SetMaxParticleSize(value); }
    public float GetShadowBias() => GetShadowBias_Injected(ref this);
    public void SetShadowBias(float value) => SetShadowBias_Injected(ref this, value);
    public float shadowBias { get => GetShadowBias(); set => SetShadowBias(value); }
    /// <summary>
    /// Integer settings also pass through unchanged. sortingLayerID is forwarded as a plain int and
    /// is not checked against any list in managed code.
    /// </summary>
    public int GetSortingOrder() => GetSortingOrder_Injected(ref this);
    public void SetSortingOrder(int value) => SetSortingOrder_Injected(ref this, value);
    public int sortingOrder { get => GetSortingOrder(); set => SetSortingOrder(value); }
    public int GetSortingLayerID() => GetSortingLayerID_Injected(ref this);
    public void SetSortingLayerID(int value) => SetSortingLayerID_Injected(ref this, value);
    public int sortingLayerID { get => GetSortingLayerID(); set => SetSortingLayerID(value); }
    /// <summary>
    /// The mask is exposed as int, so a mask with the top bit set reads back negative. For example,
    /// bit 31 alone reads as -2147483648, and shifting such a value right as an int keeps copying
    /// the sign bit in.
    /// </summary>
    public int GetRenderingLayerMask() => GetRenderingLayerMask_Injected(ref this);
    public void SetRenderingLayerMask(int value) => SetRenderingLayerMask_Injected(ref this, value);
    public int renderingLayerMask { get => GetRenderingLayerMask(); set => SetRenderingLayerMask(value); }
    public int GetCustomBatchKey() => GetCustomBatchKey_Injected(ref this);
    public void SetCustomBatchKey(int value) => SetCustomBatchKey_Injected(ref this, value);
    public int customBatchKey { get => GetCustomBatchKey(); set => SetCustomBatchKey(value); }
    /// <summary>
    /// Boolean flags follow the same get, set and property pattern. Because each property read is a
    /// native call, read a flag once into a local when it is tested in a loop.
    /// </summary>
    public bool GetFreeformStretching() => GetFreeformStretching_Injected(ref this);
    public void SetFreeformStretching(bool value) => SetFreeformStretching_Injected(ref this, value);
    public bool freeformStretching { get => GetFreeformStretching(); set => SetFreeformStretching(value); }
    public bool GetRotateWithStretchDirection() => GetRotateWithStretchDirection_Injected(ref this);
    public void SetRotateWithStretchDirection(bool value) => SetRotateWithStretchDirection_Injected(ref this, value);
    public bool rotateWithStretchDirection { get => GetRotateWithStretchDirection(); set => SetRotateWithStretchDirection(value); }
    public bool GetAllowRoll() => GetAllowRoll_Injected(ref this);
    public void SetAllowRoll(bool value) => SetAllowRoll_Injected(ref this, value);
    public bool allowRoll { get => GetAllowRoll(); set => SetAllowRoll(value); }
    public bool GetVisualizePivot() => GetVisualizePivot_Injected(ref this);
    public void SetVisualizePivot(bool value) => SetVisualizePivot_Injected(ref this, value);
    public bool visualizePivot { get => GetVisualizePivot(); set => SetVisualizePivot(value); }
    public bool GetApplyActiveColorSpace() => GetApplyActiveColorSpace_Injected(ref this);
    public void SetApplyActiveColorSpace(bool value) => SetApplyActiveColorSpace_Injected(ref this, value);
    public bool applyActiveColorSpace { get => GetApplyActiveColorSpace(); set => SetApplyActiveColorSpace(value); }
    public bool GetReceiveShadows() => GetReceiveShadows_Injected(ref this);
    public void SetReceiveShadows(bool value) => SetReceiveShadows_Injected(ref this, value);
    public bool receiveShadows { get => GetReceiveShadows(); set => SetReceiveShadows(value); }
    public bool GetStaticShadowCaster() => GetStaticShadowCaster_Injected(ref this);
    public void SetStaticShadowCaster(bool value) => SetStaticShadowCaster_Injected(ref this, value);
    public bool staticShadowCaster { get => GetStaticShadowCaster(); set => SetStaticShadowCaster(value); }
    public bool GetCustomVertexStreams() => GetCustomVertexStreams_Injected(ref this);
    public void SetCustomVertexStreams(bool value) => SetCustomVertexStreams_Injected(ref this, value);
    public bool customVertexStreams { get => GetCustomVertexStreams(); set => SetCustomVertexStreams(value); }
    /// <summary>
    /// vertexStreamCount is read-only, since no setter extern exists for the count.
    /// </summary>
    public int GetVertexStreamCount() => GetVertexStreamCount_Injected(ref this);
    public int vertexStreamCount => GetVertexStreamCount();
    public InfinityVertexStream GetVertexStreams() => GetVertexStreams_Injected(ref this);
    /// <summary>
    /// AggressiveInlining asks the JIT to inline this getter into callers, leaving just the native
    /// call. It is only a hint and does not change the result.
    /// </summary>
    public InfinityVertexStream vertexStreams { [MethodImpl(MethodImplOptions.AggressiveInlining)]get => GetVertexStreams() ; }
    public Mesh GetMeshAtIndex(int index) => GetMeshAtIndex_Injected(ref this, index);
    /// <summary>
    /// The argument order is mesh then index, matching the extern. SetMeshWeightingAtIndex takes
    /// value then index in the same way.
    /// </summary>
    public void SetMeshAtIndex(Mesh mesh, int index) => SetMeshAtIndex_Injected(ref this, mesh, index);
    public int GetMeshCount() => GetMeshCount_Injected(ref this);
    /// <summary>
    /// This is the full form of GetMeshes: it forwards array, size and offset unchanged and returns
    /// the native call's int result. The NotNull annotation names ArgumentNullException for a null
    /// array, and the shorter overloads hand their array to this one unchanged.
    /// </summary>
    public int GetMeshes([Out] [UnityEngine.Bindings.NotNull("ArgumentNullException")] Mesh[] meshes, int size, int offset) => GetMeshes_Injected(ref this, meshes, size, offset);
    /// <summary>
    /// Supplies offset 0 and keeps the caller's size.
    /// </summary>
    public int GetMeshes([Out] Mesh[] meshes, int size) => GetMeshes(meshes, size, 0);
    /// <summary>
    /// GetMeshes(arr) calls GetMeshes(arr, -1), which calls GetMeshes(arr, -1, 0), so the native
    /// call receives size -1 and offset 0.
    /// </summary>
    public int GetMeshes([Out] Mesh[] meshes) => GetMeshes(meshes, -1);
    /// <summary>
    /// The array and size go to native code unchanged. Unlike GetMeshes, there is no offset
    /// parameter, so a write cannot start partway into the array from this side.
    /// </summary>
    public void SetMeshes([Out] [UnityEngine.Bindings.NotNull("ArgumentNullException")] Mesh[] meshes, int size) => SetMeshes_Injected(ref this, meshes, size);
    /// <summary>
    /// Supplies size -1, so SetMeshes(arr) reaches native code as SetMeshes_Injected(ref this, arr,
    /// -1).
    /// </summary>
    public void SetMeshes(Mesh[] meshes) => SetMeshes(meshes, -1);
    /// <summary>
    /// Weights are read only one index at a time. No array getter exists for weights, only
    /// SetMeshWeights for writing them in bulk.
    /// </summary>
    public float GetMeshWeightingAtIndex(int index) => GetMeshWeightingAtIndex_Injected(ref this, index);
    public void SetMeshWeightingAtIndex(float value, int index) => SetMeshWeightingAtIndex_Injected(ref this, value, index);
    /// <summary>
    /// This bulk weight write has the same shape as SetMeshes, an array plus a size, and carries
    /// the same NotNull annotation.
    /// </summary>
    public void SetMeshWeights([Out] [UnityEngine.Bindings.NotNull("ArgumentNullException")] float[] weights, int size) => SetMeshWeights_Injected(ref this, weights, size);
    /// <summary>
    /// Supplies size -1, the same default SetMeshes uses, so SetMeshWeights(w) reaches native code
    /// as SetMeshWeights_Injected(ref this, w, -1).
    /// </summary>
    public void SetMeshWeights(float[] meshes) => SetMeshWeights(meshes, -1);
    /// <summary>
    /// Material references pass straight through, and unlike the array methods, null carries no
    /// NotNull annotation here.
    /// </summary>
    public Material GetMaterial() => GetMaterial_Injected(ref this);
    public void SetMaterial(Material material) => SetMaterial_Injected(ref this, material);
    public Material material { get => GetMaterial(); set => SetMaterial(value); }
    public Material GetTrailMaterial() => GetTrailMaterial_Injected(ref this);
    public void SetTrailMaterial(Material trailMaterial) => SetTrailMaterial_Injected(ref this, trailMaterial);
    public Material trailMaterial { get => GetTrailMaterial(); set => SetTrailMaterial(value); }
    /// <summary>
    /// Each stream call forwards a single InfinityVertexStream value unchanged. customVertexStreams
    /// is a separate flag, and none of these methods set it on the managed side.
    /// </summary>
    public void SetVertexStream(InfinityVertexStream value) => SetVertexStream_Injected(ref this, value);
    public void ClearVertexStream(InfinityVertexStream value) => ClearVertexStream_Injected(ref this, value);
    /// <summary>
    /// Takes no stream argument, unlike the other stream calls.
    /// </summary>
    public void ClearAllVertexStreams() => ClearAllVertexStreams_Injected(ref this);
    /// <summary>
    /// Asks native state on every call, since no managed copy of the streams is kept. The answer
    /// therefore reflects any SetVertexStream, ClearVertexStream or ClearAllVertexStreams call made
    /// earlier through any copy of this struct.
    /// </summary>
    public bool HasVertexStream(InfinityVertexStream value) => HasVertexStream_Injected(ref this, value);
}
}
