using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as a new run of the example does, and drives it with the
/// example's commands; a script's exception fails the test.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        Console.SetError(errors);
        Restart();
    }

    static Dictionary<FieldInfo, object> first;

    /// <summary>A new start of the program: the static state of the engine, the scripts and the host
    /// goes back to its first values (a collection to a new empty one); saved progress is kept only
    /// when asked.</summary>
    protected static void Restart(bool keepProgress = false)
    {
        first ??= new[] { typeof(Engine), typeof(StaticVariables), typeof(Scenes) }
            .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.Name.StartsWith("<"))
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach ((FieldInfo field, object value) in first)
            field.SetValue(null, value is null || value is string || value is Array || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType()));
        if (!keepProgress) PlayerPrefs.DeleteAll();
        Scenes.Start();
    }

    public void Dispose() => Assert.Equal("", errors.ToString());

    protected string TakeOutput()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    protected static void StartLevel(int tileX = 128) => Run("press Race", "wait 1", $"click {tileX} 360", "click 640 360", "wait 0.5");
    protected static void Finish() => Run("down 1000 300", "wait 6", "up 1000 300", "wait 0.1");
    protected static void Crash() => Run("down 100 300", "wait 3", "up 100 300", "wait 0.1");

    /// <summary>The first active object of that name, looked for under the active object parent.</summary>
    protected static GameObject Find(string name, string parent = null) =>
        Active(parent == null ? Engine.Roots() : new[] { Find(parent) }).FirstOrDefault(o => o.name == name);

    static IEnumerable<GameObject> Active(IEnumerable<GameObject> roots) =>
        roots.Where(o => o != null && o.activeSelf).SelectMany(o => Active(o.transform.Cast<Transform>().Select(t => t.gameObject)).Prepend(o));

    protected static string Text(string name, string parent = null) => Find(name, parent).GetComponent<UnityEngine.UI.Text>().text;
    protected static string Texture(GameObject o) => o.GetComponent<GUITexture>().texture.name;

    protected static string[] Trophies(int level) =>
        Find("level" + level).transform.Cast<Transform>().Where(t => t.name == "trophy").Select(t => Texture(t.gameObject)).ToArray();

    /// <summary>The level-complete panel's three trophies.</summary>
    protected static string[] PanelTrophies() => new[] { "trophy1", "trophy2", "trophy3" }.Select(name => Texture(Find(name))).ToArray();

    protected static readonly string[] on = { "trophy on", "trophy on", "trophy on" };
}
