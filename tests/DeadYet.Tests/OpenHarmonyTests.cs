/*
 * Runs the OpenHarmony bridges against the device's JS side. The facts cover value conversion
 * between C# and JS handles in both directions, JS objects and promises, webviews, the gallery and
 * memory snapshots. The conversion facts go through two helpers and compare each round trip with
 * its input. The device facts queue requests and then call OpenHarmonyDevice.RunPending so the JS
 * side can answer. A RunPending at the top of a fact clears anything an earlier fact left waiting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.OpenHarmony;
using Xunit;
using JS = UnityEngine.OpenHarmonyJSAPI;

namespace DeadYet.Tests
{
    /// <summary>The OpenHarmony bridges over the stand-in of the device's JS side.</summary>
    public class OpenHarmonyTests
    {
        /// <summary>
        /// ToCS needs the target type because a JS value alone does not say which C# type to
        /// produce.
        /// </summary>
        private static IntPtr ToJS(object v) { return OpenHarmonyJSHelper.ConvertToJSValue(v); }
        private static object ToCS(Type t, IntPtr v) { return OpenHarmonyJSHelper.ConvertToCSharpValue(t, v); }

        [Fact]
        public void Helper_PrimitivesAndStrings_BothWays()
        {
            // Each value must come back as its own C# type, including a ulong and a uint above the
            // signed maxima.
            object[] values = { 7, true, (byte)200, (sbyte)-5, (short)-300, 1L << 40, (ushort)60000, 4000000000u, 18000000000000000000ul, 1.5f, 2.25, 'x', "中文" };
            foreach (var v in values)
                Assert.Equal(v, ToCS(v.GetType(), ToJS(v)));
            // An empty JS string converts to the null character.
            Assert.Equal('\0', ToCS(typeof(char), ToJS("")));
            Assert.Equal(IntPtr.Zero, ToJS(null));
            // There is no coercion, so a JS string asked for as an int throws.
            Assert.Throws<InvalidOperationException>(() => ToCS(typeof(int), ToJS("7")));
        }

        [Fact]
        public void Helper_Arrays_BothWays()
        {
            Assert.Equal(new[] { 1, 2, 3 }, ToCS(typeof(int[]), ToJS(new[] { 1, 2, 3 })));         // JS numbers as the asked type
            Assert.Equal(new byte[] { 200, 7 }, ToCS(typeof(byte[]), ToJS(new byte[] { 200, 7 })));
            Assert.Equal(new[] { 0.5f }, ToCS(typeof(float[]), ToJS(new[] { 0.5f })));
            // A float array can be read back as doubles, and 0.5 is exact in both types.
            Assert.Equal(new[] { 0.5 }, ToCS(typeof(double[]), ToJS(new[] { 0.5f })));
            Assert.Equal(new[] { true, false }, ToCS(typeof(bool[]), ToJS(new[] { true, false })));
            Assert.Equal(new[] { long.MinValue, 5L }, ToCS(typeof(long[]), ToJS(new[] { long.MinValue, 5L })));
            Assert.Equal(new ushort[] { 60000, 1 }, ToCS(typeof(ushort[]), ToJS(new ushort[] { 60000, 1 })));
            Assert.Equal(new[] { 4000000000u, 1u }, ToCS(typeof(uint[]), ToJS(new[] { 4000000000u, 1u })));
            // Unsigned longs go out as bigints and read back as signed longs while they fit.
            Assert.Equal(new[] { long.MaxValue, 1L }, ToCS(typeof(long[]), ToJS(new[] { (ulong)long.MaxValue, 1ul })));  // JS bigints
            Assert.Equal(new[] { 'a', 'b' }, ToCS(typeof(char[]), ToJS(new[] { 'a', 'b' })));
            Assert.Equal(new[] { "x", "" }, ToCS(typeof(string[]), ToJS(new[] { "x", "" })));
            var objects = new[] { new OpenHarmonyJSObject(JS.CreateObject()), new OpenHarmonyJSObject(JS.CreateObject()) };
            var back = (OpenHarmonyJSObject[])ToCS(typeof(OpenHarmonyJSObject[]), ToJS(objects));
            // Object arrays keep identity: each element wraps the same napi value as before.
            Assert.Equal(objects.Select(o => o.GetNapiValue()), back.Select(o => o.GetNapiValue()));
            // An empty array and a value that is not an array both come back as null.
            Assert.Null(ToCS(typeof(int[]), ToJS(new int[0])));
            Assert.Null(ToCS(typeof(int[]), ToJS(5)));
        }

        [Fact]
        public void Helper_TypedArraysAndArrayBuffers_FromJS()
        {
            var bytes = Enumerable.Range(0, 16).Select(i => (byte)(i * 3)).ToArray();
            IntPtr buffer = JS.CreateArrayBuffer(bytes);
            Assert.Equal(bytes, ToCS(typeof(byte[]), buffer));
            // A two-element Int32Array view starting at byte 4. The expected ints are bytes 4 to 7
            // and 8 to 11, so the view's offset is counted in bytes and its length in elements.
            IntPtr ints = JS.CreateTypedArray((int)OpenHarmonyJSHelper.JSTypedArrayType.Int32Array, buffer, 4, 2);
            Assert.Equal(new[] { BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8) }, ToCS(typeof(int[]), ints));
            IntPtr signed = JS.CreateTypedArray((int)OpenHarmonyJSHelper.JSTypedArrayType.Int8Array, buffer, 0, 16);
            Assert.Equal(bytes.Select(b => (sbyte)b), (sbyte[])ToCS(typeof(sbyte[]), signed));
            // An empty buffer converts to null.
            Assert.Null(ToCS(typeof(byte[]), JS.CreateArrayBuffer(new byte[0])));
            var wrapped = (OpenHarmonyJSArrayBuffer)ToCS(typeof(OpenHarmonyJSArrayBuffer), buffer);
            // Wrapping a buffer and converting it back gives the same handle.
            Assert.Equal(buffer, ToJS(wrapped));
        }

        [Fact]
        public void Helper_UnknownTypes_Throw()
        {
            // Each failure is a plain Exception, and the message names the case: an unknown value,
            // an unknown target type or an unknown array element type.
            Assert.Contains("Unknown argument type", Assert.Throws<Exception>(() => ToJS(new List<int>())).Message);
            Assert.Contains("Unknown argument type", Assert.Throws<Exception>(() => ToCS(typeof(DateTime), ToJS(1))).Message);
            Assert.Contains("Unknown array element type", Assert.Throws<Exception>(() => ToJS(new DateTime[1])).Message);
        }

        [Fact]
        public void JSObject_CallGetSetAs_AndPromises()
        {
            IntPtr calc = JS.CreateObject();
            // The object gets three functions. add returns the sum as a double, later resolves a
            // promise with "done" after 20 ms, and never returns a promise that is never resolved.
            JS.SetProperty(calc, "add", JS.CreateFunction(a => JS.CreateDouble(JS.GetValueDouble(a[0]) + JS.GetValueDouble(a[1]))));
            JS.SetProperty(calc, "later", JS.CreateFunction(a => JS.CreatePromise(Task.Run(async () => { await Task.Delay(20); return JS.CreateStringUTF8("done"); }))));
            JS.SetProperty(calc, "never", JS.CreateFunction(a => JS.CreatePromise(new TaskCompletionSource<IntPtr>().Task)));
            // Registers the object as an export so that the string constructor can find it by
            // name.
            OpenHarmonyDevice.Exports["Calc"] = calc;

            var o = new OpenHarmonyJSObject("Calc");
            Assert.Equal(5.0, o.Call<double>("add", 2, 3));
            o.Call("add", 1, 1);
            Assert.True(o.Set("name", "calc"));
            Assert.Equal("calc", o.Get<string>("name"));
            // Setting a wrapper as a property stores its underlying object, so reading it back
            // gives the same napi value.
            Assert.True(o.Set("self", o));
            Assert.Equal(calc, o.Get<OpenHarmonyJSObject>("self").GetNapiValue());
            Assert.Equal(4, new OpenHarmonyJSObject(JS.CreateInt(4)).As<int>());
            // CallPromiseSync waits until the promise settles or the timeout passes. 5 s is ample
            // for the 20 ms delay, while a 10 ms wait on a promise that never settles throws
            // TimeoutException.
            Assert.Equal("done", o.CallPromiseSync<string>("later", 5000));
            Assert.Throws<TimeoutException>(() => o.CallPromiseSync("never", 10));
            // Calling a missing property throws, and Set on a value that is not an object returns
            // false.
            Assert.Throws<InvalidOperationException>(() => o.Call("missing"));
            Assert.False(new OpenHarmonyJSObject(JS.CreateInt(1)).Set("x", 1));
        }

        [Fact]
        public void Webview_CreatedLoaded_QueuedCallsRunInOrder_InfoSynced_EventAndMessage()
        {
            OpenHarmonyDevice.RunPending();
            // The view sits at (10, 20). Its width is the screen width less 10 + 30, and its
            // height is the screen height less 20 + 40.
            var w = new Webview(10, 20, 30, 40);
            var dev = OpenHarmonyDevice.Webviews[w.Index];
            Assert.Equal((10, 20, Screen.width - 40, Screen.height - 60, true), (dev.x, dev.y, dev.w, dev.h, dev.visible));
            w.LoadHTMLString("<p>hi</p>", "");
            w.EvaluateJS("1 + 1");
            Assert.Empty(dev.calls);                                  // until the device reports it initialized
            OpenHarmonyDevice.RunPending();
            // Once the view is initialized, the device registers the proxy and reloads first, then
            // replays the queued calls in the order they were made.
            Assert.Equal(new[] { "RegisterJavaScriptProxy", "Reload", "LoadHTMLString", "EvaluateJS" }, dev.calls);

            w.Visible = false;
            w.Size = new Vector2Int(300, 200);
            // After initialization, visibility and size reach the device at once, with no
            // RunPending.
            Assert.Equal((false, 300, 200), (dev.visible, dev.w, dev.h));

            string error = null;
            w.OnError += e => error = e;
            // A URL to a missing file is reported through OnError, with the path in the message,
            // after the device has run.
            w.Url = "file:///no/such/page.html";
            OpenHarmonyDevice.RunPending();
            Assert.Contains("/no/such/page.html", error);

            (string, string) received = default;
            Action<string, string> onMessage = (t, d) => received = (t, d);
            Webview.OnReceiveMessage += onMessage;
            Webview.PostMessageToJavaScript("ping", "42");
            OpenHarmonyDevice.RunPending();
            // The handler is static, so it is removed before the assert to keep it out of later
            // facts.
            Webview.OnReceiveMessage -= onMessage;
            Assert.Equal(("ping", "42"), received);

            w.Delete();
            // Delete removes the view from the device's map.
            Assert.False(OpenHarmonyDevice.Webviews.ContainsKey(w.Index));
        }

        [Fact]
        public void Gallery_SaveAndSelect_ReachTheirCallbacks_EmptyAndUnreadableRefused()
        {
            // Reset gives a fresh data folder for the saved images.
            Host.Reset();
            OpenHarmonyDevice.RunPending();
            string saved = null;
            Gallery.SaveImage(p => saved = p, new Texture2D(4, 2));
            OpenHarmonyDevice.RunPending();
            Assert.True(File.Exists(saved));
            // The returned path lies directly in the device's gallery folder.
            Assert.Equal(OpenHarmonyDevice.galleryFolder, Path.GetDirectoryName(saved));

            List<string> many = null, more = null;
            Gallery.SaveImages(p => many = p, new List<Texture2D> { new Texture2D(2, 2), new Texture2D(2, 2) });
            Gallery.SaveImages(p => more = p, new List<Texture2D> { new Texture2D(2, 2) });
            OpenHarmonyDevice.RunPending();
            Assert.Equal((2, 1), (many.Count, more.Count));         // each request its own reply
            Assert.All(many.Concat(more), p => Assert.True(File.Exists(p)));

            string first = null, second = null;
            Gallery.SaveImage(p => first = p, new Texture2D(4, 2));
            Gallery.SaveImage(p => second = p, new Texture2D(4, 2));
            OpenHarmonyDevice.RunPending();
            // Two requests in flight at once still get two distinct files.
            Assert.True(File.Exists(first) && File.Exists(second) && first != second);

            bool called = false;
            Gallery.SaveImages(p => called = true, new List<Texture2D>());
            string unreadable = "not called";
            Gallery.SaveImage(p => unreadable = p, Resources.Load<Texture2D>("Art/TEX_GM_Plaque"));
            OpenHarmonyDevice.RunPending();
            // The empty list never reaches its callback, while the unreadable texture reaches its
            // callback with null.
            Assert.False(called);
            Assert.Null(unreadable);

            List<Texture2D> picked = null;
            // The selector is capped at two. The second selector, opened before the first one is
            // answered, has a callback that throws if it runs. Only the first selector's picks are
            // checked: two readable textures of height 2.
            Gallery.OpenImagesSelector(t => picked = t, maxPhotoSelectNumber: 2);
            Gallery.OpenImagesSelector(t => throw new InvalidOperationException("already open"));
            OpenHarmonyDevice.RunPending();
            Assert.Equal(2, picked.Count);
            Assert.All(picked, t => Assert.True(t.isReadable && t.width >= 2 && t.height == 2));
        }

        [Fact]
        public void MemorySnapshot_ReachesTheHandler_OnlyWhileActiveAndSubscribed()
        {
            OpenHarmonyDevice.RunPending();
            int captured = 0;
            // With the ability active and a handler subscribed, one capture runs the handler once.
            OpenHarmonyMemorySnapshot.SubscribeHandler(() => captured++);
            OpenHarmonyMemorySnapshot.CaptureMemorySnapshot();
            OpenHarmonyDevice.RunPending();
            Assert.Equal(1, captured);
            // While the ability is inactive, a capture does not reach the handler.
            OpenHarmonyMemorySnapshot.SetAbilityActive(false);
            OpenHarmonyMemorySnapshot.CaptureMemorySnapshot();
            OpenHarmonyDevice.RunPending();
            Assert.Equal(1, captured);
            OpenHarmonyMemorySnapshot.SetAbilityActive(true);
            // Active again but unsubscribed, a capture still reaches nothing.
            OpenHarmonyMemorySnapshot.UnsubscribeHandler();
            OpenHarmonyMemorySnapshot.CaptureMemorySnapshot();
            OpenHarmonyDevice.RunPending();
            Assert.Equal(1, captured);
            // A new subscription takes over. Only the +10 handler runs, giving 11; if the old
            // handler also ran, the total would be 12.
            OpenHarmonyMemorySnapshot.SubscribeHandler(() => captured += 10);
            OpenHarmonyMemorySnapshot.CaptureMemorySnapshot();
            OpenHarmonyDevice.RunPending();
            Assert.Equal(11, captured);
        }
    }
}
