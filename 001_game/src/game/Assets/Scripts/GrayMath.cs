using System;
using System.Collections.Generic;

namespace DeadYet
{
    public static class GrayMath
    {
        /// <summary>z of a ground polyline (points of y, z) at y; held level past its ends.</summary>
        public static float InterpPoly(List<GrayboxData.PolyPt> poly, float y)
        {
            if (poly == null || poly.Count == 0) return 0f;
            var pts = new List<GrayboxData.PolyPt>(poly);
            pts.Sort((a, b) => a.y.CompareTo(b.y));
            if (y <= pts[0].y) return pts[0].z;
            for (int i = 0; i < pts.Count - 1; i++)
            {
                var p0 = pts[i];
                var p1 = pts[i + 1];
                if (y > p1.y) continue;
                float span = p1.y - p0.y;
                return span < 0.0001f ? p1.z : Lerp(p0.z, p1.z, (y - p0.y) / span);
            }
            return pts[pts.Count - 1].z;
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
                if (x < g.xMin || x > g.xMax || y < g.yMin || y > g.yMax) continue;
                float z = InterpPoly(g.poly, y);
                if (z > bestZ) { best = g; bestZ = z; }
            }
            return best;
        }
    }
}
