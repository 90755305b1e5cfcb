/*
 * Defines a pointer-based view and a native-bound handle for the sub-emitter module, and each
 * carries only the enabled flag. ISubEmitterModule reads enabled from its own field and
 * reinterprets m_Ptr as its own address; SubEmitterModule forwards enabled to native getter and
 * setter bindings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
using Object = UnityEngine.Object;

[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/SubEmitterModule.h")]
internal readonly unsafe struct ISubEmitterModule
{
    [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
    readonly IntPtr m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

    /// <summary>
    /// Returns m_Ptr reinterpreted without a null check, so a zero m_Ptr gives a null pointer.
    /// </summary>
    internal ISubEmitterModule* GetModulePtr()
    {
        return (ISubEmitterModule*)m_Ptr;
    }
}

[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/SubEmitterModule.h")]
public struct SubEmitterModule
{
    internal IntPtr m_ModulePtr;

    [FreeFunction(Name = "SubEmitterModuleBindings::GetEnabled", HasExplicitThis = true)]
    public extern bool GetEnabled();

    [FreeFunction(Name = "SubEmitterModuleBindings::SetEnabled", HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);
    public bool enabled
    {
        get => GetEnabled();
        set => SetEnabled(value);
    }
}

} //namespace
