/*
 * Describes a colour that can be a fixed colour, a gradient, a pair of colours, a pair of
 * gradients or a random pick from one gradient. InfinityMinMaxGradient is the serializable public
 * form; it stores the mode as an int plus two Gradients and two Colors, and Evaluate chooses how
 * time and lerpFactor combine them. IInfinityMinMaxGradient is a read-only view of a native
 * layout; it exposes the colours and pointers to optimized gradients and forwards rebuilds to an
 * internal call. The max colour field is shared by the single colour and the two-colour maximum,
 * and the max gradient field by the single gradient and the two-gradient maximum.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{

    /// <summary>
    /// Readonly fields with no constructor, so C# only reads it. m_MinGradient and m_MaxGradient
    /// have no accessor and only add to the layout and StructSize.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityGradient.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct IInfinityMinMaxGradient
    {
        internal InfinityGradientStateMode mode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MinMaxState; }

        internal Color colorMax { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MaxColor; }

        internal Color colorMin { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MinColor; }

        /// <summary>
        /// Casts the stored address to a typed pointer without checking it for zero.
        /// </summary>
        internal unsafe IInfinityOptimizedGradient* minOptGradient { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityOptimizedGradient*)m_MinOptGradient; }

        internal unsafe IInfinityOptimizedGradient* maxOptGradient { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityOptimizedGradient*)m_MaxOptGradient; }

        private readonly Color m_MinColor;
        private readonly Color m_MaxColor;
        private readonly IntPtr m_MinGradient;
        private readonly IntPtr m_MaxGradient;
        private readonly IntPtr m_MinOptGradient;
        private readonly IntPtr m_MaxOptGradient;
        private readonly InfinityGradientStateMode m_MinMaxState;

        // DO NOT REMOVE - We keep track of the allocated memory for this type.
        private readonly IntPtr m_Ptr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void RebuildGradients_Injected(in IInfinityMinMaxGradient _unity_self);

        /// <summary>
        /// Passes this by readonly reference through in; marked IsThreadSafe = false.
        /// </summary>
        [NativeMethod(IsThreadSafe = false)]
        internal void RebuildGradients() => RebuildGradients_Injected(in this);

        /// <summary>
        /// Computed once from the managed layout when the type initializes.
        /// </summary>
        internal static readonly unsafe int StructSize = sizeof(IInfinityMinMaxGradient);

        /// <summary>
        /// Returns the stored m_Ptr rather than this struct's own address.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal IntPtr GetAddress()
        {
            return m_Ptr;
        }
    }

    /// <summary>
    /// A default instance has mode 0 (Color) and a zeroed max colour, so Evaluate returns
    /// transparent black.
    /// </summary>
    [Serializable]
    [NativeType(CodegenOptions.Custom,
        Header = "Modules/Infinity/ScriptBindings/Utils/InfinityGradient.h",
        IntermediateScriptingStructName = "ICallType_Generated_UnityEngine_Infinity_InfinityMinMaxGradient")]
    [UsedByNativeCode]
    public struct InfinityMinMaxGradient
    {
        /// <summary>
        /// Stored as an int and cast on access. Values outside the declared modes reach Evaluate's
        /// default branch and sample gradientMax.
        /// </summary>
        [SerializeField]
        private int m_Mode;
        [SerializeField]
        private Gradient m_GradientMin;
        [SerializeField]
        private Gradient m_GradientMax;
        [SerializeField]
        private Color m_ColorMin;
        [SerializeField]
        private Color m_ColorMax;


        /// <summary>
        /// These mode constructors set unused colour slots to Color.black and unused gradients to
        /// null.
        /// </summary>
        public InfinityMinMaxGradient(Color color)
        {
            m_Mode = (int)InfinityGradientStateMode.Color;
            m_GradientMin = null;
            m_GradientMax = null;
            m_ColorMin = Color.black;
            m_ColorMax = color;
        }

        public InfinityMinMaxGradient(Gradient gradient)
        {
            m_Mode = (int)InfinityGradientStateMode.Gradient;
            m_GradientMin = null;
            m_GradientMax = gradient;
            m_ColorMin = Color.black;
            m_ColorMax = Color.black;
        }

        public InfinityMinMaxGradient(Color min, Color max)
        {
            m_Mode = (int)InfinityGradientStateMode.TwoColors;
            m_GradientMin = null;
            m_GradientMax = null;
            m_ColorMin = min;
            m_ColorMax = max;
        }

        public InfinityMinMaxGradient(Gradient min, Gradient max)
        {
            m_Mode = (int)InfinityGradientStateMode.TwoGradients;
            m_GradientMin = min;
            m_GradientMax = max;
            m_ColorMin = Color.black;
            m_ColorMax = Color.black;
        }

        /// <summary>
        /// Unlike the curve version, this stores every argument as given, whatever the mode.
        /// </summary>
        public InfinityMinMaxGradient(InfinityGradientStateMode stateMode, Color minColor, Color maxColor, Gradient minGradient, Gradient maxGradient)
        {
            m_Mode = (int)stateMode;
            m_ColorMin = minColor;
            m_ColorMax = maxColor;
            m_GradientMin = minGradient;
            m_GradientMax = maxGradient;
        }

        // mode
        public InfinityGradientStateMode mode { get { return (InfinityGradientStateMode)m_Mode; } set { m_Mode = (int)value; } }

        public InfinityGradientStateMode GetMode() { return (InfinityGradientStateMode)m_Mode; }

        public void SetMode(InfinityGradientStateMode stateMode) { m_Mode = (int)stateMode; }

        // gradientMax - for use with single and random between two gradients
        public Gradient gradientMax { get { return m_GradientMax; } set { m_GradientMax = value; } }

        // gradientMin - for use with random between two gradients
        public Gradient gradientMin { get { return m_GradientMin; } set { m_GradientMin = value; } }

        public Gradient GetMaxGradient() { return m_GradientMax; }

        public Gradient GetMinGradient() { return m_GradientMin; }

        public void SetMaxGradient(Gradient maxGradient) { m_GradientMax = maxGradient; }

        public void SetMinGradient(Gradient minGradient) { m_GradientMin = minGradient; }

        // colorMax - for use with single and two color modes too
        public Color colorMax { get { return m_ColorMax; } set { m_ColorMax = value; } }

        // colorMin - for use with two color modes only
        public Color colorMin { get { return m_ColorMin; } set { m_ColorMin = value; } }

        public Color GetMaxColor() { return m_ColorMax; }

        public Color GetMinColor() { return m_ColorMin; }

        public void SetMaxColor(Color maxColor) { m_ColorMax = maxColor; }

        public void SetMinColor(Color minColor) { m_ColorMin = minColor; }

        // color - for use with single color mode only
        public Color color { get { return m_ColorMax; } set { m_ColorMax = value; } }

        public Color GetColor() { return m_ColorMax; }

        public void SetColor(Color singleColor) { m_ColorMax = singleColor; }

        // gradient - for use with gradient mode only
        public Gradient gradient { get { return m_GradientMax; } set { m_GradientMax = value; } }

        public Gradient GetGradient() { return m_GradientMax; }

        public void SetGradient(Gradient singleGradient) { m_GradientMax = singleGradient; }

        // Evaluate Gradients
        public Color Evaluate(float time) { return Evaluate(time, 1.0f); }
        /// <summary>
        /// lerpFactor goes through Color.Lerp, which clamps it to 0..1. The one-argument overload
        /// passes 1, so TwoColors yields colorMax and RandomColor samples gradientMax at its end.
        /// </summary>
        public Color Evaluate(float time, float lerpFactor)
        {
            switch (mode)
            {
                case InfinityGradientStateMode.Color:
                    return m_ColorMax;
                case InfinityGradientStateMode.TwoColors:
                    return Color.Lerp(m_ColorMin, m_ColorMax, lerpFactor);
                case InfinityGradientStateMode.TwoGradients:
                    // Samples both gradients at the same time and blends them, so both must be
                    // non-null. Example: black and white at this time with lerpFactor 0.5 give mid
                    // grey.
                    return Color.Lerp(m_GradientMin.Evaluate(time), m_GradientMax.Evaluate(time), lerpFactor);
                case InfinityGradientStateMode.RandomColor:
                    // Time is ignored and lerpFactor chooses the sample position, so 0.25 reads
                    // gradientMax at position 0.25.
                    return m_GradientMax.Evaluate(lerpFactor);
                // Also taken for any undeclared stored mode; requires gradientMax to be non-null.
                default: // InfinityGradientStateMode.Gradient
                    return m_GradientMax.Evaluate(time);
            }
        }

        /// <summary>
        /// These implicit conversions let a Color or a Gradient be assigned directly, giving Color
        /// or Gradient mode respectively.
        /// </summary>
        public static implicit operator InfinityMinMaxGradient(Color color)
        {
            return new InfinityMinMaxGradient(color);
        }

        public static implicit operator InfinityMinMaxGradient(Gradient gradient)
        {
            return new InfinityMinMaxGradient(gradient);
        }
    }
}
