/*
 * Binds the color-by-speed settings to native code: a gradient, a speed range with a companion
 * unlerp pair, and an enabled flag. ColorBySpeedModule wraps one native module pointer with extern
 * Get and Set methods. ColorBySpeedRuntimeModule reaches the same calls by fetching a read-only
 * module for getters and a writable one for setters. IColorBySpeedModule is an in-memory view read
 * through pointers, and IColorBySpeedRuntimeModule is a pointer-plus-flag entry checked by
 * IsValid.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity;

/// <summary>
/// This struct is read in place through pointers rather than marshaled, and C# structs lay out
/// fields sequentially by default, so the field order sets the layout those reads see. The bool is
/// marked U1 to keep it one byte.
/// </summary>
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/ColorBySpeedModule.h")]
internal readonly struct IColorBySpeedModule
{
    readonly IInfinityMinMaxGradient m_Gradient;
    readonly Vector2 m_Range;
    readonly Vector2 m_UnLerp;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_Enabled;
    readonly IntPtr m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
    internal unsafe IInfinityMinMaxGradient* gradient { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)m_Ptr.ToPointer(); }
    internal Vector2 range { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Range; }
    internal Vector2 unlerp { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_UnLerp; }

    /// <summary>
    /// This reinterprets m_Ptr as a pointer to this struct type with no null check, so a zero m_Ptr
    /// yields a null pointer.
    /// </summary>
    internal unsafe IColorBySpeedModule* GetModulePtr()
    {
        return (IColorBySpeedModule*)m_Ptr.ToPointer();
    }
}

//<summary>
//Module to manage Color by speed settings.
//</summary>
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/ColorBySpeedModule.h")]
public struct ColorBySpeedModule
{
    internal IntPtr m_ModulePtr;
    public InfinityMinMaxGradient gradient { set { SetGradient(value); } get { return GetGradient(); } }
    /// <summary>
    /// Setting range calls SetRangeAndUnLerp rather than a plain setter, and unlerp has no setter.
    /// From managed code, unlerp therefore changes only through that call or SyncUnlerpByRange.
    /// </summary>
    public Vector2 range { set { SetRangeAndUnLerp(value); } get { return GetRange(); } }
    public Vector2 unlerp { get { return GetUnLerp(); } }
    public bool enabled { set { SetEnabled(value); } get { return GetEnabled(); } }

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::GetGradient", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityMinMaxGradient GetGradient();

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::SetGradient", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetGradient(InfinityMinMaxGradient gradient);

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::GetRange", IsThreadSafe = true, HasExplicitThis = true)]
    public extern Vector2 GetRange();

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::SetRangeAndUnLerp", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetRangeAndUnLerp(Vector2 range);

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::GetUnLerp", IsThreadSafe = true, HasExplicitThis = true)]
    public extern Vector2 GetUnLerp();

    /// <summary>
    /// No property here calls this method; it is the one extern that acts on unlerp without taking
    /// a range argument.
    /// </summary>
    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::SyncUnlerpByRange", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SyncUnlerpByRange();

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::GetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetEnabled();

    [NativeMethod(Name = "ModuleBindings::ColorBySpeedBindings::SetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);
};

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal unsafe struct IColorBySpeedRuntimeModule
{
    IntPtr m_data;
    [MarshalAs(UnmanagedType.U1)]
    bool m_detached;

    /// <summary>
    /// Only m_data is checked here; m_detached is not read.
    /// </summary>
    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }
}

[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct ColorBySpeedRuntimeModule
{
    internal IntPtr m_Ptr;
    [NativeMethod(Name = "InfinityRuntimeDataBindings::ColorBySpeedRuntimeBindings::CheckDetached")]
    extern public bool CheckDetached();
    [NativeMethod(Name = "InfinityRuntimeDataBindings::ColorBySpeedRuntimeBindings::GetReadMod")]
    extern public ColorBySpeedModule GetReadOnlyModule();
    [NativeMethod(Name = "InfinityRuntimeDataBindings::ColorBySpeedRuntimeBindings::GetWriteMod")]
    extern public ColorBySpeedModule GetWritableModule();

    public bool enabled { set { GetWritableModule().SetEnabled(value); } get => GetReadOnlyModule().GetEnabled(); }
    public InfinityMinMaxGradient gradient { set { GetWritableModule().SetGradient(value); } get => GetReadOnlyModule().GetGradient(); }
    public Vector2 range { set { GetWritableModule().SetRangeAndUnLerp(value); } get => GetReadOnlyModule().GetRange(); }
    /// <summary>
    /// This property is read-only, matching ColorBySpeedModule.unlerp, so setting range is the
    /// managed route that updates it.
    /// </summary>
    public Vector2 unlerp { get => GetReadOnlyModule().GetUnLerp(); }
}
