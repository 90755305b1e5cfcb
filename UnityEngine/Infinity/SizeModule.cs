/*
 * Gives two views of the size module: ISizeModule reads native memory through pointers, and
 * SizeModule forwards each get and set to a named native binding. In ISizeModule, enabled and
 * separateAxes come straight from its fields, while x, y and z are pointers computed from m_Ptr at
 * offsets of zero, one and two curve sizes. SizeModule stores only m_ModulePtr and holds no values
 * itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

[NativeHeader("Modules/Infinity/Public/Modules/SizeModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
internal readonly unsafe struct ISizeModule
{
    /// <summary>
    /// Field order is part of the layout: the three curves must come first and sit next to each
    /// other, because GetModulePtr treats m_Ptr as the module's address while x treats the same
    /// address as the X curve, and y and z step from it by IInfinityMinMaxCurve.StructSize.
    /// </summary>
    readonly IInfinityMinMaxCurve m_SizeX;
    readonly IInfinityMinMaxCurve m_SizeY;
    readonly IInfinityMinMaxCurve m_SizeZ;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
    [MarshalAs(UnmanagedType.U1)] readonly bool m_SeparateAxes;
    readonly IntPtr m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
    internal bool separateAxes { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SeparateAxes; }

    internal IInfinityMinMaxCurve* x { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }
    internal IInfinityMinMaxCurve* y { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
    /// <summary>
    /// For a curve size of 40 bytes, z is 80 bytes past m_Ptr; with a zero m_Ptr only x comes out
    /// null, while y and z point at small non-null addresses, so check m_Ptr before dereferencing.
    /// </summary>
    internal IInfinityMinMaxCurve* z { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2); }

    internal ISizeModule* GetModulePtr()
    {
        return (ISizeModule*)m_Ptr;
    }
}

[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/SizeModule.h")]
public struct SizeModule
{
    /// <summary>
    /// Handle passed as the explicit this to every binding below; copies of the struct point at the
    /// same native module.
    /// </summary>
    internal IntPtr m_ModulePtr;

    [FreeFunction(Name = "SizeModuleBindings::GetEnabled", HasExplicitThis = true)]
    public extern bool GetEnabled();

    [FreeFunction(Name = "SizeModuleBindings::SetEnabled", HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);
    public bool enabled
    {
        get => GetEnabled();
        set => SetEnabled(value);
    }

    [FreeFunction(Name = "SizeModuleBindings::GetSizeX", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeX();

    [FreeFunction(Name = "SizeModuleBindings::SetSizeX", HasExplicitThis = true)]
    public extern void SetSizeX(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve x
    {
        get => GetSizeX();
        set => SetSizeX(value);
    }

    [FreeFunction(Name = "SizeModuleBindings::GetSizeY", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeY();

    [FreeFunction(Name = "SizeModuleBindings::SetSizeY", HasExplicitThis = true)]
    public extern void SetSizeY(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve y
    {
        get => GetSizeY();
        set => SetSizeY(value);
    }

    [FreeFunction(Name = "SizeModuleBindings::GetSizeZ", HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetSizeZ();

    [FreeFunction(Name = "SizeModuleBindings::SetSizeZ", HasExplicitThis = true)]
    public extern void SetSizeZ(InfinityMinMaxCurve value);

    public InfinityMinMaxCurve z
    {
        get => GetSizeZ();
        set => SetSizeZ(value);
    }

    [FreeFunction(Name = "SizeModuleBindings::GetSeparateAxes", HasExplicitThis = true)]
    public extern bool GetSeparateAxes();

    [FreeFunction(Name = "SizeModuleBindings::SetSeparateAxes", HasExplicitThis = true)]
    public extern void SetSeparateAxes(bool value);
    public bool separateAxes
    {
        get => GetSeparateAxes();
        set => SetSeparateAxes(value);
    }
}

} //namespace
