/*
 * Gives managed code access to a velocity module, whose settings are eleven min-max curves
 * (linear, orbital and orbital-offset X/Y/Z, radial and speed modifier) plus enabled and
 * world-space flags. IVelocityModule is an internal readonly mirror of the native layout: it reads
 * its two flags directly and turns a base pointer into typed pointers to each curve by fixed
 * offsets. VelocityModule is the public wrapper, in which each Get or Set method calls an extern
 * InternalCall with the struct passed by ref, and curve values travel through out or ref
 * parameters. VelocityRuntimeModule resolves a read-only or writable VelocityModule from native
 * code on every property access and then forwards the call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;


namespace UnityEngine.Infinity
{
  /// <summary>
  /// The unsafe modifier allows the raw pointer arithmetic below; this struct only reads, never
  /// writes, and every curve accessor depends on m_Ptr addressing a block of consecutive curve
  /// structs.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/Modules/VelocityModule.h")]
  [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
  internal readonly unsafe struct IVelocityModule
  {
    /// <summary>
    /// The order of these eleven inline curves is the order the pointer getters use as indexes 0 to
    /// 10: the linear curves are 0 to 2, orbital 3 to 5, orbital offsets 6 to 8, radial 9 and speed
    /// modifier 10.
    /// </summary>
    private readonly IInfinityMinMaxCurve m_LinearX;
    private readonly IInfinityMinMaxCurve m_LinearY;
    private readonly IInfinityMinMaxCurve m_LinearZ;
    private readonly IInfinityMinMaxCurve m_OrbitalX;
    private readonly IInfinityMinMaxCurve m_OrbitalY;
    private readonly IInfinityMinMaxCurve m_OrbitalZ;
    private readonly IInfinityMinMaxCurve m_OrbitalOffsetX;
    private readonly IInfinityMinMaxCurve m_OrbitalOffsetY;
    private readonly IInfinityMinMaxCurve m_OrbitalOffsetZ;
    private readonly IInfinityMinMaxCurve m_Radial;
    private readonly IInfinityMinMaxCurve m_SpeedModifier;

    /// <summary>
    /// U1 marshals the bool as a single byte instead of the default four-byte form, keeping the
    /// field size in step with the native struct.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    private readonly bool m_Enabled;
    [MarshalAs(UnmanagedType.U1)]
    private readonly bool m_WorldSpace;


    /// <summary>
    /// This is the base address for every curve pointer getter and for GetModulePtr; it is declared
    /// after the inline fields, so its position in the layout follows them.
    /// </summary>
    private readonly IntPtr m_Ptr;


    /// <summary>
    /// This flag comes from the inline field rather than through m_Ptr, so it reflects the values
    /// this struct was filled with.
    /// </summary>
    internal bool enabled
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return m_Enabled; }
    }

    /// <summary>
    /// Index 0 needs no offset, so this returns the same address as GetModulePtr, just typed as a
    /// curve.
    /// </summary>
    internal IInfinityMinMaxCurve* linearX
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)m_Ptr; }
    }

    /// <summary>
    /// The IntPtr plus int addition counts in bytes, so with a curve size S the Y curve is at m_Ptr
    /// + S. The computed address is not checked for zero or bounds.
    /// </summary>
    internal IInfinityMinMaxCurve* linearY
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }
    }

    /// <summary>
    /// Index 2 gives an offset of 2 × StructSize.
    /// </summary>
    internal IInfinityMinMaxCurve* linearZ
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2); }
    }

    /// <summary>
    /// The orbital curves start at index 3; with S = StructSize, X sits at m_Ptr + 3S, Y at 4S and
    /// Z at 5S.
    /// </summary>
    internal IInfinityMinMaxCurve* orbitalX
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 3); }
    }

    internal IInfinityMinMaxCurve* orbitalY
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 4); }
    }

    internal IInfinityMinMaxCurve* orbitalZ
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 5); }
    }

    /// <summary>
    /// The orbital-offset curves take indexes 6 to 8, so X is at m_Ptr + 6S.
    /// </summary>
    internal IInfinityMinMaxCurve* orbitalOffsetX
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 6); }
    }

    internal IInfinityMinMaxCurve* orbitalOffsetY
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 7); }
    }

    internal IInfinityMinMaxCurve* orbitalOffsetZ
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 8); }
    }

    /// <summary>
    /// Radial is the single curve at index 9, at m_Ptr + 9S.
    /// </summary>
    internal IInfinityMinMaxCurve* radial
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 9); }
    }

    /// <summary>
    /// Speed modifier is the last curve, at index 10, which means the curve block starting at m_Ptr
    /// spans 11 × StructSize bytes.
    /// </summary>
    internal IInfinityMinMaxCurve* speedModifier
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 10); }
    }

    /// <summary>
    /// Like enabled, this reads the inline field directly, without any pointer access.
    /// </summary>
    internal bool worldSpace
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get { return m_WorldSpace; }
    }


    /// <summary>
    /// This reinterprets m_Ptr as a pointer to this struct type without copying or checking
    /// anything, so the caller must know that m_Ptr is non-zero and really points to an
    /// IVelocityModule.
    /// </summary>
    internal IVelocityModule* GetModulePtr()
    {
      return (IVelocityModule*)(void*)m_Ptr;
    }
  }


  /// <summary>
  /// This public wrapper holds one native pointer; every member forwards to an extern that receives
  /// the struct by ref.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/Modules/VelocityModule.h")]
  [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
  public struct VelocityModule
  {
    /// <summary>
    /// This pointer is the only state, so copies of a VelocityModule pass the same pointer value to
    /// native code.
    /// </summary>
    internal IntPtr m_ModulePtr;

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool GetEnabled_Injected(ref VelocityModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetEnabled_Injected(ref VelocityModule self, bool enabled);

    /// <summary>
    /// The bool settings (enabled and worldSpace) return their values directly from the extern,
    /// unlike the curve settings below.
    /// </summary>
    public bool GetEnabled() => GetEnabled_Injected(ref this);

    public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

    /// <summary>
    /// <para>Enable/disable the Velocity module.</para>
    /// </summary>
    public bool enabled
    {
      get => GetEnabled();
      set => SetEnabled(value);
    }

    /// <summary>
    /// Curve getters are written as void externs with an out parameter, and native code writes the
    /// whole InfinityMinMaxCurve into ret.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetLinearX_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    /// <summary>
    /// Curve setters take the value by ref, which passes the address of the setter's parameter to
    /// native code instead of returning anything.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetLinearX_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    /// <summary>
    /// ret is declared without being initialized because the out parameter guarantees it is
    /// assigned before it is returned; every curve getter below repeats this pattern with its own
    /// extern.
    /// </summary>
    public InfinityMinMaxCurve GetLinearX() { InfinityMinMaxCurve ret; GetLinearX_Injected(ref this, out ret); return ret; }

    /// <summary>
    /// The caller's own variable is not passed by ref, so native code cannot reassign it through
    /// this call.
    /// </summary>
    public void SetLinearX(InfinityMinMaxCurve value) => SetLinearX_Injected(ref this, ref value);

    /// <summary>
    /// <para>Linear velocity for X axis.</para>
    /// </summary>
    public InfinityMinMaxCurve linearX
    {
      get => GetLinearX();
      set => SetLinearX(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetLinearY_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetLinearY_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetLinearY() { InfinityMinMaxCurve ret; GetLinearY_Injected(ref this, out ret); return ret; }

    public void SetLinearY(InfinityMinMaxCurve value) => SetLinearY_Injected(ref this, ref value);

    /// <summary>
    /// <para>Linear velocity for Y axis.</para>
    /// </summary>
    public InfinityMinMaxCurve linearY
    {
      get => GetLinearY();
      set => SetLinearY(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetLinearZ_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetLinearZ_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetLinearZ() { InfinityMinMaxCurve ret; GetLinearZ_Injected(ref this, out ret); return ret; }

    public void SetLinearZ(InfinityMinMaxCurve value) => SetLinearZ_Injected(ref this, ref value);

    /// <summary>
    /// <para>Linear velocity for Z axis.</para>
    /// </summary>
    public InfinityMinMaxCurve linearZ
    {
      get => GetLinearZ();
      set => SetLinearZ(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalX_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalX_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalX() { InfinityMinMaxCurve ret; GetOrbitalX_Injected(ref this, out ret); return ret; }

    public void SetOrbitalX(InfinityMinMaxCurve value) => SetOrbitalX_Injected(ref this, ref value);

    /// <summary>
    /// <para>Orbital velocity for X axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalX
    {
      get => GetOrbitalX();
      set => SetOrbitalX(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalY_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalY_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalY() { InfinityMinMaxCurve ret; GetOrbitalY_Injected(ref this, out ret); return ret; }

    public void SetOrbitalY(InfinityMinMaxCurve value) => SetOrbitalY_Injected(ref this, ref value);

    /// <summary>
    /// <para>Orbital velocity for Y axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalY
    {
      get => GetOrbitalY();
      set => SetOrbitalY(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalZ_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalZ_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalZ() { InfinityMinMaxCurve ret; GetOrbitalZ_Injected(ref this, out ret); return ret; }

    public void SetOrbitalZ(InfinityMinMaxCurve value) => SetOrbitalZ_Injected(ref this, ref value);

    /// <summary>
    /// <para>Orbital velocity for Z axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalZ
    {
      get => GetOrbitalZ();
      set => SetOrbitalZ(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalOffsetX_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalOffsetX_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalOffsetX() { InfinityMinMaxCurve ret; GetOrbitalOffsetX_Injected(ref this, out ret); return ret; }

    public void SetOrbitalOffsetX(InfinityMinMaxCurve value) => SetOrbitalOffsetX_Injected(ref this, ref value);

    /// <summary>
    /// <para>Centre position offset for X axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalOffsetX
    {
      get => GetOrbitalOffsetX();
      set => SetOrbitalOffsetX(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalOffsetY_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalOffsetY_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalOffsetY() { InfinityMinMaxCurve ret; GetOrbitalOffsetY_Injected(ref this, out ret); return ret; }

    public void SetOrbitalOffsetY(InfinityMinMaxCurve value) => SetOrbitalOffsetY_Injected(ref this, ref value);

    /// <summary>
    /// <para>Centre position offset for Y axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalOffsetY
    {
      get => GetOrbitalOffsetY();
      set => SetOrbitalOffsetY(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetOrbitalOffsetZ_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOrbitalOffsetZ_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetOrbitalOffsetZ() { InfinityMinMaxCurve ret; GetOrbitalOffsetZ_Injected(ref this, out ret); return ret; }

    public void SetOrbitalOffsetZ(InfinityMinMaxCurve value) => SetOrbitalOffsetZ_Injected(ref this, ref value);

    /// <summary>
    /// <para>Centre position offset for Z axis.</para>
    /// </summary>
    public InfinityMinMaxCurve orbitalOffsetZ
    {
      get => GetOrbitalOffsetZ();
      set => SetOrbitalOffsetZ(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetRadial_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetRadial_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetRadial() { InfinityMinMaxCurve ret; GetRadial_Injected(ref this, out ret); return ret; }

    public void SetRadial(InfinityMinMaxCurve value) => SetRadial_Injected(ref this, ref value);

    /// <summary>
    /// <para>Radial center velocity.</para>
    /// </summary>
    public InfinityMinMaxCurve radial
    {
      get => GetRadial();
      set => SetRadial(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetSpeedModifier_Injected(ref VelocityModule self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetSpeedModifier_Injected(ref VelocityModule self, ref InfinityMinMaxCurve value);

    /// <summary>
    /// This follows the same out-parameter pattern as the other curve getters.
    /// </summary>
    public InfinityMinMaxCurve GetSpeedModifier() { InfinityMinMaxCurve ret; GetSpeedModifier_Injected(ref this, out ret); return ret; }

    public void SetSpeedModifier(InfinityMinMaxCurve value) => SetSpeedModifier_Injected(ref this, ref value);

    /// <summary>
    /// <para>Multiply the velocity by another number.</para>
    /// </summary>
    public InfinityMinMaxCurve speedModifier
    {
      get => GetSpeedModifier();
      set => SetSpeedModifier(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool GetWorldSpace_Injected(ref VelocityModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetWorldSpace_Injected(ref VelocityModule self, bool value);

    /// <summary>
    /// Like enabled, this flag is a plain bool return from the extern, with no out parameter.
    /// </summary>
    public bool GetWorldSpace() => GetWorldSpace_Injected(ref this);

    public void SetWorldSpace(bool value) => SetWorldSpace_Injected(ref this, value);

    /// <summary>
    /// <para>Flag indicating if the velocity should be effectuated in world or local space.</para>
    /// </summary>
    public bool worldSpace
    {
      get => GetWorldSpace();
      set => SetWorldSpace(value);
    }
  }


  /// <summary>
  /// This is the velocity counterpart of the internal runtime view: a pointer followed by a
  /// one-byte flag in a fixed order.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
  internal readonly struct IVelocityRuntimeModule
  {
    // Internal Infinity pointer to access unsafe InfinityRuntimeData
    private readonly IntPtr m_data;

    // Flag marking if the element is detached from the InfinityRuntimeData container
    [MarshalAs(UnmanagedType.U1)]
    private readonly bool m_detached;

    /// <summary>
    /// Only the pointer decides validity; a non-zero m_data counts as valid whatever m_detached
    /// holds.
    /// </summary>
    internal bool IsValid() { return m_data != IntPtr.Zero; }
  }


  /// <summary>
  /// This public handle never stores a VelocityModule; each property asks native code for one again
  /// before reading or writing.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
  public struct VelocityRuntimeModule
  {
    internal IntPtr m_Ptr;


    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool CheckDetached_Injected(ref VelocityRuntimeModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetReadOnlyModule_Injected(ref VelocityRuntimeModule self, out VelocityModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetWritableModule_Injected(ref VelocityRuntimeModule self, out VelocityModule ret);

    /// <summary>
    /// The detached state is answered by native code alone; nothing on the managed side keeps track
    /// of it.
    /// </summary>
    public bool CheckDetached() => CheckDetached_Injected(ref this);

    /// <summary>
    /// Native code fills ret through the out parameter, and the returned struct holds only its
    /// module pointer.
    /// </summary>
    public VelocityModule GetReadOnlyModule()
    {
      VelocityModule ret;
      GetReadOnlyModule_Injected(ref this, out ret);
      return ret;
    }

    /// <summary>
    /// This is the only route the setters below use, so every write goes to whatever module native
    /// code supplies here.
    /// </summary>
    public VelocityModule GetWritableModule()
    {
      VelocityModule ret;
      GetWritableModule_Injected(ref this, out ret);
      return ret;
    }

    /// <summary>
    /// Each getter makes two native calls (the read-only lookup, then the value read), and each
    /// setter makes two (the writable lookup, then the write). Setting all eleven curves this way
    /// performs eleven writable lookups, whereas holding one GetWritableModule result needs only
    /// one.
    /// </summary>
    public bool enabled
    {
      get => GetReadOnlyModule().GetEnabled();
      set => GetWritableModule().SetEnabled(value);
    }
    /// <summary>
    /// For curves the getter returns the InfinityMinMaxCurve produced by the module's out-parameter
    /// call, and the setter hands the value on to SetLinearX unchanged.
    /// </summary>
    public InfinityMinMaxCurve linearX
    {
      get => GetReadOnlyModule().GetLinearX();
      set => GetWritableModule().SetLinearX(value);
    }
    public InfinityMinMaxCurve linearY
    {
      get => GetReadOnlyModule().GetLinearY();
      set => GetWritableModule().SetLinearY(value);
    }
    public InfinityMinMaxCurve linearZ
    {
      get => GetReadOnlyModule().GetLinearZ();
      set => GetWritableModule().SetLinearZ(value);
    }
    public InfinityMinMaxCurve orbitalX
    {
      get => GetReadOnlyModule().GetOrbitalX();
      set => GetWritableModule().SetOrbitalX(value);
    }
    public InfinityMinMaxCurve orbitalY
    {
      get => GetReadOnlyModule().GetOrbitalY();
      set => GetWritableModule().SetOrbitalY(value);
    }
    public InfinityMinMaxCurve orbitalZ
    {
      get => GetReadOnlyModule().GetOrbitalZ();
      set => GetWritableModule().SetOrbitalZ(value);
    }
    public InfinityMinMaxCurve orbitalOffsetX
    {
      get => GetReadOnlyModule().GetOrbitalOffsetX();
      set => GetWritableModule().SetOrbitalOffsetX(value);
    }
    public InfinityMinMaxCurve orbitalOffsetY
    {
      get => GetReadOnlyModule().GetOrbitalOffsetY();
      set => GetWritableModule().SetOrbitalOffsetY(value);
    }
    public InfinityMinMaxCurve orbitalOffsetZ
    {
      get => GetReadOnlyModule().GetOrbitalOffsetZ();
      set => GetWritableModule().SetOrbitalOffsetZ(value);
    }
    public InfinityMinMaxCurve radial
    {
      get => GetReadOnlyModule().GetRadial();
      set => GetWritableModule().SetRadial(value);
    }
    public InfinityMinMaxCurve speedModifier
    {
      get => GetReadOnlyModule().GetSpeedModifier();
      set => GetWritableModule().SetSpeedModifier(value);
    }
    /// <summary>
    /// This is the last forwarded setting; it follows the same lookup-then-call sequence as
    /// enabled, with a plain bool value.
    /// </summary>
    public bool worldSpace
    {
      get => GetReadOnlyModule().GetWorldSpace();
      set => GetWritableModule().SetWorldSpace(value);
    }
  } // public struct VelocityRuntimeModule
} // namespace UnityEngine.Infinity
