/*
 * Holds a fixed snapshot of renderer settings and hands them out through internal read-only
 * getters. Material, trail material and mesh lookups go to native internal calls, which receive
 * the whole struct by readonly reference. The struct works out mesh count, vertex stream count and
 * stream tests itself from the mesh slots and the stream bitmask. Nothing in the struct changes
 * after construction, so every getter returns the same value for the life of a given copy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Rendering;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order, and the struct is handed whole to
    /// the extern calls, so reordering, adding, removing or resizing any field changes the layout
    /// they receive.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/Public/Modules/RendererModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct IRendererModule
    {
        readonly Vector3 m_Pivot;
        readonly Vector3 m_Flip;

        readonly InfinityRenderSpace m_Alignment;
        readonly InfinityRenderMode m_RenderMode;
        readonly InfinityMeshDistribution m_MeshDistribution;
        readonly SpriteMaskInteraction m_MaskInteraction;
        readonly ShadowCastingMode m_ShadowCastingMode;
        readonly MotionVectorGenerationMode m_MotionVectorGenerationMode;
        readonly UnityEngine.Rendering.LightProbeUsage m_LightProbeUsage;

        readonly float m_LengthScale;
        readonly float m_VelocityScale;
        readonly float m_CameraVelocityScale;
        readonly float m_NormalDirection;
        readonly float m_SortingFudge;
        readonly float m_MinParticleSize;
        readonly float m_MaxParticleSize;
        readonly float m_ShadowBias;
        readonly float m_MeshWeight0;
        readonly float m_MeshWeight1;
        readonly float m_MeshWeight2;
        readonly float m_MeshWeight3;

        readonly int m_SortingOrder;
        readonly int m_SortingLayerID;
        readonly int m_RenderingLayerMask;
        readonly int m_CustomBatchKey;
        readonly int m_TrailMaterialID;
        readonly int m_MaterialID;
        /// <summary>
        /// meshCount treats a zero in any of these four slots as empty.
        /// </summary>
        readonly int m_Mesh0;
        readonly int m_Mesh1;
        readonly int m_Mesh2;
        readonly int m_Mesh3;

        /// <summary>
        /// Bitmask where each set bit is one vertex stream; HasVertexStream tests bits and
        /// GetVertexStreamCount counts them.
        /// </summary>
        readonly ulong m_VertexStream;

        /// <summary>
        /// U1 marshals each bool as a single byte rather than the default four-byte form, which
        /// keeps these fields one byte wide in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Enabled;

        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_FreeformStretching;

        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_RotateWithStretchDirection;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_AllowRoll;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_VisualizePivot;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_ApplyActiveColorSpace;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_ReceiveShadows;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_StaticShadowCaster;
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_CustomVertexStreams;

#pragma warning disable 169
        /// <summary>
        /// Warning 169 (field never used) is silenced because managed code never reads this field,
        /// but it still takes space in the layout.
        /// </summary>
        readonly IntPtr m_Ptr;
#pragma warning restore 169

        /// <summary>
        /// Passing with `in` gives native code a reference to the struct instead of a copy of all
        /// its fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Material GetMaterial_Injected(in IRendererModule self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Material GetTrailMaterial_Injected(in IRendererModule self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Mesh GetMeshAtIndex_Injected(in IRendererModule self, int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int GetMeshes_Injected(in IRendererModule self, [Out] Mesh[] meshes, int size, int offset);

        internal bool enabled => m_Enabled;
        internal InfinityRenderSpace alignment => m_Alignment;
        internal InfinityRenderMode renderMode => m_RenderMode;
        internal InfinityMeshDistribution meshDistribution => m_MeshDistribution;

        internal float lengthScale => m_LengthScale;
        internal float velocityScale => m_VelocityScale;
        internal float cameraVelocityScale => m_CameraVelocityScale;
        internal bool freeformStretching => m_FreeformStretching;
        internal bool rotateWithStretchDirection => m_RotateWithStretchDirection;
        internal float normalDirection => m_NormalDirection;
        internal float sortingFudge => m_SortingFudge;
        internal float minParticleSize => m_MinParticleSize;
        internal float maxParticleSize => m_MaxParticleSize;

        internal Vector3 pivot => m_Pivot;
        internal Vector3 flip => m_Flip;
        internal SpriteMaskInteraction maskInteraction => m_MaskInteraction;
        internal bool allowRoll => m_AllowRoll;
        internal bool visualizePivot => m_VisualizePivot;
        internal bool applyActiveColorSpace => m_ApplyActiveColorSpace;
        internal float shadowBias => m_ShadowBias;
        internal bool receiveShadows => m_ReceiveShadows;
        internal bool staticShadowCaster => m_StaticShadowCaster;
        internal ShadowCastingMode shadowCastingMode => m_ShadowCastingMode;
        internal MotionVectorGenerationMode motionVectorGenerationMode => m_MotionVectorGenerationMode;

        internal int sortingOrder => m_SortingOrder;
        internal int sortingLayerID => m_SortingLayerID;
        internal UnityEngine.Rendering.LightProbeUsage lightProbeUsage => m_LightProbeUsage;

        internal int renderingLayerMask => m_RenderingLayerMask;
        internal int customBatchKey => m_CustomBatchKey;

        internal bool customVertexStreams => m_CustomVertexStreams;

        internal int meshCount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Each slot is checked on its own, so gaps do not stop the count: slots 5, 0, 7, 0
                // give 2, not 1.
                int count = 0;
                if (m_Mesh0 != 0)
                    count++;
                if (m_Mesh1 != 0)
                    count++;
                if (m_Mesh2 != 0)
                    count++;
                if (m_Mesh3 != 0)
                    count++;

                return count;
            }
        }

        internal ulong vertexStream => m_VertexStream;
        // The number of streams in m_VertexStream.
        private int GetVertexStreamCount()
        {
            int count = 0;
            ulong stream = m_VertexStream;
            while (stream != 0)
            {
                count++;
                // Subtracting one flips the lowest set bit and every bit below it, so the AND
                // clears exactly that bit and the loop runs once per set bit: 0b1011 becomes
                // 0b1010, then 0b1000, then 0, giving 3. A zero mask skips the loop and returns 0.
                stream &= (stream - 1);
            }
            return count;
        }
        /// <summary>
        /// Recounted on every read; nothing is cached.
        /// </summary>
        internal int vertexStreamCount => GetVertexStreamCount();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal bool HasVertexStream(InfinityVertexStream value) {
            // True when any bit of value is set in the mask, so a value that combines several
            // flags passes if just one of them is present, and a value of 0 is always false.
            return (m_VertexStream & (ulong)value) != 0;    
        }
        
        [NativeMethod(IsThreadSafe = true)]
        private Material GetMaterial() => GetMaterial_Injected(in this);
        internal Material material => GetMaterial();
        [NativeMethod(IsThreadSafe = true)]
        private Material GetTrailMaterial() => GetTrailMaterial_Injected(in this);
        internal Material trailMaterial => GetTrailMaterial();
        internal Mesh GetMeshAtIndex(int index)
        {
            return GetMeshAtIndex_Injected(in this, index);
        }

        /// <summary>
        /// The only overload that calls native code; the two below forward here. meshes is marked
        /// NotNull, and the return value is whatever the native call reports.
        /// </summary>
        internal int GetMeshes([Out, NotNull("ArgumentNullException")] Mesh[] meshes, int size, int offset)
        {
            return GetMeshes_Injected(in this, meshes, size, offset);
        }

        internal int GetMeshes([Out] Mesh[] meshes, int size)
        {
            // Forwards with offset 0.
            return GetMeshes(meshes, size, 0);
        }

        internal int GetMeshes([Out] Mesh[] meshes)
        {
            // Forwards with size -1, and so also with offset 0.
            return GetMeshes(meshes, -1);
        }

        internal float GetMeshWeightingAtIndex(int index)
        {
            // Only indices 0 to 3 map to stored weights; any other index, such as -1 or 4, returns
            // 0 rather than throwing.
            switch (index)
            {
                case 0:
                    return m_MeshWeight0;
                case 1:
                    return m_MeshWeight1;
                case 2:
                    return m_MeshWeight2;
                case 3:
                    return m_MeshWeight3;
                default:
                    return 0;
            }
        }
    }
}
