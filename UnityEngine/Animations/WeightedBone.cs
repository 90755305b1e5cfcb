using System;

namespace UnityEngine.Animations
{
    /// <summary>A spine bone of a facing warp playable and its share of the rotation.</summary>
    [Serializable]
    public struct WeightedBone
    {
        public string bone;
        /// <summary>
        /// No range is enforced on boneWeight by this struct.
        /// </summary>
        public float boneWeight;
    }

    /// <summary>The axis a facing warp playable rotates about.</summary>
    public enum Axis
    {
        X,
        Y,
        Z
    }
}
