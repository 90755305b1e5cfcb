using System.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Rendering;
using UnityEngine.Scripting.APIUpdating;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// Handle to a native emission module. The pointer is the only field, so every copy of this
    /// struct acts on the same native module. Sequential layout keeps the pointer where the native
    /// side reads it through the explicit this parameter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/Public/Modules/EmissionModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct EmissionModule
    {
        internal IntPtr m_ModulePtr;


        /// <summary>
        /// Bindings marked NativeThrows raise native errors as managed exceptions. None of these
        /// bindings is marked thread-safe.
        /// </summary>
        [FreeFunction(Name = "m_ModulePtr_Extension->GetEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public bool GetEnabled();

        [FreeFunction(Name = "InfinityCommonBindings::SetEmissionModuleEnabled", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetEnabled(bool enabled);

        /// <summary>
        ///   <para>Determines whether the EmissionModule is enabled.</para>
        /// </summary>
        public bool enabled
        {
            get { return GetEnabled(); }
            set { SetEnabled(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetRateOverTime", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetRateOverTime();

        [FreeFunction(Name = "m_ModulePtr_Extension->SetRateOverTime", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetRateOverTime(InfinityMinMaxCurve rateOverTime);

        /// <summary>
        /// Each get or set is a separate native call. Read the value into a local when it is used
        /// several times.
        /// </summary>
        public InfinityMinMaxCurve rateOverTime
        {
            get => GetRateOverTime();
            set => SetRateOverTime(value);
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetRateOverDistance", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public InfinityMinMaxCurve GetRateOverDistance();

        [FreeFunction(Name = "m_ModulePtr_Extension->SetRateOverDistance", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public void SetRateOverDistance(InfinityMinMaxCurve rateOverDistance);

        /// <summary>
        ///   <para>The emission rate that is modified by distance moved. For specifying emission curves see InfinityMinMaxCurve.</para>
        /// </summary>
        public InfinityMinMaxCurve rateOverDistance
        {
            get { return GetRateOverDistance(); }
            set { SetRateOverDistance(value); }
        }

        [FreeFunction(Name = "m_ModulePtr_Extension->GetBurstCount", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public int GetBurstCount();

        /// <summary>
        /// This property is read-only. The count changes only through the add, remove, push and pop
        /// methods below.
        /// </summary>
        public int burstCount
        {
            get { return GetBurstCount(); }
        }

        [NativeThrows]
        [FreeFunction(Name = "m_ModulePtr_Extension->GetEmissionBurstAtIndex", IsThreadSafe = false,
            HasExplicitThisParameter = true)]
        extern private InfinityEmissionBurst GetEmissionBurstAtIndex(int index);

        /// <summary>
        /// Return burst's emission data at specific index. Use EmissionModule.burstCount to get the total count of bursts.
        /// </summary>
        public InfinityEmissionBurst GetBurstData(int index)
        {
            // The native container holds at most eight bursts, so valid indices are 0 to 7. These
            // are Debug.Assert checks: they log but do not stop the native call below.
            Debug.Assert(index <= 7 && index >= 0, "index must be positive and limit to 8.");
            // When assertions are compiled in, the interpolated message is built on every call.
            // That calls GetBurstCount a second time even when the check passes.
            Debug.Assert(index < GetBurstCount(), $"Cannot get emission burst at index out of range, size is {GetBurstCount()}");
            return GetEmissionBurstAtIndex(index);
        }
        /// <summary>
        /// Unlike the FreeFunction bindings above, these are bound as native member methods and
        /// carry no NativeThrows.
        /// </summary>
        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_SetBurstData(int index, InfinityEmissionBurst burstData);

        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_AddBurstData(InfinityEmissionBurst burstData);

        /// <summary>
        /// count is taken by readonly reference (in), so the caller's curve is passed without a
        /// by-value copy.
        /// </summary>
        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_AddBurstDataDetailed(
            float time,
            int cycleCount,
            float repeatInterval,
            float probability,
            in InfinityMinMaxCurve count
        );

        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_RemoveBurstData(int index);

        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_PushNewBurstData();

        [NativeMethod(IsThreadSafe = false)]
        extern private void Internal_PopLastBurstData();
        /// <summary>
        /// Set full burst data at index position.
        /// </summary>
        /// <param name="burstData">Burst data to store.</param>
        public void SetBurstData(int index, InfinityEmissionBurst burstData)
        {
            Debug.Assert(index >= 0 && index <= 7, "index must be positive and limit to 8.");
            Debug.Assert(index < GetBurstCount(), $"Cannot set emission burst at index out of range, size is {GetBurstCount()}");
            Internal_SetBurstData(index, burstData);
        }
        /// <summary>
        /// Append the given burst data at the end. This method will increase the container count by 1.
        /// </summary>
        /// <param name="value">Struct to add onto the existing burst data.</param>
        public void AddBurstData(InfinityEmissionBurst value)
        {
            // The check runs before the add, so a count of 7 still passes and the count afterwards
            // is at most 8.
            Debug.Assert(GetBurstCount() <= 7, "BurstData is limited to 8.");
            Internal_AddBurstData(value);
        }
        /// <summary>
        /// Add a new burst with all the parameters specified. This method will increase the container count by 1.
        /// </summary>
        /// <param name="time">Time to emit in seconds.</param>
        /// <param name="cycleCount">The amount of times the burst will repeat.</param>
        /// <param name="repeatInterval">The amount of time between each cycle.</param>
        /// <param name="probability">The emission probability, if randomness is enabled.</param>
        /// <param name="count">Number of particles to emit or range.</param>
        public void AddBurstData(float time, int cycleCount, float repeatInterval, float probability, in InfinityMinMaxCurve count)
        {
            // This uses the same cap as the other overload: the count must be at most 7 before the
            // add.
            Debug.Assert(GetBurstCount() <= 7, "BurstData is limited to 8.");
            Internal_AddBurstDataDetailed(time, cycleCount, repeatInterval, probability, count);
        }

        /// <summary>
        /// Remove burst at specified index position.
        /// </summary>
        public void RemoveBurstData(int index)
        {
            Debug.Assert(index <= 7 && index >= 0, "BurstData is limited to [0, 7].");
            Debug.Assert(index < GetBurstCount(), $"Cannot Remove BurstData with index {index}, size is {GetBurstCount()}");
            Internal_RemoveBurstData(index);
        }

        /// <summary>
        /// Push a new default data at the end, increase the container count by 1.
        /// </summary>
        public void PushNewBurstData() {
            // Pushing is allowed only while fewer than eight bursts exist, the same cap as
            // AddBurstData.
            Debug.Assert(GetBurstCount() <= 7, "BurstData is limited to [0, 7].");
            Internal_PushNewBurstData();
        }
        /// <summary>
        /// Pop out the last burst data in the container, decrease the container count by 1.
        /// </summary>
        public void PopLastBurstData()
        {
            // An empty container has nothing to pop, so the count must be at least 1 before this
            // call.
            Debug.Assert(GetBurstCount() >= 1, "BurstData is limited to [0, 7].");
            Internal_PopLastBurstData();
        }
    }
}
