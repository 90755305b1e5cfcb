using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    // Native data that C# only hands on by pointer or holds as a field; its layout is the engine's.

    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct IInfinityRuntimeData
    {
    }

    /// <summary>
    /// These types declare no fields, so managed sizeof and arrays of them do not reflect the
    /// native size. Use them only through pointers.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct IInfinityCachedData
    {
    }

    [NativeHeader("Modules/Infinity/Public/BakedInfinityAsset.h")]
    internal struct InfinityMetadataInfo
    {
    }

    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommon.h")]
    internal readonly struct InfinityRigidbodyInfo
    {
    }
}
