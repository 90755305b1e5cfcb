/*
 * Gives script access to a native external-force module's settings: an enabled flag, a multiplier
 * curve, a layer mask and a GameObject filter. Each property is a thin pair over extern functions
 * that take this struct as their explicit first argument. Every get and set therefore crosses into
 * native code, and no managed field holds anything besides the module pointer. All bindings are
 * declared not thread-safe, and being marked NativeThrows lets native errors surface as managed
 * exceptions.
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
    [NativeHeader("Modules/Infinity/Public/Modules/ExternalForceModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct ExternalForceModule
    {
        /// <summary>
        /// Only field; each binding receives the struct and works through this pointer.
        /// </summary>
        internal IntPtr m_ModulePtr;
        /// <summary>
        ///   <para>Determines whether the modules are enabled.</para>
        /// </summary>
        [FreeFunction(Name = "m_ModulePtr_Extension->GetEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public bool GetEnabled();

        /// <summary>
        /// Enabling or disabling goes through a shared InfinityCommonBindings function, unlike the
        /// other setters, which call through the module pointer. GetEnabled still reads through the
        /// pointer.
        /// </summary>
        [FreeFunction(Name = "InfinityCommonBindings::SetExternalForceModuleEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetEnabled(bool enabled);
        public bool enabled
        {
            get { return GetEnabled(); }
            set { SetEnabled(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetMultiplierCurve", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetMultiplierCurve();

        [FreeFunction(Name = "m_ModulePtr_Extension->SetMultiplierCurve", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetMultiplierCurve(InfinityMinMaxCurve curve);

        /// <summary>
        ///   <para>The curve describing the force to apply over emitter-external force's lifetime.</para>
        /// </summary>
        public InfinityMinMaxCurve multiplierCurve
        {
            get { return GetMultiplierCurve(); }
            set { SetMultiplierCurve(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetInfluenceMask", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public LayerMask GetInfluenceMask();

        [FreeFunction(Name = "m_ModulePtr_Extension->SetInfluenceMask", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetInfluenceMask(LayerMask mask);

        /// <summary>
        /// LayerMask comes back by value, so changing the returned mask has no effect until it is
        /// assigned back through the setter.
        /// </summary>
        public LayerMask influenceMask
        {
            get { return GetInfluenceMask(); }
            set { SetInfluenceMask(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetInfluenceFilter", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityGameObjectFilter GetInfluenceFilter();

        [FreeFunction(Name = "m_ModulePtr_Extension->SetInfluenceFilter", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetInfluenceFilter(InfinityGameObjectFilter newFilter);

        public InfinityGameObjectFilter influenceFilter
        {
            get { return GetInfluenceFilter(); }
            set { SetInfluenceFilter(value); }
        }
    }
}
