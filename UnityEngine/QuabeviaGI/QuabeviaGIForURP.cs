/*
 * Carries the inputs handed to native GI code for URP in one struct: render targets, G-buffers,
 * light counts, feature switches and tuning factors. A caller fills it and passes it to Execute or
 * DrawFullScreenDebug, which forward it by reference to internal calls. The static getters take
 * only a Camera, or nothing in the case of the skybox cubemap, and return textures held on the
 * native side. Most field names match the HDRP context, but their order does not. This struct adds
 * renderScale and accurateGbufferNormals and drops the transparency, ray tracing and blue noise
 * fields.
 */
namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// QuabeviaGIForURP.
    /// </summary>
    [UnityEngine.Scripting.UsedByNativeCodeAttribute]
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
    public struct ExecutionContextURP
    {
        /// <summary>
        /// Layout follows declaration order and native code receives the struct by reference, so
        /// reordering or inserting fields changes what native code finds at each offset.
        /// </summary>
        public UnityEngine.Rendering.CommandBuffer commandBuffer;
        public Camera camera;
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
        public ComputeBuffer depthMipOffset;
        /// <summary>
        /// Unsigned, so neither count can go negative; both are zero in a default struct.
        /// </summary>
        public uint numOfDirectionalLights;
        public uint numOfOtherTypeLights;
        public bool enableReflection;
        /// <summary>
        /// Exists only in the URP context; the HDRP context carries screenParams instead.
        /// </summary>
        public float renderScale;
        public bool useFastScreenIntegrate;
        public int finalGatherQuadInterval;
        /// <summary>
        /// enableScreenTrace and maxDistance sit at different positions than in the HDRP context,
        /// so copying between the two types has to go field by field, not by position.
        /// </summary>
        public bool enableScreenTrace;
        public float maxDistance;
        public Vector4 directlightingFactor;
        public Vector4 skylightingFactor;
        public Vector4 emissivelightingFactor;
        public Vector4 indirectlightingFactor;
        /// <summary>
        /// Only URP has this switch; the HDRP context has no counterpart.
        /// </summary>
        public bool accurateGbufferNormals;
        public int facetRasterizeFrameCount;
        public int facetMaxReRasterizeFrameCount;
        public float minGIDetail;
        public float GISceneDistance;
        public float updateSpeed;

        /// <summary>
        /// Get the diffuse indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetDiffuseIndirectTexture(Camera camera);

        /// <summary>
        /// Get the specular indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetSpecularIndirectTexture(Camera camera);
        /// <summary>
        /// Get the rough specular indirect texture of specified camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static extern RenderTexture GetRoughSpecularIndirectTexture(Camera camera);

        /// <summary>
        /// Execute takes the context by value and passes a reference to its own copy, so native
        /// writes into the context are not seen by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void Execute_Injected(ref ExecutionContextURP ectx);
        /// <summary>
        /// The render target is a separate argument, not a context field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void DrawFullScreenDebug_Injected(RenderTexture renderTarget, ref ExecutionContextURP ectx);

        /// <summary>
        /// Execute.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static void Execute(ExecutionContextURP ectx) => Execute_Injected(ref ectx);
        /// <summary>
        /// DrawFullScreenDebug.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public static void DrawFullScreenDebug(RenderTexture renderTarget, ExecutionContextURP ectx) => DrawFullScreenDebug_Injected(renderTarget, ref ectx);
        /// <summary>
        /// Get the skybox cubemap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/RenderPipeline/QuabeviaGIForURP.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::GIForURP", UnityEngine.Bindings.StaticAccessorType.DoubleColon)]
        public extern static RenderTexture GetSkyboxCubemap();
    }
}
