/*
 * Reads renderer settings from native memory: IsValid checks that the pointer is set, renderMode
 * reads through it, and UsePackedMesh is true for any mode other than Mesh.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityEngine.Infinity
{
[UnityEngine.Bindings.NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly partial struct IRendererRuntimeModule
{
    private readonly IntPtr m_data;
    [MarshalAs(UnmanagedType.U1)]
    private readonly bool m_detached;

    /// <summary>
    /// renderMode and UsePackedMesh read through m_data with no check of their own, so callers need
    /// IsValid to be true first.
    /// </summary>
    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }

    // m_data points at the native renderer module, laid out as IRendererModule.
    internal unsafe InfinityRenderMode renderMode => ((IRendererModule*)m_data)->renderMode;

    internal bool UsePackedMesh { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => renderMode != InfinityRenderMode.Mesh; }
}
}
