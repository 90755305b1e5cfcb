/*
 * Gives managed code read and write access to a set of settings that live on the native side,
 * reached through m_ModulePtr. Each public property forwards to a public Get or Set method, and
 * that method calls a matching InternalCall extern with the struct passed by ref as _unity_self.
 * Structured values such as gradients, curves and vectors come back through out parameters and go
 * in by ref, while enums, floats, ints and bools are returned or passed by value. Nothing is
 * cached or validated in C#, so each read and each write is its own native call.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;

namespace UnityEngine.Infinity
{
	// Script interface for the main module.
	[NativeHeader("Modules/Infinity/ScriptBindings/Utils/InfinityCommonBindings.h")]
	[NativeHeader("Modules/Infinity/Public/Modules/MainModule.h")]
	public struct MainModule
	{
		/// <summary>
		/// This is the struct's only field, so it is all that the externs receive through
		/// _unity_self. Copying a MainModule copies this pointer, and a setter called on the copy
		/// passes the same pointer as the original. A default-constructed MainModule holds
		/// IntPtr.Zero.
		/// </summary>
		internal IntPtr m_ModulePtr;

		/// <summary>
		/// Each property below has the same shape: the getter and the setter each make exactly one
		/// native call through the public Get/Set pair, with no managed storage in between.
		/// </summary>
		public bool enabled
		{
			get { return GetEnabled(); }
			// C# rejects setting a property on a struct value that is not a variable, so callers
			// assign through a local (var m = source; m.enabled = true;); the local carries the
			// same m_ModulePtr, so the write still goes to the native call.
			set { SetEnabled(value); }
		}

		/// <summary>
		/// This is the only gradient-typed property; every read runs GetStartColor again rather
		/// than returning a stored value.
		/// </summary>
		public InfinityMinMaxGradient startColor
		{
			get { return GetStartColor(); }
			set { SetStartColor(value); }
		}

		/// <summary>
		/// The curve-typed properties, from startDelay through gravityModifier, all use the same
		/// path: an out parameter on read and a ref parameter on write.
		/// </summary>
		public InfinityMinMaxCurve startDelay
		{
			get { return GetStartDelay(); }
			set { SetStartDelay(value); }
		}

		public InfinityMinMaxCurve startLifetime
		{
			get { return GetStartLifetime(); }
			set { SetStartLifetime(value); }
		}

		public InfinityMinMaxCurve startSpeed
		{
			get { return GetStartSpeed(); }
			set { SetStartSpeed(value); }
		}

		/// <summary>
		/// The three size axes are separate values with separate externs, so updating all three
		/// takes three native calls.
		/// </summary>
		public InfinityMinMaxCurve startSizeX
		{
			get { return GetStartSizeX(); }
			set { SetStartSizeX(value); }
		}

		public InfinityMinMaxCurve startSizeY
		{
			get { return GetStartSizeY(); }
			set { SetStartSizeY(value); }
		}

		public InfinityMinMaxCurve startSizeZ
		{
			get { return GetStartSizeZ(); }
			set { SetStartSizeZ(value); }
		}

		/// <summary>
		/// Rotation follows the same per-axis split as size, with one extern pair per axis.
		/// </summary>
		public InfinityMinMaxCurve startRotationX
		{
			get { return GetStartRotationX(); }
			set { SetStartRotationX(value); }
		}

		public InfinityMinMaxCurve startRotationY
		{
			get { return GetStartRotationY(); }
			set { SetStartRotationY(value); }
		}

		public InfinityMinMaxCurve startRotationZ
		{
			get { return GetStartRotationZ(); }
			set { SetStartRotationZ(value); }
		}

		/// <summary>
		/// gravityModifier is curve-typed like the start values, not a plain float, so it goes
		/// through the out/ref path as well.
		/// </summary>
		public InfinityMinMaxCurve gravityModifier
		{
			get { return GetGravityModifier(); }
			set { SetGravityModifier(value); }
		}

		/// <summary>
		/// customEmitterVelocity and emitterVelocity each have their own extern pair; nothing in
		/// this struct links one to the other or to emitterVelocityMode.
		/// </summary>
		public Vector3 customEmitterVelocity
		{
			get { return GetCustomEmitterVelocity(); }
			set { SetCustomEmitterVelocity(value); }
		}

		public Vector3 emitterVelocity
		{
			get { return GetEmitterVelocity(); }
			set { SetEmitterVelocity(value); }
		}

		/// <summary>
		/// This Vector2 travels by out and ref like the other structured values, and its two
		/// components are not checked or ordered here.
		/// </summary>
		public Vector2 ringBufferLoopRange
		{
			get { return GetRingBufferLoopRange(); }
			set { SetRingBufferLoopRange(value); }
		}

		/// <summary>
		/// The enum-typed properties, from gravitySource through ringBufferMode, cross the boundary
		/// as plain enum values. Any integer cast to the enum type is forwarded unchanged, because
		/// C# does not restrict enums to their named members.
		/// </summary>
		public InfinityGravitySource gravitySource
		{
			get { return GetGravitySource(); }
			set { SetGravitySource(value); }
		}

		public InfinitySimulationSpace simulationSpace
		{
			get { return GetSimulationSpace(); }
			set { SetSimulationSpace(value); }
		}

		public InfinityScalingMode scalingMode
		{
			get { return GetScalingMode(); }
			set { SetScalingMode(value); }
		}

		public InfinityEmitterVelocityMode emitterVelocityMode
		{
			get { return GetEmitterVelocityMode(); }
			set { SetEmitterVelocityMode(value); }
		}

		public InfinityStopAction stopAction
		{
			get { return GetStopAction(); }
			set { SetStopAction(value); }
		}

		public InfinityCullingMode cullingMode
		{
			get { return GetCullingMode(); }
			set { SetCullingMode(value); }
		}

		public InfinityRingBufferMode ringBufferMode
		{
			get { return GetRingBufferMode(); }
			set { SetRingBufferMode(value); }
		}

		/// <summary>
		/// The float properties are passed through without clamping, so negative, zero or NaN
		/// values reach the native call exactly as given.
		/// </summary>
		public float duration
		{
			get { return GetDuration(); }
			set { SetDuration(value); }
		}

		/// <summary>
		/// This property is a float, not a bool, and its value is forwarded unchanged.
		/// </summary>
		public float flipRotation
		{
			get { return GetFlipRotation(); }
			set { SetFlipRotation(value); }
		}

		public float simulationSpeed
		{
			get { return GetSimulationSpeed(); }
			set { SetSimulationSpeed(value); }
		}

		/// <summary>
		/// maxParticles and randomSeed are plain ints; neither zero nor negative values are
		/// rejected on the managed side.
		/// </summary>
		public int maxParticles
		{
			get { return GetMaxParticles(); }
			set { SetMaxParticles(value); }
		}

		public int randomSeed
		{
			get { return GetRandomSeed(); }
			set { SetRandomSeed(value); }
		}

		/// <summary>
		/// The property is named looping, but its backing methods are GetLoop and SetLoop, so
		/// searches for the externs need the shorter name.
		/// </summary>
		public bool looping
		{
			get { return GetLoop(); }
			set { SetLoop(value); }
		}

		public bool prewarm
		{
			get { return GetPrewarm(); }
			set { SetPrewarm(value); }
		}

		/// <summary>
		/// startSize3D and startRotation3D are separate bools. No code here makes the per-axis size
		/// or rotation properties depend on them.
		/// </summary>
		public bool startSize3D
		{
			get { return GetStartSize3D(); }
			set { SetStartSize3D(value); }
		}

		public bool startRotation3D
		{
			get { return GetStartRotation3D(); }
			set { SetStartRotation3D(value); }
		}

		public bool useUnscaledTime
		{
			get { return GetUseUnscaledTime(); }
			set { SetUseUnscaledTime(value); }
		}

		public bool playOnAwake
		{
			get { return GetPlayOnAwake(); }
			set { SetPlayOnAwake(value); }
		}

		public bool autoRandomSeed
		{
			get { return GetAutoRandomSeed(); }
			set { SetAutoRandomSeed(value); }
		}

		/// <summary>
		/// InternalCall externs have no managed body; the runtime binds each one to a native
		/// implementation. The ref MainModule parameter gives that implementation the address of
		/// the calling struct.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetEnabled_Injected(ref MainModule _unity_self);

		/// <summary>
		/// Inside a struct method, this is a reference to the instance the method was called on, so
		/// ref this passes that instance's address without making another copy.
		/// </summary>
		public bool GetEnabled() { return GetEnabled_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetEnabled_Injected(ref MainModule _unity_self, bool enabled);

		/// <summary>
		/// The bool is passed by value, so the extern gets its own copy of the flag.
		/// </summary>
		public void SetEnabled(bool enabled) { SetEnabled_Injected(ref this, enabled); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartColor_Injected(ref MainModule _unity_self, out InfinityMinMaxGradient ret);

		/// <summary>
		/// Structured results come back through an out parameter rather than as a return value. out
		/// var ret declares the local inline, the extern writes it, and the method then returns it.
		/// </summary>
		public InfinityMinMaxGradient GetStartColor() { GetStartColor_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartColor_Injected(ref MainModule _unity_self, ref InfinityMinMaxGradient color);

		/// <summary>
		/// color is this method's own parameter, so ref passes the parameter's address; native code
		/// can never reassign the caller's variable.
		/// </summary>
		public void SetStartColor(InfinityMinMaxGradient color) { SetStartColor_Injected(ref this, ref color); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartDelay_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		/// <summary>
		/// No managed code reads or checks m_ModulePtr before the call, so even a zero pointer is
		/// handed straight to the extern.
		/// </summary>
		public InfinityMinMaxCurve GetStartDelay() { GetStartDelay_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartDelay_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve delay);

		/// <summary>
		/// Each curve setter is a separate native call, and nothing here groups several assignments
		/// into one call.
		/// </summary>
		public void SetStartDelay(InfinityMinMaxCurve delay) { SetStartDelay_Injected(ref this, ref delay); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartLifetime_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartLifetime() { GetStartLifetime_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartLifetime_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve lifetime);

		public void SetStartLifetime(InfinityMinMaxCurve lifetime) { SetStartLifetime_Injected(ref this, ref lifetime); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartSpeed_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartSpeed() { GetStartSpeed_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartSpeed_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve speed);

		public void SetStartSpeed(InfinityMinMaxCurve speed) { SetStartSpeed_Injected(ref this, ref speed); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartSizeX_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		/// <summary>
		/// The X size is read whether startSize3D is true or false, because this method has no
		/// branch on that flag.
		/// </summary>
		public InfinityMinMaxCurve GetStartSizeX() { GetStartSizeX_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartSizeX_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve sizeX);

		public void SetStartSizeX(InfinityMinMaxCurve sizeX) { SetStartSizeX_Injected(ref this, ref sizeX); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartSizeY_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartSizeY() { GetStartSizeY_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartSizeY_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve sizeY);

		public void SetStartSizeY(InfinityMinMaxCurve sizeY) { SetStartSizeY_Injected(ref this, ref sizeY); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartSizeZ_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartSizeZ() { GetStartSizeZ_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartSizeZ_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve sizeZ);

		public void SetStartSizeZ(InfinityMinMaxCurve sizeZ) { SetStartSizeZ_Injected(ref this, ref sizeZ); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartRotationX_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartRotationX() { GetStartRotationX_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartRotationX_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve rotationX);

		public void SetStartRotationX(InfinityMinMaxCurve rotationX) { SetStartRotationX_Injected(ref this, ref rotationX); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartRotationY_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartRotationY() { GetStartRotationY_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartRotationY_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve rotationY);

		public void SetStartRotationY(InfinityMinMaxCurve rotationY) { SetStartRotationY_Injected(ref this, ref rotationY); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetStartRotationZ_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		public InfinityMinMaxCurve GetStartRotationZ() { GetStartRotationZ_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartRotationZ_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve rotationZ);

		/// <summary>
		/// This is the last of the per-axis rotation setters; like the others, it passes only the
		/// single curve for its own axis.
		/// </summary>
		public void SetStartRotationZ(InfinityMinMaxCurve rotationZ) { SetStartRotationZ_Injected(ref this, ref rotationZ); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetGravityModifier_Injected(ref MainModule _unity_self, out InfinityMinMaxCurve ret);

		/// <summary>
		/// This follows the same out-parameter path as the start curves, even though the name does
		/// not begin with start.
		/// </summary>
		public InfinityMinMaxCurve GetGravityModifier() { GetGravityModifier_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetGravityModifier_Injected(ref MainModule _unity_self, ref InfinityMinMaxCurve gravityModifier);

		public void SetGravityModifier(InfinityMinMaxCurve gravityModifier) { SetGravityModifier_Injected(ref this, ref gravityModifier); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetCustomEmitterVelocity_Injected(ref MainModule _unity_self, out Vector3 ret);

		/// <summary>
		/// A Vector3 result also comes back through out rather than as a direct return, just like
		/// the curves and the gradient.
		/// </summary>
		public Vector3 GetCustomEmitterVelocity() { GetCustomEmitterVelocity_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetCustomEmitterVelocity_Injected(ref MainModule _unity_self, ref Vector3 velocity);

		/// <summary>
		/// velocity is the method's copy of the argument. Passing it by ref hands native code that
		/// copy's address, not the caller's variable.
		/// </summary>
		public void SetCustomEmitterVelocity(Vector3 velocity) { SetCustomEmitterVelocity_Injected(ref this, ref velocity); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetEmitterVelocity_Injected(ref MainModule _unity_self, out Vector3 ret);

		public Vector3 GetEmitterVelocity() { GetEmitterVelocity_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetEmitterVelocity_Injected(ref MainModule _unity_self, ref Vector3 velocity);

		public void SetEmitterVelocity(Vector3 velocity) { SetEmitterVelocity_Injected(ref this, ref velocity); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void GetRingBufferLoopRange_Injected(ref MainModule _unity_self, out Vector2 ret);

		public Vector2 GetRingBufferLoopRange() { GetRingBufferLoopRange_Injected(ref this, out var ret); return ret; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetRingBufferLoopRange_Injected(ref MainModule _unity_self, ref Vector2 loopRange);

		/// <summary>
		/// Components are not compared here; for example, SetRingBufferLoopRange(new Vector2(0.8f,
		/// 0.2f)) sends x = 0.8 and y = 0.2 unchanged.
		/// </summary>
		public void SetRingBufferLoopRange(Vector2 loopRange) { SetRingBufferLoopRange_Injected(ref this, ref loopRange); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityGravitySource GetGravitySource_Injected(ref MainModule _unity_self);

		/// <summary>
		/// Unlike the structured values, an enum result is the extern's return value, with no out
		/// parameter.
		/// </summary>
		public InfinityGravitySource GetGravitySource() { return GetGravitySource_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetGravitySource_Injected(ref MainModule _unity_self, InfinityGravitySource value);

		/// <summary>
		/// The enum is passed by value; for example, (InfinityGravitySource)99 would be forwarded
		/// unchanged even if no member has that value.
		/// </summary>
		public void SetGravitySource(InfinityGravitySource value) { SetGravitySource_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinitySimulationSpace GetSimulationSpace_Injected(ref MainModule _unity_self);

		public InfinitySimulationSpace GetSimulationSpace() { return GetSimulationSpace_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetSimulationSpace_Injected(ref MainModule _unity_self, InfinitySimulationSpace value);

		/// <summary>
		/// The space value is forwarded directly, and no conversion of existing positions happens
		/// in managed code.
		/// </summary>
		public void SetSimulationSpace(InfinitySimulationSpace value) { SetSimulationSpace_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityScalingMode GetScalingMode_Injected(ref MainModule _unity_self);

		public InfinityScalingMode GetScalingMode() { return GetScalingMode_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetScalingMode_Injected(ref MainModule _unity_self, InfinityScalingMode value);

		public void SetScalingMode(InfinityScalingMode value) { SetScalingMode_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityEmitterVelocityMode GetEmitterVelocityMode_Injected(ref MainModule _unity_self);

		/// <summary>
		/// This reads the mode only; the customEmitterVelocity and emitterVelocity values are
		/// fetched by their own getters.
		/// </summary>
		public InfinityEmitterVelocityMode GetEmitterVelocityMode() { return GetEmitterVelocityMode_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetEmitterVelocityMode_Injected(ref MainModule _unity_self, InfinityEmitterVelocityMode value);

		public void SetEmitterVelocityMode(InfinityEmitterVelocityMode value) { SetEmitterVelocityMode_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityStopAction GetStopAction_Injected(ref MainModule _unity_self);

		public InfinityStopAction GetStopAction() { return GetStopAction_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStopAction_Injected(ref MainModule _unity_self, InfinityStopAction value);

		/// <summary>
		/// The stop action is stored through this call alone, and no callback or event is raised in
		/// managed code.
		/// </summary>
		public void SetStopAction(InfinityStopAction value) { SetStopAction_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityCullingMode GetCullingMode_Injected(ref MainModule _unity_self);

		public InfinityCullingMode GetCullingMode() { return GetCullingMode_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetCullingMode_Injected(ref MainModule _unity_self, InfinityCullingMode value);

		/// <summary>
		/// The culling mode is forwarded as given, with no check against other settings.
		/// </summary>
		public void SetCullingMode(InfinityCullingMode value) { SetCullingMode_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern InfinityRingBufferMode GetRingBufferMode_Injected(ref MainModule _unity_self);

		public InfinityRingBufferMode GetRingBufferMode() { return GetRingBufferMode_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetRingBufferMode_Injected(ref MainModule _unity_self, InfinityRingBufferMode value);

		/// <summary>
		/// This is the last enum setter; the same by-value rule applies as for gravitySource.
		/// </summary>
		public void SetRingBufferMode(InfinityRingBufferMode value) { SetRingBufferMode_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern float GetDuration_Injected(ref MainModule _unity_self);

		/// <summary>
		/// The float is returned as the extern gives it, with no unit conversion or rounding here.
		/// </summary>
		public float GetDuration() { return GetDuration_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetDuration_Injected(ref MainModule _unity_self, float value);

		/// <summary>
		/// For example, SetDuration(-1f) sends -1 to native code, because there is no guard on this
		/// side.
		/// </summary>
		public void SetDuration(float value) { SetDuration_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern float GetFlipRotation_Injected(ref MainModule _unity_self);

		public float GetFlipRotation() { return GetFlipRotation_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetFlipRotation_Injected(ref MainModule _unity_self, float value);

		/// <summary>
		/// The value is forwarded as a float, so fractional values such as 0.5 are passed
		/// unchanged.
		/// </summary>
		public void SetFlipRotation(float value) { SetFlipRotation_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern float GetSimulationSpeed_Injected(ref MainModule _unity_self);

		public float GetSimulationSpeed() { return GetSimulationSpeed_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetSimulationSpeed_Injected(ref MainModule _unity_self, float value);

		/// <summary>
		/// A value of 0 or a negative speed is forwarded unchanged, and what it means is decided by
		/// the native side.
		/// </summary>
		public void SetSimulationSpeed(float value) { SetSimulationSpeed_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern int GetMaxParticles_Injected(ref MainModule _unity_self);

		/// <summary>
		/// The int comes straight from the extern's return value, with no conversion.
		/// </summary>
		public int GetMaxParticles() { return GetMaxParticles_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetMaxParticles_Injected(ref MainModule _unity_self, int value);

		/// <summary>
		/// SetMaxParticles(0) and SetMaxParticles(-5) are both forwarded unchanged, since nothing
		/// here enforces a minimum.
		/// </summary>
		public void SetMaxParticles(int value) { SetMaxParticles_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern int GetRandomSeed_Injected(ref MainModule _unity_self);

		public int GetRandomSeed() { return GetRandomSeed_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetRandomSeed_Injected(ref MainModule _unity_self, int value);

		/// <summary>
		/// The seed accepts the full int range, negatives included, and this setter does not touch
		/// autoRandomSeed.
		/// </summary>
		public void SetRandomSeed(int value) { SetRandomSeed_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetLoop_Injected(ref MainModule _unity_self);

		/// <summary>
		/// This backs the looping property; the name mismatch is only on the managed side.
		/// </summary>
		public bool GetLoop() { return GetLoop_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetLoop_Injected(ref MainModule _unity_self, bool value);

		public void SetLoop(bool value) { SetLoop_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetPrewarm_Injected(ref MainModule _unity_self);

		public bool GetPrewarm() { return GetPrewarm_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetPrewarm_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// The flag is forwarded by value, and setting it starts nothing in managed code.
		/// </summary>
		public void SetPrewarm(bool value) { SetPrewarm_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetStartSize3D_Injected(ref MainModule _unity_self);

		public bool GetStartSize3D() { return GetStartSize3D_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartSize3D_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// Setting this bool does not rewrite startSizeX, startSizeY or startSizeZ in managed code.
		/// </summary>
		public void SetStartSize3D(bool value) { SetStartSize3D_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetStartRotation3D_Injected(ref MainModule _unity_self);

		public bool GetStartRotation3D() { return GetStartRotation3D_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetStartRotation3D_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// As with startSize3D, the per-axis rotation curves are left as they are on the managed
		/// side.
		/// </summary>
		public void SetStartRotation3D(bool value) { SetStartRotation3D_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetUseUnscaledTime_Injected(ref MainModule _unity_self);

		public bool GetUseUnscaledTime() { return GetUseUnscaledTime_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetUseUnscaledTime_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// Only the flag is forwarded, and no time value is read or adjusted here.
		/// </summary>
		public void SetUseUnscaledTime(bool value) { SetUseUnscaledTime_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetPlayOnAwake_Injected(ref MainModule _unity_self);

		public bool GetPlayOnAwake() { return GetPlayOnAwake_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetPlayOnAwake_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// This stores the flag through one native call and triggers no playback from managed code.
		/// </summary>
		public void SetPlayOnAwake(bool value) { SetPlayOnAwake_Injected(ref this, value); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern bool GetAutoRandomSeed_Injected(ref MainModule _unity_self);

		/// <summary>
		/// The bool is read fresh from native code on each call.
		/// </summary>
		public bool GetAutoRandomSeed() { return GetAutoRandomSeed_Injected(ref this); }

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void SetAutoRandomSeed_Injected(ref MainModule _unity_self, bool value);

		/// <summary>
		/// This is the last setter; like every member of this struct, it makes one native call and
		/// keeps no managed state.
		/// </summary>
		public void SetAutoRandomSeed(bool value) { SetAutoRandomSeed_Injected(ref this, value); }
	}
}
