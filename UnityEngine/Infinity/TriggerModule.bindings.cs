/*
 * Exposes the settings of a trigger module to managed code: the enabled flag, the inside, outside,
 * enter and exit overlap actions, the collider query mode, the radius scale and bounds
 * visualization. Every value is read and written through extern InternalCall methods, so no
 * setting is stored on the managed side. TriggerModule holds one native pointer and forwards each
 * get or set, passing itself by ref. TriggerRuntimeModule holds a second pointer and, on every
 * property access, first asks native code for a TriggerModule (read-only for reads, writable for
 * writes) and then forwards the call to it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;


namespace UnityEngine.Infinity
{
  [NativeHeader("Modules/Infinity/Public/Modules/TriggerModule.h")]
  [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
  public struct TriggerModule
  {
    /// <summary>
    /// This pointer is the struct's only state, so native code gets everything it needs from it; a
    /// copy of a TriggerModule carries the same pointer value as the original.
    /// </summary>
    internal IntPtr m_ModulePtr;

    /// <summary>
    /// InternalCall bodies are supplied by the runtime, not by managed IL; passing self by ref
    /// hands the callee the struct's address rather than a copied value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool GetEnabled_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetEnabled_Injected(ref TriggerModule self, bool enabled);

    /// <summary>
    /// Each setting below follows the same three-step pattern: a public Get or Set method forwards
    /// to its _Injected extern with ref this, and the property simply calls that method.
    /// </summary>
    public bool GetEnabled() => GetEnabled_Injected(ref this);

    public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

    /// <summary>
    /// <para>Enable/disable the Trigger module.</para>
    /// </summary>
    public bool enabled
    {
      get => GetEnabled();
      set => SetEnabled(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityOverlapAction GetInsideAction_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetInsideAction_Injected(ref TriggerModule self, InfinityOverlapAction value);

    /// <summary>
    /// The overlap action is passed through as an enum value with no managed-side check, so an
    /// out-of-range cast value reaches the native setter unchanged.
    /// </summary>
    public InfinityOverlapAction GetInsideAction() => GetInsideAction_Injected(ref this);

    public void SetInsideAction(InfinityOverlapAction value) => SetInsideAction_Injected(ref this, value);

    /// <summary>
    /// <para>How do Infinity structures behave when inside the collider?</para>
    /// </summary>
    public InfinityOverlapAction inside
    {
      get => GetInsideAction();
      set => SetInsideAction(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityOverlapAction GetOutsideAction_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetOutsideAction_Injected(ref TriggerModule self, InfinityOverlapAction value);

    public InfinityOverlapAction GetOutsideAction() => GetOutsideAction_Injected(ref this);

    public void SetOutsideAction(InfinityOverlapAction value) => SetOutsideAction_Injected(ref this, value);

    /// <summary>
    /// <para>How do Infinity structures behave when outside the collider?</para>
    /// </summary>
    public InfinityOverlapAction outside
    {
      get => GetOutsideAction();
      set => SetOutsideAction(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityOverlapAction GetEnterAction_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetEnterAction_Injected(ref TriggerModule self, InfinityOverlapAction value);

    public InfinityOverlapAction GetEnterAction() => GetEnterAction_Injected(ref this);

    public void SetEnterAction(InfinityOverlapAction value) => SetEnterAction_Injected(ref this, value);

    /// <summary>
    /// <para>How do Infinity structures behave when entering the collider?</para>
    /// </summary>
    public InfinityOverlapAction enter
    {
      get => GetEnterAction();
      set => SetEnterAction(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityOverlapAction GetExitAction_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetExitAction_Injected(ref TriggerModule self, InfinityOverlapAction value);

    public InfinityOverlapAction GetExitAction() => GetExitAction_Injected(ref this);

    public void SetExitAction(InfinityOverlapAction value) => SetExitAction_Injected(ref this, value);

    /// <summary>
    /// <para>How do Infinity structures behave when exiting the collider?</para>
    /// </summary>
    public InfinityOverlapAction exit
    {
      get => GetExitAction();
      set => SetExitAction(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern InfinityColliderQueryMode GetColliderQueryMode_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetColliderQueryMode_Injected(ref TriggerModule self, InfinityColliderQueryMode queryMode);

    /// <summary>
    /// The query mode is handled like the overlap actions: the enum value goes straight to the
    /// extern, with no range check here.
    /// </summary>
    public InfinityColliderQueryMode GetColliderQueryMode() => GetColliderQueryMode_Injected(ref this);

    public void SetColliderQueryMode(InfinityColliderQueryMode queryMode) => SetColliderQueryMode_Injected(ref this, queryMode);

    /// <summary>
    /// <para>Can the collider query trigger colliders, or only physics colliders?</para>
    /// </summary>
    public InfinityColliderQueryMode colliderQueryMode
    {
      get => GetColliderQueryMode();
      set => SetColliderQueryMode(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern float GetRadiusScale_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetRadiusScale_Injected(ref TriggerModule self, float value);

    public float GetRadiusScale() => GetRadiusScale_Injected(ref this);

    /// <summary>
    /// There is no clamping or validation in managed code, so zero, negative or NaN scales are
    /// passed to native code as given.
    /// </summary>
    public void SetRadiusScale(float value) => SetRadiusScale_Injected(ref this, value);

    /// <summary>
    /// <para>Collider radius scale.</para>
    /// </summary>
    public float radiusScale
    {
      get => GetRadiusScale();
      set => SetRadiusScale(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool GetVisualizeBounds_Injected(ref TriggerModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void SetVisualizeBounds_Injected(ref TriggerModule self, bool value);

    public bool GetVisualizeBounds() => GetVisualizeBounds_Injected(ref this);

    public void SetVisualizeBounds(bool value) => SetVisualizeBounds_Injected(ref this, value);

    /// <summary>
    /// <para>Collider debug visualization.</para>
    /// </summary>
    public bool visualizeBounds
    {
      get => GetVisualizeBounds();
      set => SetVisualizeBounds(value);
    }
  }


  /// <summary>
  /// This is an internal readonly view with a fixed field order: a pointer followed by a one-byte
  /// flag, matching the layout declared in the native header.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
  internal readonly struct ITriggerRuntimeModule
  {
    // Internal Infinity pointer to access unsafe InfinityRuntimeData
    private readonly IntPtr m_data;

    // Flag marking if the element is detached from the InfinityRuntimeData container
    [MarshalAs(UnmanagedType.U1)]
    private readonly bool m_detached;

    /// <summary>
    /// Validity depends only on the pointer being non-zero; the detached flag plays no part in this
    /// result.
    /// </summary>
    internal bool IsValid() { return m_data != IntPtr.Zero; }
  }


  /// <summary>
  /// This public handle reaches a trigger module indirectly: every property resolves a fresh
  /// TriggerModule from native code before touching a value.
  /// </summary>
  [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
  public struct TriggerRuntimeModule
  {
    internal IntPtr m_Ptr;


    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern bool CheckDetached_Injected(ref TriggerRuntimeModule self);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetReadOnlyModule_Injected(ref TriggerRuntimeModule self, out TriggerModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    private static extern void GetWritableModule_Injected(ref TriggerRuntimeModule self, out TriggerModule ret);

    /// <summary>
    /// The answer comes entirely from the native side; nothing in managed code tracks the detached
    /// state.
    /// </summary>
    public bool CheckDetached() => CheckDetached_Injected(ref this);

    /// <summary>
    /// Native code fills ret through the out parameter, and the struct, which holds only its
    /// pointer, is returned by value.
    /// </summary>
    public TriggerModule GetReadOnlyModule()
    {
      TriggerModule ret;
      GetReadOnlyModule_Injected(ref this, out ret);
      return ret;
    }

    /// <summary>
    /// This is the same as GetReadOnlyModule except that native code supplies a module meant for
    /// writing, and it is the only path the setters below use.
    /// </summary>
    public TriggerModule GetWritableModule()
    {
      TriggerModule ret;
      GetWritableModule_Injected(ref this, out ret);
      return ret;
    }

    /// <summary>
    /// Each read costs two native calls (the read-only lookup, then the getter), and each write
    /// costs two (the writable lookup, then the setter). Calling GetWritableModule once and setting
    /// several values on that result avoids repeating the lookup.
    /// </summary>
    public bool enabled
    {
      get => GetReadOnlyModule().GetEnabled();
      set => GetWritableModule().SetEnabled(value);
    }
    public InfinityOverlapAction inside
    {
      get => GetReadOnlyModule().GetInsideAction();
      set => GetWritableModule().SetInsideAction(value);
    }
    public InfinityOverlapAction outside
    {
      get => GetReadOnlyModule().GetOutsideAction();
      set => GetWritableModule().SetOutsideAction(value);
    }
    public InfinityOverlapAction enter
    {
      get => GetReadOnlyModule().GetEnterAction();
      set => GetWritableModule().SetEnterAction(value);
    }
    public InfinityOverlapAction exit
    {
      get => GetReadOnlyModule().GetExitAction();
      set => GetWritableModule().SetExitAction(value);
    }
    public InfinityColliderQueryMode colliderQueryMode
    {
      get => GetReadOnlyModule().GetColliderQueryMode();
      set => GetWritableModule().SetColliderQueryMode(value);
    }
    public float radiusScale
    {
      get => GetReadOnlyModule().GetRadiusScale();
      set => GetWritableModule().SetRadiusScale(value);
    }
    public bool visualizeBounds
    {
      get => GetReadOnlyModule().GetVisualizeBounds();
      // This follows the same two-call pattern as the other properties, ending in a native call to
      // set the visualization flag.
      set => GetWritableModule().SetVisualizeBounds(value);
    }
  } // public struct TriggerRuntimeModule
} // namespace UnityEngine.Infinity
