/*
 * Exposes the settings of a native shape module as C# properties, each backed by a Get and Set
 * method that forwards to a native internal call. The struct's only state is m_ModulePtr, and
 * every call passes the struct itself by reference so the native side receives that pointer.
 * Nothing is cached in managed code, so each property read or write is one native call.
 * InfinityMinMaxCurve and Vector3 values come back through out parameters and go in through ref,
 * while enums, floats, ints, bools and object references are passed directly.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using UnityEngine.Rendering;

namespace UnityEngine.Infinity
{
    /// <summary>
    /// <br> Controls the shape of the area from which we draw new Points.</br>
    /// </summary>
    [NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
    [NativeHeader("Modules/Infinity/Public/Modules/ShapeModule.h")]
    public struct ShapeModule
    {
        /// <summary>
        /// The sole field, so copying a ShapeModule copies only this pointer; two copies hand the
        /// same pointer to every native call. A default-constructed ShapeModule holds IntPtr.Zero,
        /// and no managed check stands between that value and the calls below.
        /// </summary>
        internal IntPtr m_ModulePtr;
        /// <summary>
        /// The _Injected externs take the struct by ref rather than the bare pointer, so native
        /// code reads m_ModulePtr out of the struct it is given. Every extern in this struct
        /// follows that shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetEnabled_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Passes ref this, which is why these wrappers are instance methods on the struct rather
        /// than static helpers taking an IntPtr.
        /// </summary>
        public bool GetEnabled() => GetEnabled_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetEnabled_Injected(ref ShapeModule _unity_self, bool value);
        public void SetEnabled(bool value) => SetEnabled_Injected(ref this, value);

        /// <summary>
        /// The getter and setter only forward to GetEnabled and SetEnabled, so reading enabled
        /// twice makes two native calls and may give different answers if something else changed
        /// the module in between.
        /// </summary>
        public bool enabled
        {
            get { return GetEnabled(); }
            set { SetEnabled(value); }
        }

        /// <summary>
        /// The curve is returned through an out parameter instead of as the extern's return value;
        /// the same out/ref pairing is used for every InfinityMinMaxCurve and Vector3 accessor
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetRadiusSpeed_Injected(ref ShapeModule _unity_self, out InfinityMinMaxCurve ret);
        /// <summary>
        /// The local f is definitely assigned by the out call and returned by value, so the caller
        /// gets a copy; changing that copy does nothing to the module until it is passed back to
        /// SetRadiusSpeed.
        /// </summary>
        public InfinityMinMaxCurve GetRadiusSpeed() { InfinityMinMaxCurve f; GetRadiusSpeed_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRadiusSpeed_Injected(ref ShapeModule _unity_self, ref InfinityMinMaxCurve value);
        /// <summary>
        /// value is already the method's own copy, so passing it by ref to native code cannot alter
        /// the caller's variable.
        /// </summary>
        public void SetRadiusSpeed(InfinityMinMaxCurve value) => SetRadiusSpeed_Injected(ref this, ref value);
        /// <summary>
        /// Because the getter returns a copy of a struct, changing a curve goes read, modify,
        /// assign: take radiusSpeed into a local, edit the local, then assign it back so the setter
        /// sends it to native code.
        /// </summary>
        public InfinityMinMaxCurve radiusSpeed
        {
            get { return GetRadiusSpeed(); }
            set { SetRadiusSpeed(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetArcSpeed_Injected(ref ShapeModule _unity_self, out InfinityMinMaxCurve ret);
        /// <summary>
        /// Same out-parameter snapshot as GetRadiusSpeed: the returned curve is detached from the
        /// module once this method returns.
        /// </summary>
        public InfinityMinMaxCurve GetArcSpeed() { InfinityMinMaxCurve f; GetArcSpeed_Injected(ref this, out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetArcSpeed_Injected(ref ShapeModule _unity_self, ref InfinityMinMaxCurve value);
        /// <summary>
        /// Like SetRadiusSpeed, this sends a ref to the parameter copy, so the curve the caller
        /// holds is unchanged afterwards.
        /// </summary>
        public void SetArcSpeed(InfinityMinMaxCurve value) => SetArcSpeed_Injected(ref this, ref value);
        public InfinityMinMaxCurve arcSpeed
        {
            get { return GetArcSpeed(); }
            set { SetArcSpeed(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetMeshSpeed_Injected(ref ShapeModule _unity_self, out InfinityMinMaxCurve ret);
        /// <summary>
        /// Each call to this getter asks native code again; a caller that needs the mesh speed
        /// curve several times in one step can read it once into a local.
        /// </summary>
        public InfinityMinMaxCurve GetMeshSpeed() { InfinityMinMaxCurve f; GetMeshSpeed_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshSpeed_Injected(ref ShapeModule _unity_self, ref InfinityMinMaxCurve value);
        /// <summary>
        /// Assigning meshSpeed through the property ends up here, so the property setter and this
        /// method behave identically.
        /// </summary>
        public void SetMeshSpeed(InfinityMinMaxCurve value) => SetMeshSpeed_Injected(ref this, ref value);
        public InfinityMinMaxCurve meshSpeed
        {
            get { return GetMeshSpeed(); }
            set { SetMeshSpeed(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetBoxThickness_Injected(ref ShapeModule _unity_self, out Vector3 ret);
        /// <summary>
        /// The Vector3 comes back through the out parameter; the returned value is a copy with no
        /// link to the module.
        /// </summary>
        public Vector3 GetBoxThickness() { Vector3 f; GetBoxThickness_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetBoxThickness_Injected(ref ShapeModule _unity_self, ref Vector3 value);
        public void SetBoxThickness(Vector3 value) => SetBoxThickness_Injected(ref this, ref value);
        /// <summary>
        /// Writing one component through the property, as in shape.boxThickness.x = 2, does not
        /// compile because the getter's result is not a variable; read boxThickness into a local,
        /// set its x to 2, then assign the whole vector back.
        /// </summary>
        public Vector3 boxThickness
        {
            get { return GetBoxThickness(); }
            set { SetBoxThickness(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetPosition_Injected(ref ShapeModule _unity_self, out Vector3 ret);
        /// <summary>
        /// Reading position.x and then position.y through the property makes two separate native
        /// calls; reading position once into a local costs one.
        /// </summary>
        public Vector3 GetPosition() { Vector3 f; GetPosition_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetPosition_Injected(ref ShapeModule _unity_self, ref Vector3 value);
        /// <summary>
        /// The full vector is sent on every write, so changing one component still means writing
        /// all three.
        /// </summary>
        public void SetPosition(Vector3 value) => SetPosition_Injected(ref this, ref value);
        public Vector3 position
        {
            get { return GetPosition(); }
            set { SetPosition(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetRotation_Injected(ref ShapeModule _unity_self, out Vector3 ret);
        /// <summary>
        /// Rotation is carried as a plain Vector3 of three components, not a Quaternion, across
        /// this boundary.
        /// </summary>
        public Vector3 GetRotation() { Vector3 f; GetRotation_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRotation_Injected(ref ShapeModule _unity_self, ref Vector3 value);
        public void SetRotation(Vector3 value) => SetRotation_Injected(ref this, ref value);
        /// <summary>
        /// Setting position, rotation and scale one after another is three independent native
        /// calls; nothing here groups them into one update.
        /// </summary>
        public Vector3 rotation
        {
            get { return GetRotation(); }
            set { SetRotation(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void GetScale_Injected(ref ShapeModule _unity_self, out Vector3 ret);
        /// <summary>
        /// Returns the scale by copy through the out parameter, like the other Vector3 getters.
        /// </summary>
        public Vector3 GetScale() { Vector3 f; GetScale_Injected(ref this,out f); return f; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetScale_Injected(ref ShapeModule _unity_self, ref Vector3 value);
        public void SetScale(Vector3 value) => SetScale_Injected(ref this, ref value);
        /// <summary>
        /// The setter forwards the vector unmodified; no managed clamping or validation is applied,
        /// so zero or negative components reach native code as given.
        /// </summary>
        public Vector3 scale
        {
            get { return GetScale(); }
            set { SetScale(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static InfinityShapeType GetShapeType_Injected(ref ShapeModule _unity_self);
        public InfinityShapeType GetShapeType() => GetShapeType_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetShapeType_Injected(ref ShapeModule _unity_self, InfinityShapeType value);
        public void SetShapeType(InfinityShapeType value) => SetShapeType_Injected(ref this, value);
        /// <summary>
        /// The current shape type is fetched from native code on each read, so code that switches
        /// on shapeType should read it once.
        /// </summary>
        public InfinityShapeType shapeType
        {
            get { return GetShapeType(); }
            set { SetShapeType(value); }
        }

        /// <summary>
        /// radiusMode, arcMode and meshMode share the InfinityMultiModeValue type, so a value read
        /// from one can be assigned to another without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static InfinityMultiModeValue GetRadiusMode_Injected(ref ShapeModule _unity_self);
        public InfinityMultiModeValue GetRadiusMode() => GetRadiusMode_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRadiusMode_Injected(ref ShapeModule _unity_self, InfinityMultiModeValue value);
        public void SetRadiusMode(InfinityMultiModeValue value) => SetRadiusMode_Injected(ref this, value);
        /// <summary>
        /// Forwards straight to the native getter and setter with no conversion of the enum value.
        /// </summary>
        public InfinityMultiModeValue radiusMode
        {
            get { return GetRadiusMode(); }
            set { SetRadiusMode(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static InfinityMultiModeValue GetArcMode_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Reads the arc mode by value; the result is an independent enum value.
        /// </summary>
        public InfinityMultiModeValue GetArcMode() => GetArcMode_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetArcMode_Injected(ref ShapeModule _unity_self, InfinityMultiModeValue value);
        public void SetArcMode(InfinityMultiModeValue value) => SetArcMode_Injected(ref this, value);
        public InfinityMultiModeValue arcMode
        {
            get { return GetArcMode(); }
            set { SetArcMode(value); }
        }

        /// <summary>
        /// meshShapeMode uses its own InfinityMeshShapeMode type, distinct from meshMode below, so
        /// the compiler keeps the two from being mixed up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static InfinityMeshShapeMode GetMeshShapeMode_Injected(ref ShapeModule _unity_self);
        public InfinityMeshShapeMode GetMeshShapeMode() => GetMeshShapeMode_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshShapeMode_Injected(ref ShapeModule _unity_self, InfinityMeshShapeMode value);
        public void SetMeshShapeMode(InfinityMeshShapeMode value) => SetMeshShapeMode_Injected(ref this, value);
        public InfinityMeshShapeMode meshShapeMode
        {
            get { return GetMeshShapeMode(); }
            set { SetMeshShapeMode(value); }
        }

        /// <summary>
        /// Despite the similar name, this accessor returns an InfinityMultiModeValue, not an
        /// InfinityMeshShapeMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static InfinityMultiModeValue GetMeshMode_Injected(ref ShapeModule _unity_self);
        public InfinityMultiModeValue GetMeshMode() => GetMeshMode_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshMode_Injected(ref ShapeModule _unity_self, InfinityMultiModeValue value);
        public void SetMeshMode(InfinityMultiModeValue value) => SetMeshMode_Injected(ref this, value);
        public InfinityMultiModeValue meshMode
        {
            get { return GetMeshMode(); }
            set { SetMeshMode(value); }
        }

        /// <summary>
        /// Channel selection is an InfinityTextureChannel enum, passed by value both ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static InfinityTextureChannel GetTextureClipChannel_Injected(ref ShapeModule _unity_self);
        public InfinityTextureChannel GetTextureClipChannel() => GetTextureClipChannel_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureClipChannel_Injected(ref ShapeModule _unity_self, InfinityTextureChannel value);
        /// <summary>
        /// Sends the chosen channel directly to native code; no managed range check is made on the
        /// enum value, so a value cast from an out-of-range integer is forwarded as is.
        /// </summary>
        public void SetTextureClipChannel(InfinityTextureChannel value) => SetTextureClipChannel_Injected(ref this,value);
        public InfinityTextureChannel textureClipChannel
        {
            get { return GetTextureClipChannel(); }
            set { SetTextureClipChannel(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetRadiusValue_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Floats are returned directly by the extern rather than through an out parameter, so this
        /// getter needs no local.
        /// </summary>
        public float GetRadiusValue() => GetRadiusValue_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRadiusValue_Injected(ref ShapeModule _unity_self, float value);
        /// <summary>
        /// The float is forwarded unchanged; any range limits, including for NaN or negative input,
        /// are left to native code.
        /// </summary>
        public void SetRadiusValue(float value) => SetRadiusValue_Injected(ref this, value);
        public float radiusValue
        {
            get { return GetRadiusValue(); }
            set { SetRadiusValue(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetRadiusSpread_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Like the other float getters, each call is a fresh native read.
        /// </summary>
        public float GetRadiusSpread() => GetRadiusSpread_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRadiusSpread_Injected(ref ShapeModule _unity_self, float value);
        public void SetRadiusSpread(float value) => SetRadiusSpread_Injected(ref this, value);
        public float radiusSpread
        {
            get { return GetRadiusSpread(); }
            set { SetRadiusSpread(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetAngle_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the stored angle as a float exactly as native code reports it.
        /// </summary>
        public float GetAngle() => GetAngle_Injected(ref this);
        
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetAngle_Injected(ref ShapeModule _unity_self, float value);
        /// <summary>
        /// No managed clamping or unit conversion happens before the value is sent.
        /// </summary>
        public void SetAngle(float value) => SetAngle_Injected(ref this, value);
        public float angle
        {
            get { return GetAngle(); }
            set { SetAngle(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetLength_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Reads length from native code each time it is called.
        /// </summary>
        public float GetLength() => GetLength_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetLength_Injected(ref ShapeModule _unity_self, float value);
        public void SetLength(float value) => SetLength_Injected(ref this, value);
        public float length
        {
            get { return GetLength(); }
            set { SetLength(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetRadiusThickness_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the radius thickness float directly from the native call.
        /// </summary>
        public float GetRadiusThickness() => GetRadiusThickness_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRadiusThickness_Injected(ref ShapeModule _unity_self, float value);
        public void SetRadiusThickness(float value) => SetRadiusThickness_Injected(ref this, value);
        public float radiusThickness
        {
            get { return GetRadiusThickness(); }
            set { SetRadiusThickness(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetDonutRadius_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// The donut radius is a plain float forwarded in both directions.
        /// </summary>
        public float GetDonutRadius() => GetDonutRadius_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetDonutRadius_Injected(ref ShapeModule _unity_self, float value);
        public void SetDonutRadius(float value) => SetDonutRadius_Injected(ref this, value);
        public float donutRadius
        {
            get { return GetDonutRadius(); }
            set { SetDonutRadius(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetArcValue_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Fetches the arc value float from native code on each call.
        /// </summary>
        public float GetArcValue() => GetArcValue_Injected(ref this);

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetArcValue_Injected(ref ShapeModule _unity_self, float value);
        /// <summary>
        /// Any float, including negative values, is passed on unchanged.
        /// </summary>
        public void SetArcValue(float value) => SetArcValue_Injected(ref this, value);
        public float arcValue
        {
            get { return GetArcValue(); }
            set { SetArcValue(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetArcSpread_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Arc spread is read straight from native code with no managed caching.
        /// </summary>
        public float GetArcSpread() => GetArcSpread_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetArcSpread_Injected(ref ShapeModule _unity_self, float value);
        public void SetArcSpread(float value) => SetArcSpread_Injected(ref this, value);
        public float arcSpread
        {
            get { return GetArcSpread(); }
            set { SetArcSpread(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static float GetMeshNormalOffset_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the normal offset float as native code holds it.
        /// </summary>
        public float GetMeshNormalOffset() => GetMeshNormalOffset_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshNormalOffset_Injected(ref ShapeModule _unity_self, float value);
        public void SetMeshNormalOffset(float value) => SetMeshNormalOffset_Injected(ref this, value);
        public float meshNormalOffset
        {
            get { return GetMeshNormalOffset(); }
            set { SetMeshNormalOffset(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetMeshSpread_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Mesh spread is forwarded as a float with no conversion.
        /// </summary>
        public float GetMeshSpread() => GetMeshSpread_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshSpread_Injected(ref ShapeModule _unity_self, float value);
        public void SetMeshSpread(float value) => SetMeshSpread_Injected(ref this, value);
        public float meshSpread
        {
            get { return GetMeshSpread(); }
            set { SetMeshSpread(value); }
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetTextureClipThreshold_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the clip threshold float directly from native code.
        /// </summary>
        public float GetTextureClipThreshold() => GetTextureClipThreshold_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureClipThreshold_Injected(ref ShapeModule _unity_self, float value);
        /// <summary>
        /// No managed range check limits the threshold before it is sent.
        /// </summary>
        public void SetTextureClipThreshold(float value) => SetTextureClipThreshold_Injected(ref this, value);
        public float textureClipThreshold
        {
            get { return GetTextureClipThreshold(); }
            set { SetTextureClipThreshold(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetRandomDirectionAmount_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// The three amount accessors below work the same way: a float read from and written to
        /// native code with no managed clamping.
        /// </summary>
        public float GetRandomDirectionAmount() => GetRandomDirectionAmount_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRandomDirectionAmount_Injected(ref ShapeModule _unity_self, float value);
        public void SetRandomDirectionAmount(float value) => SetRandomDirectionAmount_Injected(ref this, value);
        public float randomDirectionAmount
        {
            get { return GetRandomDirectionAmount(); }
            set { SetRandomDirectionAmount(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetSphericalDirectionAmount_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the spherical direction amount directly from the native call.
        /// </summary>
        public float GetSphericalDirectionAmount() => GetSphericalDirectionAmount_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetSphericalDirectionAmount_Injected(ref ShapeModule _unity_self, float value);
        public void SetSphericalDirectionAmount(float value) => SetSphericalDirectionAmount_Injected(ref this, value);
        public float sphericalDirectionAmount
        {
            get { return GetSphericalDirectionAmount(); }
            set { SetSphericalDirectionAmount(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static float GetRandomPositionAmount_Injected(ref ShapeModule _unity_self);
        public float GetRandomPositionAmount() => GetRandomPositionAmount_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetRandomPositionAmount_Injected(ref ShapeModule _unity_self, float value);
        /// <summary>
        /// A value such as 1.5 or -0.2 is passed through exactly; whether it is clamped is decided
        /// natively.
        /// </summary>
        public void SetRandomPositionAmount(float value) => SetRandomPositionAmount_Injected(ref this, value);
        public float randomPositionAmount
        {
            get { return GetRandomPositionAmount(); }
            set { SetRandomPositionAmount(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static int GetMeshMaterialIndex_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Integer accessors also pass by value, so no local is needed on the managed side.
        /// </summary>
        public int GetMeshMaterialIndex() => GetMeshMaterialIndex_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMeshMaterialIndex_Injected(ref ShapeModule _unity_self, int value);
        /// <summary>
        /// A negative or oversized index is not rejected here; it is forwarded to native code as
        /// given.
        /// </summary>
        public void SetMeshMaterialIndex(int value) => SetMeshMaterialIndex_Injected(ref this, value);
        public int meshMaterialIndex
        {
            get { return GetMeshMaterialIndex(); }
            set { SetMeshMaterialIndex(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static int GetTextureUVChannel_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the UV channel index as an int straight from native code.
        /// </summary>
        public int GetTextureUVChannel() => GetTextureUVChannel_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureUVChannel_Injected(ref ShapeModule _unity_self, int value);
        /// <summary>
        /// The int is passed unchanged, so range limits are not enforced in managed code.
        /// </summary>
        public void SetTextureUVChannel(int value) => SetTextureUVChannel_Injected(ref this, value);
        public int textureUVChannel
        {
            get { return GetTextureUVChannel(); }
            set { SetTextureUVChannel(value); }
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetSingleMaterial_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Bool accessors return the flag directly from the extern, following the same by-value
        /// pattern as enums and floats.
        /// </summary>
        public bool GetSingleMaterial() => GetSingleMaterial_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetSingleMaterial_Injected(ref ShapeModule _unity_self, bool value);
        /// <summary>
        /// Sends the flag to native code; the struct itself is not modified, since its only field
        /// is the pointer.
        /// </summary>
        public void SetSingleMaterial(bool value) => SetSingleMaterial_Injected(ref this, value);
        public bool singleMaterial
        {
            get { return GetSingleMaterial(); }
            set { SetSingleMaterial(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetUseMeshColors_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Reads the mesh colors flag fresh from native code on each call.
        /// </summary>
        public bool GetUseMeshColors() => GetUseMeshColors_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetUseMeshColors_Injected(ref ShapeModule _unity_self, bool value);
        public void SetUseMeshColors(bool value) => SetUseMeshColors_Injected(ref this, value);
        public bool useMeshColors
        {
            get { return GetUseMeshColors(); }
            set { SetUseMeshColors(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetTextureColorAffectsParticles_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the texture color flag directly from the native call.
        /// </summary>
        public bool GetTextureColorAffectsParticles() => GetTextureColorAffectsParticles_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureColorAffectsParticles_Injected(ref ShapeModule _unity_self, bool value);
        public void SetTextureColorAffectsParticles(bool value) => SetTextureColorAffectsParticles_Injected(ref this, value);
        public bool textureColorAffectsParticles
        {
            get { return GetTextureColorAffectsParticles(); }
            set { SetTextureColorAffectsParticles(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetTextureAlphaAffectsParticles_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Alpha has a separate flag from color, so the two can be set independently.
        /// </summary>
        public bool GetTextureAlphaAffectsParticles() => GetTextureAlphaAffectsParticles_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureAlphaAffectsParticles_Injected(ref ShapeModule _unity_self, bool value);
        public void SetTextureAlphaAffectsParticles(bool value) => SetTextureAlphaAffectsParticles_Injected(ref this, value);
        public bool textureAlphaAffectsParticles
        {
            get { return GetTextureAlphaAffectsParticles(); }
            set { SetTextureAlphaAffectsParticles(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetTextureBilinearFiltering_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Bilinear filtering is read as a bool from native code each time.
        /// </summary>
        public bool GetTextureBilinearFiltering() => GetTextureBilinearFiltering_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTextureBilinearFiltering_Injected(ref ShapeModule _unity_self, bool value);
        public void SetTextureBilinearFiltering(bool value) => SetTextureBilinearFiltering_Injected(ref this, value);
        public bool textureBilinearFiltering
        {
            get { return GetTextureBilinearFiltering(); }
            set { SetTextureBilinearFiltering(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static bool GetAlignToDirection_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the align-to-direction flag straight from native code.
        /// </summary>
        public bool GetAlignToDirection() => GetAlignToDirection_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetAlignToDirection_Injected(ref ShapeModule _unity_self, bool value);
        public void SetAlignToDirection(bool value) => SetAlignToDirection_Injected(ref this, value);
        public bool alignToDirection
        {
            get { return GetAlignToDirection(); }
            set { SetAlignToDirection(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static Mesh GetMesh_Injected(ref ShapeModule _unity_self);
        public Mesh GetMesh() => GetMesh_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetMesh_Injected(ref ShapeModule _unity_self, Mesh mesh);
        /// <summary>
        /// The mesh reference is handed to native code as given; no managed null check is made
        /// first.
        /// </summary>
        public void SetMesh(Mesh mesh) => SetMesh_Injected(ref this, mesh);
        public Mesh mesh
        {
            get { return GetMesh(); }
            set { SetMesh(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static Sprite GetSprite_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns the Sprite reference that native code reports for this module.
        /// </summary>
        public Sprite GetSprite() => GetSprite_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetSprite_Injected(ref ShapeModule _unity_self, Sprite sprite);
        /// <summary>
        /// Forwards the sprite reference unchanged to the native setter.
        /// </summary>
        public void SetSprite(Sprite sprite) => SetSprite_Injected(ref this, sprite);
        public Sprite sprite
        {
            get { return GetSprite(); }
            set { SetSprite(value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static Texture2D GetTexture_Injected(ref ShapeModule _unity_self);
        /// <summary>
        /// Returns a Texture2D reference from the native call.
        /// </summary>
        public Texture2D GetTexture() => GetTexture_Injected(ref this);
        [MethodImpl(MethodImplOptions.InternalCall)] 
        extern static void SetTexture_Injected(ref ShapeModule _unity_self, Texture2D texture2D);
        /// <summary>
        /// The parameter name differs from the property name texture, but the value is forwarded as
        /// is.
        /// </summary>
        public void SetTexture(Texture2D texture2D) => SetTexture_Injected(ref this, texture2D);
        /// <summary>
        /// The property name texture wraps GetTexture and SetTexture, so assigning the property and
        /// calling SetTexture have the same effect.
        /// </summary>
        public Texture2D texture
        {
            get { return GetTexture(); }
            set { SetTexture(value); }
        }
    }
}
