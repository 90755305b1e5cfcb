/*
 * Static bridge that lets managed code read materials from mesh and skinned mesh renderers, and
 * obtain native mesh, sprite and skinning data as raw pointers. Each public method forwards
 * directly to one native call, with overloads choosing the mesh or skinned variant by renderer
 * type. Pointers come back as void*. DeallocateSkinMeshInfo and ReleaseSharedMeshData are the
 * calls here that take such pointers back to native code.
 */
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/ScriptBindings/ParticleSystemShapeBindings.h")]
    [StaticAccessor("ShapeBindings", StaticAccessorType.DoubleColon)]
    internal struct ShapeCast
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static int MeshRendererGetMaterialCount_Internal(MeshRenderer renderer);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static int SkinnedMeshRendererGetMaterialCount_Internal(SkinnedMeshRenderer renderer);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static Material MeshRendererGetMaterial_Internal(MeshRenderer renderer, int i);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static Material SkinnedMeshRendererGetMaterial_Internal(SkinnedMeshRenderer renderer, int i);

        /// <summary>
        /// worldToLocal goes by readonly reference. The void* result is opaque to this struct,
        /// which never dereferences it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void* PrepareSkinCustom_Internal(SkinnedMeshRenderer renderer, in Matrix4x4 worldToLocal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern static unsafe void DeallocateSkinMeshInfo_Internal(void* skinMeshInfo);

        /// <summary>
        /// The only binding in this struct marked ThreadSafe. Its four pointers are raw buffers
        /// passed with no lengths, so their extent is settled entirely on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [ThreadSafe]
        extern static unsafe void ProcessSkinDataSIMD_Internal(void* skinMeshInfoPtr, void* indicesPtr, void* posPtr, void* nPtr);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void* GetSharedMeshData_Internal(Mesh mesh);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void* SpriteGetSharedMeshData_Internal(Sprite sprite);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern unsafe void ReleaseSharedMeshData_Internal(void* meshdata);

        /// <summary>
        /// Overloads resolve at compile time by the static renderer type. There is no Renderer
        /// overload, so a Renderer reference must be cast to one of the two types first.
        /// </summary>
        internal static int GetMaterialCount(MeshRenderer renderer)
        {
            return MeshRendererGetMaterialCount_Internal(renderer);
        }

        internal static int GetMaterialCount(SkinnedMeshRenderer renderer)
        {
            return SkinnedMeshRendererGetMaterialCount_Internal(renderer);
        }

        /// <summary>
        /// i goes straight to native code with no range check against GetMaterialCount. For
        /// example, a renderer reporting 2 materials has indices 0 and 1.
        /// </summary>
        internal static Material GetMaterial(MeshRenderer renderer, int i)
        {
            return MeshRendererGetMaterial_Internal(renderer, i);
        }

        internal static Material GetMaterial(SkinnedMeshRenderer renderer, int i)
        {
            return SkinnedMeshRendererGetMaterial_Internal(renderer, i);
        }

        internal static unsafe void* PrepareSkinCustom(SkinnedMeshRenderer renderer, in Matrix4x4 worldToLocal)
        {
            return PrepareSkinCustom_Internal(renderer, worldToLocal);
        }

        internal static unsafe void DeallocateSkinMeshInfo(void* skinMeshInfo)
        {
            DeallocateSkinMeshInfo_Internal(skinMeshInfo);
        }

        internal static unsafe void ProcessSkinDataSIMD(void* skinMeshInfoPtr, void* indicesPtr, void* posPtr, void* nPtr)
        {
            ProcessSkinDataSIMD_Internal(skinMeshInfoPtr, indicesPtr, posPtr, nPtr);
        }

        /// <summary>
        /// Mesh and sprite lookups both yield a void* of the kind ReleaseSharedMeshData accepts.
        /// Nothing here tracks which of those pointers are still outstanding.
        /// </summary>
        internal static unsafe void* GetSharedMeshData(Mesh mesh)
        {
            return GetSharedMeshData_Internal(mesh);
        }

        internal static unsafe void* SpriteGetSharedMeshData(Sprite sprite)
        {
            return SpriteGetSharedMeshData_Internal(sprite);
        }

        internal static unsafe void ReleaseSharedMeshData(void* meshData)
        {
            ReleaseSharedMeshData_Internal(meshData);
        }
    }
}
