// The start: builds the scene, runs the frames at 30 per second of game time and takes the
// player's input as typed commands, one per line. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text: each input line is one command, and a command that acts on the scene
/// is followed by one frame of Engine.Step.
/// </summary>
public static class Program
{
    /// <summary>
    /// Runs a session on the console and returns 0 when it ends; errors inside commands are printed
    /// by Run, not returned.
    /// </summary>
    public static int Main()
    {
        Run(Console.In, Console.Out);
        return 0;
    }

    /// <summary>Plays one session: builds the scene, then reads commands until quit or the end of input.</summary>
    public static void Run(TextReader input, TextWriter output)
    {
        // Invariant culture makes number parsing and formatting the same on every machine, so
        // "wait 0.5" reads as half a second even where the comma is the decimal mark.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        Scene.Build();
        Engine.Output = output;
        // One frame runs before the first command is read, so the scene has stepped once before
        // any input reaches it.
        Engine.Step();
        string line;
        // The session ends when a script has asked to quit, when input runs out, or on the quit
        // command below; each of these goes on to the quit broadcast after the loop.
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
        {
            // Splits on spaces and drops empty entries, so runs of spaces do no harm; a tab is not
            // a separator and stays inside a word.
            var parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines whose first word starts with # are skipped, and no frame runs
            // for them.
            if (parts.Length == 0 || parts[0].StartsWith("#")) continue;
            if (parts[0] == "quit") break;
            try
            {
                // A frame runs only when Command returns true; show, wait and unknown commands
                // return false, and wait returns false because it steps its own frames.
                if (Command(parts, output)) Engine.Step();
            }
            catch (Exception e)
            {
                // Methods reached by reflection, through call or through button listeners that use
                // MethodInfo.Invoke, throw TargetInvocationException, so the script's own
                // exception is taken out for the report.
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                // The full text with its stack trace is kept in Engine.Errors, the player sees one
                // short line, and the session goes on with the next input line.
                Engine.Errors.Add(inner.ToString());
                output.WriteLine("error: " + inner.GetType().Name + ": " + inner.Message);
            }
        }
        // Runs however the loop ended, so OnApplicationQuit is broadcast and PlayerPrefs saved
        // even when input simply runs out.
        Engine.Broadcast("OnApplicationQuit");
        PlayerPrefs.Save();
    }

