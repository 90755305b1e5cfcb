// Stand-in of the Unity renderer's managed side, not rebuilt: meshes keep their arrays, materials their properties,
// render settings, quality and volume their values; instanced draws are counted. Written from the callers in this project.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];

        /// <summary>Per-vertex normals from the triangles' faces.</summary>
        public void RecalculateNormals()
        {
            var n = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
                Vector3 f = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
                n[a] += f; n[b] += f; n[c] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }

        internal static Mesh Box()
        {
            var m = new Mesh { name = "Cube" };
            // Eight shared corners make RecalculateNormals average three faces at each vertex, so
            // the normals point diagonally. Unity's built-in cube instead has 24 vertices with
            // flat per-face normals.
            var v = new Vector3[8];
            for (int i = 0; i < 8; i++) v[i] = new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f);
            m.vertices = v;
            m.triangles = new[] { 0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
            m.RecalculateNormals();
            return m;
        }

        internal static Mesh Quad(float size)
        {
            float h = size / 2f;
            // This gives four vertices and two triangles spanning size, unlike Unity's built-in
            // Plane, which is a 10 by 10 grid of 121 vertices.
            var m = new Mesh { name = "Plane" };
            m.vertices = new[] { new Vector3(-h, 0, -h), new Vector3(h, 0, -h), new Vector3(h, 0, h), new Vector3(-h, 0, h) };
            m.triangles = new[] { 0, 2, 1, 0, 3, 2 };
            m.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
            m.RecalculateNormals();
            return m;
        }
    }

    public class Shader : Object
    {
        // The built-in pipeline's shaders and their property names; URP's are not installed.
        private static readonly Dictionary<string, string[]> BuiltIn = new Dictionary<string, string[]>
        {
            { "Standard", new[] { "_Color", "_MainTex", "_Glossiness", "_Metallic", "_EmissionColor", "_SrcBlend", "_DstBlend", "_ZWrite", "_Mode" } },
            { "Legacy Shaders/Diffuse", new[] { "_Color", "_MainTex" } },
            { "Sprites/Default", new[] { "_Color", "_MainTex" } },
            { "Hidden/InternalErrorShader", new string[0] },
        };
        private static readonly Dictionary<string, Shader> Loaded = new Dictionary<string, Shader>();

        internal string[] properties = new string[0];

        /// <summary>
        /// Only the four names in BuiltIn are found here, and any other name gives null. Unity
        /// finds any shader included in the build.
        /// </summary>
        public static Shader Find(string name)
        {
            if (Loaded.TryGetValue(name, out var s)) return s;
            if (!BuiltIn.TryGetValue(name, out var props)) return null;
            return Loaded[name] = new Shader { name = name, properties = props };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> _props = new Dictionary<string, object>();
        private readonly HashSet<string> _keywords = new HashSet<string>();
        private readonly Dictionary<string, string> _tags = new Dictionary<string, string>();

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public bool enableInstancing { get; set; }

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            enableInstancing = source.enableInstancing;
            foreach (var kv in source._props) _props[kv.Key] = kv.Value;
            _keywords.UnionWith(source._keywords);
            foreach (var kv in source._tags) _tags[kv.Key] = kv.Value;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public bool HasProperty(string name) { return shader != null && Array.IndexOf(shader.properties, name) >= 0; }

        private T Get<T>(string name) { return _props.TryGetValue(name, out var v) && v is T t ? t : default; }

        public void SetColor(string name, Color value) { _props[name] = value; }
        public Color GetColor(string name) { return _props.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
        public void SetFloat(string name, float value) { _props[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetInt(string name, int value) { _props[name] = (float)value; }
        public void SetTexture(string name, Texture value) { _props[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name); }
        public void EnableKeyword(string keyword) { _keywords.Add(keyword); }
        public bool IsKeywordEnabled(string keyword) { return _keywords.Contains(keyword); }
        public void SetOverrideTag(string tag, string value) { _tags[tag] = value; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        internal byte[] rgba; // CPU copy of the pixels, 4 bytes each; none for an imported asset

        private Texture2D() { }
        public Texture2D(int width, int height) : this(width, height, new byte[width * height * 4]) { }

        internal Texture2D(int width, int height, byte[] rgba)
        {
            this.width = width;
            this.height = height;
            this.rgba = rgba;
        }

        public bool isReadable { get { return rgba != null; } }

        public byte[] EncodeToJPG(int quality)
        {
            var stream = new System.IO.MemoryStream();
            new StbImageWriteSharp.ImageWriter().WriteJpg(rgba, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, quality);
            return stream.ToArray();
        }
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

    public static class RenderSettings
    {
        public static Rendering.AmbientMode ambientMode { get; set; }
        public static Color ambientLight { get; set; }
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; }
        public static Color fogColor { get; set; }
    }

    public static class Graphics
    {
        /// <summary>Draw calls and instances handed to DrawMeshInstanced so far.</summary>
        public static int instancedDrawCalls, instancesDrawn;

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count)
        {
            // Only the two counters change and nothing is drawn, whereas Unity renders count
            // instances of the mesh with the given matrices.
            instancedDrawCalls++;
            instancesDrawn += count;
        }
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }

    public static class ScalableBufferManager
    {
        public static float widthScaleFactor { get; private set; } = 1f;
        public static float heightScaleFactor { get; private set; } = 1f;

        public static void ResizeBuffers(float widthScale, float heightScale)
        {
            widthScaleFactor = widthScale;
            heightScaleFactor = heightScale;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3 }
    public enum BlendMode { Zero = 0, One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
    public enum RenderQueue { Geometry = 2000, Transparent = 3000 }

    public class RenderPipelineAsset : Object
    {
        public virtual Shader defaultShader { get { return null; } }
    }

    public static class GraphicsSettings
    {
        /// <summary>No scriptable pipeline is installed: the built-in renderer.</summary>
        public static RenderPipelineAsset currentRenderPipeline { get { return null; } }
    }
}
