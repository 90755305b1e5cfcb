/*
 * Exposes noise settings as public properties on a struct that holds only a native pointer. Every
 * getter asks native code for a read-only NoiseModule and reads one value from it. Every setter
 * asks for a writable NoiseModule and writes one value into it. Each access fetches the module
 * again, so reading or writing several properties makes one native fetch per access. None of the
 * properties calls CheckDetached first.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct NoiseRuntimeModule
    {
        /// <summary>
        /// The only state here; each extern call receives the struct by ref and works from this
        /// pointer.
        /// </summary>
        internal IntPtr m_Ptr;

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref NoiseRuntimeModule self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref NoiseRuntimeModule self, out NoiseModule ret);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref NoiseRuntimeModule self, out NoiseModule ret);

        /// <summary>
        /// Callers must call this themselves if they need the check, because no getter or setter
        /// does.
        /// </summary>
        public bool CheckDetached() => CheckDetached_Injected(ref this);

        /// <summary>
        /// Native code fills the module through the out parameter, and the getters read values from
        /// it.
        /// </summary>
        public NoiseModule GetReadOnlyModule()
        {
            NoiseModule module;
            GetReadOnlyModule_Injected(ref this, out module);
            return module;
        }

        /// <summary>
        /// Each setter calls this anew, so setting three properties in a row fetches the writable
        /// module three times.
        /// </summary>
        public NoiseModule GetWritableModule()
        {
            NoiseModule module;
            GetWritableModule_Injected(ref this, out module);
            return module;
        }


        /// <summary>
        /// This property sets the pattern every property below follows: read through
        /// GetReadOnlyModule, write through GetWritableModule, one value per call.
        /// </summary>
        public bool enabled
        {
            get => GetReadOnlyModule().GetEnabled();
            set => GetWritableModule().SetEnabled(value);
        }

        /// <summary>
        /// The X, Y and Z strengths are separate curves, and setting one does not touch the other
        /// two.
        /// </summary>
        public InfinityMinMaxCurve strengthX
        {
            get => GetReadOnlyModule().GetStrengthX();
            set => GetWritableModule().SetStrengthX(value);
        }

        public InfinityMinMaxCurve strengthY
        {
            get => GetReadOnlyModule().GetStrengthY();
            set => GetWritableModule().SetStrengthY(value);
        }

        public InfinityMinMaxCurve strengthZ
        {
            get => GetReadOnlyModule().GetStrengthZ();
            set => GetWritableModule().SetStrengthZ(value);
        }

        public float frequency
        {
            get => GetReadOnlyModule().GetFrequency();
            set => GetWritableModule().SetFrequency(value);
        }

        public bool separateAxes
        {
            get => GetReadOnlyModule().GetSeparateAxes();
            set => GetWritableModule().SetSeparateAxes(value);
        }

        public bool damping
        {
            get => GetReadOnlyModule().GetDamping();
            set => GetWritableModule().SetDamping(value);
        }

        public bool remapEnabled
        {
            get => GetReadOnlyModule().GetRemapEnabled();
            set => GetWritableModule().SetRemapEnabled(value);
        }

        /// <summary>
        /// The octave values are stored and returned unchanged here; no range is checked on the
        /// managed side.
        /// </summary>
        public int octaveCount
        {
            get => GetReadOnlyModule().GetOctaveCount();
            set => GetWritableModule().SetOctaveCount(value);
        }

        public float octaveMultiplier
        {
            get => GetReadOnlyModule().GetOctaveMultiplier();
            set => GetWritableModule().SetOctaveMultiplier(value);
        }

        public float octaveScale
        {
            get => GetReadOnlyModule().GetOctaveScale();
            set => GetWritableModule().SetOctaveScale(value);
        }

        public InfinityNoiseQuality quality
        {
            get => GetReadOnlyModule().GetQuality();
            set => GetWritableModule().SetQuality(value);
        }

        public InfinityMinMaxCurve scrollSpeed
        {
            get => GetReadOnlyModule().GetScrollSpeed();
            set => GetWritableModule().SetScrollSpeed(value);
        }

        /// <summary>
        /// The remap X, Y and Z curves are set one by one, in the same way as the strength curves.
        /// </summary>
        public InfinityMinMaxCurve remapX
        {
            get => GetReadOnlyModule().GetRemapX();
            set => GetWritableModule().SetRemapX(value);
        }

        public InfinityMinMaxCurve remapY
        {
            get => GetReadOnlyModule().GetRemapY();
            set => GetWritableModule().SetRemapY(value);
        }

        public InfinityMinMaxCurve remapZ
        {
            get => GetReadOnlyModule().GetRemapZ();
            set => GetWritableModule().SetRemapZ(value);
        }

        public InfinityMinMaxCurve positionAmount
        {
            get => GetReadOnlyModule().GetPositionAmount();
            set => GetWritableModule().SetPositionAmount(value);
        }

        public InfinityMinMaxCurve rotationAmount
        {
            get => GetReadOnlyModule().GetRotationAmount();
            set => GetWritableModule().SetRotationAmount(value);
        }

        public InfinityMinMaxCurve sizeAmount
        {
            get => GetReadOnlyModule().GetSizeAmount();
            set => GetWritableModule().SetSizeAmount(value);
        }
    }
}
