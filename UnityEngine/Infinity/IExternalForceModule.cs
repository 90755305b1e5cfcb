/*
 * Read-only struct laid out to match a native external-force module: curve, mask, filter and a
 * one-byte enabled flag in declaration order, then a pointer. Its properties read fields directly
 * without native calls, while multiplierCurve and GetModulePtr both reinterpret m_Ptr.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Rendering;
using UnityEngine.Scripting.APIUpdating;

namespace UnityEngine.Infinity
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/ExternalForceModule.h")]
    internal readonly unsafe struct IExternalForceModule
    {
        readonly IInfinityMinMaxCurve m_MultiplierCurve;
        readonly LayerMask m_InfluenceMask;
        readonly InfinityGameObjectFilter m_InfluenceFilter;

        /// <summary>
        /// U1 marshals the bool as a single byte so the following m_Ptr offset tracks the native
        /// layout. Reordering fields or changing their types breaks that match.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool m_Enabled;

        readonly IntPtr m_Ptr;

        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

        internal IInfinityMinMaxCurve* multiplierCurve { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }

        internal InfinityGameObjectFilter influenceFilter { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_InfluenceFilter; }

        internal LayerMask influenceMask { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_InfluenceMask; }

        internal IExternalForceModule* GetModulePtr()
        {
            return (IExternalForceModule*)m_Ptr;
        }
    }
}
