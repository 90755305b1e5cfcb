/*
 * Runtime-side access to external-force settings through m_Ptr. Each getter fetches a read-only
 * ExternalForceModule from native code and reads one value from it. Each setter fetches a writable
 * ExternalForceModule and writes one value to it.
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
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct ExternalForceRuntimeModule
    {
        internal IntPtr m_Ptr;

        /// <summary>
        /// Unlike the two module getters below, this binding is not marked NativeThrows.
        /// </summary>
        [FreeFunction(Name = "m_Ptr->CheckDetached", HasExplicitThisParameter = true, IsThreadSafe = false)]
        extern public bool CheckDetached();

        [FreeFunction(Name = "m_Ptr->GetReadOnlyModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public ExternalForceModule GetReadOnlyModule();

        [FreeFunction(Name = "m_Ptr->GetWritableModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public ExternalForceModule GetWritableModule();

        public bool enabled
        {
            get => GetReadOnlyModule().GetEnabled();
            set => GetWritableModule().SetEnabled(value);
        }

        /// <summary>
        /// Named multiplier here but bound to the module's GetMultiplierCurve and
        /// SetMultiplierCurve pair, so a search for either name has to cover both.
        /// </summary>
        public InfinityMinMaxCurve multiplier
        {
            get => GetReadOnlyModule().GetMultiplierCurve();
            set => GetWritableModule().SetMultiplierCurve(value);
        }

        public InfinityGameObjectFilter influenceFilter
        {
            get => GetReadOnlyModule().GetInfluenceFilter();
            set => GetWritableModule().SetInfluenceFilter(value);
        }

        public LayerMask influenceMask
        {
            get => GetReadOnlyModule().GetInfluenceMask();
            set => GetWritableModule().SetInfluenceMask(value);
        }
    }
}
