/*
 * Bridges scripts to a native custom-data module that has two parallel sets of settings, each with
 * a mode, a component count, four curves and a gradient. ICustomDataModule is a read-only mirror
 * of the native layout, and its pointer properties compute each field's address from m_Ptr.
 * CustomDataModule is a handle whose properties each make one runtime-implemented call through its
 * API methods. CustomDataRuntimeModule sits above it and obtains a read-only CustomDataModule for
 * each get and a writable one for each set. Nothing is cached, so each property access goes back
 * to the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

/// <summary>
/// The field order below defines the offsets the pointer properties use: two gradients first, then
/// curves x1, y1, z1, w1, x2, y2, z2, w2. Reordering or resizing fields means updating every offset
/// to match.
/// </summary>
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/CustomDataModule.h")]
internal readonly struct ICustomDataModule
{
    // IInfinityMinMaxGradient
    readonly IInfinityMinMaxGradient    m_Color1;
    readonly IInfinityMinMaxGradient    m_Color2;

    /// <summary>
    /// The eight curves follow both gradients, so curve k (0 for x1 through 7 for w2) starts 2 *
    /// IInfinityMinMaxGradient.StructSize + k * IInfinityMinMaxCurve.StructSize bytes past m_Ptr.
    /// </summary>
    readonly IInfinityMinMaxCurve       m_NumberOfx1;
    readonly IInfinityMinMaxCurve       m_NumberOfy1;
    readonly IInfinityMinMaxCurve       m_NumberOfz1;
    readonly IInfinityMinMaxCurve       m_NumberOfw1;
    readonly IInfinityMinMaxCurve       m_NumberOfx2;
    readonly IInfinityMinMaxCurve       m_NumberOfy2;
    readonly IInfinityMinMaxCurve       m_NumberOfz2;
    readonly IInfinityMinMaxCurve       m_NumberOfw2;

    /// <summary>
    /// Scalar settings come after the curves. The properties below read them from this struct's own
    /// fields, not through m_Ptr.
    /// </summary>
    readonly InfinityCustomDataMode     m_Mode1;
    readonly InfinityCustomDataMode     m_Mode2;
    readonly int                        m_NumberOfComponents1;
    readonly int                        m_NumberOfComponents2;
    /// <summary>
    /// Marshalled as one byte to match a single-byte native bool.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
    /// <summary>
    /// Base address for every pointer property; color1 and GetModulePtr use it without an offset.
    /// </summary>
    readonly IntPtr                     m_Ptr;

    /// <summary>
    /// The value getters return fields held in this instance, while the unsafe getters further down
    /// return addresses inside the memory at m_Ptr.
    /// </summary>
    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
    internal InfinityCustomDataMode mode1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Mode1; }
    internal InfinityCustomDataMode mode2  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Mode2; }
    internal int numberOfComponents1 { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_NumberOfComponents1; }
    internal int numberOfComponents2 { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_NumberOfComponents2; }
    /// <summary>
    /// Worked offset: with gradient size G and curve size C, x1 sits at m_Ptr + 2G, y1 at 2G + C,
    /// z1 at 2G + 2C, and so on up to w2 at 2G + 7C, following the declared field order.
    /// </summary>
    internal unsafe IInfinityMinMaxCurve* numberOfx1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2); }
    internal unsafe IInfinityMinMaxCurve* numberOfy1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize); }
    internal unsafe IInfinityMinMaxCurve* numberOfz1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 2); }
    internal unsafe IInfinityMinMaxCurve* numberOfw1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 3); }
    /// <summary>
    /// x2 is curve index 4, the first curve of the second set, so it sits at m_Ptr + 2G + 4C,
    /// directly after w1.
    /// </summary>
    internal unsafe IInfinityMinMaxCurve* numberOfx2  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 4); }
    internal unsafe IInfinityMinMaxCurve* numberOfy2  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 5); }
    internal unsafe IInfinityMinMaxCurve* numberOfz2  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 6); }
    internal unsafe IInfinityMinMaxCurve* numberOfw2  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize * 7); }
    /// <summary>
    /// color1 is the first declared field, so its address is m_Ptr itself; color2 follows one
    /// gradient size later.
    /// </summary>
    internal unsafe IInfinityMinMaxGradient* color1  { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)m_Ptr; }
    internal unsafe IInfinityMinMaxGradient* color2 { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)(m_Ptr + IInfinityMinMaxGradient.StructSize); }
    
    /// <summary>
    /// Reinterprets m_Ptr as a pointer to the whole layout, the same base address the offset
    /// properties start from.
    /// </summary>
    internal unsafe ICustomDataModule* GetModulePtr()
    {
        return (ICustomDataModule*)m_Ptr;
    }

}

// Handle into the native custom data module
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/CustomDataModule.h")]
public struct CustomDataModule
{
    /// <summary>
    /// This is the only field. Each API method passes the struct by ref to its runtime counterpart,
    /// and that is how m_ModulePtr reaches the native side.
    /// </summary>
    internal IntPtr m_ModulePtr;
    // Those are all wrappers around the native module functions
    public bool enabled
    {
        // Each get and set forwards to exactly one API method, so reading the same property twice
        // makes two runtime calls.
        get => GetEnabled();
        set => SetEnabled(value);
    }

    public InfinityCustomDataMode mode1
    {
        get => GetMode1();
        set => SetMode1(value);
    }

    public InfinityCustomDataMode mode2
    {
        get => GetMode2();
        set => SetMode2(value);
    }

    public int numberOfComponents1
    {
        get => GetNumberOfComponents1();
        set => SetNumberOfComponents1(value);
    }

    public int numberOfComponents2
    {
        get => GetNumberOfComponents2();
        set => SetNumberOfComponents2(value);
    }

    /// <summary>
    /// Curve properties for the first set. Their getters receive the result through an out
    /// parameter, and their setters pass the value by ref.
    /// </summary>
    public InfinityMinMaxCurve numberOfx1
    {
        get => GetNumber1X();
        set => SetNumber1X(value);
    }
    public InfinityMinMaxCurve numberOfy1
    {
        get => GetNumber1Y();
        set => SetNumber1Y(value);
    }

    public InfinityMinMaxCurve numberOfz1
    {
        get => GetNumber1Z();
        set => SetNumber1Z(value);
    }

    public InfinityMinMaxCurve numberOfw1
    {
        get => GetNumber1W();
        set => SetNumber1W(value);
    }
    // First Color
    public InfinityMinMaxGradient color1
    {
        get => GetColor1();
        set => SetColor1(value);
    }

    /// <summary>
    /// The second set mirrors the first, with its own four curves and gradient.
    /// </summary>
    public InfinityMinMaxCurve numberOfx2
    {
        get => GetNumber2X();
        set => SetNumber2X(value);
    }
    public InfinityMinMaxCurve numberOfy2
    {
        get => GetNumber2Y();
        set => SetNumber2Y(value);
    }

    public InfinityMinMaxCurve numberOfz2
    {
        get => GetNumber2Z();
        set => SetNumber2Z(value);
    }

    public InfinityMinMaxCurve numberOfw2
    {
        get => GetNumber2W();
        set => SetNumber2W(value);
    }
    // Second Color
    public InfinityMinMaxGradient color2
    {
        get => GetColor2();
        set => SetColor2(value);
    }


    #region API 
    /// <summary>
    /// Bool, enum and int members pass straight through as return values and plain arguments of the
    /// injected calls.
    /// </summary>
    public bool GetEnabled() => GetEnabled_Injected(ref this);
    public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);
    public InfinityCustomDataMode GetMode1() => GetMode1_Injected(ref this);
    public void SetMode1(InfinityCustomDataMode mode1) => SetMode1_Injected(ref this, mode1);
    public InfinityCustomDataMode GetMode2() => GetMode2_Injected(ref this);
    public void SetMode2(InfinityCustomDataMode mode2) => SetMode2_Injected(ref this, mode2);
    public int GetNumberOfComponents1() => GetNumberOfComponents1_Injected(ref this);
    public void SetNumberOfComponents1(int numberOfComponents1) => SetNumberOfComponents1_Injected(ref this, numberOfComponents1);
    public int GetNumberOfComponents2() => GetNumberOfComponents2_Injected(ref this);
    public void SetNumberOfComponents2(int numberOfComponents2) => SetNumberOfComponents2_Injected(ref this, numberOfComponents2);
    /// <summary>
    /// Curve and gradient getters declare a local, let the runtime fill it through out, then return
    /// it. Setters pass their parameter by ref, as the extern signatures require, even though
    /// callers supply it as an ordinary value.
    /// </summary>
    public InfinityMinMaxCurve GetNumber1X() { GetNumber1X_Injected(ref this, out var result); return result; }
    public void SetNumber1X(InfinityMinMaxCurve number1x) => SetNumber1X_Injected(ref this, ref number1x);
    public InfinityMinMaxCurve GetNumber1Y() { GetNumber1Y_Injected(ref this, out var result); return result; }
    public void SetNumber1Y(InfinityMinMaxCurve number1y) => SetNumber1Y_Injected(ref this, ref number1y);
    public InfinityMinMaxCurve GetNumber1Z() { GetNumber1Z_Injected(ref this, out var result); return result; }
    public void SetNumber1Z(InfinityMinMaxCurve number1z) => SetNumber1Z_Injected(ref this, ref number1z);
    public InfinityMinMaxCurve GetNumber1W() { GetNumber1W_Injected(ref this, out var result); return result; }
    public void SetNumber1W(InfinityMinMaxCurve number1w) => SetNumber1W_Injected(ref this, ref number1w);
    public InfinityMinMaxGradient GetColor1() { GetColor1_Injected(ref this, out var result); return result; }
    public void SetColor1(InfinityMinMaxGradient color1) => SetColor1_Injected(ref this, ref color1);

    /// <summary>
    /// Second-set accessors follow the same out-for-get, ref-for-set pattern as the first set.
    /// </summary>
    public InfinityMinMaxCurve GetNumber2X() { GetNumber2X_Injected(ref this, out var result); return result; }
    public void SetNumber2X(InfinityMinMaxCurve number2x) => SetNumber2X_Injected(ref this, ref number2x);
    public InfinityMinMaxCurve GetNumber2Y() { GetNumber2Y_Injected(ref this, out var result); return result; }
    public void SetNumber2Y(InfinityMinMaxCurve number2y) => SetNumber2Y_Injected(ref this, ref number2y);
    public InfinityMinMaxCurve GetNumber2Z() { GetNumber2Z_Injected(ref this, out var result); return result; }
    public void SetNumber2Z(InfinityMinMaxCurve number2z) => SetNumber2Z_Injected(ref this, ref number2z);
    public InfinityMinMaxCurve GetNumber2W() { GetNumber2W_Injected(ref this, out var result); return result; }
    public void SetNumber2W(InfinityMinMaxCurve number2w) => SetNumber2W_Injected(ref this, ref number2w);
    public InfinityMinMaxGradient GetColor2() { GetColor2_Injected(ref this, out var result); return result; }
    public void SetColor2(InfinityMinMaxGradient color2) => SetColor2_Injected(ref this, ref color2);
    #endregion

    /// <summary>
    /// InternalCall marks these as bound by the runtime rather than implemented in C#. Each takes
    /// the handle by ref as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool GetEnabled_Injected(ref CustomDataModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetEnabled_Injected(ref CustomDataModule _unity_self, bool enabled);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityCustomDataMode GetMode1_Injected(ref CustomDataModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetMode1_Injected(ref CustomDataModule _unity_self, InfinityCustomDataMode mode1);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityCustomDataMode GetMode2_Injected(ref CustomDataModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetMode2_Injected(ref CustomDataModule _unity_self, InfinityCustomDataMode mode2);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern int GetNumberOfComponents1_Injected(ref CustomDataModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumberOfComponents1_Injected(ref CustomDataModule _unity_self, int numberOfComponents1);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern int GetNumberOfComponents2_Injected(ref CustomDataModule _unity_self);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumberOfComponents2_Injected(ref CustomDataModule _unity_self, int numberOfComponents2);
    /// <summary>
    /// Curve getters deliver their result through out rather than a return value, and curve setters
    /// receive the curve by ref.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber1X_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber1X_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number1x);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber1Y_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber1Y_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number1y);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber1Z_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber1Z_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number1z);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber1W_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber1W_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number1w);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber2X_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber2X_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number2x);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber2Y_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber2Y_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number2y);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber2Z_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber2Z_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number2z);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetNumber2W_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxCurve ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetNumber2W_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxCurve number2w);
    /// <summary>
    /// Gradient accessors have the same shape as the curve ones, but carry InfinityMinMaxGradient
    /// values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetColor1_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxGradient ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetColor1_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxGradient color1);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetColor2_Injected(ref CustomDataModule _unity_self, out InfinityMinMaxGradient ret);
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetColor2_Injected(ref CustomDataModule _unity_self, ref InfinityMinMaxGradient color2);
}

/// <summary>
/// A read-only view of a runtime handle: a data pointer plus a detached flag, laid out for native
/// code.
/// </summary>
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
internal readonly struct ICustomDataRuntimeModule
{
        readonly  IntPtr                m_data;
        /// <summary>
        /// One-byte marshalling so the detached flag matches a single-byte native bool.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        readonly bool  m_detached;

        /// <summary>
        /// Returns false for a default instance, where m_data is zero.
        /// </summary>
        internal bool IsValid() { return m_data != IntPtr.Zero; }
}

// This struct will make the bridge from the raw binary data pointed by the runtime to the one used in scripting
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct CustomDataRuntimeModule
{
    /// <summary>
    /// The runtime handle. GetReadOnlyModule and GetWritableModule pass this struct by ref so the
    /// runtime can produce a CustomDataModule from it.
    /// </summary>
    internal IntPtr m_Ptr;

    public bool enabled
    {
        // Each get here costs two runtime calls: one to obtain a read-only CustomDataModule and
        // one to read the field from it.
        get => GetReadOnlyModule().GetEnabled();
        // Each set fetches a writable module first. Setting enabled and then mode1 therefore
        // fetches a writable module twice, once per assignment.
        set => GetWritableModule().SetEnabled(value);
    }

    public InfinityCustomDataMode mode1
    {
        get => GetReadOnlyModule().GetMode1();
        set => GetWritableModule().SetMode1(value);
    }

    public InfinityCustomDataMode mode2
    {
        get => GetReadOnlyModule().GetMode2();
        set => GetWritableModule().SetMode2(value);
    }

    public int numberOfComponents1
    {
        get => GetReadOnlyModule().GetNumberOfComponents1();
        set => GetWritableModule().SetNumberOfComponents1(value);
    }

    public int numberOfComponents2
    {
        get => GetReadOnlyModule().GetNumberOfComponents2();
        set => GetWritableModule().SetNumberOfComponents2(value);
    }

    /// <summary>
    /// Curve and gradient properties follow the same pattern of read-only module for get and
    /// writable module for set, with a new module fetched on every access.
    /// </summary>
    public InfinityMinMaxCurve numberOfx1
    {
        get => GetReadOnlyModule().GetNumber1X();
        set => GetWritableModule().SetNumber1X(value);
    }
    public InfinityMinMaxCurve numberOfy1
    {
        get => GetReadOnlyModule().GetNumber1Y();
        set => GetWritableModule().SetNumber1Y(value);
    }

    public InfinityMinMaxCurve numberOfz1
    {
        get => GetReadOnlyModule().GetNumber1Z();
        set => GetWritableModule().SetNumber1Z(value);
    }

    public InfinityMinMaxCurve numberOfw1
    {
        get => GetReadOnlyModule().GetNumber1W();
        set => GetWritableModule().SetNumber1W(value);
    }

    // First Color
    public InfinityMinMaxGradient color1
    {
        get => GetReadOnlyModule().GetColor1();
        set => GetWritableModule().SetColor1(value);
    }

    public InfinityMinMaxCurve numberOfx2
    {
        get => GetReadOnlyModule().GetNumber2X();
        set => GetWritableModule().SetNumber2X(value);
    }
    public InfinityMinMaxCurve numberOfy2
    {
        get => GetReadOnlyModule().GetNumber2Y();
        set => GetWritableModule().SetNumber2Y(value);
    }

    public InfinityMinMaxCurve numberOfz2
    {
        get => GetReadOnlyModule().GetNumber2Z();
        set => GetWritableModule().SetNumber2Z(value);
    }

    public InfinityMinMaxCurve numberOfw2
    {
        get => GetReadOnlyModule().GetNumber2W();
        set => GetWritableModule().SetNumber2W(value);
    }

    public InfinityMinMaxGradient color2
    {
        get => GetReadOnlyModule().GetColor2();
        set => GetWritableModule().SetColor2(value);
    }

    /// <summary>
    /// The answer comes directly from the runtime; this struct holds no flag of its own to consult.
    /// </summary>
    public bool CheckDetached() => CheckDetached_Injected(ref this);

    /// <summary>
    /// Returns a CustomDataModule that the runtime fills through the out parameter. Every getter
    /// above calls this, uses the result for one read and then discards it.
    /// </summary>
    public CustomDataModule GetReadOnlyModule()// Able to retrieve data from native pointers
    {
        GetReadOnlyModule_Injected(ref this, out var module);
        return module;
    }

    /// <summary>
    /// Like GetReadOnlyModule, but requests a writable module; every setter above goes through
    /// here.
    /// </summary>
    public CustomDataModule GetWritableModule()// Able to write on native pointers
    {
        GetWritableModule_Injected(ref this, out var module);
        return module;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool CheckDetached_Injected(ref CustomDataRuntimeModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetReadOnlyModule_Injected(ref CustomDataRuntimeModule _unity_self, out CustomDataModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetWritableModule_Injected(ref CustomDataRuntimeModule _unity_self, out CustomDataModule ret);
}

} // UnityEngine.Infinity namespace
