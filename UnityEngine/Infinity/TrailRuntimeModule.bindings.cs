/*
 * Gives access to a trail module held by runtime data. ITrailRuntimeModule is a read-only view
 * holding a data pointer and a flag, and IsValid looks only at the pointer. TrailRuntimeModule
 * holds one pointer and asks native code for a TrailModule on every property access. Each getter
 * fetches a read-only module and reads one setting from it; each setter fetches a writable module
 * and writes one setting to it. A single property read or write therefore costs two internal
 * calls, and nothing is kept between accesses.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Scripting;
using System;
using UnityEngine.Infinity;

namespace UnityEngine.Infinity
{
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    internal readonly unsafe struct ITrailRuntimeModule
    {
        readonly IntPtr m_data;
        [MarshalAs(UnmanagedType.U1)] readonly bool m_detached;

        /// <summary>
        /// Returns false only when m_data is zero; any non-zero address counts as valid and is not
        /// otherwise checked.
        /// </summary>
        internal bool IsValid()
        {
            return m_data != IntPtr.Zero;
        }
    }

    /// <summary>
    /// Copying this struct copies only m_Ptr, so every copy passes the same address to native code.
    /// </summary>
    [NativeHeader("Modules/Infinity/Public/InfinityRuntimeData.h")]
    public struct TrailRuntimeModule
    {
    #pragma warning disable 0169
        /// <summary>
        /// Warning 0169 (field never used) is silenced because managed code never reads m_Ptr; it
        /// reaches native code inside the struct passed by ref this.
        /// </summary>
        internal IntPtr
        m_Ptr;
    #pragma warning restore 0169

        /// <summary>
        /// Each extern receives this struct by ref. The two module getters fill a TrailModule
        /// through out, so its m_ModulePtr is whatever native code writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool CheckDetached_Injected(ref TrailRuntimeModule _unity_self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetReadOnlyModule_Injected(ref TrailRuntimeModule _unity_self, out TrailModule ret);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void GetWritableModule_Injected(ref TrailRuntimeModule _unity_self, out TrailModule ret);
        
        /// <summary>
        /// The result comes straight from native code and is not cached, so each call asks again.
        /// </summary>
        public bool CheckDetached()
        {
            return CheckDetached_Injected(ref this);
        }

        /// <summary>
        /// Returns a fresh TrailModule on every call. The getters below use it immediately and then
        /// discard it.
        /// </summary>
        public TrailModule GetReadOnlyModule()
        {
            TrailModule ret;
            GetReadOnlyModule_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// Fetched anew on every call, like GetReadOnlyModule; the setters below use it for one
        /// write and then discard it.
        /// </summary>
        public TrailModule GetWritableModule()
        {
            TrailModule ret;
            GetWritableModule_Injected(ref this, out ret);
            return ret;
        }

        /// <summary>
        /// Reads go through GetReadOnlyModule and writes through GetWritableModule. Both modules
        /// are fetched on every access, so setting and then reading a property takes four internal
        /// calls.
        /// </summary>
        public bool enabled
        {
            get
            {
                return this.GetReadOnlyModule().GetEnabled();
            }
            set
            {
                 this.GetWritableModule().SetEnabled(value);
            }
        }

        public InfinityTrailMode mode
        {
            get
            {
                return this.GetReadOnlyModule().GetMode();
            }
            set
            {
                 this.GetWritableModule().SetMode(value);
            }
        }

        public float ratio
        {
            get
            {
                return this.GetReadOnlyModule().GetRatio();
            }
            set
            {
                 this.GetWritableModule().SetRatio(value);
            }
        }

        /// <summary>
        /// The curve is returned from the read-only module. The only path back to native code shown
        /// is this setter, which sends the whole value through a newly fetched writable module.
        /// </summary>
        public InfinityMinMaxCurve lifetime
        {
            get
            {
                return this.GetReadOnlyModule().GetLifetime();
            }
            set
            {
                 this.GetWritableModule().SetLifetime(value);
            }
        }

        public float minVertexDistance
        {
            get
            {
                return this.GetReadOnlyModule().GetMinVertexDistance();
            }
            set
            {
                 this.GetWritableModule().SetMinVertexDistance(value);
            }
        }

        public InfinityTrailTextureMode textureMode
        {
            get
            {
                return this.GetReadOnlyModule().GetTextureMode();
            }
            set
            {
                 this.GetWritableModule().SetTextureMode(value);
            }
        }

        /// <summary>
        /// The Vector2 follows the same per-access fetch: two internal calls to read it and two to
        /// write it.
        /// </summary>
        public Vector2 textureScale
        {
            get
            {
                return this.GetReadOnlyModule().GetTextureScale();
            }
            set
            {
                 this.GetWritableModule().SetTextureScale(value);
            }
        }

        /// <summary>
        /// The count is forwarded unchecked in both directions; any limit would have to come from
        /// native code.
        /// </summary>
        public int ribbonCount
        {
            get
            {
                return this.GetReadOnlyModule().GetRibbonCount();
            }
            set
            {
                 this.GetWritableModule().SetRibbonCount(value);
            }
        }

        public float shadowBias
        {
            get
            {
                return this.GetReadOnlyModule().GetShadowBias();
            }
            set
            {
                 this.GetWritableModule().SetShadowBias(value);
            }
        }

        public bool worldSpace
        {
            get
            {
                return this.GetReadOnlyModule().GetWorldSpace();
            }
            set
            {
                 this.GetWritableModule().SetWorldSpace(value);
            }
        }

        public bool dieWithParticles
        {
            get
            {
                return this.GetReadOnlyModule().GetDieWithParticles();
            }
            set
            {
                 this.GetWritableModule().SetDieWithParticles(value);
            }
        }

        public bool sizeAffectsWidth
        {
            get
            {
                return this.GetReadOnlyModule().GetSizeAffectsWidth();
            }
            set
            {
                 this.GetWritableModule().SetSizeAffectsWidth(value);
            }
        }

        public bool sizeAffectsLifetime
        {
            get
            {
                return this.GetReadOnlyModule().GetSizeAffectsLifetime();
            }
            set
            {
                 this.GetWritableModule().SetSizeAffectsLifetime(value);
            }
        }

        public bool inheritParticleColor
        {
            get
            {
                return this.GetReadOnlyModule().GetInheritParticleColor();
            }
            set
            {
                 this.GetWritableModule().SetInheritParticleColor(value);
            }
        }

        public bool generateLightingData
        {
            get
            {
                return this.GetReadOnlyModule().GetGenerateLightingData();
            }
            set
            {
                 this.GetWritableModule().SetGenerateLightingData(value);
            }
        }

        public bool splitSubEmitterRibbons
        {
            get
            {
                return this.GetReadOnlyModule().GetSplitSubEmitterRibbons();
            }
            set
            {
                 this.GetWritableModule().SetSplitSubEmitterRibbons(value);
            }
        }

        public bool attachRibbonsToTransform
        {
            get
            {
                return this.GetReadOnlyModule().GetAttachRibbonsToTransform();
            }
            set
            {
                 this.GetWritableModule().SetAttachRibbonsToTransform(value);
            }
        }

        /// <summary>
        /// Gradient properties use the same read-only versus writable split, fetching a module on
        /// every access.
        /// </summary>
        public InfinityMinMaxGradient colorOverLifetime
        {
            get
            {
                return this.GetReadOnlyModule().GetColorOverLifetime();
            }
            set
            {
                 this.GetWritableModule().SetColorOverLifetime(value);
            }
        }

        public InfinityMinMaxCurve widthOverTrail
        {
            get
            {
                return this.GetReadOnlyModule().GetWidthOverTrail();
            }
            set
            {
                 this.GetWritableModule().SetWidthOverTrail(value);
            }
        }

        /// <summary>
        /// Like every property here, reading this gradient and then assigning it back makes four
        /// internal calls in total.
        /// </summary>
        public InfinityMinMaxGradient colorOverTrail
        {
            get
            {
                return this.GetReadOnlyModule().GetColorOverTrail();
            }
            set
            {
                 this.GetWritableModule().SetColorOverTrail(value);
            }
        }
    }
}
