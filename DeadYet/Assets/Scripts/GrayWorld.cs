using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// Ground and walls for the kinematic player: ground height from the graybox's ground bands,
    /// walls from the scene's enabled box colliders (blocks, rail posts).
    /// </summary>
    public class GrayWorld
    {
        /// <summary>A wall whose top is no higher than this above the feet is stepped over.</summary>
        public const float StepHeight = 0.3f;

        public readonly GrayboxData data;
        public GrayboxSceneBuilder.BuildResult scene;

        public GrayWorld(GrayboxData data) { this.data = data; }

        public float GroundHeight(float x, float y)
        {
            var seg = GrayMath.PickGround(data, x, y);
            // Where no ground band is picked, the height is 0.
            return seg != null ? GrayMath.InterpPoly(seg.poly, y) : 0f;
        }

        /// <summary>Pushes a body (circle of radius, from groundZ up to height) out of the walls it overlaps.</summary>
        public void Resolve(ref float x, ref float y, float groundZ, float radius, float height)
        {
            // Nothing blocks movement until the built scene is assigned.
            if (scene == null) return;
            foreach (var col in scene.collidersById.Values)
            {
                if (col == null || !col.enabled || !col.gameObject.activeInHierarchy) continue;
                Bounds b = col.bounds; // Unity space: doc x = x, doc y = z, doc z = y
                // Boxes topped within StepHeight of the feet, or starting at or above the head,
                // are ignored. With feet at 2, a box topped at 2.3 is walked over.
                if (b.max.y <= groundZ + StepHeight || b.min.y >= groundZ + height) continue;
                // Nearest point of the box footprint; Unity z holds doc y.
                float cx = Mathf.Clamp(x, b.min.x, b.max.x), cy = Mathf.Clamp(y, b.min.z, b.max.z);
                float dx = x - cx, dy = y - cy, d = Mathf.Sqrt(dx * dx + dy * dy);
                if (d >= radius) continue;
                // Below this distance the push direction is undefined, so the nearest-side exit
                // below is used instead.
                if (d > 0.0001f)
                {
                    x = cx + dx / d * radius;
                    y = cy + dy / d * radius;
                    continue;
                }
                // centre inside the box: leave by the nearest side
                float left = x - b.min.x, right = b.max.x - x, south = y - b.min.z, north = b.max.z - y;
                float m = Mathf.Min(Mathf.Min(left, right), Mathf.Min(south, north));
                // Ties go to left, then right, then south, then north.
                if (m == left) x = b.min.x - radius;
                else if (m == right) x = b.max.x + radius;
                else if (m == south) y = b.min.z - radius;
                else y = b.max.z + radius;
            }
        }
    }
}
