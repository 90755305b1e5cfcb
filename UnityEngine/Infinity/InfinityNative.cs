/*
 * Declares the layouts of baked frame data: a header struct of counts, flags and pointers, plus
 * the per-frame bounds and per-frame trail information it points to.
 */
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{

    // WARNING: These struct layout should be consistent with the native definition!
    internal struct BakedFrameData
    {
        public int totalByteSize;
        public float totalTime;
        public int frameCount;
        /// <summary>
        /// These are raw typed pointers, so reading them needs unsafe code and no bounds are
        /// checked on this side.
        /// </summary>
        public unsafe BakedFrameInfo* frameInfos;
        public unsafe BakedFrameTrailInfo* frameTrailInfos;
        public unsafe uint* meshIndexCounters;
        public int metadataCount;
        public int validMetadataCount;
        public uint dataPerInstanceBits;
        /// <summary>
        /// Flags are stored as byte rather than bool, so each takes exactly one byte in the layout.
        /// </summary>
        public byte hasMultiLayout;
        public byte hasMaterialProperties;
        public unsafe InfinityMetadataInfo* metadataInfos;
        public unsafe int* metadataOffsets;
        public unsafe uint* metadataLayoutIndex;
        public int metadataLayoutIndexCount;
        /// <summary>
        /// Untyped addresses, unlike the typed pointers above, so callers choose how to interpret
        /// them.
        /// </summary>
        public System.IntPtr materialPropertyValues;
        public int materialPropertyValueByteSize;
        public System.IntPtr sharedData;
        public System.IntPtr renderData;
        public System.IntPtr trailSharedData;
        public System.IntPtr trailData;
        public byte hasPerFrameTransform;
        public System.IntPtr localToEffectsData;
    }

    [NativeHeader("Modules/Infinity/Public/BakedInfinityAsset.h")]
    internal struct BakedFrameInfo
    {
        public float time;
        public int particleCount;
        public Vector3 AABBCenter;
        public Vector3 AABBExtent;
    }

    [NativeHeader("Modules/Infinity/Public/BakedInfinityAsset.h")]
    internal struct BakedFrameTrailInfo
    {
        public Vector3 TrailAABBCenter;
        public Vector3 TrailAABBExtent;
        public int controlPointCountPerSegment;
        public int trailInstanceCount;
    }
}
