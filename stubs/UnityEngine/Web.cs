// Stand-in of the Unity engine's Screen, JsonUtility and UnityWebRequest (file:// only: the device stand-in has no
// network), with DownloadHandlerTexture decoding the image through StbImageSharp. Written from the callers here.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>The display in pixels, as the host sets it.</summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class JsonUtility
    {
        /// <summary>The public fields (and [SerializeField] ones) of a [Serializable] object, as JSON.</summary>
        public static string ToJson(object obj)
        {
            var stream = new MemoryStream();
            using (var w = new Utf8JsonWriter(stream)) Write(w, obj);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static void Write(Utf8JsonWriter w, object v)
        {
            switch (v)
            {
                case null: w.WriteNullValue(); return;
                case string s: w.WriteStringValue(s); return;
                case bool b: w.WriteBooleanValue(b); return;
                case Enum e: w.WriteNumberValue(Convert.ToInt64(e)); return;
                case float f: w.WriteNumberValue(f); return;
                case double d: w.WriteNumberValue(d); return;
                case IConvertible c when v.GetType().IsPrimitive: w.WriteNumberValue(c.ToDecimal(null)); return;
                case IList list:
                    w.WriteStartArray();
                    foreach (var item in list) Write(w, item);
                    w.WriteEndArray();
                    return;
            }
            w.WriteStartObject();
            foreach (var f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Fields marked [NonSerialized] are still written here, as are fields whose types
                // lack [Serializable]. Unity's JsonUtility leaves both out.
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                w.WritePropertyName(f.Name);
                Write(w, f.GetValue(v));
            }
            w.WriteEndObject();
        }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        /// <summary>
        /// The operation is already finished when it is returned, because SendWebRequest has read
        /// the file synchronously. Unity completes a request over later frames.
        /// </summary>
        internal UnityWebRequestAsyncOperation() { isDone = true; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        private readonly string _url;
        internal Texture2D texture; // set by a texture request once decoded
        internal bool decodeTexture;

        internal UnityWebRequest(string url) { _url = url; }

        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }

        /// <summary>Reads the file the URL names (there is no network here), decoding it for a texture request.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var uri = new Uri(_url);
            if (!uri.IsFile || !File.Exists(uri.LocalPath))
                Fail(Result.ConnectionError, "Cannot connect to destination host");
            else if (decodeTexture)
            {
                try
                {
                    var img = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(uri.LocalPath), StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                    texture = new Texture2D(img.Width, img.Height, img.Data);
                    result = Result.Success;
                }
                catch (Exception e) { Fail(Result.DataProcessingError, "Failed to decode texture: " + e.Message); }
            }
            else result = Result.Success;
            return new UnityWebRequestAsyncOperation();
        }

        private void Fail(Result r, string message) { result = r; error = message; }

        public void Dispose() { }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri) { decodeTexture = true }; }
    }

    public static class DownloadHandlerTexture
    {
        public static Texture2D GetContent(UnityWebRequest www) { return www.texture; }
    }
}
