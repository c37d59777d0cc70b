// Stand-in for part of the Unity engine (UnityEngine.dll), which is not here and not rebuilt:
// input, time, screen, levels, PlayerPrefs, logging, IMGUI, and a frame loop in Unity's order that
// the start program drives (Engine is the stand-in's own; Unity has no such class).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Mouse0 }
    public enum ScreenOrientation { Portrait, LandscapeLeft }

    public static class Time { public const float deltaTime = 0.02f; }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random(1);

        public static int Range(int min, int max) => gerador.Next(min, max);
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static ScreenOrientation orientation;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Fire1 and the left button are one; the start program sets them for each frame.
    public static class Input
    {
        public static bool held, down;
        public static Vector3 mousePosition;

        public static bool GetButton(string button) => button == "Fire1" && held;
        public static bool GetButtonDown(string button) => button == "Fire1" && down;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 && down;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.pending = name;
        public static void LoadLevel(int index) => Engine.pending = index;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    // Kept in a small file in the working folder, so a restart keeps them.
    public static class PlayerPrefs
    {
        const string Arquivo = "PlayerPrefs.txt";
        static Dictionary<string, string> valores;

        static Dictionary<string, string> Valores => valores ??= File.Exists(Arquivo)
            ? File.ReadAllLines(Arquivo).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static string GetString(string key) => Valores.TryGetValue(key, out var v) ? v : "";
        public static int GetInt(string key) => int.TryParse(GetString(key), out var n) ? n : 0;
        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void SetString(string key, string value)
        {
            if (Valores.TryGetValue(key, out var v) && v == value) return;
            Valores[key] = value;
            File.WriteAllLines(Arquivo, Valores.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
        // What OnGUI drew in the last frame: kind, rect and text.
        public static readonly List<string> drawn = new List<string>();

        static void Draw(string kind, Rect r, string text) => drawn.Add($"{kind} {r} \"{text}\"");

        // The frame's click goes to the first button that holds it in GUI space, and is used up there.
        public static bool Button(Rect r, string text)
        {
            Draw("Button", r, text);
            if (Engine.click == null || !r.Contains(matrix.Inverse(Engine.click.Value))) return false;
            Engine.click = null;
            return true;
        }

        public static void Box(Rect r, string text) => Draw("Box", r, text);
        public static void Label(Rect r, string text) => Draw("Label", r, text);
        public static void DrawTexture(Rect r, Texture t) => Draw("DrawTexture", r, "");
    }

    public static class Engine
    {
        public static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static string loaded;
        // This frame's object under the pointer, and its click in screen pixels from the top left.
        public static GameObject over;
        public static Vector3? click;
        internal static object pending;
        static bool started;
        static readonly HashSet<(Rigidbody, Collider)> dentro = new HashSet<(Rigidbody, Collider)>();

        static void Send(GameObject o, string message, params object[] args)
        {
            foreach (var c in o.components.ToArray())
                c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
        }

        static void SendAll(string message)
        {
            foreach (var o in scene.ToArray()) Send(o, message);
        }

        // Builds the level registered under that name or index, then wakes its objects.
        public static void Load(object level)
        {
            int i = level is int n ? n : levels.FindIndex(l => l.name == (string)level);
            if (i < 0 || i >= levels.Count)
            {
                Console.WriteLine($"LoadLevel {level}: no such level here, the scene stays");
                return;
            }
            Console.WriteLine($"LoadLevel {level}: loads {levels[i].name}");
            scene.Clear();
            dentro.Clear();
            levels[i].build();
            loaded = levels[i].name;
            started = false;
            SendAll("Awake");
        }

        public static void Frame()
        {
            if (!started)
            {
                started = true;
                SendAll("Start");
            }
            SendAll("FixedUpdate");
            var corpos = scene.Select(o => o.rigidbody).Where(r => r != null).ToList();
            foreach (var corpo in corpos)
            {
                corpo.Step();
                foreach (var o in scene.ToArray())
                {
                    var outro = o.GetComponent<Collider>();
                    if (o == corpo.gameObject || outro == null) continue;
                    if (!outro.Holds(corpo.transform.position)) dentro.Remove((corpo, outro));
                    else if (dentro.Add((corpo, outro))) Send(corpo.gameObject, "OnTriggerEnter", outro);
                }
            }
            if (over != null) Send(over, "OnMouseOver");
            SendAll("Update");
            GUI.drawn.Clear();
            SendAll("OnGUI");
            over = null;
            click = null;
            Input.down = false;
            if (pending != null)
            {
                var level = pending;
                pending = null;
                Load(level);
            }
        }
    }
}
