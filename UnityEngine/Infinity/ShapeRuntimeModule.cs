/*
 * Exposes a shape module's settings as properties on a handle held in m_Ptr, and every property
 * access crosses into native code twice. A getter first calls GetReadOnlyModule to obtain a
 * ShapeModule and then calls that module's matching Get method. A setter does the same through
 * GetWritableModule and the matching Set method. No value is cached on the managed side, so each
 * read reflects native state at the moment of the call, and reading several properties in a row
 * repeats the GetReadOnlyModule call each time. New properties should keep this split, with reads
 * going through the read-only module and writes through the writable one.
 */
using System;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct ShapeRuntimeModule
{
    /// <summary>
    /// Handle passed to the native binding functions as the explicit this; the struct holds nothing
    /// else, so copies of it point at the same native target.
    /// </summary>
    internal IntPtr m_Ptr;

    /// <summary>
    /// Implemented by the named native binding, which receives this struct as its explicit first
    /// argument; no property here calls it, so callers who need it must invoke it themselves.
    /// </summary>
    [FreeFunction(Name = "ShapeRuntimeModuleBindings::CheckDetached", HasExplicitThis = true)]
    public extern bool CheckDetached();

    /// <summary>
    /// Every getter below calls this to get the ShapeModule it reads from, and fetches it again on
    /// each property read instead of keeping it.
    /// </summary>
    [FreeFunction(Name = "ShapeRuntimeModuleBindings::GetReadOnlyModule", HasExplicitThis = true)]
    public extern ShapeModule GetReadOnlyModule();

    /// <summary>
    /// Every setter goes through this call, so each assignment costs two native calls: one to get
    /// the module and one for the Set method.
    /// </summary>
    [FreeFunction(Name = "ShapeRuntimeModuleBindings::GetWritableModule", HasExplicitThis = true)]
    public extern ShapeModule GetWritableModule();

    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
    }

    public InfinityShapeType shapeType
    {
        get => GetReadOnlyModule().GetShapeType();
        set => GetWritableModule().SetShapeType(value);
    }

    /// <summary>
    /// Radius, arc and mesh each expose the same four-part group of value, mode, spread and speed,
    /// with mode typed InfinityMultiModeValue and speed typed InfinityMinMaxCurve.
    /// </summary>
    public float radiusValue
    {
        get => GetReadOnlyModule().GetRadiusValue();
        set => GetWritableModule().SetRadiusValue(value);
    }

    public InfinityMultiModeValue radiusMode
    {
        get => GetReadOnlyModule().GetRadiusMode();
        set => GetWritableModule().SetRadiusMode(value);
    }

    public float radiusSpread
    {
        get => GetReadOnlyModule().GetRadiusSpread();
        set => GetWritableModule().SetRadiusSpread(value);
    }

    public InfinityMinMaxCurve radiusSpeed
    {
        get => GetReadOnlyModule().GetRadiusSpeed();
        set => GetWritableModule().SetRadiusSpeed(value);
    }

    public float angle
    {
        get => GetReadOnlyModule().GetAngle();
        set => GetWritableModule().SetAngle(value);
    }

    public float length
    {
        get => GetReadOnlyModule().GetLength();
        set => GetWritableModule().SetLength(value);
    }

    public float radiusThickness
    {
        get => GetReadOnlyModule().GetRadiusThickness();
        set => GetWritableModule().SetRadiusThickness(value);
    }

    public float donutRadius
    {
        get => GetReadOnlyModule().GetDonutRadius();
        set => GetWritableModule().SetDonutRadius(value);
    }

    public Vector3 boxThickness
    {
        get => GetReadOnlyModule().GetBoxThickness();
        set => GetWritableModule().SetBoxThickness(value);
    }

    public float arcValue
    {
        get => GetReadOnlyModule().GetArcValue();
        set => GetWritableModule().SetArcValue(value);
    }

    public InfinityMultiModeValue arcMode
    {
        get => GetReadOnlyModule().GetArcMode();
        set => GetWritableModule().SetArcMode(value);
    }

    public float arcSpread
    {
        get => GetReadOnlyModule().GetArcSpread();
        set => GetWritableModule().SetArcSpread(value);
    }

    public InfinityMinMaxCurve arcSpeed
    {
        get => GetReadOnlyModule().GetArcSpeed();
        set => GetWritableModule().SetArcSpeed(value);
    }

    /// <summary>
    /// Vector3 is a struct, so a single component cannot be assigned through this property or
    /// through rotation and scale; read the vector, change the copy, and assign the whole vector
    /// back.
    /// </summary>
    public Vector3 position
    {
        get => GetReadOnlyModule().GetPosition();
        set => GetWritableModule().SetPosition(value);
    }

    public Vector3 rotation
    {
        get => GetReadOnlyModule().GetRotation();
        set => GetWritableModule().SetRotation(value);
    }

    public Vector3 scale
    {
        get => GetReadOnlyModule().GetScale();
        set => GetWritableModule().SetScale(value);
    }

    public InfinityMeshShapeMode meshShapeMode
    {
        get => GetReadOnlyModule().GetMeshShapeMode();
        set => GetWritableModule().SetMeshShapeMode(value);
    }

    public int meshMaterialIndex
    {
        get => GetReadOnlyModule().GetMeshMaterialIndex();
        set => GetWritableModule().SetMeshMaterialIndex(value);
    }

    public float meshNormalOffset
    {
        get => GetReadOnlyModule().GetMeshNormalOffset();
        set => GetWritableModule().SetMeshNormalOffset(value);
    }

    public bool singleMaterial
    {
        get => GetReadOnlyModule().GetSingleMaterial();
        set => GetWritableModule().SetSingleMaterial(value);
    }

    public bool useMeshColors
    {
        get => GetReadOnlyModule().GetUseMeshColors();
        set => GetWritableModule().SetUseMeshColors(value);
    }

    public InfinityMultiModeValue meshMode
    {
        get => GetReadOnlyModule().GetMeshMode();
        set => GetWritableModule().SetMeshMode(value);
    }

    public float meshSpread
    {
        get => GetReadOnlyModule().GetMeshSpread();
        set => GetWritableModule().SetMeshSpread(value);
    }

    public InfinityMinMaxCurve meshSpeed
    {
        get => GetReadOnlyModule().GetMeshSpeed();
        set => GetWritableModule().SetMeshSpeed(value);
    }

    public InfinityTextureChannel textureClipChannel
    {
        get => GetReadOnlyModule().GetTextureClipChannel();
        set => GetWritableModule().SetTextureClipChannel(value);
    }

    public float textureClipThreshold
    {
        get => GetReadOnlyModule().GetTextureClipThreshold();
        set => GetWritableModule().SetTextureClipThreshold(value);
    }

    public bool textureColorAffectsParticles
    {
        get => GetReadOnlyModule().GetTextureColorAffectsParticles();
        set => GetWritableModule().SetTextureColorAffectsParticles(value);
    }

    public bool textureAlphaAffectsParticles
    {
        get => GetReadOnlyModule().GetTextureAlphaAffectsParticles();
        set => GetWritableModule().SetTextureAlphaAffectsParticles(value);
    }

    public bool textureBilinearFiltering
    {
        get => GetReadOnlyModule().GetTextureBilinearFiltering();
        set => GetWritableModule().SetTextureBilinearFiltering(value);
    }

    public int textureUVChannel
    {
        get => GetReadOnlyModule().GetTextureUVChannel();
        set => GetWritableModule().SetTextureUVChannel(value);
    }

    public float randomDirectionAmount
    {
        get => GetReadOnlyModule().GetRandomDirectionAmount();
        set => GetWritableModule().SetRandomDirectionAmount(value);
    }

    public float sphericalDirectionAmount
    {
        get => GetReadOnlyModule().GetSphericalDirectionAmount();
        set => GetWritableModule().SetSphericalDirectionAmount(value);
    }

    public float randomPositionAmount
    {
        get => GetReadOnlyModule().GetRandomPositionAmount();
        set => GetWritableModule().SetRandomPositionAmount(value);
    }

    public bool alignToDirection
    {
        get => GetReadOnlyModule().GetAlignToDirection();
        set => GetWritableModule().SetAlignToDirection(value);
    }

    /// <summary>
    /// Mesh, Sprite and Texture2D references go straight to the writable module on set, and the
    /// shown code does no null check before passing them on.
    /// </summary>
    public Mesh mesh
    {
        get => GetReadOnlyModule().GetMesh();
        set => GetWritableModule().SetMesh(value);
    }

    public Sprite sprite
    {
        get => GetReadOnlyModule().GetSprite();
        set => GetWritableModule().SetSprite(value);
    }

    public Texture2D texture
    {
        get => GetReadOnlyModule().GetTexture();
        set => GetWritableModule().SetTexture(value);
    }
}

} //namespace
