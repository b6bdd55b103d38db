using System.Globalization;
using System.Reflection;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host's own start, as a player who types commands would. Each test
/// has its own PlayerPrefs file, and each Run starts as a new process would: the game's static
/// state back at its initial values.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Prefs);
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    }

    public void Dispose() => File.Delete(Prefs);

    protected string Run(params string[] commands) => Run(null, commands);

    /// <summary>Resets the game's state, runs setup, then starts the host with the commands and quits.</summary>
    protected string Run(Action setup, params string[] commands)
    {
        foreach (var (field, value) in Initial.Value) field.SetValue(null, Copy(value));
        UnityEngine.Random.InitState(7);
        var output = new StringWriter();
        var input = new StringReader(string.Join("\n", commands));
        setup?.Invoke();
        Program.Run(input, output);
        Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
        return output.ToString();
    }

    /// <summary>The game's static fields as they stood before any test ran.</summary>
    static readonly Lazy<List<(FieldInfo, object)>> Initial = new(() =>
        typeof(ManagerScript).Assembly.GetTypes()
            .Where(t => t.Namespace == null && !t.IsGenericTypeDefinition && !t.Name.Contains('<'))
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, Copy(f.GetValue(null)))).ToList());

    /// <summary>A deep copy of arrays, lists and structs, so that a restored table is a fresh one.</summary>
    static object Copy(object v)
    {
        switch (v)
        {
            case null or string: return v;
            case Array a:
                var arr = (Array)a.Clone();
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Copy(arr.GetValue(i)), i);
                return arr;
            case System.Collections.IList list when v.GetType().IsGenericType:
                var copy = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list) copy.Add(Copy(item));
                return copy;
        }
        var type = v.GetType();
        if (!type.IsValueType || type.IsPrimitive || type.IsEnum) return v;
        foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            if (!f.FieldType.IsPrimitive) f.SetValue(v, Copy(f.GetValue(v)));
        return v;
    }

    /// <summary>The lines of `show` output that begin with this path.</summary>
    protected static string[] Lines(string output, string path) =>
        output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith(path)).ToArray();

    protected static void SetPref(string prefs, string key, string type, string value) =>
        File.AppendAllText(prefs, key + "\t" + type + "\t" + value + "\n");
}
