/*
 * Three structs give managed access to noise settings held in native memory. NoiseModule is the
 * public handle: it holds only m_ModulePtr, and each Get/Set method forwards to one internal call
 * that takes the struct by reference. Each property just wraps its Get/Set pair, so nothing is
 * cached on the managed side and every access reaches native code. INoiseModule is an internal
 * read-only view: scalar settings come from its own fields, and its ten curve settings are handed
 * out as raw pointers at fixed multiples of IInfinityMinMaxCurve.StructSize from m_Ptr. Field
 * order and those offsets have to stay in step. INoiseRuntimeModule pairs a data pointer with a
 * flag and offers only a non-zero check.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// API for controlling the particle system noise module.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/NoiseModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly struct INoiseModule
    {
        /// <summary>
        /// The ten curve fields lead the struct in this exact order, from strengthX at 0 to
        /// sizeAmount at 9. The curve pointer getters below use the same order as multipliers of
        /// StructSize. If m_Ptr addresses an INoiseModule, as GetModulePtr assumes, reordering
        /// these fields or inserting one before or between them leaves the hard-coded offsets on
        /// the wrong curve.
        /// </summary>
        private readonly IInfinityMinMaxCurve m_StrengthX;
        private readonly IInfinityMinMaxCurve m_StrengthY;
        private readonly IInfinityMinMaxCurve m_StrengthZ;
        private readonly IInfinityMinMaxCurve m_ScrollSpeed;
        private readonly IInfinityMinMaxCurve m_RemapX;
        private readonly IInfinityMinMaxCurve m_RemapY;
        private readonly IInfinityMinMaxCurve m_RemapZ;
        private readonly IInfinityMinMaxCurve m_PositionAmount;
        private readonly IInfinityMinMaxCurve m_RotationAmount;
        private readonly IInfinityMinMaxCurve m_SizeAmount;

        /// <summary>
        /// The scalar settings follow the curves. Unlike the curves, their getters return these
        /// fields directly, with no pointer arithmetic.
        /// </summary>
        private readonly InfinityNoiseQuality m_Quality;
        private readonly float m_Frequency;
        private readonly float m_OctaveMultiplier;
        private readonly float m_OctaveScale;
        private readonly int m_OctaveCount;

        /// <summary>
        /// MarshalAs U1 marshals each bool as a single byte instead of the four-byte default for
        /// interop bools, so the layout can match a one-byte native bool.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]private readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)]private readonly bool m_SeparateAxes;
        [MarshalAs(UnmanagedType.U1)]private readonly bool m_Damping;
        [MarshalAs(UnmanagedType.U1)]private readonly bool m_RemapEnabled;

        /// <summary>
        /// Base address for every curve accessor and for GetModulePtr. It is never checked for
        /// zero: with a zero m_Ptr, strengthX returns a null pointer and the other accessors return
        /// small offsets from zero.
        /// </summary>
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// Each scalar getter just returns its field, with AggressiveInlining asking the JIT to
        /// inline it, so reading scalar settings never dereferences m_Ptr.
        /// </summary>
        internal bool enabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Enabled;
        }

        /// <summary>
        /// First curve, at offset zero, so the pointer is m_Ptr itself cast to the curve type.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* strengthX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)m_Ptr;
        }

        /// <summary>
        /// IntPtr plus int adds a byte count, so StructSize must be the byte size of one curve for
        /// this step to land on the second curve.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* strengthY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize);
        }

        /// <summary>
        /// Index 2: two curve sizes past m_Ptr, directly after strengthY.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* strengthZ
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 2);
        }

        internal float frequency
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Frequency;
        }

        internal bool separateAxes
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_SeparateAxes;
        }

        internal bool damping
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Damping;
        }

        internal bool remapEnabled
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_RemapEnabled;
        }

        internal int octaveCount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_OctaveCount;
        }

        internal float octaveMultiplier
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_OctaveMultiplier;
        }

        internal float octaveScale
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_OctaveScale;
        }

        internal InfinityNoiseQuality quality
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_Quality;
        }

        /// <summary>
        /// Declared after the scalar getters but uses index 3, matching scrollSpeed's place as the
        /// fourth curve field. The offset decides which curve is read, not the order of the getters
        /// in the source.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* scrollSpeed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 3);
        }

        /// <summary>
        /// The remap curves take indices 4 to 6 in X, Y, Z order. For example, remapZ is at m_Ptr
        /// plus six curve sizes, just past remapY at five.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* remapX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 4);
        }

        internal unsafe IInfinityMinMaxCurve* remapY
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 5);
        }

        internal unsafe IInfinityMinMaxCurve* remapZ
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 6);
        }

        /// <summary>
        /// positionAmount, rotationAmount and sizeAmount take indices 7, 8 and 9, following the
        /// field order.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* positionAmount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 7);
        }

        internal unsafe IInfinityMinMaxCurve* rotationAmount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 8);
        }

        /// <summary>
        /// Highest offset used, nine curve sizes in. The arithmetic treats the ten curves as
        /// filling StructSize * 10 bytes from m_Ptr.
        /// </summary>
        internal unsafe IInfinityMinMaxCurve* sizeAmount
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxCurve.StructSize * 9);
        }

        /// <summary>
        /// Reinterprets m_Ptr as the address of a whole INoiseModule. Because strengthX reads
        /// offset zero, the curve pointers are taken relative to the start of that structure. The
        /// pointer is not checked for zero.
        /// </summary>
        internal unsafe INoiseModule* GetModulePtr() => (INoiseModule*)m_Ptr;
    }

    /// <summary>
    /// API for controlling the particle system noise module.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/NoiseModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    public struct NoiseModule
    {
        /// <summary>
        /// The only state. Copies share this pointer value, and every internal call below takes the
        /// struct by ref so native code reads it in place. A default NoiseModule holds IntPtr.Zero,
        /// and nothing here checks for that before calling native code.
        /// </summary>
        internal IntPtr m_ModulePtr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref NoiseModule _unity_self, bool enabled);

        /// <summary>
        /// The Get/Set methods and the property reach the same internal call. The property adds no
        /// logic, so reading enabled behaves exactly like calling GetEnabled.
        /// </summary>
        public bool GetEnabled() => GetEnabled_Injected(ref this);

        public void SetEnabled(bool enabled) => SetEnabled_Injected(ref this, enabled);

        /// <value>If enabled, generate noise for the Particle System. See <see cref="SetEnabled"></see>/<see cref="GetEnabled"></see> for more info how to set enabled state.</value>
        public bool enabled { get => GetEnabled(); set => SetEnabled(value); }

        /// <summary>
        /// Curve getters receive their value through an out parameter filled by native code. The
        /// public wrapper then returns that local.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetStrengthX_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetStrengthX_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetStrengthX()
        {
            GetStrengthX_Injected(ref this, out var ret);
            return ret;
        }

        /// <summary>
        /// The setter passes ref to its own parameter. Native code sees the value the caller
        /// passed, but the caller's variable cannot be reassigned by the call.
        /// </summary>
        public void SetStrengthX(InfinityMinMaxCurve value) => SetStrengthX_Injected(ref this, ref value);

        /// <value>Strength X. Noise strength in the X axis.</value>
        public InfinityMinMaxCurve strengthX { get => GetStrengthX(); set => SetStrengthX(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetStrengthY_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetStrengthY_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetStrengthY()
        {
            GetStrengthY_Injected(ref this, out var ret);
            return ret;
        }

        public void SetStrengthY(InfinityMinMaxCurve value) => SetStrengthY_Injected(ref this, ref value);

        /// <value>Strength Y. Noise strength in the y-axis.</value>
        public InfinityMinMaxCurve strengthY { get => GetStrengthY(); set => SetStrengthY(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetStrengthZ_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetStrengthZ_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetStrengthZ()
        {
            GetStrengthZ_Injected(ref this, out var ret);
            return ret;
        }

        public void SetStrengthZ(InfinityMinMaxCurve value) => SetStrengthZ_Injected(ref this, ref value);

        /// <value>Strength Z. Noise strength in the Z axis.</value>
        public InfinityMinMaxCurve strengthZ { get => GetStrengthZ(); set => SetStrengthZ(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetScrollSpeed_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetScrollSpeed_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetScrollSpeed()
        {
            GetScrollSpeed_Injected(ref this, out var ret);
            return ret;
        }

        public void SetScrollSpeed(InfinityMinMaxCurve value) => SetScrollSpeed_Injected(ref this, ref value);

        /// <value>Scroll Speed. The speed that particles scroll though the noise function over time.</value>
        public InfinityMinMaxCurve scrollSpeed { get => GetScrollSpeed(); set => SetScrollSpeed(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRemapX_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRemapX_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        /// <summary>
        /// Assigning a remap curve does not change remapEnabled, and setting the flag does not
        /// touch the curves; each is a separate native call.
        /// </summary>
        public InfinityMinMaxCurve GetRemapX()
        {
            GetRemapX_Injected(ref this, out var ret);
            return ret;
        }

        public void SetRemapX(InfinityMinMaxCurve value) => SetRemapX_Injected(ref this, ref value);

        /// <value>Remap X. If enabled, perform a custom remapping of the noise value.</value>
        public InfinityMinMaxCurve remapX { get => GetRemapX(); set => SetRemapX(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRemapY_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRemapY_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetRemapY()
        {
            GetRemapY_Injected(ref this, out var ret);
            return ret;
        }

        public void SetRemapY(InfinityMinMaxCurve value) => SetRemapY_Injected(ref this, ref value);

        /// <value>Remap Y. If enabled, perform a custom remapping of the noise value.</value>
        public InfinityMinMaxCurve remapY { get => GetRemapY(); set => SetRemapY(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRemapZ_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRemapZ_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetRemapZ()
        {
            GetRemapZ_Injected(ref this, out var ret);
            return ret;
        }

        public void SetRemapZ(InfinityMinMaxCurve value) => SetRemapZ_Injected(ref this, ref value);

        /// <value>Remap Z. If enabled, perform a custom remapping of the noise value.</value>
        public InfinityMinMaxCurve remapZ { get => GetRemapZ(); set => SetRemapZ(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetPositionAmount_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetPositionAmount_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetPositionAmount()
        {
            GetPositionAmount_Injected(ref this, out var ret);
            return ret;
        }

        public void SetPositionAmount(InfinityMinMaxCurve value) => SetPositionAmount_Injected(ref this, ref value);

        /// <value>Position Amount. Amount that each particle's position is affected by the noise.</value>
        public InfinityMinMaxCurve positionAmount { get => GetPositionAmount(); set => SetPositionAmount(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetRotationAmount_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRotationAmount_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetRotationAmount()
        {
            GetRotationAmount_Injected(ref this, out var ret);
            return ret;
        }

        public void SetRotationAmount(InfinityMinMaxCurve value) => SetRotationAmount_Injected(ref this, ref value);

        /// <value>Rotation Amount. Amount that each particle's rotation is affected by the noise.</value>
        public InfinityMinMaxCurve rotationAmount { get => GetRotationAmount(); set => SetRotationAmount(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetSizeAmount_Injected(ref NoiseModule _unity_self, out InfinityMinMaxCurve ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSizeAmount_Injected(ref NoiseModule _unity_self, ref InfinityMinMaxCurve value);

        public InfinityMinMaxCurve GetSizeAmount()
        {
            GetSizeAmount_Injected(ref this, out var ret);
            return ret;
        }

        public void SetSizeAmount(InfinityMinMaxCurve value) => SetSizeAmount_Injected(ref this, ref value);

        /// <value>Size Amount. Amount that each particle's size is affected by the noise.</value>
        public InfinityMinMaxCurve sizeAmount { get => GetSizeAmount(); set => SetSizeAmount(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern InfinityNoiseQuality GetQuality_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetQuality_Injected(ref NoiseModule _unity_self, InfinityNoiseQuality value);

        /// <summary>
        /// The enum travels by value in both directions. Any InfinityNoiseQuality value, even one
        /// outside the named members, reaches native code unchanged.
        /// </summary>
        public InfinityNoiseQuality GetQuality() => GetQuality_Injected(ref this);

        public void SetQuality(InfinityNoiseQuality value) => SetQuality_Injected(ref this, value);

        /// <value>Quality. Higher values will result in a more complex noise pattern with more detail.</value>
        public InfinityNoiseQuality quality { get => GetQuality(); set => SetQuality(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetFrequency_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetFrequency_Injected(ref NoiseModule _unity_self, float value);

        /// <summary>
        /// The float is forwarded as given. Zero, negative or NaN values are not rejected or
        /// clamped here.
        /// </summary>
        public float GetFrequency() => GetFrequency_Injected(ref this);

        public void SetFrequency(float value) => SetFrequency_Injected(ref this, value);

        /// <value>Frequency. Lower frequency values will result in smoother, more gradual changes in the noise values.</value>
        public float frequency { get => GetFrequency(); set => SetFrequency(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetOctaveMultiplier_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetOctaveMultiplier_Injected(ref NoiseModule _unity_self, float value);

        public float GetOctaveMultiplier() => GetOctaveMultiplier_Injected(ref this);

        public void SetOctaveMultiplier(float value) => SetOctaveMultiplier_Injected(ref this, value);

        /// <value>Octave Multiplier. Determines the amplitude of each successive octave.</value>
        public float octaveMultiplier { get => GetOctaveMultiplier(); set => SetOctaveMultiplier(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetOctaveScale_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetOctaveScale_Injected(ref NoiseModule _unity_self, float value);

        public float GetOctaveScale() => GetOctaveScale_Injected(ref this);

        public void SetOctaveScale(float value) => SetOctaveScale_Injected(ref this, value);

        /// <value>Octave Scale. Determines the frequency of each successive octave.</value>
        public float octaveScale { get => GetOctaveScale(); set => SetOctaveScale(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int GetOctaveCount_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetOctaveCount_Injected(ref NoiseModule _unity_self, int value);

        /// <summary>
        /// Any int is forwarded, including zero or a negative count, with no managed range check.
        /// Octave count, multiplier and scale are separate calls, so changing all three takes three
        /// native round trips.
        /// </summary>
        public int GetOctaveCount() => GetOctaveCount_Injected(ref this);

        public void SetOctaveCount(int value) => SetOctaveCount_Injected(ref this, value);

        /// <value>Octave Count. Layers of noise that combine to produce final noise.</value>
        public int octaveCount { get => GetOctaveCount(); set => SetOctaveCount(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSeparateAxes_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSeparateAxes_Injected(ref NoiseModule _unity_self, bool value);

        /// <summary>
        /// Like the other bool settings, each read and each write is one internal call, and this
        /// struct keeps nothing between them.
        /// </summary>
        public bool GetSeparateAxes() => GetSeparateAxes_Injected(ref this);

        public void SetSeparateAxes(bool value) => SetSeparateAxes_Injected(ref this, value);

        /// <value>Separate Axes. When enabled, 3D noise is sampled twice and combined to give three independent axes.</value>
        public bool separateAxes { get => GetSeparateAxes(); set => SetSeparateAxes(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetDamping_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetDamping_Injected(ref NoiseModule _unity_self, bool value);

        public bool GetDamping() => GetDamping_Injected(ref this);

        public void SetDamping(bool value) => SetDamping_Injected(ref this, value);

        /// <value>Damping. When enabled, the noise values are reduced when the noise frequency increases.</value>
        public bool damping { get => GetDamping(); set => SetDamping(value); }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetRemapEnabled_Injected(ref NoiseModule _unity_self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRemapEnabled_Injected(ref NoiseModule _unity_self, bool value);

        public bool GetRemapEnabled() => GetRemapEnabled_Injected(ref this);

        public void SetRemapEnabled(bool value) => SetRemapEnabled_Injected(ref this, value);

        /// <value>Remap Enabled. If enabled, perform a custom remapping of the noise value.</value>
        public bool remapEnabled { get => GetRemapEnabled(); set => SetRemapEnabled(value); }
    }

    /// <summary>
    /// API for controlling the particle system noise module.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly struct INoiseRuntimeModule
    {
        /// <summary>
        /// IsValid treats IntPtr.Zero as the only invalid value, so a default-constructed
        /// INoiseRuntimeModule is always invalid.
        /// </summary>
        private readonly IntPtr m_data;
        /// <summary>
        /// Marshaled as a one-byte bool, like the flags in INoiseModule.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]private readonly bool m_detached;

        /// <summary>
        /// Checks only m_data for zero; m_detached plays no part. Any non-zero pointer counts as
        /// valid, whatever memory it addresses.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }
    }
}
