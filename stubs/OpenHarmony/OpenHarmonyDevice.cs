// Stand-in of the OpenHarmony device's exported ArkTS objects, not rebuilt: the gallery (a folder of images), the
// webviews (states, loads of file:// pages, events, an echoing page) and the memory snapshot manager. Each answers
// through the callbacks the C# side hands it, from the device's event loop, which the host runs. Written from the callers here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using static UnityEngine.OpenHarmonyJSAPI;

namespace UnityEngine
{
    public static class OpenHarmonyDevice
    {
        private static readonly Queue<Action> Pending = new Queue<Action>();
        internal static readonly Dictionary<string, IntPtr> Exports = new Dictionary<string, IntPtr>();
        private static string _galleryFolder;

        /// <summary>The device's photo gallery: saved images land here, the selector picks from here.</summary>
        public static string galleryFolder
        {
            get { return _galleryFolder ?? Path.Combine(Application.persistentDataPath, "Gallery"); }
            set { _galleryFolder = value; }
        }

        /// <summary>Host: runs the JS side's pending calls into C#, and those they cause, until none is left.</summary>
        public static int RunPending()
        {
            for (int n = 0; ; n++)
            {
                Action next;
                lock (Pending)
                {
                    if (Pending.Count == 0) return n;
                    next = Pending.Dequeue();
                }
                next();
            }
        }

        private static void Post(Action a) { lock (Pending) Pending.Enqueue(a); }

        private static void PostCall(IntPtr callback, params IntPtr[] args)
        {
            if (callback != IntPtr.Zero) Post(() => CallFunction(callback, args));
        }

        internal static IntPtr Export(string name)
        {
            lock (Exports)
            {
                if (Exports.TryGetValue(name, out var v)) return v;
                switch (name)
                {
                    case "GalleryManager": v = Gallery(); break;
                    case "WebviewManager": v = WebviewManager(); break;
                    case "MemorySnapshotManager": v = MemorySnapshotManager(); break;
                    default: return IntPtr.Zero;
                }
                return Exports[name] = v;
            }
        }

        private static IntPtr Obj(params (string name, Func<IntPtr[], IntPtr> call)[] methods)
        {
            IntPtr o = CreateObject();
            foreach (var m in methods) SetProperty(o, m.name, CreateFunction(m.call));
            return o;
        }

        private static IntPtr Done(Action a) { a(); return IntPtr.Zero; }

        // ---------------------------------- gallery ----------------------------------
        private const int Success = 0, Failure = 1;

        private static IntPtr[] Result(int result, string path, string message)
        {
            return new[] { CreateInt(result), CreateStringUTF8(path), CreateStringUTF8(message) };
        }

        private static IntPtr[] SaveToGallery(IntPtr path)
        {
            string file = TypeOf(path) == 4 ? GetValueStringUTF8(path) : null;
            if (file == null || !File.Exists(file)) return Result(Failure, "", "No such file: " + file);
            Directory.CreateDirectory(galleryFolder);
            string saved = Path.Combine(galleryFolder, Path.GetFileName(file));
            File.Copy(file, saved, true);
            return Result(Success, saved, "");
        }

        private static IntPtr Gallery()
        {
            return Obj(
                ("OpenImagesSelector", a => Done(() =>
                {
                    // No picker is shown here: up to the count in a[1], the gallery folder's files
                    // are taken in sorted name order and returned as if chosen. On a device, an
                    // image selector lets the user pick.
                    var files = Directory.Exists(galleryFolder) ? Directory.GetFiles(galleryFolder).OrderBy(f => f).Take(GetValueInt(a[1])) : Enumerable.Empty<string>();
                    PostCall(a[0], files.SelectMany(f => Result(Success, f, "")).ToArray());
                })),
                ("SaveImages", a => Done(() =>
                {
                    int n = GetArrayLength(a[1]);
                    PostCall(a[0], Enumerable.Range(0, n).SelectMany(i => SaveToGallery(GetArrayElement(a[1], i))).ToArray());
                })),
                ("SaveImage", a => Done(() => PostCall(a[0], SaveToGallery(a[1])))));
        }

        // ---------------------------------- webviews ----------------------------------
        private const int Initialized = 1, Loaded = 3;

