// The engine parts' C# API, what runs here without the engine's native code: Infinity curves and gradients,
// values through the OpenHarmony JS bridge, a webview and the gallery on the device stand-in.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Infinity;
using UnityEngine.OpenHarmony;

Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "DeadYet-engine-" + Environment.ProcessId);

// Infinity: a curve (linear 0 -> 1, times 2) and two constants, a gradient (black -> white) and two colours
var line = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
Console.WriteLine("curve x2 at 0.25: " + new InfinityMinMaxCurve(2f, line).Evaluate(0.25f));
Console.WriteLine("constants 1..3 at lerp 0.5: " + new InfinityMinMaxCurve(1f, 3f).Evaluate(0f, 0.5f));
var fade = new Gradient();
fade.SetKeys(new[] { new GradientColorKey(Color.black, 0), new GradientColorKey(Color.white, 1) },
             new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) });
Console.WriteLine("gradient at 0.25: " + new InfinityMinMaxGradient(fade).Evaluate(0.25f));
Console.WriteLine("red..blue at lerp 0.5: " + new InfinityMinMaxGradient(new Color(1, 0, 0), new Color(0, 0, 1)).Evaluate(0f, 0.5f));

// C# values to JS and back
foreach (object v in new object[] { 42, "魂", 2.5, new[] { 1L, 2L }, new[] { "a", "b" } })
{
    IntPtr js = OpenHarmonyJSHelper.ConvertToJSValue(v);
    object back = OpenHarmonyJSHelper.ConvertToCSharpValue(v.GetType(), js);
    string shown = back is Array a ? string.Join(",", a.Cast<object>()) : back.ToString();
    Console.WriteLine(string.Format("{0} -> JS {1} -> {2} {3}", v.GetType().Name, (OpenHarmonyJSHelper.JSType)OpenHarmonyJSAPI.TypeOf(js), back.GetType().Name, shown));
}

// a webview: its calls wait in a queue until the device reports it loaded
var webview = new Webview();
webview.LoadHTMLString("<h1>DeadYet</h1>", "");
Console.WriteLine("webview " + webview.Index + " calls run before the device answers: " + OpenHarmonyDevice.Webviews[webview.Index].calls.Count);
OpenHarmonyDevice.RunPending();
Console.WriteLine("webview " + webview.Index + " calls run once loaded: " + string.Join(", ", OpenHarmonyDevice.Webviews[webview.Index].calls));

// an image saved to the gallery, reported through its callback
Gallery.SaveImage(path => Console.WriteLine("saved to the gallery: " + Path.GetFileName(path) + ", " + new FileInfo(path).Length + " bytes"), new Texture2D(16, 16));
OpenHarmonyDevice.RunPending();

