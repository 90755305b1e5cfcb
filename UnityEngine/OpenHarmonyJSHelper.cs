/*
 * Converts values between C# and JS handles (IntPtr) through OpenHarmonyJSAPI. ConvertToJSValue
 * and ConvertToJSArray build JS values for outgoing calls, while ConvertToCSharpValue reads
 * incoming ones and sends arrays to ConvertToCSharpArray, which picks a path for plain arrays,
 * typed arrays or ArrayBuffers. Narrow numeric types are widened on the way out and narrowed by
 * cast on the way in. OpenHarmonyJSObject wraps a single handle: it forwards calls, field access
 * and promise calls to its base class, and As turns its own value into a C# value with this
 * helper.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace UnityEngine
{
    public class OpenHarmonyJSHelper
    {
        /// <summary>
        /// Produces one handle per argument in the same order; a null argument becomes IntPtr.Zero
        /// and an unsupported type throws.
        /// </summary>
        public static IntPtr[] CreateJSArgArray(object[] args)
        {
            var jsArgArray = new IntPtr[args.Length];
            var index = 0;
            foreach (var arg in args)
            {
                jsArgArray[index] = ConvertToJSValue(arg);
                index++;
            }
            return jsArgArray;
        }

        /// <summary>
        /// Reads jsValue as objType. Supported types are the numeric primitives, bool, char,
        /// string, the two wrapper types and arrays; any other non-primitive type throws, and a
        /// primitive not listed (such as IntPtr) leaves the result null.
        /// </summary>
        public static object? ConvertToCSharpValue(Type objType, IntPtr jsValue)
        {
            object? csValue = null;
            if (objType.IsPrimitive)
            {
                // byte, sbyte and short are read as int and cast, ushort as uint, and float as
                // double, so out-of-range values wrap or lose precision under the cast; for
                // example, 300 read as byte gives 44.
                if (objType == typeof(int))
                    csValue = OpenHarmonyJSAPI.GetValueInt(jsValue);
                else if (objType == typeof(bool))
                    csValue = OpenHarmonyJSAPI.GetValueBoolean(jsValue);
                else if (objType == typeof(byte))
                    csValue = (byte)OpenHarmonyJSAPI.GetValueInt(jsValue);
                else if (objType == typeof(sbyte))
                    csValue = (sbyte)OpenHarmonyJSAPI.GetValueInt(jsValue);
                else if (objType == typeof(short))
                    csValue = (short)OpenHarmonyJSAPI.GetValueInt(jsValue);
                else if (objType == typeof(long))
                    csValue = OpenHarmonyJSAPI.GetValueInt64(jsValue);
                else if (objType == typeof(ushort))
                    csValue = (ushort)OpenHarmonyJSAPI.GetValueUInt(jsValue);
                else if (objType == typeof(uint))
                    csValue = OpenHarmonyJSAPI.GetValueUInt(jsValue);
                else if (objType == typeof(ulong))
                    csValue = OpenHarmonyJSAPI.GetValueUInt64(jsValue);
                else if (objType == typeof(float))
                    csValue = (float)OpenHarmonyJSAPI.GetValueDouble(jsValue);
                else if (objType == typeof(double))
                    csValue = OpenHarmonyJSAPI.GetValueDouble(jsValue);
                else if (objType == typeof(char))
                {
                    // A char takes the first UTF-16 unit of the string, so "ab" gives 'a' and ""
                    // gives '\0'.
                    var str = OpenHarmonyJSAPI.GetValueStringUTF8(jsValue);
                    if (str.Length == 0)
                        csValue = '\0';
                    else
                        csValue = str[0];
                }
            }
            else if (objType == typeof(string))
                csValue = OpenHarmonyJSAPI.GetValueStringUTF8(jsValue);
            else if (objType == typeof(OpenHarmonyJSObject))
                csValue = new OpenHarmonyJSObject(jsValue);
            else if (objType == typeof(OpenHarmonyJSArrayBuffer))
                csValue = new OpenHarmonyJSArrayBuffer(jsValue);
            else if (typeof(Array).IsAssignableFrom(objType))
            {
                // The helper picks its element type from the first element; for example, a JS [1,
                // 2] comes back as double[].
                csValue = ConvertToCSharpArray(jsValue);
                var eleType = objType.GetElementType();
                // Rebuilds element by element only when the result does not match the requested
                // type and the source is a plain JS array, so asking int[] for [1, 2] gives an
                // int[] read with GetValueInt. Typed arrays and ArrayBuffers are returned as they
                // came.
                if (csValue is Array arr && eleType != null && !objType.IsInstanceOfType(arr) && OpenHarmonyJSAPI.IsArray(jsValue))
                {
                    // a plain JS array comes as its first element's type; convert each element to the requested one
                    var typed = Array.CreateInstance(eleType, arr.Length);
                    for (var i = 0; i < arr.Length; i++)
                        typed.SetValue(ConvertToCSharpValue(eleType, OpenHarmonyJSAPI.GetArrayElement(jsValue, i)), i);
                    csValue = typed;
                }
            }
            else
            {
                throw new Exception("OpenHarmonyJSHelper ConvertToCSharpValue Failed! Unknown argument type '" + objType + "'");
            }

            return csValue;
        }

        /// <summary>
        /// Creates a JS value for obj; null maps to IntPtr.Zero, and a primitive not listed below
        /// also leaves IntPtr.Zero.
        /// </summary>
        public static IntPtr ConvertToJSValue(object? obj)
        {
            var jsValue = IntPtr.Zero;
            if (obj == null)
                jsValue = IntPtr.Zero;
            else if (obj.GetType().IsPrimitive)
            {
                // byte, sbyte, short and ushort all fit in an int and are sent as JS ints, float
                // is widened to double, and char becomes a one-character string.
                if (obj is int)
                    jsValue = OpenHarmonyJSAPI.CreateInt((int)obj);
                else if (obj is bool)
                    jsValue = OpenHarmonyJSAPI.CreateBoolean((bool)obj);
                else if (obj is byte)
                    jsValue = OpenHarmonyJSAPI.CreateInt((byte)obj);
                else if (obj is sbyte)
                    jsValue = OpenHarmonyJSAPI.CreateInt((sbyte)obj);
                else if (obj is short)
                    jsValue = OpenHarmonyJSAPI.CreateInt((short)obj);
                else if (obj is long)
                    jsValue = OpenHarmonyJSAPI.CreateInt64((long)obj);
                else if (obj is ushort)
                    jsValue = OpenHarmonyJSAPI.CreateInt((ushort)obj);
                else if (obj is uint)
                    jsValue = OpenHarmonyJSAPI.CreateUInt((uint)obj);
                else if (obj is ulong)
                    jsValue = OpenHarmonyJSAPI.CreateUInt64((ulong)obj);
                else if (obj is float)
                    jsValue = OpenHarmonyJSAPI.CreateDouble((float)obj);
                else if (obj is double)
                    jsValue = OpenHarmonyJSAPI.CreateDouble((double)obj);
                else if (obj is char)
                    jsValue = OpenHarmonyJSAPI.CreateStringUTF8(obj.ToString());
            }
            else if (obj is string)
                jsValue = OpenHarmonyJSAPI.CreateStringUTF8((string)obj);
            else if (obj is OpenHarmonyJSObject)
                jsValue = ((OpenHarmonyJSObject)obj).GetNapiValue();
            else if (obj is OpenHarmonyJSCallback)
                jsValue = ((OpenHarmonyJSCallback)obj).GetNapiValue();
            else if (obj is OpenHarmonyJSArrayBuffer)
                jsValue = ((OpenHarmonyJSArrayBuffer)obj).GetNapiValue();
            else if (obj is Array)
                jsValue = ConvertToJSArray((Array)obj);
            else
            {
                throw new Exception("OpenHarmonyJSHelper CreateJSArgArray Failed! Unknown argument type '" + obj.GetType()?.ToString() + "'");
            }

            return jsValue;
        }

        /// <summary>
        /// Matched by number against what OpenHarmonyJSAPI.TypeOf returns, so members must keep
        /// this order and these values.
        /// </summary>
        public enum JSType : int
        {
            Undefined = 0,
            Null,
            Boolean,
            Number,
            String,
            Symbol,
            Object,
            Function,
            External,
            Bigint,
        }

        /// <summary>
        /// Matched by number against the type that GetTypedArrayInfo reports, so the order of
        /// members matters.
        /// </summary>
        public enum JSTypedArrayType
        {
            Int8Array = 0,
            Uint8Array,
            Uint8ClampedArray,
            Int16Array,
            Uint16Array,
            Int32Array,
            Uint32Array,
            Float32Array,
            Float64Array,
            BigInt64Array,
            BigUint64Array,
        }

        /// <summary>
        /// Tries a plain array first, then a typed array, then an ArrayBuffer; any other value, or
        /// an empty one, gives null.
        /// </summary>
        public static Array? ConvertToCSharpArray(IntPtr jsArray)
        {
            if (OpenHarmonyJSAPI.IsArray(jsArray))
            {
                return JSArrayConvertToCSharpArray(jsArray);
            }
            else if (OpenHarmonyJSAPI.IsTypedArray(jsArray))
            {
                return JSTypedArrayConvertToCSharpArray(jsArray);
            }
            else if (OpenHarmonyJSAPI.IsArrayBuffer(jsArray))
            {
                return JSArrayBufferConvertToCSharpArray(jsArray);
            }

            return null;
        }

        /// <summary>
        /// An empty array gives null rather than an empty array.
        /// </summary>
        static Array? JSArrayConvertToCSharpArray(IntPtr jsArray)
        {
            var length = OpenHarmonyJSAPI.GetArrayLength(jsArray);
            if (length <= 0)
                return null;
            // Only the first element decides the result type, and every later element is read as
            // that type; an array starting with undefined, null, a function or a symbol throws.
            var ele = OpenHarmonyJSAPI.GetArrayElement(jsArray, 0);
            var type = OpenHarmonyJSAPI.TypeOf(ele);

            Array arr;
            switch ((JSType)type)
            {
                case JSType.Boolean:
                    arr = JSArrayToCSharpTypeArray<bool>(jsArray, length);
                    break;
                case JSType.Number:
                    // Every JS number becomes double, and BigInt becomes long through the long
                    // reader.
                    arr = JSArrayToCSharpTypeArray<double>(jsArray, length);
                    break;
                case JSType.String:
                    arr = JSArrayToCSharpTypeArray<string>(jsArray, length);
                    break;
                case JSType.Bigint:
                    arr = JSArrayToCSharpTypeArray<long>(jsArray, length);
                    break;
                case JSType.Object:
                    arr = JSArrayToCSharpTypeArray<OpenHarmonyJSObject>(jsArray, length);
                    break;
                default:
                    throw new Exception("OpenHarmonyJSHelper JSArrayConvertToCSharpArray Failed! Unknow JSType '" + type + "'");
            }

            return arr;
        }
        /// <summary>
        /// Converts each element with ConvertToCSharpValue and unboxes it into a fresh array of the
        /// given length.
        /// </summary>
        static FieldType[] JSArrayToCSharpTypeArray<FieldType>(IntPtr jsArray, int length)
        {
            var type = typeof(FieldType);
            var arr = new FieldType[length];
            for (var i = 0; i < length; i++)
            {
                var value = OpenHarmonyJSAPI.GetArrayElement(jsArray, i);
                arr[i] = (FieldType)ConvertToCSharpValue(type, value);
            }

            return arr;
        }
        static Array? JSTypedArrayConvertToCSharpArray(IntPtr jsTypedArray)
        {
            var arrayType = 0;
            var elementCount = 0;
            ulong byteLength = 0;
            ulong byteOffset = 0;
            // Fills in the element type, byte length, element count and byte offset, and returns
            // the pointer used for the copy.
            var arrayDataPointer = OpenHarmonyJSAPI.GetTypedArrayInfo(jsTypedArray, ref arrayType, ref byteLength, ref elementCount, ref byteOffset);

            // A zero-length typed array gives null, as an empty plain array does.
            if (byteLength == 0)
                return null;

            Array arr;
            switch ((JSTypedArrayType)arrayType)
            {
                case JSTypedArrayType.Int8Array:
                    arr = JSTypedArrayToCSharpArray<sbyte>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Uint8Array:
                // Clamped arrays share the byte path because their storage is identical to
                // Uint8Array.
                case JSTypedArrayType.Uint8ClampedArray:
                    arr = JSTypedArrayToCSharpArray<byte>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Int16Array:
                    arr = JSTypedArrayToCSharpArray<short>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Uint16Array:
                    arr = JSTypedArrayToCSharpArray<ushort>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Int32Array:
                    arr = JSTypedArrayToCSharpArray<int>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Uint32Array:
                    arr = JSTypedArrayToCSharpArray<uint>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Float32Array:
                    arr = JSTypedArrayToCSharpArray<float>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.Float64Array:
                    arr = JSTypedArrayToCSharpArray<double>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.BigInt64Array:
                    arr = JSTypedArrayToCSharpArray<long>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                case JSTypedArrayType.BigUint64Array:
                    arr = JSTypedArrayToCSharpArray<ulong>(arrayDataPointer, byteLength, elementCount, byteOffset);
                    break;
                default:
                    throw new Exception("OpenHarmonyJSHelper JSTypedArrayConvertToCSharpArray Failed! Unknow JSTypedArrayType '" + arrayType + "'");
            }

            return arr;
        }
        /// <summary>
        /// Copies byteLength bytes from the data pointer plus byteOffset into a managed buffer,
        /// then block-copies them into an array of elementCount items; for a Float32Array of 4
        /// elements, 16 bytes fill a float[4].
        /// </summary>
        static FieldType[] JSTypedArrayToCSharpArray<FieldType>(IntPtr arrayBuffer, ulong byteLength, int elementCount, ulong byteOffset)
        {
            var bytes = new byte[(int)byteLength];
            Marshal.Copy(arrayBuffer + (int)byteOffset, bytes, 0, bytes.Length);
            var arr = new FieldType[elementCount];
            Buffer.BlockCopy(bytes, 0, arr, 0, bytes.Length);

            return arr;
        }
        /// <summary>
        /// An ArrayBuffer always comes back as raw byte[]; a non-positive length or a null data
        /// pointer gives null.
        /// </summary>
        static Array? JSArrayBufferConvertToCSharpArray(IntPtr jsArrayBuffer)
        {
            var byteLength = OpenHarmonyJSAPI.GetArrayBufferLength(jsArrayBuffer);
            if (byteLength <= 0)
                return null;

            var arrayBufferValue = OpenHarmonyJSAPI.GetValueFromArrayBuffer(jsArrayBuffer);
            if (arrayBufferValue == IntPtr.Zero)
                return null;

            var bytes = new byte[byteLength];
            Marshal.Copy(arrayBufferValue, bytes, 0, byteLength);

            return bytes;
        }

        /// <summary>
        /// Chooses a JS array builder from the C# element type; string and OpenHarmonyJSObject
        /// arrays go directly, other non-primitive element types throw, and an unlisted primitive
        /// type returns IntPtr.Zero.
        /// </summary>
        public static IntPtr ConvertToJSArray(Array array)
        {
            var eleType = array.GetType().GetElementType();
            if (eleType.IsPrimitive)
            {
                if (eleType == typeof(int))
                    return OpenHarmonyJSAPI.ToIntArray((int[])array);
                else if (eleType == typeof(bool))
                    return OpenHarmonyJSAPI.ToBooleanArray((bool[])array);
                else if (eleType == typeof(byte))
                {
                    // Element types narrower than int are widened and sent through the int-array
                    // builder.
                    var intArray = Array.ConvertAll((byte[])array, x => (int)x);
                    return OpenHarmonyJSAPI.ToIntArray(intArray);
                }
                else if (eleType == typeof(sbyte))
                {
                    var intArray = Array.ConvertAll((sbyte[])array, x => (int)x);
                    return OpenHarmonyJSAPI.ToIntArray(intArray);
                }
                else if (eleType == typeof(short))
                {
                    var intArray = Array.ConvertAll((short[])array, x => (int)x);
                    return OpenHarmonyJSAPI.ToIntArray(intArray);
                }
                else if (eleType == typeof(long))
                    return OpenHarmonyJSAPI.ToInt64Array((long[])array);
                else if (eleType == typeof(ushort))
                {
                    var intArray = Array.ConvertAll((ushort[])array, x => (int)x);
                    return OpenHarmonyJSAPI.ToIntArray(intArray);
                }
                else if (eleType == typeof(uint))
                {
                    // uint goes through double, which holds every uint exactly, so values above
                    // int.MaxValue keep their value.
                    var doubleArray = Array.ConvertAll((uint[])array, x => (double)x);
                    return OpenHarmonyJSAPI.ToDoubleArray(doubleArray);
                }
                else if (eleType == typeof(ulong))
                {
                    // The checked cast throws OverflowException for any value above long.MaxValue,
                    // such as 2^63, instead of wrapping.
                    var longArray = Array.ConvertAll((ulong[])array, x => checked((long)x));
                    return OpenHarmonyJSAPI.ToInt64Array(longArray);
                }
                else if (eleType == typeof(float))
                {
                    var doubleArray = Array.ConvertAll((float[])array, x => (double)x);
                    return OpenHarmonyJSAPI.ToDoubleArray(doubleArray);
                }
                else if (eleType == typeof(double))
                    return OpenHarmonyJSAPI.ToDoubleArray((double[])array);
                else if (eleType == typeof(char))
                {
                    // Each char is sent as a one-character string, matching how single chars are
                    // converted.
                    var stringArray = Array.ConvertAll((char[])array, x => x.ToString());
                    return OpenHarmonyJSAPI.ToStringArray(stringArray);
                }
            }
            else
            {
                if (eleType == typeof(string))
                    return OpenHarmonyJSAPI.ToStringArray((string[])array);
                else if (eleType == typeof(OpenHarmonyJSObject))
                    return OpenHarmonyJSAPI.ToObjectArray((OpenHarmonyJSObject[])array);
                else
                {
                    throw new Exception("OpenHarmonyJSHelper ConvertToJSArray Failed! Unknown array element type '" + eleType + "'");
                }
            }

            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// Wraps one JS value, either looked up by exported name or taken from an existing handle; the
    /// reference lives in the base class and is released by Dispose, which the finalizer also
    /// calls.
    /// </summary>
    public class OpenHarmonyJSObject : OpenHarmonyJSBase
    {
        public OpenHarmonyJSObject(string exportedName)
            : base(exportedName)
        {
        }
        public OpenHarmonyJSObject(IntPtr napiValue)
            : base(napiValue)
        {
        }

        ~OpenHarmonyJSObject()
        {
            Dispose();
        }

        public void Call(string methodName, params object?[] args)
        {
            CallImpl(methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object?[] args)
        {
            return CallImpl<ReturnType>(methodName, args);
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            return GetImpl<FieldType>(fieldName);
        }

        public bool Set<FieldType>(string fieldName, FieldType val)
        {
            return SetImpl(fieldName, val);
        }

        /// <summary>
        /// Resolves the stored reference to its current handle and converts it with
        /// ConvertToCSharpValue; Gallery's reply handlers use this for status codes, paths and
        /// messages.
        /// </summary>
        public ReturnType As<ReturnType>()
        {
            var napiValue = OpenHarmonyJSAPI.GetNapiValueByNapiRef(m_NapiRef);
            return (ReturnType)OpenHarmonyJSHelper.ConvertToCSharpValue(typeof(ReturnType), napiValue)!;
        }

        /// <summary>
        /// Passes the method name, timeout and arguments on to the base class's promise call.
        /// </summary>
        public void CallPromiseSync(string methodName, int timeout, params object?[] args)
        {
            CallPromiseSyncImpl(methodName, timeout, args);
        }
        public ReturnType CallPromiseSync<ReturnType>(string methodName, int timeout, params object?[] args)
        {
            return CallPromiseSyncImpl<ReturnType>(methodName, timeout, args);
        }
    }


}
