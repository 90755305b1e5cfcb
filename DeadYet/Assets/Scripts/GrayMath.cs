using System;
using System.Collections.Generic;

namespace DeadYet
{
    public static class GrayMath
    {
        /// <summary>z of a ground polyline (points of y, z, in order along it) at y; held level past its ends.</summary>
        public static float InterpPoly(List<GrayboxData.PolyPt> poly, float y)
        {
            if (poly == null || poly.Count == 0) return 0f;
            GrayboxData.PolyPt lo = poly[0], hi = poly[0];
            // Returns on the first segment in list order that brackets y. lo and hi are complete
            // only when no segment matched.
            for (int i = 1; i < poly.Count; i++)
            {
                GrayboxData.PolyPt p0 = poly[i - 1], p1 = poly[i];
                if (p1.y < lo.y) lo = p1;
                if (p1.y > hi.y) hi = p1;
                float span = p1.y - p0.y;
                // Zero-length segments are skipped. For example, from (0, 0) to (10, 4), y = 5
                // gives t 0.5 and z 2.
                if (Math.Abs(span) > 0.0001f && (y - p0.y) / span >= 0f && (y - p0.y) / span <= 1f)
                    return Lerp(p0.z, p1.z, (y - p0.y) / span);
            }
            // Past either end the nearer end's z holds. A single point gives its z everywhere.
            return y <= lo.y ? lo.z : hi.z;
        }

        /// <summary>Seeded generator of floats in [0, 1) (mulberry32).</summary>
        public static Func<float> Mulberry32(int seed)
        {
            uint a = (uint)seed;
            return () =>
            {
                a += 0x6D2B79F5;
                uint t = a;
                t = (t ^ (t >> 15)) * (t | 1u);
                t ^= t + (t ^ (t >> 7)) * (t | 61u);
                t ^= t >> 14;
                // The top 24 bits over 2^24 are exact in float, so the result stays below 1.
                return (t >> 8) / 16777216f;
            };
        }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * t; }

        /// <summary>True when (x, y) lies inside one of the exclusion areas.</summary>
        public static bool IsExcluded(List<GrayboxData.Area> exclude, float x, float y)
        {
            if (exclude == null) return false;
            foreach (var a in exclude)
                if (x >= a.xMin && x <= a.xMax && y >= a.yMin && y <= a.yMax) return true;
            return false;
        }

        /// <summary>The ground band under (x, y); where bands overlap (a bridge over water), the highest.</summary>
        public static GrayboxData.GroundSeg PickGround(GrayboxData data, float x, float y)
        {
            GrayboxData.GroundSeg best = null;
            float bestZ = float.MinValue;
            foreach (var g in data.ground)
            {
                // Returns null when no band covers (x, y). Bounds are inclusive.
                if (x < g.xMin || x > g.xMax || y < g.yMin || y > g.yMax) continue;
                float z = InterpPoly(g.poly, y);
                if (z > bestZ) { best = g; bestZ = z; }
            }
            return best;
        }
    }
}
