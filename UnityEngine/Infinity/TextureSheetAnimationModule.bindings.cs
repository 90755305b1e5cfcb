/*
 * Exposes script accessors for a particle texture sheet animation module whose data lives in
 * native memory. The public module struct turns each property into a Get/Set method pair, and each
 * method makes one internal call that passes the struct by reference, so nothing is cached on the
 * managed side. The runtime module resolves a module from native code on every access: a read-only
 * one for getters and sprite queries, and a writable one for setters and sprite edits. An internal
 * read-only struct mirrors the native field layout and returns stored values without native calls,
 * except for its sprite methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
// Script interface for a particle texture sheet animation module.
[NativeHeader("Modules/Infinity/Public/Modules/TextureSheetAnimationModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
public struct TextureSheetAnimationModule
{
    /// <summary>
    /// The only field. Copies of this struct carry the same pointer value, so a setter called on a
    /// copy still hands native code the same pointer.
    /// </summary>
    internal IntPtr m_ModulePtr;

    // Enable/disable animating UVs over lifetime.
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetEnabled_Injected(ref TextureSheetAnimationModule _unity_self);

    /// <summary>
    /// The bool is passed by value and is not checked on the managed side. Validation, if any,
    /// happens in native code.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetEnabled_Injected(ref TextureSheetAnimationModule _unity_self, bool enabled);

    public bool GetEnabled() => GetEnabled_Injected(ref this);

    public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

    /// <summary>
    /// Both accessors forward to GetEnabled/SetEnabled, so the property and the methods share one
    /// native path. Keep it that way when adding logic.
    /// </summary>
    public bool enabled
    {
        get => GetEnabled();
        set => SetEnabled(value);
    }

    /// <summary>
    /// Same shape as the enabled pair: a bool read and written through separate internal calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool GetUseFullPrecision_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetUseFullPrecision_Injected(ref TextureSheetAnimationModule _unity_self, bool enabled);

    public bool GetUseFullPrecision() => GetUseFullPrecision_Injected(ref this);

    public void SetUseFullPrecision(bool enabled) => SetUseFullPrecision_Injected(ref this, enabled);

    public bool useFullPrecision
    {
        get => GetUseFullPrecision();
        set => SetUseFullPrecision(value);
    }

    /// <summary>
    /// Curve getters return through an out parameter, and setters pass a ref, because
    /// InfinityMinMaxCurve is a struct handed across the native boundary.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetFrameOverTime_Injected(ref TextureSheetAnimationModule _unity_self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetFrameOverTime_Injected(ref TextureSheetAnimationModule _unity_self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetFrameOverTime() { GetFrameOverTime_Injected(ref this, out InfinityMinMaxCurve ret); return ret; }

    /// <summary>
    /// The value arrives by copy and that local copy is passed by ref, so native code never aliases
    /// the caller's variable.
    /// </summary>
    public void SetFrameOverTime(InfinityMinMaxCurve value) => SetFrameOverTime_Injected(ref this, ref value);

    // Sprite frame represented by the first texture sheet tile over the particle's lifetime.
    public InfinityMinMaxCurve frameOverTime
    {
        get => GetFrameOverTime();
        set => SetFrameOverTime(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetStartFrame_Injected(ref TextureSheetAnimationModule _unity_self, out InfinityMinMaxCurve ret);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetStartFrame_Injected(ref TextureSheetAnimationModule _unity_self, ref InfinityMinMaxCurve value);

    public InfinityMinMaxCurve GetStartFrame() { GetStartFrame_Injected(ref this, out InfinityMinMaxCurve ret); return ret; }

    public void SetStartFrame(InfinityMinMaxCurve value) => SetStartFrame_Injected(ref this, ref value);

    // Sprite frame represented by the first texture sheet tile at the start of the particle's lifetime.
    public InfinityMinMaxCurve startFrame
    {
        get => GetStartFrame();
        set => SetStartFrame(value);
    }

    /// <summary>
    /// Vector2 uses the same out/ref pattern as the curves. No ordering between x and y is enforced
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetSpeedRange_Injected(ref TextureSheetAnimationModule _unity_self, out Vector2 ret);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetSpeedRange_Injected(ref TextureSheetAnimationModule _unity_self, ref Vector2 value);

    public Vector2 GetSpeedRange() { GetSpeedRange_Injected(ref this, out Vector2 ret); return ret; }

    public void SetSpeedRange(Vector2 value) => SetSpeedRange_Injected(ref this, ref value);

    public Vector2 speedRange
    {
        get => GetSpeedRange();
        set => SetSpeedRange(value);
    }

    /// <summary>
    /// Enum values cross as plain values. Any integer cast to InfinityAnimationMode reaches native
    /// code unchecked.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityAnimationMode GetMode_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetMode_Injected(ref TextureSheetAnimationModule _unity_self, InfinityAnimationMode value);

    public InfinityAnimationMode GetMode() => GetMode_Injected(ref this);

    public void SetMode(InfinityAnimationMode value) => SetMode_Injected(ref this, value);

    // What UV source to use for the animation.
    public InfinityAnimationMode mode
    {
        get => GetMode();
        set => SetMode(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityAnimationTimeMode GetTimeMode_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetTimeMode_Injected(ref TextureSheetAnimationModule _unity_self, InfinityAnimationTimeMode value);

    public InfinityAnimationTimeMode GetTimeMode() => GetTimeMode_Injected(ref this);

    public void SetTimeMode(InfinityAnimationTimeMode value) => SetTimeMode_Injected(ref this, value);

    // What time base is used to calculate animation speed.
    public InfinityAnimationTimeMode timeMode
    {
        get => GetTimeMode();
        set => SetTimeMode(value);
    }

    /// <summary>
    /// The grid type is exposed under the property name `animation`, not under its getter's name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityAnimationGridType GetAnimationGridType_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetAnimationGridType_Injected(ref TextureSheetAnimationModule _unity_self, InfinityAnimationGridType value);

    public InfinityAnimationGridType GetAnimationGridType() => GetAnimationGridType_Injected(ref this);

    public void SetAnimationGridType(InfinityAnimationGridType value) => SetAnimationGridType_Injected(ref this, value);

    // The grid type that the animation will be played on.
    public InfinityAnimationGridType animation
    {
        get => GetAnimationGridType();
        set => SetAnimationGridType(value);
    }

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern InfinityAnimationRowMode GetRowMode_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetRowMode_Injected(ref TextureSheetAnimationModule _unity_self, InfinityAnimationRowMode value);

    public InfinityAnimationRowMode GetRowMode() => GetRowMode_Injected(ref this);

    public void SetRowMode(InfinityAnimationRowMode value) => SetRowMode_Injected(ref this, value);

    // Determines how a single row in a sprite sheet is chosen.
    public InfinityAnimationRowMode rowMode
    {
        get => GetRowMode();
        set => SetRowMode(value);
    }

    /// <summary>
    /// The float goes to native code as is. No clamping happens here for zero or negative rates.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetFPS_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetFPS_Injected(ref TextureSheetAnimationModule _unity_self, float value);

    public float GetFPS() => GetFPS_Injected(ref this);

    public void SetFPS(float value) => SetFPS_Injected(ref this, value);

    // Speed of the tile index change for UV based animations.
    public float fps
    {
        get => GetFPS();
        set => SetFPS(value);
    }

    /// <summary>
    /// Stored as a float, so fractional cycle counts pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern float GetCycleCount_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetCycleCount_Injected(ref TextureSheetAnimationModule _unity_self, float value);

    public float GetCycleCount() => GetCycleCount_Injected(ref this);

    public void SetCycleCount(float value) => SetCycleCount_Injected(ref this, value);

    // How many times the animation should cycle during a particle's lifetime.
    public float cycleCount
    {
        get => GetCycleCount();
        set => SetCycleCount(value);
    }

    /// <summary>
    /// The two tile counts are read by separate calls but written together by one call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetTileCountX_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetTileCountY_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetTileCounts_Injected(ref TextureSheetAnimationModule _unity_self, int valueX, int valueY);

    public int GetTileCountX() => GetTileCountX_Injected(ref this);

    public int GetTileCountY() => GetTileCountY_Injected(ref this);

    public void SetTileCounts(int valueX, int valueY) => SetTileCounts_Injected(ref this, valueX, valueY);

    // Get/set number of tiles along the U and V axis.
    public Vector2Int numTiles
    {
        // Two native calls build the pair. For example, a 4 by 2 sheet gives GetTileCountX() = 4
        // and GetTileCountY() = 2, so the result is (4, 2).
        get => new Vector2Int(GetTileCountX(), GetTileCountY());
        // One call writes both axes, so the two counts never pass through a state where only one
        // has changed.
        set => SetTileCounts(value.x, value.y);
    }

    /// <summary>
    /// The index is forwarded without any bounds check against numTiles on the managed side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetRowIndex_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetRowIndex_Injected(ref TextureSheetAnimationModule _unity_self, int value);

    public int GetRowIndex() => GetRowIndex_Injected(ref this);

    public void SetRowIndex(int value) => SetRowIndex_Injected(ref this, value);

    // For Single Row mode, specifies which row of the texture sheet to use.
    public int rowIndex
    {
        get => GetRowIndex();
        set => SetRowIndex(value);
    }

    /// <summary>
    /// The mask is a plain int. Its bit meanings are interpreted by native code.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetUVChannelMask_Injected(ref TextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetUVChannelMask_Injected(ref TextureSheetAnimationModule _unity_self, int value);

    public int GetUVChannelMask() => GetUVChannelMask_Injected(ref this);

    public void SetUVChannelMask(int value) => SetUVChannelMask_Injected(ref this, value);

    // Specifies the UV channel information that sprites will be affected.
    public int uvChannelMask
    {
        get => GetUVChannelMask();
        set => SetUVChannelMask(value);
    }

    /// <summary>
    /// The index goes to native code unchanged. No managed range check against GetSpriteCount()
    /// happens first.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern Sprite GetSprite_Injected(ref TextureSheetAnimationModule _unity_self, int index);

    [NativeMethod(IsThreadSafe = true)]
    public Sprite GetSprite(int index) => GetSprite_Injected(ref this, index);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSpriteCount_Injected(ref TextureSheetAnimationModule _unity_self);

    [NativeMethod(IsThreadSafe = true)]
    public int GetSpriteCount() => GetSpriteCount_Injected(ref this);

    /// <summary>
    /// Native code fills the caller's array in place ([Out]) and returns an int count.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSprites_Injected(ref TextureSheetAnimationModule _unity_self, [Out] Sprite[] sprites, int size, int offset);

    [NativeMethod(IsThreadSafe = true)]
    public int GetSprites([Out][NotNull("ArgumentNullException")]Sprite[] sprites, int size, int offset) => GetSprites_Injected(ref this, sprites, size, offset);

    public int GetSprites([Out]Sprite[] sprites, int size)
    {
        // Fills from offset 0. For example, GetSprites(arr, 3) becomes GetSprites(arr, 3, 0).
        return GetSprites(sprites, size, 0);
    }

    public int GetSprites([Out]Sprite[] sprites)
    {
        // Chains through the two-argument overload. GetSprites(arr) becomes GetSprites(arr, -1),
        // which becomes GetSprites(arr, -1, 0), so native code receives size -1 and offset 0.
        return GetSprites(sprites, -1);
    }

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void AddSprite_Injected(ref TextureSheetAnimationModule _unity_self, Sprite sprite);

    /// <summary>
    /// The sprite parameter is marked NotNull with ArgumentNullException.
    /// </summary>
    public void AddSprite([NotNull("ArgumentNullException")] Sprite sprite) => AddSprite_Injected(ref this, sprite);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void RemoveSpriteAtIndex_Injected(ref TextureSheetAnimationModule _unity_self, int index);

    /// <summary>
    /// A private wrapper. The public entry point is RemoveSprite(int), which keeps the name paired
    /// with the by-sprite overload.
    /// </summary>
    private void RemoveSpriteAtIndex(int index) => RemoveSpriteAtIndex_Injected(ref this, index);

    public void RemoveSprite(int index)
    {
        // Because int cannot be null, a null literal passed to RemoveSprite binds to the Sprite
        // overload below, not to this one.
        RemoveSpriteAtIndex(index);
    }

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void RemoveSprite_Injected(ref TextureSheetAnimationModule _unity_self, Sprite sprite);

    public void RemoveSprite([NotNull("ArgumentNullException")] Sprite sprite) => RemoveSprite_Injected(ref this, sprite);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void RemoveAllSprites_Injected(ref TextureSheetAnimationModule _unity_self);

    /// <summary>
    /// Clears the sprite list in a single native call rather than removing sprites one by one.
    /// </summary>
    public void RemoveAllSprites() => RemoveAllSprites_Injected(ref this);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void SetSprite_Injected(ref TextureSheetAnimationModule _unity_self, int index, Sprite sprite);

    /// <summary>
    /// Replaces the sprite at an existing index. The index is not range-checked on the managed
    /// side, and the sprite is marked NotNull.
    /// </summary>
    public void SetSprite(int index, [NotNull("ArgumentNullException")] Sprite sprite) => SetSprite_Injected(ref this, index, sprite);
}

// Read-only view of the native texture sheet animation module data.
[NativeHeader("Modules/Infinity/Public/Modules/TextureSheetAnimationModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
internal readonly struct ITextureSheetAnimationModule
{
    /// <summary>
    /// The readonly fields mirror the native data in declaration order, which fixes the struct's
    /// sequential layout. Reordering, inserting or retyping fields changes the offsets that native
    /// code and the pointer reads below depend on.
    /// </summary>
    readonly IInfinityMinMaxCurve      m_FrameOverTime;
    readonly IInfinityMinMaxCurve      m_StartFrame;
    readonly Vector2                     m_SpeedRange;
    readonly IntPtr                      m_SpritesPtr;

    readonly InfinityAnimationMode             m_Mode;
    readonly InfinityAnimationTimeMode         m_TimeMode;
    readonly InfinityAnimationGridType         m_Animation;
    readonly InfinityAnimationRowMode          m_RowMode;
    readonly float                             m_FPS;
    readonly float                             m_CycleCount;
    readonly int                               m_TileCountX;
    readonly int                               m_TileCountY;
    readonly int                               m_RowIndex;
    readonly int                               m_UVChannelMask;

    /// <summary>
    /// U1 marshals each bool as one byte instead of the default four-byte Win32 BOOL, which keeps
    /// the bool fields' sizes in line with the layout above.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    readonly bool                             m_Enabled;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool                             m_UseFullPrecision;

    /// <summary>
    /// These externs take the struct as `in`, a readonly reference, so the whole struct is not
    /// copied per call and cannot be modified through the parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern Sprite GetSprite_Injected(in ITextureSheetAnimationModule _unity_self, int index);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSpriteCount_Injected(in ITextureSheetAnimationModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern int GetSprites_Injected(in ITextureSheetAnimationModule _unity_self, [Out] Sprite[] sprites, int size, int offset);

    /// <summary>
    /// These getters return the struct's own fields directly, with no internal call, unlike the
    /// public module, where every read crosses into native code.
    /// </summary>
    internal bool enabled {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_Enabled; }}
    internal bool useFullPrecision {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_UseFullPrecision; }}
    internal InfinityAnimationMode          mode            {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_Mode; }}
    internal InfinityAnimationTimeMode      timeMode        {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_TimeMode; }}
    internal float                          fps             {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_FPS; }}
    internal float                          cycleCount      {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_CycleCount; }}
    internal InfinityAnimationGridType       animation       {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_Animation; }}
    internal InfinityAnimationRowMode        rowMode         {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_RowMode; }}
    internal unsafe IInfinityMinMaxCurve*    frameOverTime   {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return (IInfinityMinMaxCurve*)(void*)m_Ptr; }}
    internal unsafe IInfinityMinMaxCurve*    startFrame      {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return (IInfinityMinMaxCurve*)(void*)(m_Ptr + IInfinityMinMaxCurve.StructSize); }}
    internal Vector2                        speedRange      {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_SpeedRange; }}
    /// <summary>
    /// Built from two stored fields, so it costs no native call, whereas the public module makes
    /// two calls for the same pair.
    /// </summary>
    internal Vector2Int                     numTiles        {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return new Vector2Int(m_TileCountX, m_TileCountY); }}
    internal int                            rowIndex        {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_RowIndex; }}
    internal int                            uvChannelMask   {[MethodImpl(MethodImplOptions.AggressiveInlining)]get { return m_UVChannelMask; }}

    [NativeMethod(IsThreadSafe = true)]
    internal Sprite GetSprite(int index) => GetSprite_Injected(in this, index);

    [NativeMethod(IsThreadSafe = true)]
    internal int GetSpriteCount() => GetSpriteCount_Injected(in this);

    [NativeMethod(IsThreadSafe = true)]
    internal int GetSprites([Out][NotNull("ArgumentNullException")]Sprite[] sprites, int size, int offset) => GetSprites_Injected(in this, sprites, size, offset);

    /// <summary>
    /// Mirrors the public overload: size is kept and offset is 0.
    /// </summary>
    internal int GetSprites([Out] Sprite[] sprites, int size)
    {
        return this.GetSprites(sprites, size, 0);
    }

    internal int GetSprites([Out] Sprite[] sprites)
    {
        // Mirrors the public overload: size -1, then offset 0, reaches the three-argument method.
        return this.GetSprites(sprites, -1);
    }

    /// <summary>
    /// Declared after the bool fields, so it also occupies a place in the layout described above.
    /// </summary>
    readonly IntPtr m_Ptr;

    internal unsafe ITextureSheetAnimationModule* GetModulePtr()
    {
        // Reinterprets the stored pointer as a pointer to this struct type, without copying or
        // checking it.
        return (ITextureSheetAnimationModule*)(void*)m_Ptr;
    }
}

/// <summary>
/// A runtime handle that resolves a TextureSheetAnimationModule from native code for each access.
/// Reads go through GetReadOnlyModule, and writes and sprite edits go through GetWritableModule.
/// </summary>
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct TextureSheetAnimationRuntimeModule
{
    /// <summary>
    /// The handle's only state. It is passed by reference to every injected call.
    /// </summary>
    internal IntPtr m_Ptr;

    /// <summary>
    /// Returns whatever the native check reports. No managed member consults it before resolving a
    /// module.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool CheckDetached_Injected(ref TextureSheetAnimationRuntimeModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetReadOnlyModule_Injected(ref TextureSheetAnimationRuntimeModule _unity_self, out TextureSheetAnimationModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetWritableModule_Injected(ref TextureSheetAnimationRuntimeModule _unity_self, out TextureSheetAnimationModule ret);

    public bool CheckDetached() => CheckDetached_Injected(ref this);

    /// <summary>
    /// Each call returns a new module struct filled through an out parameter. Nothing is cached
    /// between calls.
    /// </summary>
    public TextureSheetAnimationModule GetReadOnlyModule() { GetReadOnlyModule_Injected(ref this, out TextureSheetAnimationModule ret); return ret; }

    /// <summary>
    /// Every setter and sprite mutation below obtains its module here. Getters never do.
    /// </summary>
    public TextureSheetAnimationModule GetWritableModule() { GetWritableModule_Injected(ref this, out TextureSheetAnimationModule ret); return ret; }

    /// <summary>
    /// Each property access makes two native calls: one to resolve the module and one to read or
    /// write the value.
    /// </summary>
    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
    }
    public bool useFullPrecision
    {
        get => GetReadOnlyModule().GetUseFullPrecision();
        set => GetWritableModule().SetUseFullPrecision(value);
    }
    public InfinityAnimationMode mode
    {
        get => GetReadOnlyModule().GetMode();
        set => GetWritableModule().SetMode(value);
    }
    public InfinityAnimationTimeMode timeMode
    {
        get => GetReadOnlyModule().GetTimeMode();
        set => GetWritableModule().SetTimeMode(value);
    }
    public float fps
    {
        get => GetReadOnlyModule().GetFPS();
        set => GetWritableModule().SetFPS(value);
    }
    public float cycleCount
    {
        get => GetReadOnlyModule().GetCycleCount();
        set => GetWritableModule().SetCycleCount(value);
    }
    public InfinityAnimationGridType animation
    {
        get => GetReadOnlyModule().GetAnimationGridType();
        set => GetWritableModule().SetAnimationGridType(value);
    }
    public InfinityAnimationRowMode rowMode
    {
        get => GetReadOnlyModule().GetRowMode();
        set => GetWritableModule().SetRowMode(value);
    }
    public InfinityMinMaxCurve frameOverTime
    {
        get => GetReadOnlyModule().GetFrameOverTime();
        set => GetWritableModule().SetFrameOverTime(value);
    }
    public InfinityMinMaxCurve startFrame
    {
        get => GetReadOnlyModule().GetStartFrame();
        set => GetWritableModule().SetStartFrame(value);
    }
    public Vector2     speedRange { get => GetReadOnlyModule().GetSpeedRange();  set => GetWritableModule().SetSpeedRange(value); }
    public Vector2Int numTiles
    {
        // Resolves the read-only module twice, once per axis, so a read costs four native calls.
        // The setter resolves one writable module and writes both axes together.
        get => new Vector2Int(GetReadOnlyModule().GetTileCountX(), GetReadOnlyModule().GetTileCountY());
        set => GetWritableModule().SetTileCounts(value.x, value.y);
    }

    public int rowIndex
    {
        get => GetReadOnlyModule().GetRowIndex();
        set => GetWritableModule().SetRowIndex(value);
    }
    public int uvChannelMask
    {
        get => GetReadOnlyModule().GetUVChannelMask();
        set => GetWritableModule().SetUVChannelMask(value);
    }

    /// <summary>
    /// Sprite queries go through the read-only module, as the property getters do.
    /// </summary>
    public Sprite GetSprite(int index)
    {
        return GetReadOnlyModule().GetSprite(index);
    }

    public int GetSpriteCount()
    {
        return GetReadOnlyModule().GetSpriteCount();
    }

    public int GetSprites([Out]Sprite[] sprites, int size, int offset)
    {
        // Forwards all three arguments, so the NotNull check applies through the module's
        // three-argument overload.
        return GetReadOnlyModule().GetSprites(sprites, size, offset);
    }

    public int GetSprites([Out]Sprite[] sprites, int size)
    {
        // The module overload supplies offset 0.
        return GetReadOnlyModule().GetSprites(sprites, size);
    }

    public int GetSprites([Out]Sprite[] sprites)
    {
        // The module overloads supply size -1 and offset 0.
        return GetReadOnlyModule().GetSprites(sprites);
    }

    /// <summary>
    /// This parameter has no NotNull marker, but the module's AddSprite that it calls has one.
    /// </summary>
    public void AddSprite(Sprite sprite)
    {
        GetWritableModule().AddSprite(sprite);
    }

    public void RemoveSprite(int index)
    {
        // Removes by index through a newly resolved writable module.
        GetWritableModule().RemoveSprite(index);
    }

    public void RemoveSprite(Sprite sprite)
    {
        // Removal by reference. Resolution follows the same rules as the module overload,
        // including that a null literal binds here.
        GetWritableModule().RemoveSprite(sprite);
    }

    public void RemoveAllSprites()
    {
        // A single forwarded call, so all sprites are cleared through one writable module.
        GetWritableModule().RemoveAllSprites();
    }

    public void SetSprite(int index, Sprite sprite)
    {
        // The index and sprite pass through unchanged. The module's SetSprite marks the sprite
        // NotNull.
        GetWritableModule().SetSprite(index, sprite);
    }
}
} // namespace UnityEngine.Infinity
