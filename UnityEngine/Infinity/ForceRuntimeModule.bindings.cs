/*
 * Runtime-side force settings reached through m_Ptr. Every getter first fetches a read-only
 * ForceModule from native code and reads one value from it. Every setter fetches a writable
 * ForceModule and writes one value, so changing several settings fetches the writable module once
 * per assignment.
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
    public struct ForceRuntimeModule
    {
        /// <summary>
        /// Native runtime-data pointer, handed as the explicit this argument to CheckDetached and
        /// both module getters.
        /// </summary>
        internal IntPtr m_Ptr;

        [FreeFunction(Name = "m_Ptr->CheckDetached", HasExplicitThisParameter = true, IsThreadSafe = false)]
        extern public bool CheckDetached();

        [FreeFunction(Name = "m_Ptr->GetReadOnlyModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public ForceModule GetReadOnlyModule();

        [FreeFunction(Name = "m_Ptr->GetWritableModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public ForceModule GetWritableModule();

        /// <summary>
        /// Writing enabled through the writable module still ends in the shared
        /// InfinityCommonBindings setter used by ForceModule.SetEnabled.
        /// </summary>
        public bool enabled
        {
            get => GetReadOnlyModule().GetEnabled();
            set => GetWritableModule().SetEnabled(value);
        }

        public InfinityMinMaxCurve x
        {
            get => GetReadOnlyModule().GetForceX();
            set => GetWritableModule().SetForceX(value);
        }

        public InfinityMinMaxCurve y
        {
            get => GetReadOnlyModule().GetForceY();
            set => GetWritableModule().SetForceY(value);
        }

        public InfinityMinMaxCurve z
        {
            get => GetReadOnlyModule().GetForceZ();
            set => GetWritableModule().SetForceZ(value);
        }

        public bool worldSpace
        {
            get => GetReadOnlyModule().GetWorldSpace();
            set => GetWritableModule().SetWorldSpace(value);
        }

        /// <summary>
        /// Maps onto the module's RandomizePerFrame pair.
        /// </summary>
        public bool randomized
        {
            get => GetReadOnlyModule().GetRandomizePerFrame();
            set => GetWritableModule().SetRandomizePerFrame(value);
        }
    }
}
