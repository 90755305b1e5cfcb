using System;

namespace UnityEngine.Animations
{
    /// <summary>One foot of a stride warping playable, handed to and from the engine as a list.</summary>
    [Serializable]
    public struct StrideWarpingFootConfig
    {
    }
}
