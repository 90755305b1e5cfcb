/*
 * Reaches a native emission runtime entry through m_Ptr. Every property read first asks native
 * code for a read-only EmissionModule and calls its getter. Every write first asks for a writable
 * EmissionModule and calls its setter. Nothing is cached on the managed side, so each access is a
 * fresh native round trip.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Rendering;
using UnityEngine.Scripting.APIUpdating;

namespace UnityEngine.Infinity
{
    [StructLayout(LayoutKind.Sequential)]
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct EmissionRuntimeModule
    {
        /// <summary>
        /// Native runtime-data pointer, passed as the explicit this argument of CheckDetached and
        /// both module getters; the struct holds no other state.
        /// </summary>
        internal IntPtr m_Ptr;

        [FreeFunction(Name = "m_Ptr->CheckDetached", HasExplicitThisParameter = true, IsThreadSafe = false)]
        extern public bool CheckDetached();

        [FreeFunction(Name = "m_Ptr->GetReadOnlyModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public EmissionModule GetReadOnlyModule();

        [FreeFunction(Name = "m_Ptr->GetWritableModule", HasExplicitThisParameter = true, IsThreadSafe = false)]
        [NativeThrows]
        extern public EmissionModule GetWritableModule();

        public bool enabled
        {
            get => GetReadOnlyModule().GetEnabled();
            set => GetWritableModule().SetEnabled(value);
        }

        public InfinityMinMaxCurve rateOverTime
        {
            get => GetReadOnlyModule().GetRateOverTime();
            set => GetWritableModule().SetRateOverTime(value);
        }

        public InfinityMinMaxCurve rateOverDistance
        {
            get => GetReadOnlyModule().GetRateOverDistance();
            set => GetWritableModule().SetRateOverDistance(value);
        }

        public int burstCount => GetReadOnlyModule().GetBurstCount();
    
        /// <summary>
        /// Index checks live in EmissionModule.GetBurstData and are only Debug.Assert calls: the
        /// index must lie in 0..7 and below burstCount. With 3 bursts, for example, index 3 passes
        /// the first assert but trips the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public InfinityEmissionBurst GetBurstData(int index)
        {
            var readonlyModule = GetReadOnlyModule();
            return readonlyModule.GetBurstData(index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SetBurstData(int index, InfinityEmissionBurst value)
        {
            var writableModule = GetWritableModule();
            writableModule.SetBurstData(index, value);
        }

        /// <summary>
        /// Push and pop go through the writable module, whose asserts allow a push only while the
        /// count is 7 or less and a pop only when at least one burst exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void PushNewBurstData()
        {
            var writableModule = GetWritableModule();
            writableModule.PushNewBurstData();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void PopLastBurstData()
        {
            var writableModule = GetWritableModule();
            writableModule.PopLastBurstData();
        }
    }
}
