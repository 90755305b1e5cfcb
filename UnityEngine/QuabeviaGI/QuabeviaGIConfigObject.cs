/*
 * Wraps a native configuration object whose only exposed setting is an enable flag; the
 * constructor has the native side create the backing object, and the flag is then read and written
 * through internal calls.
 */
namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// QuabeviaGIConfigObject.
    /// </summary>
    [UnityEngine.Scripting.RequiredByNativeCodeAttribute]
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/Public/QuabeviaGIConfig.h")]
    public class QuabeviaGIConfigObject : UnityEngine.Object
    {
        /// <summary>
        /// Marked Writable so the native call may write into the managed wrapper passed as self.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        private static extern void Create([UnityEngine.Bindings.Writable] QuabeviaGIConfigObject self);

        /// <summary>
        /// QuabeviaGIConfigObject.
        /// </summary>
        public QuabeviaGIConfigObject()
        {
            Create(this);
        }

        /// <summary>
        /// True if the GIPipeline is enabled.
        /// </summary>
        public extern bool enable
        {
            // No managed field backs enable, so reads and writes go straight to the native object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
