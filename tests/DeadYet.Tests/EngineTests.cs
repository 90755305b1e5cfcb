/*
 * Runs the C# side of the engine value types directly, with no scene and no frame ticking. It
 * covers warping-playable null handles and their conversions to and from Playable, the min-max
 * curve and gradient in each mode, reading a mesh triangle straight from bytes, and an emission
 * burst's counts and range checks. Each fact builds its values, evaluates them once and compares
 * the result with numbers worked out by hand, so any change to an evaluation rule shows up here as
 * a mismatch.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Infinity;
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
            // Null wraps a default handle, and IsValid only checks for a non-zero pointer, so the
            // result is false.
            Assert.False(AnimationStrideWarpingPlayable.Null.GetHandle().IsValid());
            Playable stride = AnimationStrideWarpingPlayable.Null;
            Assert.Equal(PlayableHandle.Null, stride.GetHandle());
            Assert.True(((AnimationStrideWarpingPlayable)stride).Equals(AnimationStrideWarpingPlayable.Null));

            Assert.False(AnimationFacingWarpPlayable.Null.GetHandle().IsValid());
            Playable facing = AnimationFacingWarpPlayable.Null;
            // Both Playables carry the default handle, and handle equality compares pointer and
            // version, so values from two different playable types compare equal.
            Assert.True(facing.Equals(stride));
            Assert.True(((AnimationFacingWarpPlayable)facing).Equals(default(AnimationFacingWarpPlayable)));
        }
    
        /// <summary>
        /// Makes a straight line from (0, from) to (1, to). With both tangents equal to the slope
        /// over a unit time span the curve stays linear, so Line(0, 2) gives 0.5 at t = 0.25.
        /// </summary>
        private static AnimationCurve Line(float from, float to)
        {
            float slope = to - from;
            return new AnimationCurve(new Keyframe(0, from, slope, slope), new Keyframe(1, to, slope, slope));
        }

        [Fact]
        public void MinMaxCurve_EachMode_ConstructsAndEvaluates()
        {
            Assert.Equal(5f, new InfinityMinMaxCurve(5f).Evaluate(0.3f));
            var curve = new InfinityMinMaxCurve(2f, Line(0, 2));
            // Curve mode scales the curve by the first argument: Line(0, 2) at 0.25 is 0.5, and
            // times 2 that is 1.
            Assert.Equal((InfinityCurveStateMode.Curve, 1f), (curve.mode, curve.Evaluate(0.25f)));
            var two = new InfinityMinMaxCurve(2f, Line(0, 0), Line(0, 2));
            // The second argument blends from the min curve to the max curve. At t = 0.5 the
            // curves give 0 and 1, halfway is 0.5, and times 2 that is 1. The one-argument form
            // lands on the max curve: 1 times 2.
            Assert.Equal((InfinityCurveStateMode.TwoCurves, 1f, 2f), (two.mode, two.Evaluate(0.5f, 0.5f), two.Evaluate(0.5f)));
            var consts = new InfinityMinMaxCurve(1f, 3f);
            // Two constants blend the same way, 1 + 0.25 × (3 − 1) = 1.5, and the one-argument
            // form gives the max, 3. The time argument has no effect here.
            Assert.Equal((InfinityCurveStateMode.TwoConstants, 1.5f, 3f), (consts.mode, consts.Evaluate(0f, 0.25f), consts.Evaluate(0f)));
            InfinityMinMaxCurve fromFloat = 4f;
            Assert.Equal((InfinityCurveStateMode.Scalar, 4f), (fromFloat.mode, fromFloat.constant));
            // the full constructor keeps the multiplier in the curve modes, the max constant otherwise
            Assert.Equal(2f, new InfinityMinMaxCurve(InfinityCurveStateMode.Curve, 1, 9, 2, null, Line(0, 1)).curveMultiplier);
            var full = new InfinityMinMaxCurve(InfinityCurveStateMode.TwoConstants, 1, 9, 2, null, null);
            Assert.Equal((1f, 9f), (full.constantMin, full.constantMax));
            // After a switch to Scalar the stored constants stay in place, and evaluation returns
            // 9 whatever the blend argument is.
            full.SetMode(InfinityCurveStateMode.Scalar);
            Assert.Equal(9f, full.Evaluate(0.7f, 0f));
        }

        [Fact]
        public void MinMaxGradient_EachMode_ConstructsAndEvaluates()
        {
            var red = new Color(1, 0, 0, 1);
            var fade = new Gradient();
            fade.SetKeys(new[] { new GradientColorKey(Color.black, 0), new GradientColorKey(Color.white, 1) },
                         new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(0, 1) });
            var flat = new Gradient();
            flat.SetKeys(new[] { new GradientColorKey(red, 0) }, new[] { new GradientAlphaKey(1, 0) });

            Assert.Equal(red, new InfinityMinMaxGradient(red).Evaluate(0.4f, 0.2f));
            // The fade at 0.25 runs from opaque black to transparent white, so it gives colour
            // 0.25 and alpha 0.75.
            Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.75f), new InfinityMinMaxGradient(fade).Evaluate(0.25f));
            var colors = new InfinityMinMaxGradient(Color.black, Color.white);
            Assert.Equal((InfinityGradientStateMode.TwoColors, new Color(0.5f, 0.5f, 0.5f, 1f)), (colors.mode, colors.Evaluate(0.9f, 0.5f)));
            var gradients = new InfinityMinMaxGradient(flat, fade);
            // Each gradient is read at the time and the two results are blended: flat red (1, 0,
            // 0, 1) and fade (0.5, 0.5, 0.5, 0.5) halve to (0.75, 0.25, 0.25, 0.75).
            Assert.Equal(new Color(0.75f, 0.25f, 0.25f, 0.75f), gradients.Evaluate(0.5f, 0.5f));
            var random = new InfinityMinMaxGradient(InfinityGradientStateMode.RandomColor, red, red, null, fade);
            // In RandomColor mode the expected value is the gradient read at the second argument,
            // 0.75, and not at the time, 0.1.
            Assert.Equal(fade.Evaluate(0.75f), random.Evaluate(0.1f, 0.75f));
            InfinityMinMaxGradient fromColor = red;
            InfinityMinMaxGradient fromGradient = fade;
            Assert.Equal((InfinityGradientStateMode.Color, InfinityGradientStateMode.Gradient), (fromColor.mode, fromGradient.mode));
            // A change to the Gradient after the implicit conversion must still show, so the
            // min-max gradient is expected to hold that same Gradient object.
            fade.mode = GradientMode.Fixed;
            Assert.Equal(Color.white.r, fromGradient.Evaluate(0.25f).r);
        }

        [Fact]
        public void MeshTriangleData_IndexesItsThreeCorners_ElseThrows()
        {
            // The three corner indices sit at byte offsets 4, 8 and 12. The first four bytes stay
            // zero, and the struct must fit in these 20 bytes for Read to work.
            var bytes = new byte[20];
            MemoryMarshal.Cast<byte, int>(bytes.AsSpan(4))[0] = 7;
            MemoryMarshal.Cast<byte, int>(bytes.AsSpan(4))[1] = 8;
            MemoryMarshal.Cast<byte, int>(bytes.AsSpan(4))[2] = 9;
            var tri = MemoryMarshal.Read<InfinityMeshTriangleData>(bytes);
            Assert.Equal((7, 8, 9), (tri[0], tri[1], tri[2]));
            // The indexer accepts 0 to 2 only, so indexes on both sides of that range must throw.
            Assert.Throws<IndexOutOfRangeException>(() => tri[3]);
            Assert.Throws<IndexOutOfRangeException>(() => tri[-1]);
        }

        [Fact]
        public void EmissionBurst_CountsAndLimits()
        {
            var one = new InfinityEmissionBurst(0.5f, 10);
            Assert.Equal((0.5f, 10f, 1, 0f, 1f), (one.time, one.count.constant, one.cycleCount, one.repeatInterval, one.probability));
            var range = new InfinityEmissionBurst(1f, 3, 6, 2, 0.25f);
            Assert.Equal((InfinityCurveStateMode.TwoConstants, (short)3, (short)6, 2, 0.25f),
                (range.count.mode, range.minCount, range.maxCount, range.cycleCount, range.repeatInterval));
            range.maxCount = 8;
            Assert.Equal(8f, range.count.Evaluate(0f));
            // Zero cycles is accepted. A negative cycle count, a zero interval and a probability
            // above 1 are each rejected.
            range.cycleCount = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => range.cycleCount = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => range.repeatInterval = 0f);
            Assert.Throws<ArgumentOutOfRangeException>(() => range.probability = 1.5f);
            range.probability = 0f;
            // A rejected set leaves the earlier value in place (the interval is still 0.25), while
            // the accepted zero cycle count and zero probability keep their new values.
            Assert.Equal((0, 0.25f, 0f), (range.cycleCount, range.repeatInterval, range.probability));
        }
    }
}
