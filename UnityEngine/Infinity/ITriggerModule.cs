/*
 * Exposes a trigger module's settings as a read-only struct. The fields hold the values, and each
 * internal property returns one field unchanged. GetModulePtr reinterprets the stored address as a
 * pointer to this same struct type, so callers can reach the module that address refers to.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;
using System;
using UnityEngine.Infinity;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/TriggerModule.h")]
    internal readonly unsafe struct ITriggerModule
    {
        readonly InfinityOverlapAction m_Inside;
        readonly InfinityOverlapAction m_Outside;
        readonly InfinityOverlapAction m_Enter;
        readonly InfinityOverlapAction m_Exit;
        readonly InfinityColliderQueryMode m_ColliderQueryMode;
        readonly float m_RadiusScale;
        /// <summary>
        /// Both flags are marshalled as one byte each rather than as a four-byte Win32 BOOL, so
        /// together they take two bytes after the float.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_VisualizeBounds;

        readonly IntPtr m_Ptr;
        
        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
        internal InfinityOverlapAction inside { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Inside; }
        internal InfinityOverlapAction outside { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Outside; }
        internal InfinityOverlapAction enter { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enter; }
        internal InfinityOverlapAction exit { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Exit; }
        internal InfinityColliderQueryMode colliderQueryMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ColliderQueryMode; }
        internal float radiusScale { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RadiusScale; }
        internal bool visualizeBounds { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_VisualizeBounds; }

        /// <summary>
        /// Does no check: an m_Ptr of zero yields a null pointer, which the caller must test before
        /// dereferencing it.
        /// </summary>
        internal ITriggerModule* GetModulePtr()
        {
            return (ITriggerModule*)m_Ptr;
        }
    }
}
