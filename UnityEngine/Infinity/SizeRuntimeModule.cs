/*
 * Pairs a pointer-plus-flag mirror, whose IsValid checks only the pointer, with a public handle
 * for the size module's runtime settings. Reads go through GetReadOnlyModule and writes through
 * GetWritableModule, each followed by the matching SizeModule call, so one property access is two
 * native calls and nothing is cached.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly unsafe struct ISizeRuntimeModule
{
    readonly IntPtr m_data;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;

    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }
}

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct SizeRuntimeModule
{
    /// <summary>
    /// Handle passed as the explicit this to the three bindings below.
    /// </summary>
    internal IntPtr m_Ptr;

    /// <summary>
    /// No property here calls CheckDetached, so callers must invoke it themselves if they need it.
    /// </summary>
    [FreeFunction(Name = "SizeRuntimeModuleBindings::CheckDetached", HasExplicitThis = true)]
    public extern bool CheckDetached();

    [FreeFunction(Name = "SizeRuntimeModuleBindings::GetReadOnlyModule", HasExplicitThis = true)]
    public extern SizeModule GetReadOnlyModule();

    [FreeFunction(Name = "SizeRuntimeModuleBindings::GetWritableModule", HasExplicitThis = true)]
    public extern SizeModule GetWritableModule();

    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
    }

    public bool separateAxes
    {
        get => GetReadOnlyModule().GetSeparateAxes();
        set => GetWritableModule().SetSeparateAxes(value);
    }

    public InfinityMinMaxCurve x
    {
        get => GetReadOnlyModule().GetSizeX();
        set => GetWritableModule().SetSizeX(value);
    }

    public InfinityMinMaxCurve y
    {
        get => GetReadOnlyModule().GetSizeY();
        set => GetWritableModule().SetSizeY(value);
    }

    public InfinityMinMaxCurve z
    {
        get => GetReadOnlyModule().GetSizeZ();
        set => GetWritableModule().SetSizeZ(value);
    }
}

} //namespace
