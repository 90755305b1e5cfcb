/*
 * Binds a color module made of an enabled flag and a min-max gradient. ColorModule forwards each
 * property to an extern Get or Set method on its native pointer. IColorModule is a
 * pointer-readable view of the same kind of data, with AggressiveInlining accessors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity;

[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/ColorModule.h")]
internal readonly struct IColorModule
{
    readonly IInfinityMinMaxGradient m_Gradient;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_Enabled;
    readonly IntPtr m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
    internal unsafe IInfinityMinMaxGradient* gradient { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)m_Ptr.ToPointer(); }

    /// <summary>
    /// This returns m_Ptr cast to IColorModule*, so a zero m_Ptr gives a null pointer and
    /// dereferencing it fails.
    /// </summary>
    internal unsafe IColorModule* GetModulePtr()
    {
        return (IColorModule*)m_Ptr.ToPointer();
    }
}

//<summary>
//Module to manage Color settings.
//</summary>
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/ColorModule.h")]
public struct ColorModule
{
    /// <summary>
    /// This pointer is the only state, so every copy of the struct reads and writes the same native
    /// module, and a default ColorModule holds IntPtr.Zero.
    /// </summary>
    internal IntPtr m_ModulePtr;
    public bool enabled { set { SetEnabled(value); } get { return GetEnabled(); } }
    public InfinityMinMaxGradient gradient { set { SetGradient(value); } get { return GetGradient(); } }

    [NativeMethod(Name = "ModuleBindings::ColorBindings::GetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetEnabled();

    [NativeMethod(Name = "ModuleBindings::ColorBindings::SetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);

    [NativeMethod(Name = "ModuleBindings::ColorBindings::GetGradient", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityMinMaxGradient GetGradient();

    [NativeMethod(Name = "ModuleBindings::ColorBindings::SetGradient", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetGradient(InfinityMinMaxGradient gradient);
};
