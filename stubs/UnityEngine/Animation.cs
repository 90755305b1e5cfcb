// Stand-in of the Unity engine's AnimationCurve and Gradient (evaluated between their keys), Sprite, LayerMask,
// SkinnedMeshRenderer and the renderer enums the Infinity modules pass on. Written from the callers in this project.
using System;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        /// <summary>
        /// In this stub the constructor and the keys property keep and hand out the very array they
        /// are given, so changing an element changes the curve; Unity copies the keys in, and its
        /// getter returns a fresh copy each time.
        /// </summary>
        public Keyframe[] keys { get; set; }

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>The curve at time: cubic Hermite between the keys by their tangents, held level past the ends.</summary>
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 0; i < keys.Length - 1; i++)
            {
                Keyframe a = keys[i], b = keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent
                     + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
            }
            return keys[keys.Length - 1].value;
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color color, float time) { this.color = color; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha, time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public enum GradientMode { Blend = 0, Fixed = 1 }

    [Serializable]
    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
        public GradientMode mode { get; set; }

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        /// <summary>The colour at time: blended between the keys around it, or in Fixed mode the next key's.</summary>
        public Color Evaluate(float time)
        {
            Color c = Pick(colorKeys.Length, i => colorKeys[i].time, i => colorKeys[i].color, time);
            c.a = Pick(alphaKeys.Length, i => alphaKeys[i].time, i => new Color(0, 0, 0, alphaKeys[i].alpha), time).a;
            return c;
        }

        private Color Pick(int n, Func<int, float> timeOf, Func<int, Color> colorOf, float time)
        {
            if (n == 0) return Color.white;
            if (time <= timeOf(0)) return colorOf(0);
            for (int i = 1; i < n; i++)
            {
                if (time > timeOf(i)) continue;
                if (mode == GradientMode.Fixed) return colorOf(i);
                float span = timeOf(i) - timeOf(i - 1);
                return span <= 0f ? colorOf(i) : Color.Lerp(colorOf(i - 1), colorOf(i), (time - timeOf(i - 1)) / span);
            }
            return colorOf(n - 1);
        }
    }

    public class Sprite : Object { }
    public class SkinnedMeshRenderer : Renderer { }

    public struct LayerMask
    {
        public int value { get; set; }
    }

    /// <summary>
    /// In this stub these enums declare no members, so only their default 0 exists without a cast,
    /// unlike Unity's, which name each mode.
    /// </summary>
    public enum SpriteMaskInteraction { }
    public enum MotionVectorGenerationMode { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { }
    public enum LightProbeUsage { }
}

namespace UnityEngine.Scripting.APIUpdating
{
    [AttributeUsage(AttributeTargets.All)]
    public class MovedFromAttribute : Attribute
    {
        public MovedFromAttribute(string sourceNamespace) { }
    }
}

namespace Unity.Collections
{
    /// <summary>An engine-owned buffer, handed to native code by its pointer.</summary>
    public unsafe struct NativeArray<T> where T : struct
    {
        internal void* m_Buffer;
        internal int m_Length;
    }
}

namespace Unity.Collections.LowLevel.Unsafe
{
    public static unsafe class NativeArrayUnsafeUtility
    {
        /// <summary>
        /// In this stub the buffer pointer is returned with no safety check, unlike Unity, which
        /// checks write access when collection checks are on.
        /// </summary>
        public static void* GetUnsafePtr<T>(NativeArray<T> nativeArray) where T : struct { return nativeArray.m_Buffer; }
    }
}
