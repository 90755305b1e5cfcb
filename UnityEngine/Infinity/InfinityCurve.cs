/*
 * Describes a float value in two forms: a constant, a scaled curve, a pair of curves or a pair of
 * constants. InfinityMinMaxCurve is the serializable public form; it keeps a mode as an int, two
 * AnimationCurves and two floats, and Evaluate picks a formula by mode. IInfinityMinMaxCurve is a
 * read-only view of a native layout; it exposes pointers to optimized curves and integration
 * caches and forwards evaluation, cache generation and rebuilds to internal calls. The max float
 * field is shared by the single constant, the max constant and the curve multiplier, so writing
 * any of those properties changes the others.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{

    /// <summary>
    /// Fields are readonly and there is no constructor, so C# only reads instances. The IntPtr
    /// fields are exposed as typed pointers that callers must dereference in unsafe code.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCurve.h")]
    internal readonly struct IInfinityMinMaxCurve
    {
        internal InfinityCurveStateMode mode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MinMaxState; }

        internal float constantMin { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MinScalar; }

        internal float constantMax { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MaxScalar; }

        internal float maxValue { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MaxValue; }

        internal bool isMinCurveOptimized { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_IsMinCurveOptimized; }

        internal bool isMaxCurveOptimized { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_IsMaxCurveOptimized; }

        internal bool isIntegrateCacheDirty { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_IsIntegrateCacheDirty; }

        internal bool isDoubleIntegrateCacheDirty { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_IsDoubleIntegrateCacheDirty; }

        /// <summary>
        /// The cast reinterprets the stored address without checking it for zero.
        /// </summary>
        internal unsafe IInfinityOptimizedPolynomialCurve* minOptCurve { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityOptimizedPolynomialCurve*)m_MinOptCurve; }

        internal unsafe IInfinityOptimizedPolynomialCurve* maxOptCurve { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityOptimizedPolynomialCurve*)m_MaxOptCurve; }

        internal unsafe IInfinityPolynomialCurve* minIntegrateCache { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityPolynomialCurve*)m_MinIntegrateCache; }

        internal unsafe IInfinityPolynomialCurve* maxIntegrateCache { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityPolynomialCurve*)m_MaxIntegrateCache; }

        private readonly float m_MinScalar;
        private readonly float m_MaxScalar;
        private readonly float m_MaxValue;
        /// <summary>
        /// No property reads these two pointers in C#, but they still occupy space in the layout
        /// and count towards StructSize.
        /// </summary>
        private readonly IntPtr m_MinCurvePtr;
        private readonly IntPtr m_MaxCurvePtr;
        private readonly IntPtr m_MinOptCurve;
        private readonly IntPtr m_MaxOptCurve;
        private readonly IntPtr m_MinIntegrateCache;
        private readonly IntPtr m_MaxIntegrateCache;

        private readonly InfinityCurveStateMode m_MinMaxState;

        // The following fields need to be bool type to match native side
        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_IsMinCurveOptimized;

        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_IsMaxCurveOptimized;

        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_IsIntegrateCacheDirty;

        [MarshalAs(UnmanagedType.U1)]
        private readonly bool m_IsDoubleIntegrateCacheDirty;

        // DO NOT REMOVE - We keep track of the allocated memory for this type.
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// Takes a curve address and a time and returns the sampled float; the Min variant has the
        /// same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern float UnsafeEvaluateMaxCurveFloat(IntPtr curve, float time);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern float UnsafeEvaluateMinCurveFloat(IntPtr curve, float time);

        /// <summary>
        /// The Float8 variants read times through the time pointer and write results through rst
        /// instead of returning them. Both are raw pointers, so buffer sizes are not checked on
        /// this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern unsafe void UnsafeEvaluateMaxCurveFloat8(IntPtr curve, float* time, float* rst);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern unsafe void UnsafeEvaluateMinCurveFloat8(IntPtr curve, float* time, float* rst);

        /// <summary>
        /// The batch variants take the same pointers plus a length argument passed straight to the
        /// native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern unsafe void UnsafeBatchEvaluateMaxCurveFloat8(IntPtr curve, float* time, float* rst, int length);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = true)]
        internal static extern unsafe void UnsafeBatchEvaluateMinCurveFloat8(IntPtr curve, float* time, float* rst, int length);

        /// <summary>
        /// The instance wrappers pass this by readonly reference through in. Because the struct is
        /// readonly, C# makes no defensive copy.
        /// </summary>
        [NativeMethod(IsThreadSafe = true)]
        internal bool CurvesSupportProcedural() => CurvesSupportProcedural_Injected(in this);

        [NativeMethod(IsThreadSafe = true)]
        internal void GenerateCurveIntegrationFactors() => GenerateCurveIntegrationFactors_Injected(in this);

        [NativeMethod(IsThreadSafe = true)]
        internal void GenerateCurveDoubleIntegrationFactors() => GenerateCurveDoubleIntegrationFactors_Injected(in this);

        /// <summary>
        /// This is the only wrapper in this struct marked IsThreadSafe = false.
        /// </summary>
        [NativeMethod(IsThreadSafe = false)]
        internal void RebuildCurves() => RebuildCurves_Injected(in this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CurvesSupportProcedural_Injected(in IInfinityMinMaxCurve _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GenerateCurveIntegrationFactors_Injected(in IInfinityMinMaxCurve _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GenerateCurveDoubleIntegrationFactors_Injected(in IInfinityMinMaxCurve _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void RebuildCurves_Injected(in IInfinityMinMaxCurve _unity_self);

        /// <summary>
        /// Computed once at type initialization from the managed layout, so it changes with any
        /// field that is added, removed or resized here.
        /// </summary>
        internal static readonly unsafe int StructSize = sizeof(IInfinityMinMaxCurve);

        /// <summary>
        /// Returns the stored m_Ptr, not the address of this struct value; a copy of the struct
        /// returns the same pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal IntPtr GetAddress()
        {
            return m_Ptr;
        }
    }

    /// <summary>
    /// A default instance has mode 0 (Scalar) and a max constant of 0, so Evaluate returns 0.
    /// </summary>
    [Serializable]
    [NativeType(CodegenOptions.Custom,
        Header = "Modules/Infinity/ScriptBindings/Utils/InfinityCurve.h",
        IntermediateScriptingStructName = "ICallType_Generated_UnityEngine_Infinity_InfinityMinMaxCurve")]
    [UsedByNativeCode]
    public struct InfinityMinMaxCurve
    {
        /// <summary>
        /// Kept as an int and cast on access, so any integer can be stored. Values outside the
        /// declared modes fall to the default branch of Evaluate.
        /// </summary>
        [SerializeField]
        private int m_Mode;
        [SerializeField]
        private AnimationCurve m_CurveMin;
        [SerializeField]
        private AnimationCurve m_CurveMax;
        [SerializeField]
        private float m_ConstantMin;
        [SerializeField]
        private float m_ConstantMax;


        /// <summary>
        /// Scalar mode: the constant goes into the shared max field and the min is reset to 0.
        /// </summary>
        public InfinityMinMaxCurve(float constant)
        {
            m_Mode = (int)InfinityCurveStateMode.Scalar;
            m_CurveMin = null;
            m_CurveMax = null;
            m_ConstantMin = 0.0f;
            m_ConstantMax = constant;
        }

        /// <summary>
        /// Curve mode: the curve is held in the max slot and the multiplier in the shared max
        /// float.
        /// </summary>
        public InfinityMinMaxCurve(float multiplier, AnimationCurve curve)
        {
            m_Mode = (int)InfinityCurveStateMode.Curve;
            m_ConstantMax = multiplier;
            m_CurveMin = null;
            m_CurveMax = curve;
            m_ConstantMin = 0.0f;
        }

        public InfinityMinMaxCurve(float multiplier, AnimationCurve min, AnimationCurve max)
        {
            m_Mode = (int)InfinityCurveStateMode.TwoCurves;
            m_ConstantMax = multiplier;
            m_CurveMin = min;
            m_CurveMax = max;
            m_ConstantMin = 0.0f;
        }

        public InfinityMinMaxCurve(float min, float max)
        {
            m_Mode = (int)InfinityCurveStateMode.TwoConstants;
            m_CurveMin = null;
            m_CurveMax = null;
            m_ConstantMin = min;
            m_ConstantMax = max;
        }

        /// <summary>
        /// In Curve and TwoCurves modes the multiplier is stored and maxConstant is dropped; in the
        /// other modes it is the reverse. For example, (Curve, 1, 5, 2, null, c) stores 2 as the
        /// max float, so constantMax later reads 2, not 5.
        /// </summary>
        public InfinityMinMaxCurve(InfinityCurveStateMode stateMode, float minConstant, float maxConstant, float multiplier, AnimationCurve minCurve, AnimationCurve maxCurve)
        {
            m_Mode = (int)stateMode;
            m_ConstantMin = minConstant;
            if (stateMode == InfinityCurveStateMode.Curve || stateMode == InfinityCurveStateMode.TwoCurves)
                m_ConstantMax = multiplier;
            else
                m_ConstantMax = maxConstant;
            m_CurveMin = minCurve;
            m_CurveMax = maxCurve;
        }

        // mode
        public InfinityCurveStateMode mode { get { return (InfinityCurveStateMode)m_Mode; } set { m_Mode = (int)value; } }

        public InfinityCurveStateMode GetMode() { return (InfinityCurveStateMode)m_Mode; }

        public void SetMode(InfinityCurveStateMode stateMode) { m_Mode = (int)stateMode; }

        // curveMultiplier
        public float curveMultiplier { get { return m_ConstantMax; } set { m_ConstantMax = value; } }

        public float GetCurveMultiplier() { return m_ConstantMax; }

        public void SetCurveMultiplier(float multiplier) { m_ConstantMax = multiplier; }

        // curveMax - for use with single curve and two curves modes
        public AnimationCurve curveMax { get { return m_CurveMax; } set { m_CurveMax = value; } }

        // curveMin - for use with two curves mode only
        public AnimationCurve curveMin { get { return m_CurveMin; } set { m_CurveMin = value; } }

        public AnimationCurve GetMaxCurve() { return m_CurveMax; }

        public AnimationCurve GetMinCurve() { return m_CurveMin; }

        public void SetMaxCurve(AnimationCurve maxCurve) { m_CurveMax = maxCurve; }

        public void SetMinCurve(AnimationCurve minCurve) { m_CurveMin = minCurve; }

        // constantMax - for use with single constant and two constants modes too
        public float constantMax { get { return m_ConstantMax; } set { m_ConstantMax = value; } }

        // constantMin - for use with two constants mode only
        public float constantMin { get { return m_ConstantMin; } set { m_ConstantMin = value; } }

        public float GetMaxScalar() { return m_ConstantMax; }

        public float GetMinScalar() { return m_ConstantMin; }

        public void SetMaxScalar(float maxConstant) { m_ConstantMax = maxConstant; }

        public void SetMinScalar(float minConstant) { m_ConstantMin = minConstant; }

        // constant - for use with single constant mode only
        public float constant { get { return m_ConstantMax; } set { m_ConstantMax = value; } }

        public float GetConstant() { return m_ConstantMax; }

        public void SetConstant(float singleConstant) { m_ConstantMax = singleConstant; }

        // curve - for use with single curve mode only
        public AnimationCurve curve { get { return m_CurveMax; } set { m_CurveMax = value; } }

        public AnimationCurve GetCurve() { return m_CurveMax; }

        public void SetCurve(AnimationCurve singleCurve) { m_CurveMax = singleCurve; }

        // Evaluate curves
        public float Evaluate(float time) { return Evaluate(time, 1.0f); }
        /// <summary>
        /// lerpFactor goes to Mathf.Lerp, which clamps it to 0..1, and time is used only by the
        /// curve modes. The one-argument overload passes 1, so TwoConstants yields the max constant
        /// and TwoCurves yields the max curve times the multiplier.
        /// </summary>
        public float Evaluate(float time, float lerpFactor)
        {
            switch (mode)
            {
                case InfinityCurveStateMode.Scalar:
                    return m_ConstantMax;
                case InfinityCurveStateMode.TwoCurves:
                    // Example: with the min curve at 1 and the max curve at 3 for this time,
                    // lerpFactor 0.5 and multiplier 2, Lerp(1, 3, 0.5) = 2, times 2 = 4. Both
                    // curves must be non-null here.
                    return Mathf.Lerp(m_CurveMin.Evaluate(time), m_CurveMax.Evaluate(time), lerpFactor) * m_ConstantMax;
                case InfinityCurveStateMode.TwoConstants:
                    // Example: min 2, max 6 and lerpFactor 0.25 give 3; a lerpFactor of 1.5 is
                    // clamped and gives 6.
                    return Mathf.Lerp(m_ConstantMin, m_ConstantMax, lerpFactor);
                // Also taken for any stored int that is not a declared mode; requires curveMax to
                // be non-null.
                default:  // InfinityCurveStateMode.Curve
                    return m_CurveMax.Evaluate(time) * m_ConstantMax;
            }
        }

        /// <summary>
        /// Lets a plain float be assigned where a curve is expected, giving Scalar mode, so 3f
        /// evaluates to 3 at every time.
        /// </summary>
        public static implicit operator InfinityMinMaxCurve(float constant)
        {
            return new InfinityMinMaxCurve(constant);
        }
    }
}
