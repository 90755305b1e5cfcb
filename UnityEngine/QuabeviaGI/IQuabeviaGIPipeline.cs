namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// IQuabeviaGIPipeline Types.
    /// </summary>
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/GIPipeline/IQuabeviaGIPipeline.h")]
    public enum PipelineType
    {
        /// <summary>
        /// IQuabeviaGIPipeline None.
        /// </summary>
        kNone,
        /// <summary>
        /// IQuabeviaGIPipeline SWRTGI_HDRP.
        /// </summary>
        kSWRTGI_HDRP,
        /// <summary>
        /// IQuabeviaGIPipeline SWRTGI_URP.
        /// </summary>
        kSWRTGI_URP,
        /// <summary>
        /// IQuabeviaGIPipeline Count.
        /// </summary>
        kCount
    }
}
