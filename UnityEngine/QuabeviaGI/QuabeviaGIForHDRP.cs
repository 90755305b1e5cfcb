/*
 * Carries the inputs handed to native GI code for HDRP in one struct: render targets, G-buffers,
 * light counts, feature switches and tuning factors. A caller fills it and passes it to Execute,
 * ExecuteTransparentSpecular or DrawFullScreenDebug, and each forwards it by reference to an
 * internal call. The static getters are separate. They take only a Camera and return indirect
 * textures held on the native side for that camera. Compared with the URP context, this one adds
 * blue noise, transparency and hardware ray tracing switches, reflection quality and screen
 * parameters.
 */
namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// QuabeviaGIForHDRP.
    /// </summary>
    [UnityEngine.Scripting.UsedByNativeCodeAttribute]
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
    public struct ExecutionContextHDRP
    {
        /// <summary>
        /// Fields keep declaration order, the default sequential layout for C# structs, and the
        /// whole struct reaches native code by reference, so adding, removing or reordering fields
        /// shifts what native code finds at each offset.
        /// </summary>
        public UnityEngine.Rendering.CommandBuffer commandBuffer;
        public Camera camera;
        /// <summary>
        /// Holds an array as well as the single camera above; the static texture getters use
        /// neither and need their own Camera argument.
        /// </summary>
        public Camera[] cameras;
        public RenderTexture depthPyramid;
        public RenderTexture depthBufferBind;
        public RenderTexture normalBuffer;
        public RenderTexture motionBuffer;
        public RenderTexture colorBuffer;
        public RenderTexture cloudBuffer;
        public RenderTexture GBuffer0;
        public RenderTexture GBuffer1;
        public RenderTexture GBuffer2;
        public RenderTexture GBuffer3;
        /// <summary>
        /// Only the HDRP context carries a blue noise texture array; the URP context has no
        /// counterpart.
        /// </summary>
        public Texture2DArray blueNoise;
        public ComputeBuffer depthMipOffset;
        /// <summary>
        /// Unsigned, so a negative light count cannot be stored; both counts are zero in a default
        /// struct.
        /// </summary>
        public uint numOfDirectionalLights;
        public uint numOfOtherTypeLights;
        /// <summary>
        /// transparencyPass, enableTransparencyReflection, enableHardwareRaytracing,
        /// minSmoothnessReflcetion, reflectionQuality and screenParams exist only here, not in the
        /// URP context.
        /// </summary>
        public bool transparencyPass;
        public bool enableReflection;
        public bool enableTransparencyReflection;
        public bool enableScreenTrace;
        public bool enableHardwareRaytracing;
        public float minSmoothnessReflcetion;
        public bool useFastScreenIntegrate;
        public int finalGatherQuadInterval;
        public float reflectionQuality;
        /// <summary>
        /// Like every field, the four lighting factors are zero in a default-constructed struct, so
        /// a caller that leaves them unset passes zeros.
        /// </summary>
        public Vector4 directlightingFactor;
        public Vector4 skylightingFactor;
        public Vector4 emissivelightingFactor;
        public Vector4 indirectlightingFactor;
        public int facetRasterizeFrameCount;
        public int facetMaxReRasterizeFrameCount;
        public float minGIDetail;
        public float GISceneDistance;
        public float maxDistance;
        public float updateSpeed;
        public Vector4 screenParams;

        /// <summary>
        /// Get the diffuse indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetDiffuseIndirectTexture(Camera camera);
        /// <summary>
        /// Get the specular indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetSpecularIndirectTexture(Camera camera);
        /// <summary>
        /// Get the rough specular indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetRoughSpecularIndirectTexture(Camera camera);

        /// <summary>
        /// Get the transparent specular indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetTransparentSpecularIndirectTexture(Camera camera);

        /// <summary>
        /// The public wrappers below take the context by value, so each call works on a copy and
        /// passes a reference to that copy; anything native code writes into it never reaches the
        /// caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void Execute_Injected(ref ExecutionContextHDRP ectx);
        /// <summary>
        /// HDRP alone has this entry point and the transparent specular getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void ExecuteTransparentSpecular_Injected(ref ExecutionContextHDRP ectx);
        /// <summary>
        /// The debug target travels as its own argument, so the context has no field for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void DrawFullScreenDebug_Injected(RenderTexture renderTarget, ref ExecutionContextHDRP ectx);

        /// <summary>
        /// Execute.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static void Execute(ExecutionContextHDRP ectx) => Execute_Injected(ref ectx);
        /// <summary>
        /// ExecuteTransparentSpecular.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static void ExecuteTransparentSpecular(ExecutionContextHDRP ectx) => ExecuteTransparentSpecular_Injected(ref ectx);
        /// <summary>
        /// DrawFullScreenDebug.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForHDRP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForHDRP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static void DrawFullScreenDebug(RenderTexture renderTarget, ExecutionContextHDRP ectx) => DrawFullScreenDebug_Injected(renderTarget, ref ectx);
    }
}
