// The host's part for the game (what the Unity player does): points Application.dataPath at the game's Assets,
// creates a GameObject with GrayGame and plays an input script at 60 frames a second, one line a step:
// keys held and seconds ("W 2.5", "W+LeftShift 1", "E", "wait 3"), or "restart" to quit and start the game again.
// Beside or instead of keys a step may set axes for its seconds, as Name=value ("Mouse X=2 0.5", "W+LookX=-1 1";
// the names are Mouse X, Mouse Y, LookX, LookY, Horizontal, Vertical); they go back to 0 after the step.
// After each step it prints what the player would see; the start's print also shows the key legend.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using DeadYet;
using UnityEngine;

const float Frame = 1f / 60f;

string root = AppContext.BaseDirectory;
while (!File.Exists(Path.Combine(root, "DeadYet.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
Application.dataPath = Path.Combine(root, "DeadYet", "Assets");
// One folder of saved settings for this tour, kept across its restarts.
Application.persistentDataPath = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "DeadYet-play-" + Environment.ProcessId);

string[] lines = File.ReadAllLines(args[0]);
// This is the 0-based line index to resume from, which restart passes to the new process.
int from = args.Length > 1 ? int.Parse(args[1]) : 0;

var game = new GameObject("GrayGame").AddComponent<GrayGame>();
Print("start", game);

for (int i = from; i < lines.Length; i++)
{
    string line = lines[i].Trim();
    if (line.Length == 0 || line.StartsWith("#")) continue;
    if (line == "restart")
    {
        Console.WriteLine("[restart]");
        // The new process gets the script, the next line index and the same settings folder, so
        // saved settings survive the restart. This process waits for it and then stops.
        Process.Start(Environment.ProcessPath, new[] { args[0], (i + 1).ToString(), Application.persistentDataPath }).WaitForExit();
        return;
    }
    // the seconds are the last word when it is a number; an axis name may hold a space ("Mouse X=2")
    int cut = line.LastIndexOf(' ');
    // Requiring cut > 0 keeps a one-word line such as "E" untimed. "Mouse X=2" ends in "X=2",
    // which is not a number, so that step lasts one frame.
    bool timed = float.TryParse(line.Substring(cut + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && cut > 0;
    if (!timed) seconds = Frame;
    string held = timed ? line.Substring(0, cut).Trim() : line;
    string[] inputs = held == "wait" ? new string[0] : held.Split('+');
    // An unknown key name makes Enum.Parse throw, which ends the run.
    KeyCode[] keys = inputs.Where(s => !s.Contains('=')).Select(Enum.Parse<KeyCode>).ToArray();
    string[][] axes = inputs.Where(s => s.Contains('=')).Select(s => s.Split('=')).ToArray();
    foreach (var k in keys) Input.SetKey(k, true);
    foreach (var a in axes) Input.SetAxis(a[0], float.Parse(a[1], CultureInfo.InvariantCulture));
    // Every step gets at least one tick: 2.5 s gives 150 ticks, and 0.001 s still gives 1.
    for (int f = 0; f < Math.Max(1, (int)Math.Round(seconds / Frame)); f++) PlayerLoop.Tick(Frame);
    foreach (var k in keys) Input.SetKey(k, false);
    foreach (var a in axes) Input.SetAxis(a[0], 0f);
    // One more tick runs after release, so the game sees keys up and axes at 0 before the print.
    PlayerLoop.Tick(Frame);
    Print(line, game);
}

static void Print(string step, GrayGame g)
{
    var p = g.player;
    var quests = g.state.quests.Select(q => q.id + " " + (q.finished ? "finished" : q.failed ? "failed" : q.steps.Count(s => s.done) + "/" + q.steps.Count));
    // InvariantCulture keeps the decimal point fixed whatever the machine's culture.
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0}] pos ({1:F2}, {2:F2}, {3:F2}) stamina {4:F1} soups {5} mode {6}",
        step, p.docX, p.docY, p.docZ, p.stamina, p.soups, g.vehicle.mode));
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  look: yaw {0:F1} pitch {1:F1} view {2}",
        p.yawDeg, p.pitchDeg, p.firstPerson ? "first person" : "third person"));
    if (step == "start") Console.WriteLine("  keys: " + g.hud.KeyLegend);
    Console.WriteLine("  hud: hint \"" + g.hud.hint + "\" subtitle \"" + g.hud.subtitle + "\" toast \"" + g.hud.toast + "\"");
    Console.WriteLine("  flags: " + string.Join(", ", g.state.flags) + " | quests: " + string.Join(", ", quests)
        + " | inventory: " + string.Join(", ", g.state.inv.Select(kv => kv.Key + " x" + kv.Value)));
    Console.WriteLine("  settings: volume " + GraySettings.volume + " quality " + GraySettings.QualityName());
}
