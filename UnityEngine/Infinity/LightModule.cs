/*
 * Defines two views of particle light settings. ILightModule reads a fixed memory layout directly:
 * its scalar and flag properties return its own fields, while the range and intensity curves and
 * GetModulePtr are reached through the address held in m_Ptr. LightModule holds only m_ModulePtr
 * and routes each of its nine properties through a Get or Set method to an internal call that
 * receives the struct by reference. Nothing is cached, so every access reaches native code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// A read-only struct with no constructor. No managed code assigns its fields, so its values
    /// mean something only when it is read from memory that matches this field order.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/LightModule.h")]
    internal readonly struct ILightModule
    {
        internal bool enabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Enabled;
        }

        /// <summary>
        /// Returned straight from m_MaxLights with no clamping, so a zero or negative count would
        /// pass through as stored.
        /// </summary>
        internal int maxLights
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_MaxLights;
        }

        /// <summary>
        /// Returned unscaled from m_Ratio, so the stored value reaches the caller in whatever units
        /// it was kept in.
        /// </summary>
        internal float ratio
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Ratio;
        }

        /// <summary>
        /// The four flags below are separate one-byte fields, and this struct reads each one on its
        /// own without combining them.
        /// </summary>
        internal bool useRandomDistribution
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_UseRandomDistribution;
        }

        internal bool useParticleColor
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_UseParticleColor;
        }

        internal bool sizeAffectsRange
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_SizeAffectsRange;
        }

        internal bool alphaAffectsIntensity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_AlphaAffectsIntensity;
        }

        /// <summary>
        /// The range curve is the first curve, at offset zero from m_Ptr, matching m_Range as the
        /// first field.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* range
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)m_Ptr.ToPointer();
        }

        /// <summary>
        /// The intensity curve sits one IInfinityMinMaxCurve.StructSize past m_Ptr. For a size S
        /// that is m_Ptr + S, where m_Intensity follows m_Range.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* intensity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize).ToPointer();
        }

        /// <summary>
        /// Reinterprets m_Ptr as a whole ILightModule, the same base address the two curve
        /// properties offset from.
        /// </summary>
        unsafe internal ILightModule* GetModulePtr()
        {
            return (ILightModule*)m_Ptr.ToPointer();
        }

        /// <summary>
        /// The two curves must stay first and in this order, or range and intensity would compute
        /// the addresses of the wrong data. The float and the int follow them.
        /// </summary>
        readonly IInfinityMinMaxCurve m_Range;
        readonly IInfinityMinMaxCurve m_Intensity;
        readonly float m_Ratio;
        readonly int m_MaxLights;

        /// <summary>
        /// Each flag is marked for one-byte marshaling rather than the default four-byte boolean.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_UseRandomDistribution;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_UseParticleColor;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_SizeAffectsRange;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_AlphaAffectsIntensity;

        /// <summary>
        /// This is the base address for the curve properties and GetModulePtr. The scalar and flag
        /// properties never use it.
        /// </summary>
        readonly IntPtr m_Ptr;
    }

    /// <summary>
    /// <para>Script interface for the Light module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/LightModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct LightModule
    {
        /// <summary>
        /// <para>Pointer to the native module data.</para>
        /// </summary>
        internal IntPtr m_ModulePtr;

        /// <summary>
        /// Internal calls that the runtime implements, one getter and one setter per setting. Each
        /// takes this struct by reference, so native code can read m_ModulePtr from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref LightModule _unity_self, bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int GetMaxLights_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMaxLights_Injected(ref LightModule _unity_self, int maxLights);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetRatio_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRatio_Injected(ref LightModule _unity_self, float ratio);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetUseRandomDistribution_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetUseRandomDistribution_Injected(ref LightModule _unity_self, bool useRandomDistribution);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetUseParticleColor_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetUseParticleColor_Injected(ref LightModule _unity_self, bool useParticleColor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSizeAffectsRange_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSizeAffectsRange_Injected(ref LightModule _unity_self, bool sizeAffectsRange);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetAlphaAffectsIntensity_Injected(ref LightModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetAlphaAffectsIntensity_Injected(ref LightModule _unity_self, bool alphaAffectsIntensity);

        /// <summary>
        /// Curves come back through out parameters and are set through a reference, unlike the
        /// scalars and flags, which go by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRange_Injected(ref LightModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRange_Injected(ref LightModule _unity_self, ref InfinityMinMaxCurve range);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetIntensity_Injected(ref LightModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetIntensity_Injected(ref LightModule _unity_self, ref InfinityMinMaxCurve intensity);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetEnabled(); set => SetEnabled(value); }

        /// <summary>
        /// <para>Set the maximum number of lights this module is allowed to generate.</para>
        /// </summary>
        public int maxLights { get => GetMaxLights(); set => SetMaxLights(value); }

        /// <summary>
        /// <para>Set the percentage of Particles that will emit lights.</para>
        /// </summary>
        public float ratio { get => GetRatio(); set => SetRatio(value); }

        /// <summary>
        /// <para>Enable to use a random subset of your emitted lights, based on the value of Ratio.</para>
        /// </summary>
        public bool useRandomDistribution { get => GetUseRandomDistribution(); set => SetUseRandomDistribution(value); }

        /// <summary>
        /// <para>Enable to apply the color of the Particle to its light.</para>
        /// </summary>
        public bool useParticleColor { get => GetUseParticleColor(); set => SetUseParticleColor(value); }

        /// <summary>
        /// <para>Scales the range by the size of the Particle.</para>
        /// </summary>
        public bool sizeAffectsRange { get => GetSizeAffectsRange(); set => SetSizeAffectsRange(value); }

        /// <summary>
        /// <para>Scales the intensity by the alpha component of the color of the Particle.</para>
        /// </summary>
        public bool alphaAffectsIntensity { get => GetAlphaAffectsIntensity(); set => SetAlphaAffectsIntensity(value); }

        /// <summary>
        /// <para>Set the range of lights emitted by particles.</para>
        /// </summary>
        public InfinityMinMaxCurve range { get => GetRange(); set => SetRange(value); }

        /// <summary>
        /// <para>Set the intensity of lights emitted by particles.</para>
        /// </summary>
        public InfinityMinMaxCurve intensity { get => GetIntensity(); set => SetIntensity(value); }

        /// <summary>
        /// Each public getter is a one-line forward to its internal call. Reading a property twice
        /// makes two native calls and can return different values if the module changed in between.
        /// </summary>
        public bool GetEnabled()
        {
            return GetEnabled_Injected(ref this);
        }

        public void SetEnabled(bool enabled)
        {
            SetEnabled_Injected(ref this, enabled);
        }

        /// <summary>
        /// Returns whatever count native code reports. GetMaxLights and SetMaxLights pass the int
        /// with no checks on this side.
        /// </summary>
        public int GetMaxLights()
        {
            return GetMaxLights_Injected(ref this);
        }

        public void SetMaxLights(int maxLights)
        {
            SetMaxLights_Injected(ref this, maxLights);
        }

        public float GetRatio()
        {
            return GetRatio_Injected(ref this);
        }

        /// <summary>
        /// The ratio is forwarded as given, and nothing here checks it against a range before the
        /// call.
        /// </summary>
        public void SetRatio(float ratio)
        {
            SetRatio_Injected(ref this, ratio);
        }

        /// <summary>
        /// Each boolean setting has its own getter and setter pair, so changing one flag is a
        /// single internal call that carries just that flag.
        /// </summary>
        public bool GetUseRandomDistribution()
        {
            return GetUseRandomDistribution_Injected(ref this);
        }

        public void SetUseRandomDistribution(bool useRandomDistribution)
        {
            SetUseRandomDistribution_Injected(ref this, useRandomDistribution);
        }

        public bool GetUseParticleColor()
        {
            return GetUseParticleColor_Injected(ref this);
        }

        public void SetUseParticleColor(bool useParticleColor)
        {
            SetUseParticleColor_Injected(ref this, useParticleColor);
        }

        public bool GetSizeAffectsRange()
        {
            return GetSizeAffectsRange_Injected(ref this);
        }

        public void SetSizeAffectsRange(bool sizeAffectsRange)
        {
            SetSizeAffectsRange_Injected(ref this, sizeAffectsRange);
        }

        public bool GetAlphaAffectsIntensity()
        {
            return GetAlphaAffectsIntensity_Injected(ref this);
        }

        public void SetAlphaAffectsIntensity(bool alphaAffectsIntensity)
        {
            SetAlphaAffectsIntensity_Injected(ref this, alphaAffectsIntensity);
        }

        /// <summary>
        /// The local ret is only declared here. The internal call must assign it through the out
        /// parameter before it is returned.
        /// </summary>
        public InfinityMinMaxCurve GetRange()
        {
            InfinityMinMaxCurve ret;
            GetRange_Injected(ref this, out ret);
            return ret;
        }

        public void SetRange(InfinityMinMaxCurve range)
        {
            // Passes a reference to this method's own parameter copy of range, so the native call
            // cannot reassign the caller's variable.
            SetRange_Injected(ref this, ref range);
        }

        /// <summary>
        /// The intensity curve uses the same out-parameter pattern as GetRange, and the internal
        /// call must likewise assign ret.
        /// </summary>
        public InfinityMinMaxCurve GetIntensity()
        {
            InfinityMinMaxCurve ret;
            GetIntensity_Injected(ref this, out ret);
            return ret;
        }

        public void SetIntensity(InfinityMinMaxCurve intensity)
        {
            SetIntensity_Injected(ref this, ref intensity);
        }
    }
}