    /// <summary>Runs one command. Returns whether a frame follows it.</summary>
    static bool Command(string[] parts, TextWriter output)
    {
        // A missing argument, as in a bare "call" or "wait", throws IndexOutOfRangeException here,
        // which Run reports as an error.
        switch (parts[0])
        {
            case "call":
                Call(parts[1], parts.Skip(2).ToArray());
                return true;
            case "click":
                // The rest of the line is joined back with single spaces, so a path whose names
                // contain spaces can still be clicked.
                Click(string.Join(" ", parts.Skip(1)), output);
                return true;
            case "wait":
                // Seconds become whole frames: with Time.deltaTime at 1/30, "wait 1.5" gives 45
                // frames and "wait 0.01" rounds to 0, so no frame runs; the loop also stops early
                // once a frame requests quit.
                int frames = (int)Math.Round(double.Parse(parts[1], CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Step();
                return false;
            // With an argument, one object's subtree is printed under its full path; without one,
            // every root is walked.
            case "show":
                if (parts.Length > 1)
                {
                    var go = Find(parts[1]);
                    if (go == null) output.WriteLine("no object: " + parts[1]);
                    else Show(go, PathOf(go), output);
                }
                else
                    foreach (var root in Engine.Roots.ToList()) Show(root, root.name, output);
                return false;
            case "pause":
                // PlayerPrefs is saved right after the pause broadcast, before the frame that
                // follows this command.
                Engine.Broadcast("OnApplicationPause", true);
                PlayerPrefs.Save();
                return true;
            case "resume":
                Engine.Broadcast("OnApplicationPause", false);
                return true;
            case "back":
                // Back is a press of the Escape key, made before the frame that this command's
                // true return sets off.
                Engine.PressKey(KeyCode.Escape);
                return true;
            default:
                output.WriteLine("unknown command: " + parts[0] + " (call, click, wait, show, pause, resume, back, quit)");
                return false;
        }
    }

    /// <summary>Calls a public method of the script of that name, as a scene button does.</summary>
    static void Call(string target, string[] args)
    {
        // The target is Type.Method, split at the first dot, as in "HomeScript.ItemSetAuto"; with
        // no dot, IndexOf gives -1 and Substring throws, which Run reports.
        int dot = target.IndexOf('.');
        string typeName = target.Substring(0, dot), methodName = target.Substring(dot + 1);
        // The first component whose class name matches wins, in the order AllObjects yields
        // objects; only the bare class name is compared.
        var script = AllObjects().SelectMany(g => g.components).FirstOrDefault(c => c.GetType().Name == typeName)
            ?? throw new ArgumentException("no script " + typeName + " in the scene");
        // Overloads are told apart only by argument count; the first public instance method with
        // that name and count is used.
        var method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
            ?? throw new ArgumentException("no public method " + target + " with " + args.Length + " arguments");
        // Each word is converted to its parameter's type by Argument, in order.
        var values = method.GetParameters().Select((p, i) => Argument(p.ParameterType, args[i])).ToArray();
        method.Invoke(script, values);
    }

    static object Argument(Type type, string text)
    {
        // A GameObject parameter takes an object path, resolved by Find as click and show resolve
        // theirs.
        if (type == typeof(GameObject)) return Find(text) ?? throw new ArgumentException("no object " + text);
        // bool.Parse accepts true or false in any letter case; other types go through
        // Convert.ChangeType with the invariant culture, so "3" becomes an int and "2.5" a float.
        if (type == typeof(bool)) return bool.Parse(text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>A pointer click: the object's pointer down, up and click handlers, then its Button's onClick.</summary>
    static void Click(string path, TextWriter output)
    {
        var go = Find(path);
        if (go == null) { output.WriteLine("no object: " + path); return; }
        // A missing or inactive object gets a message and no handlers, yet a frame still follows,
        // since Command returns true for click.
        if (!go.activeInHierarchy) { output.WriteLine("not shown: " + path); return; }
        var data = new PointerEventData();
        // Only scripts that Engine.IsLive accepts receive the pointer events, collected into a
        // list before any handler runs.
        var scripts = go.components.Where(Engine.IsLive).ToList();
        // Down, up and click go out in that order, each to every matching script, all sharing one
        // PointerEventData.
        foreach (var h in scripts.OfType<IPointerDownHandler>()) h.OnPointerDown(data);
        foreach (var h in scripts.OfType<IPointerUpHandler>()) h.OnPointerUp(data);
        foreach (var h in scripts.OfType<IPointerClickHandler>()) h.OnPointerClick(data);
        // The Button is found among all components whatever IsLive says, and its own enabled and
        // interactable flags decide whether onClick fires; an object with no Button gets only the
        // handlers.
        var button = go.components.OfType<Button>().FirstOrDefault();
        if (button == null) return;
        if (button.enabled && button.interactable) button.onClick.Invoke();
        else output.WriteLine("not interactable: " + path);
    }

    /// <summary>The renderer's stand-in: each active object's Text, and each active Button.</summary>
    static void Show(GameObject go, string path, TextWriter output)
    {
        // An inactive object is skipped together with its whole subtree.
        if (!go.activeInHierarchy) return;
        var text = go.components.OfType<Text>().FirstOrDefault();
        // Newlines become spaces so each object takes exactly one output line.
        if (text != null && text.enabled) output.WriteLine(path + ": " + text.text.Replace("\n", " "));
        var button = go.components.OfType<Button>().FirstOrDefault();
        if (button != null)
            output.WriteLine(path + " [button" + (!button.enabled ? ", off" : !button.interactable ? ", not interactable" : "") + "]");
        // Children are copied to a list first, and each child's path extends its parent's, as in
        // home/item_dialog.
        foreach (var child in go.transform.children.ToList()) Show(child.gameObject, path + "/" + child.gameObject.name, output);
    }

    /// <summary>
    /// Every object under every root, with the roots taken as a snapshot list.
    /// </summary>
    static IEnumerable<GameObject> AllObjects() => Engine.Roots.ToList().SelectMany(Engine.Subtree);

    /// <summary>
    /// Joins names from the root down, giving the same form of path that Find accepts.
    /// </summary>
    static string PathOf(GameObject go) =>
        go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

    /// <summary>An object by its path from a root, or by a name that only one object has.</summary>
    public static GameObject Find(string path)
    {
        // The first part must name a root and each later part a direct child, as in
        // home/item_dialog/button_close; the first match at each level is taken.
        var parts = path.Split('/');
        var go = Engine.Roots.FirstOrDefault(r => r.name == parts[0]);
        for (int i = 1; go != null && i < parts.Length; i++)
            go = go.transform.children.Select(c => c.gameObject).FirstOrDefault(c => c.name == parts[i]);
        // A found object is returned, and so is null for a multi-part path that failed; only a
        // one-word name that matches no root goes on to the search below.
        if (go != null || parts.Length > 1) return go;
        // Every object with that exact name is gathered; if several, only active ones count, and
        // the name resolves only when exactly one remains, so two visible objects of that name
        // give null.
        var all = AllObjects().Where(g => g.name == path).ToList();
        if (all.Count > 1) all = all.Where(g => g.activeInHierarchy).ToList();
        return all.Count == 1 ? all[0] : null;
    }
}
