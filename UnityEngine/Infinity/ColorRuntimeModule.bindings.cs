/*
 * Exposes the colour settings of a runtime handle to scripts. ColorRuntimeModule holds only m_Ptr
 * and passes itself by reference to runtime-implemented calls, which hand back a ColorModule. The
 * enabled and gradient properties fetch a fresh module on every access: a read-only one for each
 * get and a writable one for each set. So one property read costs two runtime calls.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using System.Runtime.InteropServices;

namespace UnityEngine.Infinity
{
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly struct IColorRuntimeModule
{
    readonly IntPtr                m_data;
    /// <summary>
    /// Marshalled as a single byte so the field matches a one-byte native bool.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    readonly bool  m_detached;

    /// <summary>
    /// A default-constructed instance has m_data zero and so reports false.
    /// </summary>
    internal bool IsValid() { return m_data != IntPtr.Zero; }
}


[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct ColorRuntimeModule
{
    internal IntPtr m_Ptr;

    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
    }

    // First Color
    public InfinityMinMaxGradient gradient
    {
        get => GetReadOnlyModule().GetGradient();
        set => GetWritableModule().SetGradient(value);
    }

    /// <summary>
    /// The result comes straight from the runtime; no field of this struct tracks a detached state.
    /// </summary>
    public bool CheckDetached() => CheckDetached_Injected(ref this);

    public ColorModule GetReadOnlyModule()// Able to retrieve data from native pointers
    {
        GetReadOnlyModule_Injected(ref this, out var module);
        return module;
    }

    public ColorModule GetWritableModule()// Able to write on native pointers
    {
        GetWritableModule_Injected(ref this, out var module);
        return module;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool CheckDetached_Injected(ref ColorRuntimeModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetReadOnlyModule_Injected(ref ColorRuntimeModule _unity_self, out ColorModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetWritableModule_Injected(ref ColorRuntimeModule _unity_self, out ColorModule ret);
}

}
