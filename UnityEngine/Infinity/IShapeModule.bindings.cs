/*
 * Exposes a read-only snapshot of an emitter shape configuration whose layout and contents are
 * filled in elsewhere. Plain values such as shape type, radius, arc, mesh and texture settings are
 * returned straight from readonly fields. The three speed curves are handed out as raw pointers
 * computed from the single address held in m_Ptr, not from the curve fields. Mesh, sprite and
 * texture references are fetched through native calls on every read, so nothing about those
 * objects is stored in the struct itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// These headers tell the binding generator where the native implementations of the extern
    /// getters below are declared.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/ShapeModule.h")]
    internal readonly unsafe struct IShapeModule
    {
        /// <summary>
        /// Curve values carried in the struct's layout; the speed properties further down do not
        /// read them but derive pointers from m_Ptr instead.
        /// </summary>
        private readonly IInfinityMinMaxCurve m_RadiusSpeed;
        private readonly IInfinityMinMaxCurve m_ArcSpeed;
        private readonly IInfinityMinMaxCurve m_MeshSpeed;
        private readonly Vector3 m_BoxThickness;
        private readonly Vector3 m_Position;
        private readonly Vector3 m_Rotation;
        private readonly Vector3 m_Scale;
        private readonly InfinityShapeType m_ShapeType;
        private readonly InfinityMultiModeValue m_RadiusMode;
        private readonly InfinityMultiModeValue m_ArcMode;
        private readonly InfinityMeshShapeMode m_MeshShapeMode;
        private readonly InfinityMultiModeValue m_MeshMode;
        private readonly InfinityTextureChannel m_TextureClipChannel;
        /// <summary>
        /// Scalar settings read back unchanged by the matching properties; no clamping or
        /// validation happens on the managed side.
        /// </summary>
        private readonly float m_RadiusValue;
        private readonly float m_RadiusSpread;
        private readonly float m_Angle;
        private readonly float m_Length;
        private readonly float m_RadiusThickness;
        private readonly float m_DonutRadius;
        private readonly float m_ArcValue;
        private readonly float m_ArcSpread;
        private readonly float m_MeshNormalOffset;
        private readonly float m_MeshSpread;
        private readonly float m_TextureClipThreshold;
        private readonly float m_RandomDirectionAmount;
        private readonly float m_SphericalDirectionAmount;
        private readonly float m_RandomPositionAmount;
        /// <summary>
        /// Identifier and index fields are plain ints here; resolving the referenced objects is
        /// left to the native getters below.
        /// </summary>
        private readonly int m_MeshMaterialIndex;
        private readonly int m_TextureUVChannel;
        private readonly int m_MeshID;
        private readonly int m_SpriteID;
        private readonly int m_TextureID;
        /// <summary>
        /// MarshalAs U1 makes marshaling treat each flag as a single byte rather than the default
        /// four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_SingleMaterial;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_UseMeshColors;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_TextureColorAffectsParticles;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_TextureAlphaAffectsParticles;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_TextureBilinearFiltering;
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_AlignToDirection;
        /// <summary>
        /// Base address shared by every pointer-returning member; because the struct is readonly,
        /// every copy keeps the same address and therefore points at the same memory.
        /// </summary>
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// Every value getter is a direct field read marked for aggressive inlining, so reading one
        /// costs about as much as touching the field.
        /// </summary>
        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
        internal InfinityShapeType shapeType { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ShapeType; }
        internal float radiusValue { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RadiusValue; }
        internal InfinityMultiModeValue radiusMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RadiusMode; }
        internal float radiusSpread { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RadiusSpread; }
        /// <summary>
        /// Curve pointers are laid out back to back from m_Ptr: radius at index 0, arc at index 1,
        /// mesh at index 2, each step IInfinityMinMaxCurve.StructSize bytes apart. The caller must
        /// not dereference them unless m_Ptr refers to live memory holding those curves.
        /// </summary>
        internal IInfinityMinMaxCurve* radiusSpeed { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)m_Ptr; }
        internal float angle { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Angle; }
        internal float length { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Length; }
        internal float radiusThickness { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RadiusThickness; }
        internal float donutRadius { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_DonutRadius; }
        internal Vector3 boxThickness { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_BoxThickness; }
        internal float arcValue { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ArcValue; }
        internal InfinityMultiModeValue arcMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ArcMode; }
        internal float arcSpread { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ArcSpread; }
        /// <summary>
        /// IntPtr plus int moves by bytes, so with a StructSize of S this yields m_Ptr + S, the
        /// slot right after radiusSpeed.
        /// </summary>
        internal IInfinityMinMaxCurve* arcSpeed { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 1); }
        internal Vector3 position { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Position; }
        internal Vector3 rotation { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Rotation; }
        internal Vector3 scale { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Scale; }
        internal InfinityMeshShapeMode meshShapeMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MeshShapeMode; }
        internal int meshMaterialIndex { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MeshMaterialIndex; }
        internal float meshNormalOffset { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MeshNormalOffset; }
        internal bool singleMaterial { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SingleMaterial; }
        internal bool useMeshColors { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_UseMeshColors; }
        internal InfinityMultiModeValue meshMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MeshMode; }
        internal float meshSpread { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MeshSpread; }
        /// <summary>
        /// Third slot: m_Ptr + 2 × StructSize, so with a StructSize of S the offset is 2S bytes
        /// past m_Ptr.
        /// </summary>
        internal IInfinityMinMaxCurve* meshSpeed { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2); }
        internal InfinityTextureChannel textureClipChannel { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureClipChannel; }
        internal float textureClipThreshold { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureClipThreshold; }
        internal bool textureColorAffectsParticles { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureColorAffectsParticles; }
        internal bool textureAlphaAffectsParticles { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureAlphaAffectsParticles; }
        internal bool textureBilinearFiltering { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureBilinearFiltering; }
        internal int textureUVChannel { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureUVChannel; }
        internal float randomDirectionAmount { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RandomDirectionAmount; }
        internal float sphericalDirectionAmount { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SphericalDirectionAmount; }
        internal float randomPositionAmount { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RandomPositionAmount; }
        internal bool alignToDirection { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_AlignToDirection; }

        /// <summary>
        /// Flagged IsThreadSafe in its NativeMethod attribute, so the binding is not limited to the
        /// main thread; the mesh property calls this on every access.
        /// </summary>
        [NativeMethod(IsThreadSafe = true)]
        extern private Mesh GetMesh();

        /// <summary>
        /// No caching: each read crosses into native code and may return a different object if the
        /// native state changes between reads.
        /// </summary>
        internal Mesh mesh { get => GetMesh( ); }

        /// <summary>
        /// Native lookup of the sprite, marked IsThreadSafe like the mesh getter.
        /// </summary>
        [NativeMethod(IsThreadSafe = true)]
        extern private Sprite GetSprite();

        /// <summary>
        /// Forwards to GetSprite each time it is read; the struct holds no sprite reference of its
        /// own.
        /// </summary>
        internal Sprite sprite { get => GetSprite( ); }

        /// <summary>
        /// Native lookup of the texture, marked IsThreadSafe like the other object getters.
        /// </summary>
        [NativeMethod(IsThreadSafe = true)]
        extern private Texture2D GetTexture();

        /// <summary>
        /// Forwards to GetTexture on every access, with the same no-caching behaviour as mesh and
        /// sprite.
        /// </summary>
        internal Texture2D texture { get => GetTexture( ); }

        /// <summary>
        /// Reinterprets m_Ptr as a pointer to this struct type; this is the same address
        /// radiusSpeed returns, only typed differently.
        /// </summary>
        internal IShapeModule* GetModulePtr() { return (IShapeModule*)m_Ptr; }
    }
}
