// Stand-in for the Unity engine's static services (UnityEngine): Time, Input (fed by the host each
// frame), Screen, Application, PlayerPrefs (kept in a file in the working folder) and Resources (the
// objects the host registered).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time => (float)Engine.now;
        public static float deltaTime => Engine.inFixedStep ? Engine.step : Engine.delta;
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        static bool down, held, up;
        static KeyCode keyUp;

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// Only button 0 ever reports here, and only as the host fed it; Unity also reports buttons
        /// 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyUp(KeyCode key) => key != KeyCode.None && key == keyUp;

        /// <summary>The host's input for the next frame.</summary>
        public static void Feed(Vector3 position, bool pressed, bool holding, bool released, KeyCode key)
        {
            mousePosition = position;
            down = pressed;
            held = holding;
            up = released;
            keyUp = key;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720 here, where Unity gives the real screen's size.
        /// </summary>
        public static int width => Size(1280);
        public static int height => Size(720);
        public static ScreenOrientation orientation;

        /// <summary>As in Unity, a script's constructor or field initializer may not ask for the screen's size.</summary>
        static int Size(int pixels) => Engine.constructing
            ? throw new InvalidOperationException("Screen is not allowed to be called from a MonoBehaviour constructor or field initializer")
            : pixels;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

        public static void LoadLevel(int index)
        {
            Console.WriteLine("LoadLevel " + index);
            Engine.sceneToLoad = index;
        }

        /// <summary>
        /// Only prints the address, where Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }
    }

    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key) => Values.TryGetValue("i" + key, out string value) ? int.Parse(value) : 0;
        public static string GetString(string key) => Values.TryGetValue("s" + key, out string value) ? value : "";
        public static void SetInt(string key, int value) => Set("i" + key, value.ToString());
        public static void SetString(string key, string value) => Set("s" + key, value);

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(file);
        }

        /// <summary>
        /// Every set rewrites the whole file at once, where Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        static void Set(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }

    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>The host's registration of a prefab or asset; a GameObject leaves the scene.</summary>
        public static void Register(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject o) Engine.MakeAsset(o);
        }

        public static Object Load(string path) => assets.TryGetValue(path, out Object asset) ? asset : null;
        public static Object Load(string path, Type systemTypeInstance) => systemTypeInstance.IsInstanceOfType(Load(path)) ? Load(path) : null;
    }
}
