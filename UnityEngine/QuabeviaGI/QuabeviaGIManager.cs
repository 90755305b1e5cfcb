namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// QuabeviaGIManager.
    /// </summary>
    [UnityEngine.Scripting.UsedByNativeCodeAttribute]
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/Public/QuabeviaGIManager.h")]
    [UnityEngine.Bindings.StaticAccessorAttribute("QuabeviaGI::QuabeviaGIManager::GetInstance()", UnityEngine.Bindings.StaticAccessorType.Dot)]
    public class Manager
    {
        /// <summary>
        /// True if the gi pipeline is enabled.
        /// </summary>
        public extern static bool enabled
        {
            // This property has a getter only, so managed code can read whether the pipeline is on
            // but has no way here to switch it. Every read is a native call on the object
            // GetInstance() returns, not a cached field, so two reads may differ.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The index of texture to be visualized on the screen.
        /// </summary>
        public extern static int debugTextureIndex
        {
            // This value is held by the one native manager instance, so a value set here is shared
            // by every caller in the process.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The type of current pipeline.
        /// </summary>
        public extern static PipelineType pipelineType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Writing this changes the value on the shared manager instance for all callers at
            // once, not for one view.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// fullscreenDebug range min.
        /// </summary>
        public extern static float fullscreenDebugMinRange
        {
            // This minimum and the maximum below have independent setters, and setting one never
            // adjusts the other on this side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// fullscreenDebug range max.
        /// </summary>
        public extern static float fullscreenDebugMaxRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        ///   <para>If set to true, compute range for full screen debugging.</para>
        /// </summary>
        public extern static bool fullscreenDebugComputeRangeTag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Get all texture names managed by gipipeline.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Runtime/Oceanus/rhi/resources/PooledRenderTexture.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("oceanus::GraphicsTexturesPool::GetInstance()", UnityEngine.Bindings.StaticAccessorType.Dot)]
        public extern static string[] pooledTextureNames
        {
            // This property names its own accessor, so it reads from oceanus::GraphicsTexturesPool
            // instead of the manager instance. The list is whatever that pool holds at call time.
            // SetTestTexture goes to the same pool.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get all buffer names managed by gipipeline.
        /// </summary>
        [UnityEngine.Bindings.NativeHeaderAttribute("Runtime/Oceanus/rhi/resources/PooledGraphicsBuffer.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("oceanus::GraphicsBufferPool::GetInstance()", UnityEngine.Bindings.StaticAccessorType.Dot)]
        public extern static string[] pooledBufferNames
        {
            // This one reads from oceanus::GraphicsBufferPool through its own accessor, not from
            // the manager instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Set texture to visualize.
        /// </summary>
        /// <param name="name">The name of the texture to set.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeMethodAttribute("SetTestTexture")]
        [UnityEngine.Bindings.NativeHeaderAttribute("Runtime/Oceanus/rhi/resources/PooledRenderTexture.h")]
        [UnityEngine.Bindings.StaticAccessorAttribute("oceanus::GraphicsTexturesPool::GetInstance()", UnityEngine.Bindings.StaticAccessorType.Dot)]
        public extern static void SetTestTexture(string name);

        /// <summary>
        /// Get buffer by index.
        /// </summary>
        /// <param name="index">The target index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeMethodAttribute("GetBufferByIndex")]
        public extern static GraphicsBuffer GetBufferByIndex(int index);

        /// <summary>
        /// Get texture by index.
        /// </summary>
        /// <param name="index">The target index.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeMethodAttribute("GetTextureByIndex")]
        public extern static RenderTexture GetTextureByIndex(int index);

        /// <summary>
        /// Get texture by name.
        /// </summary>
        /// <param name="name">The target name.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [UnityEngine.Bindings.NativeMethodAttribute("GetTextureByName")]
        public extern static RenderTexture GetTextureByName(string name);
    }
}
