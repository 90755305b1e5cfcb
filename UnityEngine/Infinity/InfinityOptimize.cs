/*
 * Declares the layouts that the min/max curve and gradient views point to. These are an optimized
 * gradient with sixteen colour slots, an optimized curve of two Vector4 segments, and a polynomial
 * curve with eight segments and inline caches. IInfinityMinMaxCurve exposes the two curve types
 * through its optimized-curve and integrate-cache pointers, and IInfinityMinMaxGradient exposes
 * the gradient type.
 */
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{

    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityGradient.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal struct IInfinityOptimizedGradient
    {
        internal readonly Color m_Color0;
        internal readonly Color m_Color1;
        internal readonly Color m_Color2;
        internal readonly Color m_Color3;
        internal readonly Color m_Color4;
        internal readonly Color m_Color5;
        internal readonly Color m_Color6;
        internal readonly Color m_Color7;
        internal readonly Color m_Color8;
        internal readonly Color m_Color9;
        internal readonly Color m_Color10;
        internal readonly Color m_Color11;
        internal readonly Color m_Color12;
        internal readonly Color m_Color13;
        internal readonly Color m_Color14;
        internal readonly Color m_Color15;

        /// <summary>
        /// Fixed buffers are stored inline, 16 floats each, and need unsafe code to index. Fixed
        /// buffers cannot be readonly, so this struct is not declared readonly.
        /// </summary>
        internal unsafe fixed float m_Times[16];
        internal unsafe fixed float m_Rcp[16];

        /// <summary>
        /// Sixteen Vector4 slots parallel to the sixteen Color fields above.
        /// </summary>
        internal readonly Vector4 m_ColorOklab0;
        internal readonly Vector4 m_ColorOklab1;
        internal readonly Vector4 m_ColorOklab2;
        internal readonly Vector4 m_ColorOklab3;
        internal readonly Vector4 m_ColorOklab4;
        internal readonly Vector4 m_ColorOklab5;
        internal readonly Vector4 m_ColorOklab6;
        internal readonly Vector4 m_ColorOklab7;
        internal readonly Vector4 m_ColorOklab8;
        internal readonly Vector4 m_ColorOklab9;
        internal readonly Vector4 m_ColorOklab10;
        internal readonly Vector4 m_ColorOklab11;
        internal readonly Vector4 m_ColorOklab12;
        internal readonly Vector4 m_ColorOklab13;
        internal readonly Vector4 m_ColorOklab14;
        internal readonly Vector4 m_ColorOklab15;

        internal readonly System.IntPtr m_ColorsPtr;
        internal readonly System.IntPtr m_TimesPtr;
        internal readonly System.IntPtr m_RcpPtr;
        internal readonly System.IntPtr m_ColorOklabPtr;

        internal readonly uint m_KeyCount;
        /// <summary>
        /// m_Mode and m_ColorSpace are plain ints, so no enum range applies.
        /// </summary>
        internal readonly int m_Mode;
        internal readonly int m_ColorSpace;
    }

    /// <summary>
    /// Only readonly fields and no fixed buffers, so it can be a readonly struct.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCurve.h")]
    internal readonly struct IInfinityOptimizedPolynomialCurve
    {
        internal readonly Vector4 segments0;
        internal readonly Vector4 segments1;
        internal readonly float timeValue;
        internal readonly float velocityValue;
    }

    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCurve.h")]
    internal struct IInfinityPolynomialCurve
    {
        internal readonly Vector4 segments0;
        internal readonly Vector4 segments1;
        internal readonly Vector4 segments2;
        internal readonly Vector4 segments3;
        internal readonly Vector4 segments4;
        internal readonly Vector4 segments5;
        internal readonly Vector4 segments6;
        internal readonly Vector4 segments7;
        /// <summary>
        /// Three inline fixed buffers of 8 floats, one per segment vector. As with the gradient,
        /// these buffers keep this struct from being readonly.
        /// </summary>
        internal unsafe fixed float integrationCache[8];
        internal unsafe fixed float doubleIntegrationCache[8];
        internal unsafe fixed float times[8];

        internal readonly int segmentCount;
    }
}
