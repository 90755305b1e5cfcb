/*
 * Exposes the renderer settings of a native Infinity runtime object as C# properties while holding
 * nothing but a native pointer. Every getter first asks native code for a read-only RendererModule
 * through GetReadOnlyModule and reads one value from it. Every setter asks for a writable one
 * through GetWritableModule and writes one value. Nothing is cached, so each property access is a
 * separate native round trip, and two reads in a row can differ if native state changes between
 * them. UsePackedMesh is the one member worked out on the managed side, from renderMode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// Copying this struct copies only m_Ptr, so every copy passes the same pointer to the injected
    /// native calls.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct RendererRuntimeModule
    {
        /// <summary>
        /// This pointer is the handle's only state. The injected calls receive the whole struct by
        /// ref and so see it.
        /// </summary>
        internal IntPtr m_Ptr;

        #region Generated Native Code

        /// <summary>
        /// These are internal calls bound by the runtime. Each takes this struct by ref, so native
        /// code gets its address rather than a copy, and it returns its result through the bool or
        /// the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool CheckDetached_Injected(ref RendererRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetReadOnlyModule_Injected(ref RendererRuntimeModule _unity_self, out RendererModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void GetWritableModule_Injected(ref RendererRuntimeModule _unity_self, out RendererModule ret);

        #endregion

        /// <summary>
        /// Returns whatever the native detach check reports. None of the properties below call it,
        /// so callers must call it themselves when the detached state matters.
        /// </summary>
        public bool CheckDetached() => CheckDetached_Injected(ref this);
        /// <summary>
        /// Turns the out-parameter native call into an ordinary return value. GetWritableModule
        /// below has the same shape but asks native code for the module that setters write into.
        /// </summary>
        public RendererModule GetReadOnlyModule() { GetReadOnlyModule_Injected(ref this, out var unityReturnValue); return unityReturnValue; }
        public RendererModule GetWritableModule() { GetWritableModule_Injected(ref this, out var unityReturnValue); return unityReturnValue; }

        /// <summary>
        /// Each property follows one pattern: the getter reads through GetReadOnlyModule and the
        /// setter writes through GetWritableModule. The two never share a module value, so setting
        /// a property and then reading it takes two separate native lookups.
        /// </summary>
        public bool enabled
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetEnabled();
            }
            set
            {
                var write = GetWritableModule();
                write.SetEnabled(value);
            }
        }

        public InfinityRenderSpace alignment
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetAlignment();
            }
            set
            {
                var write = GetWritableModule();
                write.SetAlignment(value);
            }
        }

        public InfinityRenderMode renderMode
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRenderMode();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRenderMode(value);
            }
        }

        public InfinityMeshDistribution meshDistribution
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMeshDistribution();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMeshDistribution(value);
            }
        }

        /// <summary>
        /// Float settings like this one pass straight through with no range or sign check on the
        /// managed side, so any limit is whatever the RendererModule setter applies.
        /// </summary>
        public float lengthScale
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetLengthScale();
            }
            set
            {
                var write = GetWritableModule();
                write.SetLengthScale(value);
            }
        }

        public float velocityScale
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetVelocityScale();
            }
            set
            {
                var write = GetWritableModule();
                write.SetVelocityScale(value);
            }
        }

        public float cameraVelocityScale
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetCameraVelocityScale();
            }
            set
            {
                var write = GetWritableModule();
                write.SetCameraVelocityScale(value);
            }
        }

        public bool freeformStretching
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetFreeformStretching();
            }
            set
            {
                var write = GetWritableModule();
                write.SetFreeformStretching(value);
            }
        }

        public bool rotateWithStretchDirection
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRotateWithStretchDirection();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRotateWithStretchDirection(value);
            }
        }

        public float normalDirection
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetNormalDirection();
            }
            set
            {
                var write = GetWritableModule();
                write.SetNormalDirection(value);
            }
        }

        public float sortingFudge
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetSortingFudge();
            }
            set
            {
                var write = GetWritableModule();
                write.SetSortingFudge(value);
            }
        }

        /// <summary>
        /// minParticleSize and maxParticleSize are written independently, so nothing here keeps the
        /// minimum at or below the maximum.
        /// </summary>
        public float minParticleSize
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMinParticleSize();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMinParticleSize(value);
            }
        }

        public float maxParticleSize
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMaxParticleSize();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMaxParticleSize(value);
            }
        }

        /// <summary>
        /// Vector3 is returned by value, so changing a component of the result does not reach
        /// native state; the modified vector must be assigned back to pivot.
        /// </summary>
        public Vector3 pivot
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetPivot();
            }
            set
            {
                var write = GetWritableModule();
                write.SetPivot(value);
            }
        }

        public Vector3 flip
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetFlip();
            }
            set
            {
                var write = GetWritableModule();
                write.SetFlip(value);
            }
        }

        /// <summary>
        /// Enum values pass through without validation, so a value cast from an undefined integer
        /// reaches the module unchanged.
        /// </summary>
        public SpriteMaskInteraction maskInteraction
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMaskInteraction();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMaskInteraction(value);
            }
        }

        public bool allowRoll
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetAllowRoll();
            }
            set
            {
                var write = GetWritableModule();
                write.SetAllowRoll(value);
            }
        }

        public bool visualizePivot
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetVisualizePivot();
            }
            set
            {
                var write = GetWritableModule();
                write.SetVisualizePivot(value);
            }
        }

        public bool applyActiveColorSpace
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetApplyActiveColorSpace();
            }
            set
            {
                var write = GetWritableModule();
                write.SetApplyActiveColorSpace(value);
            }
        }

        public float shadowBias
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetShadowBias();
            }
            set
            {
                var write = GetWritableModule();
                write.SetShadowBias(value);
            }
        }

        public bool receiveShadows
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetReceiveShadows();
            }
            set
            {
                var write = GetWritableModule();
                write.SetReceiveShadows(value);
            }
        }

        public bool staticShadowCaster
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetStaticShadowCaster();
            }
            set
            {
                var write = GetWritableModule();
                write.SetStaticShadowCaster(value);
            }
        }

        public UnityEngine.Rendering.ShadowCastingMode shadowCastingMode
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetShadowCastingMode();
            }
            set
            {
                var write = GetWritableModule();
                write.SetShadowCastingMode(value);
            }
        }

        public MotionVectorGenerationMode motionVectorGenerationMode
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMotionVectorGenerationMode();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMotionVectorGenerationMode(value);
            }
        }

        /// <summary>
        /// Integer settings are forwarded as given; a negative sortingOrder or any sortingLayerID
        /// reaches the module unchanged.
        /// </summary>
        public int sortingOrder
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetSortingOrder();
            }
            set
            {
                var write = GetWritableModule();
                write.SetSortingOrder(value);
            }
        }

        public int sortingLayerID
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetSortingLayerID();
            }
            set
            {
                var write = GetWritableModule();
                write.SetSortingLayerID(value);
            }
        }

        public UnityEngine.Rendering.LightProbeUsage lightProbeUsage
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetLightProbeUsage();
            }
            set
            {
                var write = GetWritableModule();
                write.SetLightProbeUsage(value);
            }
        }

        /// <summary>
        /// The mask is a signed int, so a value with bit 31 set shows up as negative here, and it
        /// is forwarded bit for bit.
        /// </summary>
        public int renderingLayerMask
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetRenderingLayerMask();
            }
            set
            {
                var write = GetWritableModule();
                write.SetRenderingLayerMask(value);
            }
        }

        public int customBatchKey
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetCustomBatchKey();
            }
            set
            {
                var write = GetWritableModule();
                write.SetCustomBatchKey(value);
            }
        }

        public bool customVertexStreams
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetCustomVertexStreams();
            }
            set
            {
                var write = GetWritableModule();
                write.SetCustomVertexStreams(value);
            }
        }

        /// <summary>
        /// This property has only a getter, so there is no managed path to write the count
        /// directly.
        /// </summary>
        public int vertexStreamCount
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetVertexStreamCount();
            }
        }

        /// <summary>
        /// This property is getter only and reads through GetVertexStreams on the read-only module.
        /// </summary>
        public InfinityVertexStream vertexStream
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetVertexStreams();
            }
        }

        /// <summary>
        /// This property is getter only and is read through the read-only module like the other
        /// counts.
        /// </summary>
        public int meshCount
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMeshCount();
            }
        }

        /// <summary>
        /// Material references pass through unchanged, including null; what a null assignment does
        /// is decided by the RendererModule setter.
        /// </summary>
        public Material material
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetMaterial();
            }
            set
            {
                var write = GetWritableModule();
                write.SetMaterial(value);
            }
        }

        /// <summary>
        /// The index is forwarded with no bounds check here, so out-of-range handling is left to
        /// RendererModule.GetMeshAtIndex.
        /// </summary>
        public Mesh GetMeshAtIndex(int index)
        {
            var read = GetReadOnlyModule();
            return read.GetMeshAtIndex(index);
        }

        /// <summary>
        /// Takes the mesh before the index, and the writable module receives them in the same
        /// order.
        /// </summary>
        public void SetMeshAtIndex(Mesh mesh, int index)
        {
            var write = GetWritableModule();
            write.SetMeshAtIndex(mesh, index);
        }

        /// <summary>
        /// The GetMeshes overloads fill an array the caller supplies, which [Out] marks as filled
        /// in rather than read, and return the int the read-only module gives back. Size and offset
        /// are forwarded as given.
        /// </summary>
        public int GetMeshes([Out] Mesh[] meshes, int size, int offset)
        {
            var read = GetReadOnlyModule();
            return read.GetMeshes(meshes, size, offset);
        }

        /// <summary>
        /// This overload omits offset and leaves it to the matching RendererModule overload.
        /// </summary>
        public int GetMeshes([Out] Mesh[] meshes, int size)
        {
            var read = GetReadOnlyModule();
            return read.GetMeshes(meshes, size);
        }

        /// <summary>
        /// This overload omits both size and offset and leaves them to the one-argument
        /// RendererModule overload.
        /// </summary>
        public int GetMeshes([Out] Mesh[] meshes)
        {
            var read = GetReadOnlyModule();
            return read.GetMeshes(meshes);
        }

        /// <summary>
        /// Replaces the mesh list through the writable module, handing the array on as it is.
        /// </summary>
        public void SetMeshes(Mesh[] meshes)
        {
            var write = GetWritableModule();
            write.SetMeshes(meshes);
        }

        /// <summary>
        /// The public name differs from the module method it calls, GetMeshWeightingAtIndex, so
        /// search for both when tracing weights.
        /// </summary>
        public float GetMeshWeightAtIndex(int index)
        {
            var read = GetReadOnlyModule();
            return read.GetMeshWeightingAtIndex(index);
        }

        /// <summary>
        /// The SetMeshWeights overloads mirror GetMeshes: this one forwards an explicit count, and
        /// the one-argument form leaves the count to RendererModule.
        /// </summary>
        public void SetMeshWeights(float[] weights, int size)
        {
            var write = GetWritableModule();
            write.SetMeshWeights(weights, size);
        }

        public void SetMeshWeights(float[] weights)
        {
            var write = GetWritableModule();
            write.SetMeshWeights(weights);
        }

        /// <summary>
        /// Uses the same read/write split as material, but through its own pair of module methods.
        /// </summary>
        public Material trailMaterial
        {
            get
            {
                var read = GetReadOnlyModule();
                return read.GetTrailMaterial();
            }
            set
            {
                var write = GetWritableModule();
                write.SetTrailMaterial(value);
            }
        }

        /// <summary>
        /// Worked out locally rather than stored: any render mode other than
        /// InfinityRenderMode.Mesh counts as packed. Reading it therefore costs one renderMode
        /// read, and so one GetReadOnlyModule call.
        /// </summary>
        public bool UsePackedMesh
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => renderMode != InfinityRenderMode.Mesh;
        }
    }
}
