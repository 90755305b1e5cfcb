/*
 * Exposes a script handle for a particle sub-emitter module whose state lives on the native side.
 * The struct holds only a pointer and passes itself by reference to internal calls. Reads of
 * `enabled` go through a read-only module fetched from native code, and writes go through a
 * writable one; each access fetches a fresh module.
 */
using IntPtr = System.IntPtr;
using UnityEngine.Bindings;
using System.Runtime.CompilerServices;

namespace UnityEngine.Infinity
{
// Native struct for loading/storing particle sub emitter modules during runtime.
[NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
public struct SubEmitterRuntimeModule
{
    /// <summary>
    /// The struct's only state. Every injected call receives the whole struct by reference, so
    /// native code sees this pointer value.
    /// </summary>
    internal IntPtr m_Ptr;

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern bool CheckDetached_Injected(ref SubEmitterRuntimeModule _unity_self);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetReadOnlyModule_Injected(ref SubEmitterRuntimeModule _unity_self, out SubEmitterModule ret);

    [MethodImpl(MethodImplOptions.InternalCall)] private static extern void GetWritableModule_Injected(ref SubEmitterRuntimeModule _unity_self, out SubEmitterModule ret);

    public bool CheckDetached() => CheckDetached_Injected(ref this);

    public SubEmitterModule GetReadOnlyModule() { GetReadOnlyModule_Injected(ref this, out SubEmitterModule ret); return ret; }

    public SubEmitterModule GetWritableModule() { GetWritableModule_Injected(ref this, out SubEmitterModule ret); return ret; }

    /// <summary>
    /// Each get or set makes two native round trips: one to obtain the module and one to read or
    /// write the flag.
    /// </summary>
    public bool enabled
    {
        get => GetReadOnlyModule().GetEnabled();
        set => GetWritableModule().SetEnabled(value);
    }
}
} // namespace UnityEngine.Infinity
