/*
 * Defines a public emission burst value type and an internal readonly struct whose fields mirror
 * burst data on the native side. The public struct is built by constructors that fill in defaults
 * of one cycle, a zero repeat interval and probability 1, and is then adjusted through properties.
 * The cycleCount, repeatInterval and probability setters range-check their input and throw
 * ArgumentOutOfRangeException, while the constructors assign without those checks.
 */
using System;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// Native-side view of a burst. Its field order differs from InfinityEmissionBurst: the curve
    /// comes first and the cycle count last.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/EmissionModule.h")]
    internal readonly struct IInfinityEmissionBurst
    {
        internal readonly IInfinityMinMaxCurve m_CountCurve;
        internal readonly float m_Time;
        internal readonly float m_RepeatInterval;
        internal readonly float m_Probability;
        internal readonly int m_CycleCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [NativeMethod(IsThreadSafe = false)]
        extern public void Reset();

        /// <summary>
        /// Computed once at type initialisation with sizeof. The unsafe context is needed because
        /// the struct holds a non-primitive field.
        /// </summary>
        internal static readonly unsafe int StructSize = sizeof(IInfinityEmissionBurst);
    };

    /// <summary>
    /// IntermediateScriptingStructName names the generated struct used when this type crosses into
    /// native code, so changing the fields here changes what is passed across.
    /// </summary>
    [NativeType(CodegenOptions.Custom, Header = "Modules/Infinity/Public/Modules/EmissionModule.h", IntermediateScriptingStructName = "ICallType_Generated_UnityEngine_Infinity_InfinityEmissionBurst")]
    [UsedByNativeCode]
    public struct InfinityEmissionBurst
    {
        float                       m_Time;
        InfinityMinMaxCurve         m_Count;
        int                         m_CycleCount;
        float                       m_RepeatInterval;
        float                       m_Probability;

        /// <summary>
        /// The short count becomes a constant curve through an implicit conversion to
        /// InfinityMinMaxCurve. For example, (0.5f, 30) yields time 0.5, a count curve from 30,
        /// cycle count 1, repeat interval 0 and probability 1.
        /// </summary>
        public InfinityEmissionBurst(float _time, short _count)                                                                                 {
            m_Time = _time;
            m_Count = _count;
            m_CycleCount = 1;
            m_RepeatInterval = 0.0f;
            m_Probability = 1.0f;
        }

        public InfinityEmissionBurst(float _time, short _minCount, short _maxCount)                                                             {
            m_Time = _time;
            m_Count = new InfinityMinMaxCurve(_minCount, _maxCount);
            m_CycleCount = 1;
            m_RepeatInterval = 0.0f;
            m_Probability = 1.0f;
        }

        /// <summary>
        /// Cycle count and repeat interval are stored as given. Unlike the property setters,
        /// nothing here rejects a negative cycle count or a repeat interval of 0.
        /// </summary>
        public InfinityEmissionBurst(float _time, short _minCount, short _maxCount, int _cycleCount, float _repeatInterval)                    {
            m_Time = _time;
            m_Count = new InfinityMinMaxCurve(_minCount, _maxCount);
            m_CycleCount = _cycleCount;
            m_RepeatInterval = _repeatInterval;
            m_Probability = 1.0f;
        }

        public InfinityEmissionBurst(float _time, InfinityMinMaxCurve _count)                                                                   {
            m_Time = _time;
            m_Count = _count;
            m_CycleCount = 1;
            m_RepeatInterval = 0.0f;
            m_Probability = 1.0f;
        }

        public InfinityEmissionBurst(float _time, InfinityMinMaxCurve _count, int _cycleCount, float _repeatInterval)                           {
            m_Time = _time;
            m_Count = _count;
            m_CycleCount = _cycleCount;
            m_RepeatInterval = _repeatInterval;
            m_Probability = 1.0f;
        }

        public float time                                                                                                                       {
            get {
                return m_Time;
            }
            set {
                m_Time = value;
            }
        }

        public InfinityMinMaxCurve count                                                                                                        {
            get {
                return m_Count;
            }
            set {
                m_Count = value;
            }
        }

        /// <summary>
        /// Reads only the curve's constantMin, narrowed to short by an explicit cast. The setter
        /// writes that field alone and leaves constantMax as it was.
        /// </summary>
        public short minCount                                                                                                                   {
            get {
                return (short)m_Count.constantMin;
            }
            set {
                m_Count.constantMin = value;
            }
        }

        /// <summary>
        /// Same as minCount but on constantMax. Setting minCount 10 and maxCount 20 gives a curve
        /// with constantMin 10 and constantMax 20.
        /// </summary>
        public short maxCount                                                                                                                   {
            get {
                return (short)m_Count.constantMax;
            }
            set {
                m_Count.constantMax = value;
            }
        }

        public int cycleCount                                                                                                                   {
            get {
                return m_CycleCount;
            }
            set {
                // Zero is accepted and only negative values throw, so -1 is rejected while 0 is
                // stored.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("cycleCount", "cycleCount must be at least 0: " + value);
                m_CycleCount = value;
            }
        }

        public float repeatInterval                                                                                                             {
            get {
                return m_RepeatInterval;
            }
            set {
                // Zero throws here, even though every constructor without a repeatInterval
                // argument stores 0.0f. Reading that default back and assigning it again therefore
                // throws.
                if (value <= 0.0f)
                    throw new ArgumentOutOfRangeException("repeatInterval", "repeatInterval must be greater than 0.0f: " + value);
                m_RepeatInterval = value;
            }
        }

        public float probability                                                                                                                {
            get => m_Probability;
            set {
                // Both ends are inclusive: 0.0f and 1.0f are stored, while 1.01f or -0.1f throw.
                if (value < 0.0f || value > 1.0f)
                    throw new ArgumentOutOfRangeException("probability", "probability must be between 0.0f and 1.0f: " + value);

                m_Probability = value;
            }
        }
    }
}
