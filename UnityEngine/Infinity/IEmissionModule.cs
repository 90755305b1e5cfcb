/*
 * Mirrors a native emission-module layout for read-only access: eight fixed burst slots, then
 * rate-over-time and rate-over-distance curves, then a burst count and an enabled flag. The burst
 * and curve accessors return addresses computed from m_Ptr rather than this struct's own fields.
 * So the declared field order and the StructSize constants must stay consistent with each other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
[NativeHeader("Modules/Infinity/Public/Modules/EmissionModule.h")]
[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
internal readonly struct IEmissionModule
{
    readonly IInfinityEmissionBurst   m_BurstData0;
    readonly IInfinityEmissionBurst   m_BurstData1;
    readonly IInfinityEmissionBurst   m_BurstData2;
    readonly IInfinityEmissionBurst   m_BurstData3;
    readonly IInfinityEmissionBurst   m_BurstData4;
    readonly IInfinityEmissionBurst   m_BurstData5;
    readonly IInfinityEmissionBurst   m_BurstData6;
    readonly IInfinityEmissionBurst   m_BurstData7;

    readonly IInfinityMinMaxCurve     m_RateOverTime;
    readonly IInfinityMinMaxCurve     m_RateOverDistance;

    readonly int         m_BurstCount;
    [MarshalAs(UnmanagedType.U1)]
    readonly bool        m_Enabled;

    readonly IntPtr      m_Ptr;

    internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }

    /// <summary>
    /// With burst size B and curve size C, rateOverTime starts after all eight bursts at m_Ptr +
    /// 8B, and rateOverDistance starts one curve later at m_Ptr + 8B + C.
    /// </summary>
    internal unsafe IInfinityMinMaxCurve* rateOverTime { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityEmissionBurst.StructSize * 8); }
    internal unsafe IInfinityMinMaxCurve* rateOverDistance { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityEmissionBurst.StructSize * 8 + IInfinityMinMaxCurve.StructSize); }

    internal int burstCount { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_BurstCount; }


    /// <summary>
    /// Points at burst slot 0, and slot i is at burstDataPtr + i. The layout declares slots 0
    /// through 7.
    /// </summary>
    internal unsafe IInfinityEmissionBurst* burstDataPtr => (IInfinityEmissionBurst*)m_Ptr;

    internal unsafe IEmissionModule* GetModulePtr()
    {
        return (IEmissionModule*)m_Ptr;
    }
}

} // namespace Infinity
