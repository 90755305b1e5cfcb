/*
 * Builds small closed meshes from vertex rings. Each shape places a ring of sides vertices at
 * height plus or minus 0.5, adds centre vertices for the caps, and fills the triangle indices side
 * by side in one loop; Build then hands the arrays to a Mesh and derives its normals.
 */
using UnityEngine;

namespace DeadYet
{
    /// <summary>Procedural meshes for the scattered scenery, one unit tall and centred on the origin.</summary>
    public static class ProcMeshes
    {
        /// <summary>A closed cylinder of top radius r0 and bottom radius r1.</summary>
        public static Mesh TaperedCylinder(float r0, float r1, int sides)
        {
            // Layout: top ring at 0..sides-1, bottom ring at sides..2*sides-1, then the top and
            // bottom centres; sides = 8 gives 18 vertices and 96 indices.
            var v = new Vector3[sides * 2 + 2];
            var tris = new int[sides * 12];
            int top = sides * 2, bottom = top + 1;
            v[top] = new Vector3(0, 0.5f, 0);
            v[bottom] = new Vector3(0, -0.5f, 0);
            for (int i = 0; i < sides; i++)
            {
                float a = i * Mathf.PI * 2f / sides;
                v[i] = new Vector3(Mathf.Cos(a) * r0, 0.5f, Mathf.Sin(a) * r0);
                v[sides + i] = new Vector3(Mathf.Cos(a) * r1, -0.5f, Mathf.Sin(a) * r1);
                // j wraps the last side back to vertex 0 to close the ring; each side owns 12
                // indices starting at i*12.
                int j = (i + 1) % sides, t = i * 12;
                // side quad, top cap, bottom cap
                tris[t] = i; tris[t + 1] = j; tris[t + 2] = sides + i;
                tris[t + 3] = j; tris[t + 4] = sides + j; tris[t + 5] = sides + i;
                tris[t + 6] = top; tris[t + 7] = j; tris[t + 8] = i;
                tris[t + 9] = bottom; tris[t + 10] = sides + i; tris[t + 11] = sides + j;
            }
            return Build("TaperedCylinder", v, tris);
        }

        /// <summary>A cone of base radius r with its apex on top.</summary>
        public static Mesh Cone(float r, int sides)
        {
            // Base ring at 0..sides-1, apex at sides, base centre at sides+1; each side adds one
            // slope and one base triangle.
            var v = new Vector3[sides + 2];
            var tris = new int[sides * 6];
            int apex = sides, bottom = sides + 1;
            v[apex] = new Vector3(0, 0.5f, 0);
            v[bottom] = new Vector3(0, -0.5f, 0);
            for (int i = 0; i < sides; i++)
            {
                float a = i * Mathf.PI * 2f / sides;
                v[i] = new Vector3(Mathf.Cos(a) * r, -0.5f, Mathf.Sin(a) * r);
                int j = (i + 1) % sides, t = i * 6;
                tris[t] = apex; tris[t + 1] = j; tris[t + 2] = i;
                tris[t + 3] = bottom; tris[t + 4] = i; tris[t + 5] = j;
            }
            return Build("Cone", v, tris);
        }

        private static Mesh Build(string name, Vector3[] v, int[] tris)
        {
            var m = new Mesh { name = name, vertices = v, triangles = tris };
            // Side and cap triangles share ring vertices, so the computed normals are averaged
            // across the rim edges.
            m.RecalculateNormals();
            return m;
        }
    }
}
