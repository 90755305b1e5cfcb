using System;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
// Native struct for loading/storing particle texture sheet animation module curves during runtime.
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly struct ITextureSheetAnimationRuntimeModule
{
    readonly IntPtr             m_data;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool             m_detached;

    /// <summary>
    /// Only m_data decides validity. m_detached is never read here, so a detached module that still
    /// has data counts as valid.
    /// </summary>
    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }
}
} // namespace UnityEngine.Infinity
