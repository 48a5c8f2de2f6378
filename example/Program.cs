// The example: starts the game as Unity would (Scenes.Start) and drives its frames with the commands
// read on standard input, one a line: click X Y, down X Y, up X Y, key Escape, press NAME, wait S, show.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Last point given by click, down or up; every later frame, including those of wait and key,
    /// feeds this same point until another one is given.
    /// </summary>
    static Vector3 pointer;
    /// <summary>
    /// True between down and up, so frames run by wait, key or press keep reporting the pointer as
    /// held.
    /// </summary>
    static bool held;

    public static void Main()
    {
        // Invariant culture, so that float.Parse reads 0.5 with a point and Show prints points
        // whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Carries out one command.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A missing argument throws IndexOutOfRangeException and a non-number throws
        // FormatException; both are swallowed and end at the unknown-command line.
        try
        {
            switch (words[0])
            {
                case "click":
                    Point(words);
                    // A click takes two frames: pressed and held in the first, released in the
                    // second.
                    Frame(true, true, false);
                    Frame(false, false, true);
                    return;
                case "down":
                    Point(words);
                    Frame(true, held = true, false);
                    return;
                case "up":
                    Point(words);
                    Frame(false, held = false, true);
                    return;
                case "key" when words[1] == "Escape":
                    Frame(false, held, false, KeyCode.Escape);
                    return;
                case "press":
                    Press(words[1]);
                    return;
                case "wait":
                    // Frames = S / 0.02, rounded half to even: wait 1 runs 50 frames, wait 0.01
                    // gives 0.5 and so runs none, and a negative S runs none; quitting ends the
                    // loop early.
                    for (int i = (int)Math.Round(float.Parse(words[1]) / Engine.step); i > 0 && !Engine.quit; i--) Frame(false, held, false);
                    return;
                case "show":
                    Show();
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { }
        // Reached when no case returned: an unknown word, a key other than Escape, or an argument
        // that failed to parse.
        Console.WriteLine("unknown command: " + line);
    }

    static void Point(string[] words) => pointer = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f);

    static void Frame(bool pressed, bool holding, bool released, KeyCode key = KeyCode.None)
    {
        Input.Feed(pointer, pressed, holding, released, key);
        Engine.Frame();
    }

    static void Press(string name)
    {
        // Only buttons on active objects are found, and where names repeat, as with Replay, the
        // first active one wins.
        Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
        if (button == null)
        {
            Console.WriteLine("no button " + name + " on screen");
            return;
        }
        button.onClick();
        // onClick runs between frames; one frame follows so that objects it made get Start and any
        // Destroy or scene load it asked for takes effect.
        Frame(false, held, false);
    }

    static void Show()
    {
        Console.WriteLine($"time {Time.time:0.00} timeScale {Time.timeScale}");
        foreach (GameObject root in Engine.Roots()) Show(root.transform, "");
        foreach (string label in Engine.labels) Console.WriteLine("label: " + label);
    }

    static void Show(Transform t, string indent)
    {
        // activeSelf suffices here: an inactive object returns before its children are visited, so
        // a hidden parent hides its whole subtree.
        if (!t.gameObject.activeSelf) return;
        var line = new StringBuilder($"{indent}{t.name} ({t.position.x:0.##}, {t.position.y:0.##})");
        string text = t.GetComponent<Text>()?.text ?? t.GetComponent<GUIText>()?.text;
        if (text != null) line.Append($" text=\"{text}\"");
        if (t.GetComponent<GUITexture>()?.texture != null) line.Append(" texture=" + t.GetComponent<GUITexture>().texture.name);
        if (t.GetComponent<SpriteRenderer>()?.sprite != null) line.Append(" sprite=" + t.GetComponent<SpriteRenderer>().sprite.name);
        if (t.GetComponents<AudioSource>().Any(a => a.isPlaying)) line.Append(" playing");
        Console.WriteLine(line);
        foreach (Transform child in t) Show(child, indent + "  ");
    }
}
