using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>An Infinity effect asset; runtime data is loaded from and saved to it through its native pointer.</summary>
    [NativeHeader("Modules/Infinity/Public/InfinityAsset.h")]
    public class InfinityAsset : Object
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr GetAssetPtr_Injected(InfinityAsset self);

        /// <summary>
        /// Each call asks the engine again. The pointer is not cached on the managed object.
        /// </summary>
        public IntPtr GetAssetPtr() => GetAssetPtr_Injected(this);
    }
}
