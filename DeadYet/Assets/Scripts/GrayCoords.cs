using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// Document space (x east, y north, z up) to Unity (y up): doc y is Unity z, doc z is Unity y.
    /// </summary>
    public static class GrayCoords
    {
        /// <summary>
        /// Swaps y and z: doc (1, 2, 3) becomes Unity (1, 3, 2). ToUnitySize and ToUnityDir follow
        /// the same mapping.
        /// </summary>
        public static Vector3 ToUnity(float x, float y, float z) { return new Vector3(x, z, y); }

        public static Vector3 ToUnity(DocV3 p) { return ToUnity(p.x, p.y, p.z); }

        /// <summary>Doc size (x, y, z) to Unity scale.</summary>
        public static Vector3 ToUnitySize(Vector3 s) { return new Vector3(s.x, s.z, s.y); }

        /// <summary>A horizontal doc direction to a Unity direction.</summary>
        public static Vector3 ToUnityDir(Vector2 d) { return new Vector3(d.x, 0f, d.y); }
    }
}
