/*
 * Gives managed code two views of a trail module's settings. ITrailModule is a read-only struct
 * whose scalar values come from its own fields, while its curve and gradient properties compute
 * addresses from m_Ptr. TrailModule holds only a native pointer. Each of its public properties
 * calls a Get or Set method, which passes the struct by reference to an internal call implemented
 * in native code. Nothing is cached on the managed side, so every read and write goes through
 * native code, and two reads can differ if the native data changes between them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;
using System;
using UnityEngine.Infinity;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// The pointer properties below assume the memory at m_Ptr begins with two gradients and then
    /// two curves, in the same order as the first four fields here: colour over lifetime, colour
    /// over trail, lifetime, then width over trail.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/Modules/TrailModule.h")]
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    internal readonly unsafe struct ITrailModule
    {
        private readonly IInfinityMinMaxGradient m_ColorOverLifetime;
        private readonly IInfinityMinMaxGradient m_ColorOverTrail;
        private readonly IInfinityMinMaxCurve m_Lifetime;
        private readonly IInfinityMinMaxCurve m_WidthOverTrail;
        private readonly Vector2 m_TextureScale;
        private readonly InfinityTrailMode m_Mode;
        private readonly InfinityTrailTextureMode m_TextureMode;
        private readonly float m_Ratio;
        private readonly float m_MinVertexDistance;
        private readonly float m_ShadowBias;
        private readonly int m_RibbonCount;
        /// <summary>
        /// Each flag is marshalled as a single byte instead of a four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_Enabled;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_WorldSpace;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_DieWithParticles;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_SizeAffectsWidth;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_SizeAffectsLifetime;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_InheritParticleColor;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_GenerateLightingData;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_SplitSubEmitterRibbons;
        [MarshalAs(UnmanagedType.U1)] private readonly bool m_AttachRibbonsToTransform;

        /// <summary>
        /// Base address of the native module. The curve and gradient properties add byte offsets to
        /// it, and GetModulePtr returns it cast to this struct type.
        /// </summary>
        private readonly IntPtr m_Ptr;

        /// <summary>
        /// Scalar properties return this instance's own readonly fields rather than reading through
        /// m_Ptr, so their values never change for a given instance.
        /// </summary>
        internal bool enabled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Enabled; }
        internal InfinityTrailMode mode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Mode; }
        internal float ratio { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_Ratio; }
        /// <summary>
        /// Skips the two gradients that come first: with gradient size G the curve lies at m_Ptr +
        /// 2G. If G were 32, that is 64 bytes past m_Ptr.
        /// </summary>
        internal IInfinityMinMaxCurve* lifetime { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2); }
        internal float minVertexDistance { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_MinVertexDistance; }
        internal InfinityTrailTextureMode textureMode { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureMode; }
        internal Vector2 textureScale { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_TextureScale; }
        internal int ribbonCount { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_RibbonCount; }
        internal float shadowBias { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_ShadowBias; }
        internal bool worldSpace { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_WorldSpace; }
        internal bool dieWithParticles { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_DieWithParticles; }
        internal bool sizeAffectsWidth { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SizeAffectsWidth; }
        internal bool sizeAffectsLifetime { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SizeAffectsLifetime; }
        internal bool inheritParticleColor { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_InheritParticleColor; }
        internal bool generateLightingData { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_GenerateLightingData; }
        internal bool splitSubEmitterRibbons { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_SplitSubEmitterRibbons; }
        internal bool attachRibbonsToTransform { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => m_AttachRibbonsToTransform; }

        /// <summary>
        /// Offset zero: the first gradient sits at m_Ptr itself. These pointer properties read
        /// memory through m_Ptr rather than the copied fields, and a zero m_Ptr produces an invalid
        /// pointer without any check.
        /// </summary>
        internal IInfinityMinMaxGradient* colorOverLifetime { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)m_Ptr ; }
        /// <summary>
        /// Skips both gradients and the lifetime curve, so the offset is 2G + C. With G = 32 and C
        /// = 24 that gives 88 bytes. Changing either StructSize, or the member order, moves this
        /// address.
        /// </summary>
        internal IInfinityMinMaxCurve* widthOverTrail { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxCurve*)(m_Ptr + IInfinityMinMaxGradient.StructSize * 2 + IInfinityMinMaxCurve.StructSize); }
        /// <summary>
        /// One gradient in: offset G, directly after colorOverLifetime.
        /// </summary>
        internal IInfinityMinMaxGradient* colorOverTrail { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => (IInfinityMinMaxGradient*)(m_Ptr + IInfinityMinMaxGradient.StructSize); }

        /// <summary>
        /// Returns m_Ptr reinterpreted, with no validation; a zero m_Ptr gives a null pointer.
        /// </summary>
        internal ITrailModule* GetModulePtr()
        {
            return (ITrailModule*)m_Ptr;
        }
    }

    /// <summary>
    /// The only state is m_ModulePtr. Copying a TrailModule copies just that pointer, so every copy
    /// passes the same address to native code.
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/TrailModule.h")]
    public struct TrailModule
    {
        /// <summary>
        /// Managed code in this struct never reads this field directly; it reaches native code
        /// inside the struct passed by ref this.
        /// </summary>
        internal IntPtr
        m_ModulePtr;

        /// <summary>
        /// Each extern takes the struct by ref, so native code receives its address and, through
        /// it, m_ModulePtr. Scalar and enum getters return directly, struct-typed getters fill an
        /// out parameter, and struct-typed setters take the value by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetEnabled_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetEnabled_Injected(ref TrailModule _unity_self, bool enabled);
        /// <summary>
        /// out ret: native code writes the result into a local declared by the calling method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetColorOverLifetime_Injected(ref TrailModule _unity_self, out InfinityMinMaxGradient ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetColorOverLifetime_Injected(ref TrailModule _unity_self, ref InfinityMinMaxGradient value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetColorOverTrail_Injected(ref TrailModule _unity_self, out InfinityMinMaxGradient ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetColorOverTrail_Injected(ref TrailModule _unity_self, ref InfinityMinMaxGradient value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetLifetime_Injected(ref TrailModule _unity_self, out InfinityMinMaxCurve ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetLifetime_Injected(ref TrailModule _unity_self, ref InfinityMinMaxCurve value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWidthOverTrail_Injected(ref TrailModule _unity_self, out InfinityMinMaxCurve ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetWidthOverTrail_Injected(ref TrailModule _unity_self, ref InfinityMinMaxCurve value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetTextureScale_Injected(ref TrailModule _unity_self, out Vector2 ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetTextureScale_Injected(ref TrailModule _unity_self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern InfinityTrailMode GetMode_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMode_Injected(ref TrailModule _unity_self, InfinityTrailMode value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern InfinityTrailTextureMode GetTextureMode_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetTextureMode_Injected(ref TrailModule _unity_self, InfinityTrailTextureMode value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetRatio_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRatio_Injected(ref TrailModule _unity_self, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetMinVertexDistance_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetMinVertexDistance_Injected(ref TrailModule _unity_self, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float GetShadowBias_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetShadowBias_Injected(ref TrailModule _unity_self, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int GetRibbonCount_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetRibbonCount_Injected(ref TrailModule _unity_self, int value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetWorldSpace_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetWorldSpace_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetDieWithParticles_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetDieWithParticles_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSizeAffectsWidth_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSizeAffectsWidth_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSizeAffectsLifetime_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSizeAffectsLifetime_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetInheritParticleColor_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetInheritParticleColor_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetGenerateLightingData_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetGenerateLightingData_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetSplitSubEmitterRibbons_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetSplitSubEmitterRibbons_Injected(ref TrailModule _unity_self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool GetAttachRibbonsToTransform_Injected(ref TrailModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void SetAttachRibbonsToTransform_Injected(ref TrailModule _unity_self, bool value);
        /// <summary>
        /// Forwards to the native call with no managed-side check or default; whatever m_ModulePtr
        /// holds is passed through as is.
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
        /// The property and method forms are interchangeable: get calls GetEnabled and set calls
        /// SetEnabled, so both end in the same native call.
        /// </summary>
        public bool enabled
        {
            get
            {
                return GetEnabled();
            }
            set
            {
                SetEnabled(value);
            }
        }

        /// <summary>
        /// Declares a local, lets the native call fill it through out, then returns that local.
        /// </summary>
        public InfinityMinMaxGradient GetColorOverLifetime()
        {
            InfinityMinMaxGradient ret;
            GetColorOverLifetime_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// value is a by-value parameter, so ref value hands native code the address of this
        /// method's own copy, not the caller's variable. Anything native code writes into it is not
        /// seen by the caller.
        /// </summary>
        public void SetColorOverLifetime(InfinityMinMaxGradient value)
        {
            SetColorOverLifetime_Injected(ref this, ref value);
        }

        /// <summary>
        /// Each read fetches the gradient again from native code; this setter is the only path
        /// shown that sends a value back to the module.
        /// </summary>
        public InfinityMinMaxGradient colorOverLifetime
        {
            get
            {
                return GetColorOverLifetime();
            }
            set
            {
                SetColorOverLifetime(value);
            }
        }

        /// <summary>
        /// Same out pattern as GetColorOverLifetime, routed to the colour-over-trail entry point.
        /// </summary>
        public InfinityMinMaxGradient GetColorOverTrail()
        {
            InfinityMinMaxGradient ret;
            GetColorOverTrail_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// Like SetColorOverLifetime, passes the address of the parameter copy.
        /// </summary>
        public void SetColorOverTrail(InfinityMinMaxGradient value)
        {
            SetColorOverTrail_Injected(ref this, ref value);
        }

        public InfinityMinMaxGradient colorOverTrail
        {
            get
            {
                return GetColorOverTrail();
            }
            set
            {
                SetColorOverTrail(value);
            }
        }

        /// <summary>
        /// Curves use the same pattern as gradients: a local is filled through out and returned.
        /// </summary>
        public InfinityMinMaxCurve GetLifetime()
        {
            InfinityMinMaxCurve ret;
            GetLifetime_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// Passes the address of the parameter copy; the caller's variable is not handed to native
        /// code.
        /// </summary>
        public void SetLifetime(InfinityMinMaxCurve value)
        {
            SetLifetime_Injected(ref this, ref value);
        }

        public InfinityMinMaxCurve lifetime
        {
            get
            {
                return GetLifetime();
            }
            set
            {
                SetLifetime(value);
            }
        }

        /// <summary>
        /// Same out pattern, reading the width-over-trail curve.
        /// </summary>
        public InfinityMinMaxCurve GetWidthOverTrail()
        {
            InfinityMinMaxCurve ret;
            GetWidthOverTrail_Injected(ref this, out ret);
            return ret;
        }

        public void SetWidthOverTrail(InfinityMinMaxCurve value)
        {
            SetWidthOverTrail_Injected(ref this, ref value);
        }

        /// <summary>
        /// A read-modify-write of this curve costs two native calls, one in the getter and one in
        /// the setter.
        /// </summary>
        public InfinityMinMaxCurve widthOverTrail
        {
            get
            {
                return GetWidthOverTrail();
            }
            set
            {
                SetWidthOverTrail(value);
            }
        }

        /// <summary>
        /// Vector2 comes back through out like the curve and gradient types, whereas enums, floats,
        /// ints and bools come back as direct return values.
        /// </summary>
        public Vector2 GetTextureScale()
        {
            Vector2 ret;
            GetTextureScale_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// The Vector2 is passed by ref to the parameter copy, so native code reads the value from
        /// this method's stack.
        /// </summary>
        public void SetTextureScale(Vector2 value)
        {
            SetTextureScale_Injected(ref this, ref value);
        }

        public Vector2 textureScale
        {
            get
            {
                return GetTextureScale();
            }
            set
            {
                SetTextureScale(value);
            }
        }

        /// <summary>
        /// Enum values cross the call as their underlying integer; nothing here checks that the
        /// result is a defined member.
        /// </summary>
        public InfinityTrailMode GetMode()
        {
            return GetMode_Injected(ref this);
        }

        /// <summary>
        /// Any InfinityTrailMode value, including an integer cast to the enum that names no member,
        /// is passed unchanged.
        /// </summary>
        public void SetMode(InfinityTrailMode value)
        {
            SetMode_Injected(ref this, value);
        }

        public InfinityTrailMode mode
        {
            get
            {
                return GetMode();
            }
            set
            {
                SetMode(value);
            }
        }

        /// <summary>
        /// Returns the enum straight from native code, with the same lack of a defined-member check
        /// as GetMode.
        /// </summary>
        public InfinityTrailTextureMode GetTextureMode()
        {
            return GetTextureMode_Injected(ref this);
        }

        /// <summary>
        /// The texture mode is sent as is, with no managed-side validation.
        /// </summary>
        public void SetTextureMode(InfinityTrailTextureMode value)
        {
            SetTextureMode_Injected(ref this, value);
        }

        public InfinityTrailTextureMode textureMode
        {
            get
            {
                return GetTextureMode();
            }
            set
            {
                SetTextureMode(value);
            }
        }

        /// <summary>
        /// Returned straight from native code, with no clamping or range check on the managed side.
        /// </summary>
        public float GetRatio()
        {
            return GetRatio_Injected(ref this);
        }

        /// <summary>
        /// Sent unchanged, including negative, NaN or infinite values; any limit would have to come
        /// from native code.
        /// </summary>
        public void SetRatio(float value)
        {
            SetRatio_Injected(ref this, value);
        }

        public float ratio
        {
            get
            {
                return GetRatio();
            }
            set
            {
                SetRatio(value);
            }
        }

        /// <summary>
        /// Returns the native float directly; nothing is cached between calls.
        /// </summary>
        public float GetMinVertexDistance()
        {
            return GetMinVertexDistance_Injected(ref this);
        }

        /// <summary>
        /// As with SetRatio, the float is not checked here, so zero or negative distances reach
        /// native code unchanged.
        /// </summary>
        public void SetMinVertexDistance(float value)
        {
            SetMinVertexDistance_Injected(ref this, value);
        }

        public float minVertexDistance
        {
            get
            {
                return GetMinVertexDistance();
            }
            set
            {
                SetMinVertexDistance(value);
            }
        }

        /// <summary>
        /// Returns the native float directly.
        /// </summary>
        public float GetShadowBias()
        {
            return GetShadowBias_Injected(ref this);
        }

        /// <summary>
        /// Passed through unchanged; no sign or range check happens here.
        /// </summary>
        public void SetShadowBias(float value)
        {
            SetShadowBias_Injected(ref this, value);
        }

        public float shadowBias
        {
            get
            {
                return GetShadowBias();
            }
            set
            {
                SetShadowBias(value);
            }
        }

        /// <summary>
        /// Returns the native int directly.
        /// </summary>
        public int GetRibbonCount()
        {
            return GetRibbonCount_Injected(ref this);
        }

        /// <summary>
        /// The int is passed as is: zero, negative or very large counts are not rejected here.
        /// </summary>
        public void SetRibbonCount(int value)
        {
            SetRibbonCount_Injected(ref this, value);
        }

        public int ribbonCount
        {
            get
            {
                return GetRibbonCount();
            }
            set
            {
                SetRibbonCount(value);
            }
        }

        /// <summary>
        /// Boolean getters return the native result directly, with no managed state involved.
        /// </summary>
        public bool GetWorldSpace()
        {
            return GetWorldSpace_Injected(ref this);
        }

        /// <summary>
        /// The bool crosses the call boundary directly, and no other field of this struct is
        /// touched.
        /// </summary>
        public void SetWorldSpace(bool value)
        {
            SetWorldSpace_Injected(ref this, value);
        }

        public bool worldSpace
        {
            get
            {
                return GetWorldSpace();
            }
            set
            {
                SetWorldSpace(value);
            }
        }

        /// <summary>
        /// Same direct boolean round trip as GetWorldSpace.
        /// </summary>
        public bool GetDieWithParticles()
        {
            return GetDieWithParticles_Injected(ref this);
        }

        /// <summary>
        /// Writes only this flag; other settings are untouched by this call.
        /// </summary>
        public void SetDieWithParticles(bool value)
        {
            SetDieWithParticles_Injected(ref this, value);
        }

        public bool dieWithParticles
        {
            get
            {
                return GetDieWithParticles();
            }
            set
            {
                SetDieWithParticles(value);
            }
        }

        /// <summary>
        /// Direct boolean read from native code.
        /// </summary>
        public bool GetSizeAffectsWidth()
        {
            return GetSizeAffectsWidth_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write through the module pointer.
        /// </summary>
        public void SetSizeAffectsWidth(bool value)
        {
            SetSizeAffectsWidth_Injected(ref this, value);
        }

        public bool sizeAffectsWidth
        {
            get
            {
                return GetSizeAffectsWidth();
            }
            set
            {
                SetSizeAffectsWidth(value);
            }
        }

        /// <summary>
        /// Direct boolean read; every call goes to native code again.
        /// </summary>
        public bool GetSizeAffectsLifetime()
        {
            return GetSizeAffectsLifetime_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write; the managed struct is not modified.
        /// </summary>
        public void SetSizeAffectsLifetime(bool value)
        {
            SetSizeAffectsLifetime_Injected(ref this, value);
        }

        public bool sizeAffectsLifetime
        {
            get
            {
                return GetSizeAffectsLifetime();
            }
            set
            {
                SetSizeAffectsLifetime(value);
            }
        }

        /// <summary>
        /// Direct boolean read from native code.
        /// </summary>
        public bool GetInheritParticleColor()
        {
            return GetInheritParticleColor_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write through the module pointer.
        /// </summary>
        public void SetInheritParticleColor(bool value)
        {
            SetInheritParticleColor_Injected(ref this, value);
        }

        public bool inheritParticleColor
        {
            get
            {
                return GetInheritParticleColor();
            }
            set
            {
                SetInheritParticleColor(value);
            }
        }

        /// <summary>
        /// Direct boolean read from native code.
        /// </summary>
        public bool GetGenerateLightingData()
        {
            return GetGenerateLightingData_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write; no other settings are changed here.
        /// </summary>
        public void SetGenerateLightingData(bool value)
        {
            SetGenerateLightingData_Injected(ref this, value);
        }

        public bool generateLightingData
        {
            get
            {
                return GetGenerateLightingData();
            }
            set
            {
                SetGenerateLightingData(value);
            }
        }

        /// <summary>
        /// Direct boolean read from native code.
        /// </summary>
        public bool GetSplitSubEmitterRibbons()
        {
            return GetSplitSubEmitterRibbons_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write through the module pointer.
        /// </summary>
        public void SetSplitSubEmitterRibbons(bool value)
        {
            SetSplitSubEmitterRibbons_Injected(ref this, value);
        }

        public bool splitSubEmitterRibbons
        {
            get
            {
                return GetSplitSubEmitterRibbons();
            }
            set
            {
                SetSplitSubEmitterRibbons(value);
            }
        }

        /// <summary>
        /// Direct boolean read, the last of the flag accessors, following the same forwarding
        /// pattern as the others.
        /// </summary>
        public bool GetAttachRibbonsToTransform()
        {
            return GetAttachRibbonsToTransform_Injected(ref this);
        }

        /// <summary>
        /// Direct boolean write through the module pointer.
        /// </summary>
        public void SetAttachRibbonsToTransform(bool value)
        {
            SetAttachRibbonsToTransform_Injected(ref this, value);
        }

        /// <summary>
        /// Like every property in this struct, get and set each make exactly one native call.
        /// </summary>
        public bool attachRibbonsToTransform
        {
            get
            {
                return GetAttachRibbonsToTransform();
            }
            set
            {
                SetAttachRibbonsToTransform(value);
            }
        }
    }
}
