/*
 * Exposes the collision settings of an Infinity module to C# as thin wrappers over native
 * functions. CollisionModule holds only a native pointer, and each of its properties forwards to a
 * matching extern Get or Set method, so every read or write is a native call and nothing is cached
 * on the managed side. CollisionRuntimeModule reaches the same settings through a runtime handle.
 * Its getters first fetch a module with GetReadOnlyModule, its setters first fetch one with
 * GetWritableModule, and then each calls the matching CollisionModule method.
 * ICollisionRuntimeModule is a fixed-layout view of a runtime entry whose IsValid tests its data
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity;

//<summary>
//Module to manage Collision settings.
//</summary>
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
[NativeHeader("Modules/Infinity/Public/Modules/CollisionModule.h")]
public readonly struct CollisionModule
{
    /// <summary>
    /// Every property here is a pass-through: the setter calls the Set method below and the getter
    /// calls the Get method, so a read returns what the native side holds rather than a managed
    /// copy of the last write.
    /// </summary>
    public InfinityMinMaxCurve dampen { set { SetDampen(value); } get { return GetDampen(); } }
    public InfinityMinMaxCurve bounce { set { SetBounce(value); } get { return GetBounce(); } }
    public InfinityMinMaxCurve lifetimeLoss { set { SetLifetimeLoss(value); } get { return GetLifetimeLoss(); } }
    /// <summary>
    /// The getter calls this struct's own GetType, which hides System.Object.GetType. On a
    /// CollisionModule value, GetType() therefore yields the InfinityCollisionType, and getting the
    /// runtime Type needs a cast to object first.
    /// </summary>
    public InfinityCollisionType type { set { SetType(value); } get { return GetType(); } }
    public InfinityCollisionMode mode { set { SetMode(value); } get { return GetMode(); } }
    public InfinityCollisionQuality quality { set { SetQuality(value); } get { return GetQuality(); } }
    /// <summary>
    /// LayerMask is a bitmask with one bit per layer; for example, selecting layers 0 and 8 gives a
    /// mask value of 1 | 256 = 257.
    /// </summary>
    public LayerMask collidesWith { set { SetCollidesWith(value); } get { return GetCollidesWith(); } }
    /// <summary>
    /// No managed code relates minKillSpeed to maxKillSpeed, so any ordering rule between them is
    /// left to the native setters.
    /// </summary>
    public float minKillSpeed { set { SetMinKillSpeed(value); } get { return GetMinKillSpeed(); } }
    public float maxKillSpeed { set { SetMaxKillSpeed(value); } get { return GetMaxKillSpeed(); } }
    public float radiusScale { set { SetRadiusScale(value); } get { return GetRadiusScale(); } }
    public float colliderForce { set { SetColliderForce(value); } get { return GetColliderForce(); } }
    public float voxelSize { set { SetVoxelSize(value); } get { return GetVoxelSize(); } }
    public int maxCollisionShapes { set { SetMaxCollisionShapes(value); } get { return GetMaxCollisionShapes(); } }
    public bool enabled { set { SetEnabled(value); } get { return GetEnabled(); } }
    /// <summary>
    /// The three multiplyBy flags map to the MultiplyColliderForceBy natives, so they modify
    /// colliderForce even though their property names leave it out.
    /// </summary>
    public bool multiplyByCollisionAngle { set { SetMultiplyColliderForceByCollisionAngle(value); } get { return GetMultiplyColliderForceByCollisionAngle(); } }
    public bool multiplyByParticleSpeed { set { SetMultiplyColliderForceByParticleSpeed(value); } get { return GetMultiplyColliderForceByParticleSpeed(); } }
    public bool multiplyByParticleSize { set { SetMultiplyColliderForceByParticleSize(value); } get { return GetMultiplyColliderForceByParticleSize(); } }
    /// <summary>
    /// This property and sendCollisionMessages forward to differently named natives,
    /// CollidesWithDynamic and UsesCollisionMessages, so search for those names when tracing them.
    /// </summary>
    public bool enableDynamicColliders { set { SetCollidesWithDynamic(value); } get { return GetCollidesWithDynamic(); } }
    public bool sendCollisionMessages { set { SetUsesCollisionMessages(value); } get { return GetUsesCollisionMessages(); } }

    /// <summary>
    /// This is the struct's only state. Copying a CollisionModule copies this pointer, so every
    /// copy reads and writes the same native module. In the shown code it gets a value only from
    /// structs returned by the extern GetReadOnlyModule and GetWritableModule, and a default
    /// CollisionModule holds IntPtr.Zero.
    /// </summary>
    internal readonly IntPtr m_ModulePtr;

    /// <summary>
    /// Each extern below is implemented by the native function named in its attribute.
    /// HasExplicitThis hands this struct to that function as its receiver, which is how m_ModulePtr
    /// reaches native code. IsThreadSafe marks the call as thread safe for the binding layer.
    /// </summary>
    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetDampen", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetDampen();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetDampen", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetDampen(InfinityMinMaxCurve dampen);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetBounce", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetBounce();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetBounce", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetBounce(InfinityMinMaxCurve bounce);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetLifetimeLoss", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityMinMaxCurve GetLifetimeLoss();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetLifetimeLoss", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetLifetimeLoss(InfinityMinMaxCurve loss);

    /// <summary>
    /// This method shares its name with Object.GetType but returns the collision type; see the type
    /// property.
    /// </summary>
    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetType", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityCollisionType GetType();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetType", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetType(InfinityCollisionType type);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMode", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityCollisionMode GetMode();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMode", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMode(InfinityCollisionMode mode);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetQuality", IsThreadSafe = true, HasExplicitThis = true)]
    public extern InfinityCollisionQuality GetQuality();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetQuality", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetQuality(InfinityCollisionQuality quality);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetCollidesWith", IsThreadSafe = true, HasExplicitThis = true)]
    public extern LayerMask GetCollidesWith();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetCollidesWith", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetCollidesWith(LayerMask collidesWith);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMinKillSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern float GetMinKillSpeed();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMinKillSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMinKillSpeed(float minKillSpeed);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMaxKillSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern float GetMaxKillSpeed();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMaxKillSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMaxKillSpeed(float maxKillSpeed);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetRadiusScale", IsThreadSafe = true, HasExplicitThis = true)]
    public extern float GetRadiusScale();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetRadiusScale", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetRadiusScale(float radiusScale);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetColliderForce", IsThreadSafe = true, HasExplicitThis = true)]
    public extern float GetColliderForce();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetColliderForce", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetColliderForce(float colliderForce);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetVoxelSize", IsThreadSafe = true, HasExplicitThis = true)]
    public extern float GetVoxelSize();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetVoxelSize", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetVoxelSize(float voxelSize);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMaxCollisionShapes", IsThreadSafe = true, HasExplicitThis = true)]
    public extern int GetMaxCollisionShapes();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMaxCollisionShapes", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMaxCollisionShapes(int maxCollisionShapes);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetEnabled();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetEnabled", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetEnabled(bool enabled);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMultiplyColliderForceByCollisionAngle", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetMultiplyColliderForceByCollisionAngle();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMultiplyColliderForceByCollisionAngle", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMultiplyColliderForceByCollisionAngle(bool multiplyByCollisionAngle);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMultiplyColliderForceByParticleSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetMultiplyColliderForceByParticleSpeed();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMultiplyColliderForceByParticleSpeed", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMultiplyColliderForceByParticleSpeed(bool multiplyByParticleSpeed);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetMultiplyColliderForceByParticleSize", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetMultiplyColliderForceByParticleSize();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetMultiplyColliderForceByParticleSize", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetMultiplyColliderForceByParticleSize(bool multiplyByParticleSize);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetCollidesWithDynamic", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetCollidesWithDynamic();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetCollidesWithDynamic", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetCollidesWithDynamic(bool enableDynamicColliders);

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::GetUsesCollisionMessages", IsThreadSafe = true, HasExplicitThis = true)]
    public extern bool GetUsesCollisionMessages();

    [NativeMethod(Name = "ModuleBindings::CollisionBindings::SetUsesCollisionMessages", IsThreadSafe = true, HasExplicitThis = true)]
    public extern void SetUsesCollisionMessages(bool sendCollisionMessages);
}

/// <summary>
/// Sequential layout keeps m_data ahead of m_detached, and the U1 attribute marshals the bool as
/// one byte instead of the four-byte default, giving a pointer followed by a one-byte flag.
/// </summary>
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
[StructLayout(LayoutKind.Sequential)]
internal readonly struct ICollisionRuntimeModule
{
    readonly IntPtr m_data;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool m_detached;

    /// <summary>
    /// Only m_data is tested here. m_detached is not read, so an entry with non-null data reports
    /// valid whatever its flag holds.
    /// </summary>
    internal bool IsValid()
    {
        return m_data != IntPtr.Zero;
    }
}

/// <summary>
/// This struct reaches the same settings through a handle. Each property makes two native calls:
/// one to fetch a CollisionModule for reading or writing, and one to get or set the value on it.
/// </summary>
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct CollisionRuntimeModule
{
    /// <summary>
    /// This handle is the struct's only state; copies of the struct share it, and a default struct
    /// holds IntPtr.Zero.
    /// </summary>
    internal IntPtr m_Ptr;

    /// <summary>
    /// None of the property wrappers below call CheckDetached, so a caller that depends on the
    /// detached state has to query it directly.
    /// </summary>
    [NativeMethod(Name = "InfinityRuntimeDataBindings::CollisionRuntimeBindings::CheckDetached")]
    extern public bool CheckDetached();

    /// <summary>
    /// Every getter below fetches a fresh module through this call rather than keeping one.
    /// </summary>
    [NativeMethod(Name = "InfinityRuntimeDataBindings::CollisionRuntimeBindings::GetReadMod")]
    extern public CollisionModule GetReadOnlyModule();

    /// <summary>
    /// Setters fetch a writable module on every assignment, so setting five properties in a row
    /// costs ten native calls: five GetWritableModule calls plus five setter calls.
    /// </summary>
    [NativeMethod(Name = "InfinityRuntimeDataBindings::CollisionRuntimeBindings::GetWriteMod")]
    extern public CollisionModule GetWritableModule();

    /// <summary>
    /// Reads and writes go through different module fetches, so a value read back after a set comes
    /// from GetReadOnlyModule, not from the module that was just written.
    /// </summary>
    public bool enabled { set { GetWritableModule().SetEnabled(value); } get => GetReadOnlyModule().GetEnabled(); }
    public InfinityCollisionType type { set { GetWritableModule().SetType(value); } get => GetReadOnlyModule().GetType(); }
    public InfinityCollisionMode mode { set { GetWritableModule().SetMode(value); } get => GetReadOnlyModule().GetMode(); }
    public InfinityMinMaxCurve dampen { set { GetWritableModule().SetDampen(value); } get => GetReadOnlyModule().GetDampen(); }
    public InfinityMinMaxCurve bounce { set { GetWritableModule().SetBounce(value); } get => GetReadOnlyModule().GetBounce(); }
    public InfinityMinMaxCurve lifetimeLoss { set { GetWritableModule().SetLifetimeLoss(value); } get => GetReadOnlyModule().GetLifetimeLoss(); }
    public float minKillSpeed { set { GetWritableModule().SetMinKillSpeed(value); } get => GetReadOnlyModule().GetMinKillSpeed(); }
    public float maxKillSpeed { set { GetWritableModule().SetMaxKillSpeed(value); } get => GetReadOnlyModule().GetMaxKillSpeed(); }
    public float radiusScale { set { GetWritableModule().SetRadiusScale(value); } get => GetReadOnlyModule().GetRadiusScale(); }
    public float colliderForce { set { GetWritableModule().SetColliderForce(value); } get => GetReadOnlyModule().GetColliderForce(); }
    public InfinityCollisionQuality quality { set { GetWritableModule().SetQuality(value); } get => GetReadOnlyModule().GetQuality(); }
    public LayerMask collidesWith { set { GetWritableModule().SetCollidesWith(value); } get => GetReadOnlyModule().GetCollidesWith(); }
    public int maxCollisionShapes { set { GetWritableModule().SetMaxCollisionShapes(value); } get => GetReadOnlyModule().GetMaxCollisionShapes(); }
    public float voxelSize { set { GetWritableModule().SetVoxelSize(value); } get => GetReadOnlyModule().GetVoxelSize(); }
    public bool multiplyByCollisionAngle { set { GetWritableModule().SetMultiplyColliderForceByCollisionAngle(value); } get => GetReadOnlyModule().GetMultiplyColliderForceByCollisionAngle(); }
    public bool multiplyByParticleSpeed { set { GetWritableModule().SetMultiplyColliderForceByParticleSpeed(value); } get => GetReadOnlyModule().GetMultiplyColliderForceByParticleSpeed(); }
    public bool multiplyByParticleSize { set { GetWritableModule().SetMultiplyColliderForceByParticleSize(value); } get => GetReadOnlyModule().GetMultiplyColliderForceByParticleSize(); }
    public bool enableDynamicColliders { set { GetWritableModule().SetCollidesWithDynamic(value); } get => GetReadOnlyModule().GetCollidesWithDynamic(); }
    public bool sendCollisionMessages { set { GetWritableModule().SetUsesCollisionMessages(value); } get => GetReadOnlyModule().GetUsesCollisionMessages(); }
}