        /// <summary>A webview on the device: its layout, page and the control calls it ran.</summary>
        public sealed class DeviceWebview
        {
            public int x, y, w, h;
            public bool visible;
            public string url;
            public readonly List<string> calls = new List<string>();
        }

        /// <summary>The webviews on the device by index, for the host to look at.</summary>
        public static readonly Dictionary<int, DeviceWebview> Webviews = new Dictionary<int, DeviceWebview>();
        private static IntPtr _stateCallback, _eventCallback, _messageCallback;

        private static void State(int index, int state) { PostCall(_stateCallback, CreateInt(index), CreateInt(state)); }

        /// <summary>Loads a page: a file:// page that exists, or none; anything else fails (no network here).</summary>
        private static void Load(int index, string url)
        {
            bool ok = string.IsNullOrEmpty(url) || (Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsFile && File.Exists(uri.LocalPath));
            if (!ok) PostCall(_eventCallback, CreateInt(index), CreateStringUTF8("Error"), CreateStringUTF8("ERR_CONNECTION_FAILED: " + url));
            State(index, Loaded);
        }

        private static void SyncWebviewInfo(string json)
        {
            foreach (var e in JsonDocument.Parse(json).RootElement.EnumerateArray())
            {
                int index = e.GetProperty("index").GetInt32();
                if (!e.GetProperty("valid").GetBoolean()) { Webviews.Remove(index); continue; }
                bool created = !Webviews.TryGetValue(index, out var wv);
                if (created) Webviews[index] = wv = new DeviceWebview();
                string url = e.GetProperty("url").ValueKind == JsonValueKind.String ? e.GetProperty("url").GetString() : null;
                bool urlChanged = wv.url != url;
                wv.x = e.GetProperty("x").GetInt32();
                wv.y = e.GetProperty("y").GetInt32();
                wv.w = e.GetProperty("w").GetInt32();
                wv.h = e.GetProperty("h").GetInt32();
                wv.visible = e.GetProperty("visible").GetBoolean();
                wv.url = url;
                if (created) State(index, Initialized);
                else if (urlChanged) Load(index, url);
                else State(index, Loaded);
            }
        }

        /// <summary>
        /// Control calls only record their name and then report a state, or reload the stored url.
        /// No page is rendered, and EvaluateJS runs no script, which a real webview would do.
        /// </summary>
        private static Func<IntPtr[], IntPtr> Control(string name, bool loads)
        {
            return a => Done(() =>
            {
                int index = GetValueInt(a[0]);
                if (!Webviews.TryGetValue(index, out var wv)) return;
                wv.calls.Add(name);
                if (name == "Reload") Load(index, wv.url);
                else if (loads) State(index, Loaded);
            });
        }

        private static IntPtr WebviewManager()
        {
            return Obj(
                ("RegisterCallbacks", a => Done(() => { _stateCallback = a[0]; _eventCallback = a[1]; _messageCallback = a[2]; })),
                ("SyncWebviewInfo", a => Done(() => SyncWebviewInfo(GetValueStringUTF8(a[0])))),
                ("PostMessageToJavaScript", a => Done(() => PostCall(_messageCallback, a[0], a[1]))),
                ("LoadHTMLString", Control("LoadHTMLString", true)),
                ("LoadData", Control("LoadData", true)),
                ("Reload", Control("Reload", true)),
                ("GoForward", Control("GoForward", true)),
                ("GoBack", Control("GoBack", true)),
                ("EvaluateJS", Control("EvaluateJS", false)),
                ("StopLoading", Control("StopLoading", false)),
                ("RegisterJavaScriptProxy", Control("RegisterJavaScriptProxy", false)),
                ("DeleteJavaScriptRegister", Control("DeleteJavaScriptRegister", false)));
        }

        // ------------------------------ memory snapshot ------------------------------
        private static IntPtr _snapshotSubscriber;
        private static bool _snapshotActive = true;

        private static IntPtr MemorySnapshotManager()
        {
            return Obj(
                ("Subscribe", a => Done(() => _snapshotSubscriber = a[0])),
                ("SetAbilityActive", a => Done(() => _snapshotActive = GetValueBoolean(a[0]))),
                ("CaptureMemorySnapshot", a => Done(() => { if (_snapshotActive) PostCall(_snapshotSubscriber); })));
        }
    }
}
