using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// <para>Script interface for the Light module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct ILightRuntimeModule
    {
        /// <summary>
        /// Valid only means the native data pointer is non-zero; m_detached is not consulted.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }

        /// <summary>
        /// Layout mirrors the native runtime data, and U1 keeps the bool one byte wide.
        /// </summary>
        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;
    }

    /// <summary>
    /// <para>Script interface for the Light module.</para>
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct LightRuntimeModule
    {
        /// <summary>
        /// <para>Pointer to the native runtime module data.</para>
        /// </summary>
        internal IntPtr m_Ptr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref LightRuntimeModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref LightRuntimeModule _unity_self, out LightModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref LightRuntimeModule _unity_self, out LightModule ret);

        /// <summary>
        /// <para>Enable/disable the module.</para>
        /// </summary>
        public bool enabled { get => GetReadOnlyModule().GetEnabled(); set => GetWritableModule().SetEnabled(value); }

        /// <summary>
        /// <para>Set the maximum number of lights this module is allowed to generate.</para>
        /// </summary>
        public int maxLights { get => GetReadOnlyModule().GetMaxLights(); set => GetWritableModule().SetMaxLights(value); }

        /// <summary>
        /// <para>Set the percentage of Particles that will emit lights.</para>
        /// </summary>
        public float ratio { get => GetReadOnlyModule().GetRatio(); set => GetWritableModule().SetRatio(value); }

        /// <summary>
        /// <para>Enable to use a random subset of your emitted lights, based on the value of Ratio.</para>
        /// </summary>
        public bool useRandomDistribution { get => GetReadOnlyModule().GetUseRandomDistribution(); set => GetWritableModule().SetUseRandomDistribution(value); }

        /// <summary>
        /// <para>Enable to apply the color of the Particle to its light.</para>
        /// </summary>
        public bool useParticleColor { get => GetReadOnlyModule().GetUseParticleColor(); set => GetWritableModule().SetUseParticleColor(value); }

        /// <summary>
        /// <para>Scales the range by the size of the Particle.</para>
        /// </summary>
        public bool sizeAffectsRange { get => GetReadOnlyModule().GetSizeAffectsRange(); set => GetWritableModule().SetSizeAffectsRange(value); }

        /// <summary>
        /// <para>Scales the intensity by the alpha component of the color of the Particle.</para>
        /// </summary>
        public bool alphaAffectsIntensity { get => GetReadOnlyModule().GetAlphaAffectsIntensity(); set => GetWritableModule().SetAlphaAffectsIntensity(value); }

        /// <summary>
        /// <para>Set the range of lights emitted by particles.</para>
        /// </summary>
        public InfinityMinMaxCurve range { get => GetReadOnlyModule().GetRange(); set => GetWritableModule().SetRange(value); }

        /// <summary>
        /// <para>Set the intensity of lights emitted by particles.</para>
        /// </summary>
        public InfinityMinMaxCurve intensity { get => GetReadOnlyModule().GetIntensity(); set => GetWritableModule().SetIntensity(value); }

        /// <summary>
        /// The detached state is queried from native code on every call. This struct keeps only
        /// m_Ptr.
        /// </summary>
        public bool CheckDetached()
        {
            return CheckDetached_Injected(ref this);
        }

        /// <summary>
        /// Every property getter calls this first and every setter calls GetWritableModule first.
        /// Each of the nine properties therefore costs two native calls per access: one for the
        /// module and one for the value.
        /// </summary>
        public LightModule GetReadOnlyModule()
        {
            LightModule ret;
            GetReadOnlyModule_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// When changing several light settings, fetch the writable module once and call its
        /// setters. Assigning the properties one by one fetches the module again for every value.
        /// </summary>
        public LightModule GetWritableModule()
        {
            LightModule ret;
            GetWritableModule_Injected(ref this, out ret);
            return ret;
        }
    }
}
