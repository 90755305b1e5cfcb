/*
 * Describes options kept on the native side and the static calls that read and change them.
 * MarshalOptions and MarshalVisualizeOptions return arrays of descriptors, each giving a type, a
 * name, a description and an id, and that id is what the typed Get and Set calls take. The struct
 * holds no value field, so a descriptor does not change after a Set call, and current values must
 * be read back through the getters. Visualize options are read and written only as bools. General
 * options use the getter and setter that match their Type.
 */
namespace UnityEngine.QuabeviaGI
{
    /// <summary>
    /// QuabeviaGIOption.
    /// </summary>
    [UnityEngine.Scripting.UsedByNativeCodeAttribute]
    [UnityEngine.Bindings.NativeHeaderAttribute("Modules/QuabeviaGI/Public/QuabeviaGIOptions.h")]
    public struct QuabeviaGIOption
    {
        /// <summary>
        /// Selects which getter and setter pair applies: BOOL uses GetBoolOption and SetBoolOption,
        /// INT the Int pair, FLOAT the Float pair. Nothing here checks the choice, so the caller
        /// must match it. A default-constructed descriptor reads as BOOL, since BOOL is 0.
        /// </summary>
        public QuabeviaGIOption.Type type;
        /// <summary>
        /// name and desc are plain strings returned by the marshal calls; they do not identify the
        /// option in any call, only id does.
        /// </summary>
        public string name;
        public string desc;
        /// <summary>
        /// The only key the Get and Set calls accept; the descriptor's position in the returned
        /// array is not passed anywhere.
        /// </summary>
        public int id;

        /// <summary>
        /// Option type.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// BOOL option.
            /// </summary>
            BOOL = 0,
            /// <summary>
            /// INT option.
            /// </summary>
            INT,
            /// <summary>
            /// FLOAT option.
            /// </summary>
            FLOAT
        }

        /// <summary>
        /// Editor Only.
        /// True if global options should be filtered by current display device.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static bool GetFilteredOptionsStatus();

        /// <summary>
        /// Editor Only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static void SwitchFilteredOptionsStatus();

        /// <summary>
        /// QuabeviaGIOption.MarshalOptions.
        /// </summary>
        /// <returns>QuabeviaGIOption.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static QuabeviaGIOption[] MarshalOptions();
        /// <summary>
        /// QuabeviaGIOption.MarshalVisualizeOptions.
        /// </summary>
        /// <returns>QuabeviaGIOption.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static QuabeviaGIOption[] MarshalVisualizeOptions();

        /// <summary>
        /// QuabeviaGIOption.SetVisualizeOption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static void SetVisualizeOption(int id, bool option);
        /// <summary>
        /// QuabeviaGIOption.GetVisualizeOption.
        /// </summary>
        /// <returns>bool.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static bool GetVisualizeOption(int id);

        /// <summary>
        /// QuabeviaGIOption.SetBoolOption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static void SetBoolOption(int id, bool option);
        /// <summary>
        /// QuabeviaGIOption.GetBoolOption.
        /// </summary>
        /// <returns>bool.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static bool GetBoolOption(int id);

        /// <summary>
        /// QuabeviaGIOption.SetIntOption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static void SetIntOption(int id, int option);
        /// <summary>
        /// QuabeviaGIOption.GetIntOption.
        /// </summary>
        /// <returns>int.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static int GetIntOption(int id);

        /// <summary>
        /// QuabeviaGIOption.SetFloatOption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static void SetFloatOption(int id, float option);
        /// <summary>
        /// QuabeviaGIOption.GetFloatOption.
        /// </summary>
        /// <returns>float.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern static float GetFloatOption(int id);
    }
}
