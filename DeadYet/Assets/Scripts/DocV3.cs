namespace DeadYet
{
    /// <summary>A point or size in document space (the graybox's coordinates: z up).</summary>
    public struct DocV3
    {
        /// <summary>
        /// Document axes: z is height. GrayCoords swaps y and z for Unity.
        /// </summary>
        public float x, y, z;

        public DocV3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }
    }
}
