using System;

namespace UnityEngine
{
    /// <summary>
    /// A JS value held for C# through a napi reference: an object exported by the app's ArkTS side, or a value
    /// handed over by JS. Calls, property reads and writes convert through <see cref="OpenHarmonyJSHelper"/>.
    /// </summary>
    public class OpenHarmonyJSBase : IDisposable
    {
        /// <summary>
        /// Holds a napi reference rather than a napi_value, because a napi_value is only valid
        /// inside the handle scope it came from. The reference keeps the JS value alive across
        /// calls, and it is IntPtr.Zero once disposed.
        /// </summary>
        protected IntPtr m_NapiRef;

        public OpenHarmonyJSBase(string exportedName)
            : this(OpenHarmonyJSAPI.GetExportedObject(exportedName))
        {
        }

        public OpenHarmonyJSBase(IntPtr napiValue)
        {
            m_NapiRef = OpenHarmonyJSAPI.CreateNapiRef(napiValue);
        }

        public IntPtr GetNapiValue()
        {
            // The value is resolved again on every use, so the returned handle should not be kept
            // past the current call.
            return OpenHarmonyJSAPI.GetNapiValueByNapiRef(m_NapiRef);
        }

        public void Dispose()
        {
            // Makes Dispose idempotent, since the OpenHarmonyJSObject finalizer may call it again
            // after an explicit Dispose.
            if (m_NapiRef == IntPtr.Zero)
                return;
            OpenHarmonyJSAPI.DeleteNapiRef(m_NapiRef);
            m_NapiRef = IntPtr.Zero;
        }

        private IntPtr Invoke(string methodName, object[] args)
        {
            return OpenHarmonyJSAPI.CallMethod(GetNapiValue(), methodName, OpenHarmonyJSHelper.CreateJSArgArray(args));
        }

        protected void CallImpl(string methodName, object[] args)
        {
            Invoke(methodName, args);
        }

        protected ReturnType CallImpl<ReturnType>(string methodName, object[] args)
        {
            return (ReturnType)OpenHarmonyJSHelper.ConvertToCSharpValue(typeof(ReturnType), Invoke(methodName, args));
        }

        protected FieldType GetImpl<FieldType>(string fieldName)
        {
            var value = OpenHarmonyJSAPI.GetProperty(GetNapiValue(), fieldName);
            return (FieldType)OpenHarmonyJSHelper.ConvertToCSharpValue(typeof(FieldType), value);
        }

        protected bool SetImpl<FieldType>(string fieldName, FieldType val)
        {
            return OpenHarmonyJSAPI.SetProperty(GetNapiValue(), fieldName, OpenHarmonyJSHelper.ConvertToJSValue(val));
        }

        /// <summary>Calls a method that returns a promise and waits up to timeout ms for it to settle.</summary>
        protected void CallPromiseSyncImpl(string methodName, int timeout, object[] args)
        {
            // The settled value is discarded, and the timeout is passed to AwaitPromise unchanged.
            OpenHarmonyJSAPI.AwaitPromise(Invoke(methodName, args), timeout);
        }

        protected ReturnType CallPromiseSyncImpl<ReturnType>(string methodName, int timeout, object[] args)
        {
            var value = OpenHarmonyJSAPI.AwaitPromise(Invoke(methodName, args), timeout);
            return (ReturnType)OpenHarmonyJSHelper.ConvertToCSharpValue(typeof(ReturnType), value);
        }
    }

    /// <summary>A C# function handed to JS: JS calls it with its arguments wrapped as JS objects.</summary>
    public class OpenHarmonyJSCallback : OpenHarmonyJSBase
    {
        public OpenHarmonyJSCallback(JSCallbackFunc func)
            : base(OpenHarmonyJSAPI.CreateFunction(new NapiCallbackFunc(args => func(Array.ConvertAll(args, a => new OpenHarmonyJSObject(a))))))
        {
        }
    }

    /// <summary>A JS class exported by the app's ArkTS side; its static methods are called on it.</summary>
    public class OpenHarmonyJSClass : OpenHarmonyJSBase
    {
        public OpenHarmonyJSClass(string exportedName)
            : base(exportedName)
        {
        }

        public void Call(string methodName, params object[] args)
        {
            CallImpl(methodName, args);
        }
    }

    /// <summary>A JS ArrayBuffer handed over by JS; passed back to JS as it is.</summary>
    public class OpenHarmonyJSArrayBuffer : OpenHarmonyJSBase
    {
        public OpenHarmonyJSArrayBuffer(IntPtr napiValue)
            : base(napiValue)
        {
        }
    }
}
