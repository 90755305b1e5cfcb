// Stand-in of the OpenHarmony device's JS engine as the napi bridge reaches it: JS values are kept in C#
// (numbers, booleans, strings, bigints, arrays, typed arrays, array buffers, objects, functions, promises).
// A napi value is a slot number (0 is undefined); a napi reference keeps a value for C#. Written from the callers here.
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class OpenHarmonyJSAPI
    {
        internal sealed class JSObject { public readonly Dictionary<string, IntPtr> props = new Dictionary<string, IntPtr>(); }
        internal sealed class JSFunction { public Func<IntPtr[], IntPtr> call; }
        internal sealed class JSArray { public readonly List<IntPtr> items = new List<IntPtr>(); }
        internal sealed class JSPromise { public Task<IntPtr> task; }

        internal sealed class JSArrayBuffer
        {
            public readonly byte[] data;
            public JSArrayBuffer(byte[] bytes) { data = GC.AllocateArray<byte>(bytes.Length, pinned: true); bytes.CopyTo(data, 0); }
            public IntPtr Ptr { get { return data.Length == 0 ? IntPtr.Zero : Marshal.UnsafeAddrOfPinnedArrayElement(data, 0); } }
        }

        internal sealed class JSTypedArray { public int type, byteOffset, length; public JSArrayBuffer buffer; }

        // element size of each typed array type, in napi's order (Int8Array ... BigUint64Array)
        private static readonly int[] ElementSize = { 1, 1, 1, 2, 2, 4, 4, 4, 8, 8, 8 };

        private static readonly List<object> Values = new List<object> { null };
        private static readonly Dictionary<IntPtr, IntPtr> Refs = new Dictionary<IntPtr, IntPtr>();
        private static long _nextRef = 1L << 32;

        /// <summary>
        /// Each value takes a new slot that is never released. Any slot number therefore stays
        /// readable for the life of the process, whereas a napi value belongs to a handle scope and
        /// is freed with it.
        /// </summary>
        internal static IntPtr New(object value)
        {
            lock (Values) { Values.Add(value); return (IntPtr)(Values.Count - 1); }
        }

        internal static object Value(IntPtr v)
        {
            lock (Values) { return (long)v > 0 && (long)v < Values.Count ? Values[(int)v] : null; }
        }

        private static T Expect<T>(IntPtr v, string kind)
        {
            if (Value(v) is T t) return t;
            throw new InvalidOperationException("napi_" + kind + "_expected");
        }

        private static double Number(IntPtr v) { return Expect<double>(v, "number"); }

        private static BigInteger Integer(IntPtr v)
        {
            object o = Value(v);
            if (o is BigInteger b) return b;
            return new BigInteger(Number(v));
        }

        // ---------------------------------- values ----------------------------------
        public static IntPtr CreateInt(int value) { return New((double)value); }
        public static IntPtr CreateUInt(uint value) { return New((double)value); }
        public static IntPtr CreateInt64(long value) { return New((double)value); }
        public static IntPtr CreateUInt64(ulong value) { return New(new BigInteger(value)); }
        public static IntPtr CreateDouble(double value) { return New(value); }
        public static IntPtr CreateBoolean(bool value) { return New(value); }
        public static IntPtr CreateStringUTF8(string value) { return New(value); }

        public static int GetValueInt(IntPtr v) { return (int)(long)Number(v); }
        public static uint GetValueUInt(IntPtr v) { return (uint)(long)Number(v); }
        public static long GetValueInt64(IntPtr v) { return (long)Integer(v); }
        public static ulong GetValueUInt64(IntPtr v) { return (ulong)Integer(v); }
        public static double GetValueDouble(IntPtr v) { return Number(v); }
        public static bool GetValueBoolean(IntPtr v) { return Expect<bool>(v, "boolean"); }
        public static string GetValueStringUTF8(IntPtr v) { return Expect<string>(v, "string"); }

        /// <summary>The value's JS type, in napi's order: undefined, null, boolean, number, string, symbol, object, function, external, bigint.</summary>
        public static int TypeOf(IntPtr v)
        {
            // JS null has no value of its own in this stub, so type 1 (null) never comes back and
            // null maps to 0 as undefined does. napi tells the two apart.
            switch (Value(v))
            {
                case null: return 0;
                case bool _: return 2;
                case double _: return 3;
                case string _: return 4;
                case JSFunction _: return 7;
                case BigInteger _: return 9;
                default: return 6;
            }
        }

        // ---------------------------------- arrays ----------------------------------
        public static bool IsArray(IntPtr v) { return Value(v) is JSArray; }
        public static bool IsTypedArray(IntPtr v) { return Value(v) is JSTypedArray; }
        public static bool IsArrayBuffer(IntPtr v) { return Value(v) is JSArrayBuffer; }
        public static int GetArrayLength(IntPtr v) { return Expect<JSArray>(v, "array").items.Count; }
        public static IntPtr GetArrayElement(IntPtr v, int index) { var a = Expect<JSArray>(v, "array"); return index < a.items.Count ? a.items[index] : IntPtr.Zero; }

        /// <summary>The typed array's type, byte length, element count and byte offset; returns its buffer's data.</summary>
        public static IntPtr GetTypedArrayInfo(IntPtr v, ref int type, ref ulong byteLength, ref int elementCount, ref ulong byteOffset)
        {
            var t = Expect<JSTypedArray>(v, "typedarray");
            type = t.type;
            byteLength = (ulong)(t.length * ElementSize[t.type]);
            elementCount = t.length;
            byteOffset = (ulong)t.byteOffset;
            return t.buffer.Ptr;
        }

        public static int GetArrayBufferLength(IntPtr v) { return Expect<JSArrayBuffer>(v, "arraybuffer").data.Length; }
        public static IntPtr GetValueFromArrayBuffer(IntPtr v) { return Expect<JSArrayBuffer>(v, "arraybuffer").Ptr; }

        private static IntPtr ToArray<T>(T[] items, Func<T, IntPtr> create)
        {
            var a = new JSArray();
            foreach (var i in items) a.items.Add(create(i));
            return New(a);
        }

        public static IntPtr ToIntArray(int[] items) { return ToArray(items, CreateInt); }
        public static IntPtr ToBooleanArray(bool[] items) { return ToArray(items, CreateBoolean); }
        public static IntPtr ToInt64Array(long[] items) { return ToArray(items, i => New(new BigInteger(i))); }
        public static IntPtr ToDoubleArray(double[] items) { return ToArray(items, CreateDouble); }
        public static IntPtr ToStringArray(string[] items) { return ToArray(items, CreateStringUTF8); }
        public static IntPtr ToObjectArray(OpenHarmonyJSObject[] items) { return ToArray(items, o => o.GetNapiValue()); }

        internal static IntPtr CreateArrayBuffer(byte[] bytes) { return New(new JSArrayBuffer(bytes)); }

        internal static IntPtr CreateTypedArray(int type, IntPtr arrayBuffer, int byteOffset, int length)
        {
            return New(new JSTypedArray { type = type, buffer = Expect<JSArrayBuffer>(arrayBuffer, "arraybuffer"), byteOffset = byteOffset, length = length });
        }

        // -------------------------- objects, functions, promises --------------------------
        internal static IntPtr CreateObject() { return New(new JSObject()); }
        internal static IntPtr CreatePromise(Task<IntPtr> settles) { return New(new JSPromise { task = settles }); }
        internal static IntPtr CreateFunction(Func<IntPtr[], IntPtr> call) { return New(new JSFunction { call = call }); }

        /// <summary>A JS function that calls back into C#; what the C# side returns is not handed back to JS.</summary>
        public static IntPtr CreateFunction(NapiCallbackFunc func) { return CreateFunction(args => { func(args); return IntPtr.Zero; }); }

        public static IntPtr GetProperty(IntPtr obj, string name)
        {
            return Value(obj) is JSObject o && o.props.TryGetValue(name, out var v) ? v : IntPtr.Zero;
        }

        public static bool SetProperty(IntPtr obj, string name, IntPtr value)
        {
            if (!(Value(obj) is JSObject o)) return false;
            o.props[name] = value;
            return true;
        }

        internal static IntPtr CallFunction(IntPtr fn, params IntPtr[] args) { return Expect<JSFunction>(fn, "function").call(args); }

        public static IntPtr CallMethod(IntPtr obj, string name, IntPtr[] args)
        {
            IntPtr fn = GetProperty(obj, name);
            if (!(Value(fn) is JSFunction f)) throw new InvalidOperationException("TypeError: " + name + " is not a function");
            return f.call(args);
        }

        /// <summary>Waits up to timeout ms for a promise to settle: its value, or the value itself if it is no promise.</summary>
        public static IntPtr AwaitPromise(IntPtr value, int timeout)
        {
            if (!(Value(value) is JSPromise p)) return value;
            if (!p.task.Wait(timeout)) throw new TimeoutException("The promise did not settle within " + timeout + " ms");
            return p.task.GetAwaiter().GetResult();
        }

        // ---------------------------------- references ----------------------------------
        public static IntPtr GetExportedObject(string name) { return OpenHarmonyDevice.Export(name); }

        public static IntPtr CreateNapiRef(IntPtr value)
        {
            // A reference keeps its value until DeleteNapiRef is called and keeps no count. napi
            // references, by contrast, are counted up and down and turn weak when the count
            // reaches zero.
            lock (Refs) { var r = (IntPtr)_nextRef++; Refs[r] = value; return r; }
        }

        public static IntPtr GetNapiValueByNapiRef(IntPtr napiRef)
        {
            lock (Refs) { return Refs.TryGetValue(napiRef, out var v) ? v : IntPtr.Zero; }
        }

        public static void DeleteNapiRef(IntPtr napiRef)
        {
            lock (Refs) Refs.Remove(napiRef);
        }
    }
}
