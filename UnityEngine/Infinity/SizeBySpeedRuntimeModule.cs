/*
 * Pairs a pointer-plus-flag mirror, whose IsValid tests only the pointer, with a public handle
 * that forwards size-by-speed settings to native code. Each getter fetches a SizeBySpeedModule
 * through GetReadOnlyModule and each setter through GetWritableModule, then calls the matching
 * binding, so every access makes two native calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly unsafe struct ISizeBySpeedRuntimeModule
{
    readonly IntPtr m_data;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;

    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }
}

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct SizeBySpeedRuntimeModule
{
    internal IntPtr m_Ptr;

    /// <summary>
    /// No property here calls this, so callers must invoke it themselves.
    /// </summary>
    [FreeFunction(Name = "SizeBySpeedRuntimeModuleBindings::CheckDetached", HasExplicitThis = true)]
    public extern bool CheckDetached();

    [FreeFunction(Name = "SizeBySpeedRuntimeModuleBindings::GetReadOnlyModule", HasExplicitThis = true)]
    public extern SizeBySpeedModule GetReadOnlyModule();

    [FreeFunction(Name = "SizeBySpeedRuntimeModuleBindings::GetWritableModule", HasExplicitThis = true)]
    public extern SizeBySpeedModule GetWritableModule();

    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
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

    public Vector2 range
    {
        get => GetReadOnlyModule().GetRange();
        // Uses SetRangeAndUnLerp in the same way as SizeBySpeedModule.range; unlerp below has only
        // a getter, read through the read-only module.
        set => GetWritableModule().SetRangeAndUnLerp(value);
    }

    public Vector2 unlerp { get => GetReadOnlyModule().GetUnLerp(); }

    public bool separateAxes
    {
        get => GetReadOnlyModule().GetSeparateAxes();
        set => GetWritableModule().SetSeparateAxes(value);
    }
}

} //namespace
