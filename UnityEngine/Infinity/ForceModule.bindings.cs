/*
 * Binds a native force module's settings to script: per-axis force curves x, y and z, a
 * world-space flag, a per-frame randomization flag and an enabled flag. Each property forwards to
 * an extern getter or setter that receives this struct as its explicit first argument and works
 * through m_ModulePtr. The values therefore live only in native memory, and every access is a
 * native call. None of the bindings is declared thread-safe, and all are marked NativeThrows.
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
    [NativeHeader("Modules/Infinity/Public/Modules/ForceModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct ForceModule
    {
        /// <summary>
        /// Only field; with sequential layout the struct is exactly one native pointer in size.
        /// </summary>
        internal IntPtr m_ModulePtr;

        /// <summary>
        ///   <para>Determines whether the modules are enabled.</para>
        /// </summary>
        [FreeFunction(Name = "m_ModulePtr_Extension->GetEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public bool GetEnabled();

        /// <summary>
        /// Enabling goes through a shared InfinityCommonBindings setter instead of the
        /// module-pointer call that GetEnabled and the other setters use.
        /// </summary>
        [FreeFunction(Name = "InfinityCommonBindings::SetForceModuleEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetEnabled(bool enabled);

        public bool enabled
        {
            get { return GetEnabled();}
            set { SetEnabled(value); }
        }

        /// <summary>
        /// Each axis has its own getter and setter pair. Reading x, y and z together costs three
        /// separate native calls.
        /// </summary>
        [FreeFunction(Name = "m_ModulePtr_Extension->GetForceX", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetForceX();
        
        [FreeFunction(Name = "m_ModulePtr_Extension->SetForceX", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetForceX(InfinityMinMaxCurve force);
        public InfinityMinMaxCurve x
        {
            get { return GetForceX();}
            set { SetForceX(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetForceY", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetForceY();
        
        [FreeFunction(Name = "m_ModulePtr_Extension->SetForceY", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetForceY(InfinityMinMaxCurve force);
        public InfinityMinMaxCurve y
        {
            get { return GetForceY();}
            set { SetForceY(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetForceZ", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetForceZ();
        
        [FreeFunction(Name = "m_ModulePtr_Extension->SetForceZ", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetForceZ(InfinityMinMaxCurve force);
        public InfinityMinMaxCurve z
        {
            get { return GetForceZ();}
            set { SetForceZ(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetWorldSpace", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public bool GetWorldSpace();
        
        [FreeFunction(Name = "m_ModulePtr_Extension->SetWorldSpace", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetWorldSpace(bool worldSpace);
        /// <summary>
        /// Direct pass-through to GetWorldSpace and SetWorldSpace; the flag is stored only on the
        /// native side.
        /// </summary>
        public bool worldSpace
        {
            get { return GetWorldSpace();}
            set { SetWorldSpace(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetRandomizePerFrame", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public bool GetRandomizePerFrame();
        
        [FreeFunction(Name = "m_ModulePtr_Extension->SetRandomizePerFrame", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetRandomizePerFrame(bool randomized);
        /// <summary>
        /// Named randomized here but bound to the native RandomizePerFrame getter and setter, so
        /// renaming or searching must cover both names.
        /// </summary>
        public bool randomized
        {
            get { return GetRandomizePerFrame();}
            set { SetRandomizePerFrame(value); }
        }
    }
}
