/*
 * Describes the size-by-speed module in two ways: ISizeBySpeedModule is a read-only view over
 * native memory reached through raw pointers, and SizeBySpeedModule is a handle whose accessors
 * call named native binding functions. The internal view reads enabled, range, unlerp and
 * separateAxes from its own fields, and it finds the three curves by pointer arithmetic from
 * m_Ptr. The public handle stores only m_ModulePtr and forwards every get and set to native code,
 * so nothing is cached on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

[NativeHeader("Modules/Infinity/Public/Modules/SizeBySpeedModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
internal readonly unsafe struct ISizeBySpeedModule
{
    /// <summary>
    /// The three curves must stay declared first and back to back: GetModulePtr and x share m_Ptr
    /// as their address, and y and z are reached at fixed offsets of one and two curve sizes from
    /// it.
    /// </summary>
    readonly IInfinityMinMaxCurve m_CurveX;
    readonly IInfinityMinMaxCurve m_CurveY;
    readonly IInfinityMinMaxCurve m_CurveZ;
    readonly Vector2 m_Range;
    readonly Vector2 m_UnLerp;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_SeparateAxes;
    readonly IntPtr m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

    internal IInfinityMinMaxCurve* x { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }
    /// <summary>
    /// Offsets are in bytes: for a curve size of 40, y lies 40 bytes past m_Ptr and z (next line)
    /// lies 80 bytes past it. This holds only while IInfinityMinMaxCurve.StructSize equals the size
    /// each curve takes in this layout.
    /// </summary>
    internal IInfinityMinMaxCurve* y { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
    internal IInfinityMinMaxCurve* z { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2); }

    internal Vector2 range { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Range; }
    internal Vector2 unlerp { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_UnLerp; }
    internal bool separateAxes { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SeparateAxes; }

    internal ISizeBySpeedModule* GetModulePtr()
    {
        return (ISizeBySpeedModule*)m_Ptr;
    }
}

[NativeHeader("Modules/Infinity/Public/Modules/SizeBySpeedModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
public struct SizeBySpeedModule
{
    internal IntPtr m_ModulePtr;

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetEnabled", HasExplicitThis = true)]
    public extern bool GetEnabled();

    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetEnabled", HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);
    public bool enabled
    {
        get => GetEnabled();
        set => SetEnabled(value);
    }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetSizeX", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeX();

    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetSizeX", HasExplicitThis = true)]
    public extern void SetSizeX(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve x
    {
        get => GetSizeX();
        set => SetSizeX(value);
    }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetSizeY", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeY();

    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetSizeY", HasExplicitThis = true)]
    public extern void SetSizeY(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve y
    {
        get => GetSizeY();
        set => SetSizeY(value);
    }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetSizeZ", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeZ();

    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetSizeZ", HasExplicitThis = true)]
    public extern void SetSizeZ(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve z
    {
        get => GetSizeZ();
        set => SetSizeZ(value);
    }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetRange", HasExplicitThis = true)]
    public extern Vector2 GetRange();

    /// <summary>
    /// Used by the range setter; unlike the other pairs there is no plain SetRange, and unlerp
    /// exposes only a getter, so this struct gives no way to assign unlerp directly.
    /// </summary>
    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetRangeAndUnLerp", HasExplicitThis = true)]
    public extern void SetRangeAndUnLerp(Vector2 value);
    public Vector2 range
    {
        get => GetRange();
        set => SetRangeAndUnLerp(value);
    }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetUnLerp", HasExplicitThis = true)]
    public extern Vector2 GetUnLerp();
    public Vector2 unlerp { get => GetUnLerp(); }

    [FreeFunction(Name = "SizeBySpeedModuleBindings::GetSeparateAxes", HasExplicitThis = true)]
    public extern bool GetSeparateAxes();

    [FreeFunction(Name = "SizeBySpeedModuleBindings::SetSeparateAxes", HasExplicitThis = true)]
    public extern void SetSeparateAxes(bool value);
    public bool separateAxes
    {
        get => GetSeparateAxes();
        set => SetSeparateAxes(value);
    }

    /// <summary>
    /// Native call that no managed property wraps and nothing in this struct invokes, so callers
    /// decide when to run it.
    /// </summary>
    [FreeFunction(Name = "SizeBySpeedModuleBindings::SyncUnlerpByRange", HasExplicitThis = true)]
    public extern void SyncUnlerpByRange();
}

} //namespace
