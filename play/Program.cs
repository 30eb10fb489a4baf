// The host: registers a builder for each scene, loads one, then reads the player's commands, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// One frame is 0.02 s of game time, 50 per second. Every command that changes state ends with
    /// at least one step of this length.
    /// </summary>
    public const float Frame = 0.02f;

    public static void Main(string[] args)
    {
        Scenes.Register();
        // The first argument names the starting scene, "dashboard" if there is none. One step runs
        // right after, so the scene's first frame has passed before any command.
        Host.Load(args.Length > 0 ? args[0] : "dashboard");
        Host.Step(Frame);
        string line;
        while ((line = Console.ReadLine()) != null && !Application.quit)
        {
            // Any exception from a command, such as a missing word or an unknown object, is
            // printed after "? " and the loop moves on to the next line.
            try { Execute(line, Console.Out); }
            catch (Exception e) { Console.WriteLine("? " + e.Message); }
        }
    }

    /// <summary>One command, as the device and the scene's UI would deliver it; then a frame passes.</summary>
    public static void Execute(string line, TextWriter output)
    {
        // A null separator array splits on any whitespace, and the empty entries from repeated
        // spaces are dropped.
        string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        switch (w[0])
        {
            case "load":
                Application.LoadLevel(w[1]);
                Host.Step(Frame);
                break;
            case "send":
                // The optional argument is typed by Value with no field type: "10" becomes int 10,
                // "2.5" float 2.5, and anything else a string.
                Find(w[1]).SendMessage(w[2], w.Length > 3 ? Value(w[3], null) : null);
                Host.Step(Frame);
                break;
            case "set":
                Component c = Find(w[1]).GetComponent(w[2]);
                FieldInfo f = c.GetType().GetField(w[3]);
                // Every word after the field name is joined with single spaces, so `set userData
                // dataInserter inputEmail a  b` stores "a b". The text is then converted to the
                // field's own type.
                f.SetValue(c, Value(string.Join(" ", w.Skip(4)), f.FieldType));
                Host.Step(Frame);
                break;
            case "key":
                Input.SetKey(w[1], true);
                // The key is held for the given seconds, but at least one frame: "key v 0.01"
                // holds it for 0.02 s.
                Host.Run(w.Length > 2 ? Math.Max(Number(w[2]), Frame) : Frame, Frame);
                Input.SetKey(w[1], false);
                Host.Step(Frame);
                break;
            case "click":
                // The button is down for one frame at the given screen point and up in the next.
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                Input.SetMouseButton(0, true);
                Host.Step(Frame);
                Input.SetMouseButton(0, false);
                Host.Step(Frame);
                break;
            case "touch":
                Vector2 at = new Vector2(Number(w[1]), Number(w[2]));
                Vector2 by = w.Length > 4 ? new Vector2(Number(w[3]), Number(w[4])) : Vector2.zero;
                int frames = w.Length > 5 ? (int)Number(w[5]) : 1;   // a drag spread over that many frames
                Touch(at, Vector2.zero, TouchPhase.Began);
                // Trace "touch 100 100 50 0 5": Began at (100, 100), then Moved five times, to
                // (110, 100) up to (150, 100), with delta (10, 0) each, then Ended at (150, 100).
                // Every phase takes its own frame, and without DX DY there is no Moved phase.
                for (int i = 1; w.Length > 4 && i <= frames; i++) Touch(at + by * i / frames, by / frames, TouchPhase.Moved);
                Touch(at + by, Vector2.zero, TouchPhase.Ended);
                // Called with no touches, so the closing frame passes with none.
                Input.SetTouches();
                Host.Step(Frame);
                break;
            case "wait":
                Host.Run(Number(w[1]), Frame);
                break;
            case "show":
                Show(output);
                // Returns before any step, so reading state never advances time.
                return;
            default:
                output.WriteLine("? load SCENE | send OBJECT METHOD [ARG] | set OBJECT COMPONENT FIELD VALUE | key NAME [SECONDS] | click X Y | touch X Y [DX DY [FRAMES]] | wait SECONDS | show");
                return;
        }
        // A frame that loads a level ends; in the next the new scene starts, as before a player's first touch.
        if (Host.LevelLoaded) Host.Step(Frame);
    }

    static void Touch(Vector2 position, Vector2 delta, TouchPhase phase)
    {
        Input.SetTouches(new Touch { position = position, deltaPosition = delta, phase = phase });
        Host.Step(Frame);
    }

    static GameObject Find(string name)
    {
        // An active object wins over a hidden one of the same name. Among equals, the first in
        // Host.Objects() is taken.
        GameObject go = Host.Objects().FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Host.Objects().FirstOrDefault(g => g.name == name);
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static object Value(string s, Type type)
    {
        if (type == null) { int i; float f; return int.TryParse(s, out i) ? i : float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? (object)f : s; }
        if (type == typeof(string)) return s;
        // Other field types go through Convert.ChangeType, e.g. "true" for a bool. Text that does
        // not fit the type throws.
        return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
    }

    /// <summary>The scene, the time scale, every shown text by object name, and what the ad stand-ins were asked.</summary>
    public static void Show(TextWriter output)
    {
        output.WriteLine("scene " + Application.loadedLevelName + " timeScale " + Time.timeScale);
        foreach (GameObject g in Host.Objects().Where(g => g.activeInHierarchy))
        {
            UnityEngine.UI.Text t = g.GetComponent<UnityEngine.UI.Text>();
            GUIText gt = g.GetComponent<GUIText>();
            // An object with both a Text and a GUIText prints two lines, and newlines show as " |
            // ".
            if (t && t.enabled) output.WriteLine(g.name + ": " + t.text.Replace("\n", " | "));
            if (gt && gt.enabled) output.WriteLine(g.name + ": " + gt.text.Replace("\n", " | "));
        }
        GameObject ads = GameObject.Find("admob");
        admobStandIn a = ads ? ads.GetComponent<admobStandIn>() : null;
        if (a) output.WriteLine("ads: banner " + (a.bannerPosition ?? "none") + (a.bannerShown ? " shown" : " hidden") + ", interstitials requested " + a.interstitialsRequested + ", shown " + a.interstitialsShown);
        GameObject cb = GameObject.Find("ChartboostExample");
        chartboostStandIn c = cb ? cb.GetComponent<chartboostStandIn>() : null;
        if (c) output.WriteLine("chartboost: whichaddF0 " + c.whichaddF0Calls);
    }
}
