// Stand-in of the Unity engine's GPU resources, async operations and playables, not rebuilt: the types the engine
// parts hand to and get from native code. Written from the callers in this project.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; protected set; }
    }

    public class RenderTexture : Texture { }
    public class Texture2DArray : Texture { }
    public class ComputeBuffer { }
    public class GraphicsBuffer { }
}

namespace UnityEngine.Rendering
{
    public class CommandBuffer { }
}

namespace UnityEngine.Playables
{
    public interface IPlayable
    {
        PlayableHandle GetHandle();
    }

    public struct PlayableGraph { }

    /// <summary>A handle to a playable in the engine's graph; only the engine makes valid ones.</summary>
    public struct PlayableHandle : IEquatable<PlayableHandle>
    {
        internal IntPtr m_Handle;
        internal uint m_Version;

        public static PlayableHandle Null { get { return default; } }

        /// <summary>
        /// In this stub a handle is valid whenever its pointer is non-zero, and the version is not
        /// checked; Unity asks the engine whether the handle is valid.
        /// </summary>
        public bool IsValid() { return m_Handle != IntPtr.Zero; }

        internal bool IsPlayableOfType<T>() { return GetPlayableType() == typeof(T); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        internal extern Type GetPlayableType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        internal extern void SetInputCount(int value);

        public bool Equals(PlayableHandle other) { return m_Handle == other.m_Handle && m_Version == other.m_Version; }
        public override bool Equals(object o) { return o is PlayableHandle h && Equals(h); }
        public override int GetHashCode() { return HashCode.Combine(m_Handle, m_Version); }
        public static bool operator ==(PlayableHandle a, PlayableHandle b) { return a.Equals(b); }
        public static bool operator !=(PlayableHandle a, PlayableHandle b) { return !a.Equals(b); }
    }

    public struct Playable : IPlayable, IEquatable<Playable>
    {
        private readonly PlayableHandle m_Handle;

        public static Playable Null { get { return new Playable(PlayableHandle.Null); } }

        internal Playable(PlayableHandle handle) { m_Handle = handle; }

        public PlayableHandle GetHandle() { return m_Handle; }
        public bool Equals(Playable other) { return m_Handle == other.m_Handle; }
    }
}
