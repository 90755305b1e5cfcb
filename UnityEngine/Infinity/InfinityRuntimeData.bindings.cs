/*
 * Wraps a native pointer to a particle effect's runtime data and sends every operation to native
 * code through InternalCall externs. Each extern takes the struct by ref, so the native side
 * receives the m_Ptr this instance carries. Public methods fall into two groups. The asset methods
 * switch, reset or save the runtime data against an InfinityAsset. The Get*Module methods each
 * fill one per-module struct through an out parameter and return it. Copies of this struct hold
 * the same pointer value, so they all act on the same native data.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity;

/// <summary>
/// Any IntPtr can be stored, including zero, and default(InfinityRuntimeData) holds a zero m_Ptr,
/// so validity depends on how the value was obtained.
/// </summary>
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct InfinityRuntimeData
{
    /// <summary>
    /// Internal, so only code inside this assembly can read or replace the pointer directly.
    /// </summary>
    internal IntPtr m_Ptr;

    /// <summary>
    /// Stores the pointer as given with no check; ownership and lifetime of the native data stay
    /// with whoever supplied it.
    /// </summary>
    public InfinityRuntimeData(IntPtr runtimeData)
    {
        m_Ptr = runtimeData;
    }

    /// <summary>
    /// Declared static with an explicit ref self so the bound native function gets this struct, and
    /// through it m_Ptr, as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void Clear_Injected(ref InfinityRuntimeData self);

    /// <summary>
    /// The private wrappers are marked IsThreadSafe = false in their binding metadata, and each one
    /// just forwards ref this to its extern.
    /// </summary>
    [NativeMethod(IsThreadSafe = false)]
    void Clear() => Clear_Injected(ref this);

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void SetAsset_Injected(ref InfinityRuntimeData self, IntPtr assetPtr);

    [NativeMethod(IsThreadSafe = false)]
    void SetAsset(IntPtr assetPtr) => SetAsset_Injected(ref this, assetPtr);

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void ResetToInfinityAsset_Injected(ref InfinityRuntimeData self);

    [NativeMethod(IsThreadSafe = false)]
    void ResetToInfinityAsset() => ResetToInfinityAsset_Injected(ref this);

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void WriteBackToInfinityAsset_Injected(ref InfinityRuntimeData self);

    [NativeMethod(IsThreadSafe = false)]
    void WriteBackToInfinityAsset() => WriteBackToInfinityAsset_Injected(ref this);

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void WriteBackAndUpdateToInfinityAsset_Injected(ref InfinityRuntimeData self, IntPtr asset);

    [NativeMethod(IsThreadSafe = false)]
    void WriteBackAndUpdateToInfinityAsset(IntPtr asset) => WriteBackAndUpdateToInfinityAsset_Injected(ref this, asset);

    /// <summary>
    /// Rebinds the runtime data to another asset by clearing it and then setting the new asset's
    /// pointer.
    /// </summary>
    public void ChangeToAsset(InfinityAsset asset)
    {
        // Clear must run before SetAsset; in the other order the clear would follow the assignment
        // and act on the newly set asset's data.
        Clear();
        SetAsset(asset.GetAssetPtr());
    }

    /// <summary>
    /// Public name for ResetToInfinityAsset, which acts on the asset already bound rather than
    /// taking one as an argument.
    /// </summary>
    public void Reset()
    {
        ResetToInfinityAsset();
    }

    /// <summary>
    /// Writes back to the currently bound asset; unlike SaveAsNewAsset it takes no target.
    /// </summary>
    public void SaveToAsset()
    {
        WriteBackToInfinityAsset();
    }

    /// <summary>
    /// Passes the new asset's pointer to the write-back-and-update native call so the data is
    /// written into that asset instead of the bound one.
    /// </summary>
    public void SaveAsNewAsset(InfinityAsset asset)
    {
        WriteBackAndUpdateToInfinityAsset(asset.GetAssetPtr());
    }

    /// <summary>
    /// Module getters share one pattern: the extern writes its result into an out parameter, and
    /// the public method returns that value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetMainModule_Injected(ref InfinityRuntimeData self, out MainRuntimeModule ret);

    /// <summary>
    /// The result reflects the native data at call time; call again after Reset or ChangeToAsset to
    /// get a value read from the new state.
    /// </summary>
    public MainRuntimeModule GetMainModule()
    {
        GetMainModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetEmissionModule_Injected(ref InfinityRuntimeData self, out EmissionRuntimeModule ret);

    /// <summary>
    /// Same out-parameter pattern as GetMainModule, for the emission settings.
    /// </summary>
    public EmissionRuntimeModule GetEmissionModule()
    {
        GetEmissionModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetShapeModule_Injected(ref InfinityRuntimeData self, out ShapeRuntimeModule ret);

    public ShapeRuntimeModule GetShapeModule()
    {
        GetShapeModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetVelocityModule_Injected(ref InfinityRuntimeData self, out VelocityRuntimeModule ret);

    public VelocityRuntimeModule GetVelocityModule()
    {
        GetVelocityModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetLimitVelocityModule_Injected(ref InfinityRuntimeData self, out LimitVelocityRuntimeModule ret);

    /// <summary>
    /// Separate from GetVelocityModule; each velocity-related module has its own native getter and
    /// result type.
    /// </summary>
    public LimitVelocityRuntimeModule GetLimitVelocityModule()
    {
        GetLimitVelocityModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetInheritVelocityModule_Injected(ref InfinityRuntimeData self, out InheritVelocityRuntimeModule ret);

    public InheritVelocityRuntimeModule GetInheritVelocityModule()
    {
        GetInheritVelocityModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetLifetimeByEmitterSpeedModule_Injected(ref InfinityRuntimeData self, out LifetimeByEmitterSpeedRuntimeModule ret);

    /// <summary>
    /// Returns the lifetime-by-emitter-speed settings through the same ref self and out pattern.
    /// </summary>
    public LifetimeByEmitterSpeedRuntimeModule GetLifetimeByEmitterSpeedModule()
    {
        GetLifetimeByEmitterSpeedModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetForceModule_Injected(ref InfinityRuntimeData self, out ForceRuntimeModule ret);

    public ForceRuntimeModule GetForceModule()
    {
        GetForceModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetColorModule_Injected(ref InfinityRuntimeData self, out ColorRuntimeModule ret);

    public ColorRuntimeModule GetColorModule()
    {
        GetColorModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetColorBySpeedModule_Injected(ref InfinityRuntimeData self, out ColorBySpeedRuntimeModule ret);

    public ColorBySpeedRuntimeModule GetColorBySpeedModule()
    {
        GetColorBySpeedModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetSizeModule_Injected(ref InfinityRuntimeData self, out SizeRuntimeModule ret);

    public SizeRuntimeModule GetSizeModule()
    {
        GetSizeModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetSizeBySpeedModule_Injected(ref InfinityRuntimeData self, out SizeBySpeedRuntimeModule ret);

    public SizeBySpeedRuntimeModule GetSizeBySpeedModule()
    {
        GetSizeBySpeedModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetRotationModule_Injected(ref InfinityRuntimeData self, out RotationRuntimeModule ret);

    public RotationRuntimeModule GetRotationModule()
    {
        GetRotationModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetRotationBySpeedModule_Injected(ref InfinityRuntimeData self, out RotationBySpeedRuntimeModule ret);

    public RotationBySpeedRuntimeModule GetRotationBySpeedModule()
    {
        GetRotationBySpeedModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetExternalForceModule_Injected(ref InfinityRuntimeData self, out ExternalForceRuntimeModule ret);

    public ExternalForceRuntimeModule GetExternalForceModule()
    {
        GetExternalForceModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetNoiseModule_Injected(ref InfinityRuntimeData self, out NoiseRuntimeModule ret);

    public NoiseRuntimeModule GetNoiseModule()
    {
        GetNoiseModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetCollisionModule_Injected(ref InfinityRuntimeData self, out CollisionRuntimeModule ret);

    /// <summary>
    /// Returns the runtime-facing collision type CollisionRuntimeModule, not the internal
    /// ICollisionModule view.
    /// </summary>
    public CollisionRuntimeModule GetCollisionModule()
    {
        GetCollisionModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetTriggerModule_Injected(ref InfinityRuntimeData self, out TriggerRuntimeModule ret);

    public TriggerRuntimeModule GetTriggerModule()
    {
        GetTriggerModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetSubEmitterModule_Injected(ref InfinityRuntimeData self, out SubEmitterRuntimeModule ret);

    /// <summary>
    /// Sub-emitter settings, read through the same ref self and out pattern as the other getters.
    /// </summary>
    public SubEmitterRuntimeModule GetSubEmitterModule()
    {
        GetSubEmitterModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetTextureSheetAnimationModule_Injected(ref InfinityRuntimeData self, out TextureSheetAnimationRuntimeModule ret);

    public TextureSheetAnimationRuntimeModule GetTextureSheetAnimationModule()
    {
        GetTextureSheetAnimationModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetLightModule_Injected(ref InfinityRuntimeData self, out LightRuntimeModule ret);

    public LightRuntimeModule GetLightModule()
    {
        GetLightModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetTrailModule_Injected(ref InfinityRuntimeData self, out TrailRuntimeModule ret);

    public TrailRuntimeModule GetTrailModule()
    {
        GetTrailModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetCustomDataModule_Injected(ref InfinityRuntimeData self, out CustomDataRuntimeModule ret);

    /// <summary>
    /// Custom data settings, fetched the same way as every other module.
    /// </summary>
    public CustomDataRuntimeModule GetCustomDataModule()
    {
        GetCustomDataModule_Injected(ref this, out var ret);
        return ret;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    static extern void GetRendererModule_Injected(ref InfinityRuntimeData self, out RendererRuntimeModule ret);

    /// <summary>
    /// Last of the module getters; like the others it adds nothing beyond the native call and the
    /// return.
    /// </summary>
    public RendererRuntimeModule GetRendererModule()
    {
        GetRendererModule_Injected(ref this, out var ret);
        return ret;
    }
}
