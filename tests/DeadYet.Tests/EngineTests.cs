using UnityEngine.Animations;
using UnityEngine.Playables;
using Xunit;

namespace DeadYet.Tests
{
    /// <summary>The engine parts' C# that runs here; their native calls are the engine's.</summary>
    public class EngineTests
    {
        [Fact]
        public void WarpingPlayables_Null_Equality_AndPlayableConversions()
        {
            Assert.False(AnimationStrideWarpingPlayable.Null.GetHandle().IsValid());
            Playable stride = AnimationStrideWarpingPlayable.Null;
            Assert.Equal(PlayableHandle.Null, stride.GetHandle());
            Assert.True(((AnimationStrideWarpingPlayable)stride).Equals(AnimationStrideWarpingPlayable.Null));

            Assert.False(AnimationFacingWarpPlayable.Null.GetHandle().IsValid());
            Playable facing = AnimationFacingWarpPlayable.Null;
            Assert.True(facing.Equals(stride));
            Assert.True(((AnimationFacingWarpPlayable)facing).Equals(default(AnimationFacingWarpPlayable)));
        }
    }
}
