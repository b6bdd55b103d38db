// Stand-in for the iTween animation library. No animation runs: after the call's delay plus its
// time, each call leaves its end value in place. ValueTo calls its onupdate method by name on the
// onupdatetarget with the `to` value. Stop cancels an object's pending calls. Keys are not
// case-sensitive.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Only x, y and z are read here; iTween's RotateTo also takes a rotation key and an islocal flag,
/// and this stub ignores both.
/// </summary>
public class iTween
{
    public enum EaseType { easeInQuad, easeOutQuad, easeOutBack, easeOutBounce }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) =>
        Later(target, args, () =>
        {
            var local = IsLocal(args);
            var now = local ? target.transform.localPosition : target.transform.position;
            var end = args["position"] is Vector3 p ? p : Axes(args, now);
            if (local) target.transform.localPosition = end;
            else target.transform.position = end;
        });

    public static void MoveAdd(GameObject target, Hashtable args) =>
        Later(target, args, () => target.transform.localPosition += Axes(args, Vector3.zero));

    public static void RotateTo(GameObject target, Hashtable args) =>
        Later(target, args, () => target.transform.eulerAngles = Axes(args, target.transform.eulerAngles));

    public static void RotateAdd(GameObject target, Hashtable args) =>
        Later(target, args, () => target.transform.eulerAngles += Axes(args, Vector3.zero));

    /// <summary>
    /// Only x, y and z are read here; iTween's ScaleTo also accepts a whole target under a scale
    /// key, which this stub ignores.
    /// </summary>
    public static void ScaleTo(GameObject target, Hashtable args) =>
        Later(target, args, () => target.transform.localScale = Axes(args, target.transform.localScale));

    public static void ValueTo(GameObject target, Hashtable args) =>
        Later(target, args, () =>
        {
            var receiver = (GameObject)args["onupdatetarget"];
            foreach (var c in receiver.components)
                UnityEngine.Engine.Call(c, (string)args["onupdate"], args["to"]);
        });

    public static void Stop(GameObject target) => UnityEngine.Engine.Unschedule(target);

    static void Later(GameObject target, Hashtable args, Action apply) =>
        UnityEngine.Engine.Schedule(target, Number(args, "delay", 0) + Number(args, "time", 1), apply);

    static bool IsLocal(Hashtable args) => args["islocal"] is bool b && b;

    static float Number(Hashtable args, string key, float otherwise) =>
        args[key] == null ? otherwise : Convert.ToSingle(args[key]);

    static Vector3 Axes(Hashtable args, Vector3 v) =>
        new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));
}
