// Stands in for the Unity engine's frame state and output (UnityEngine.Input, Screen, Time,
// Application, Debug, GUI, GL). Input, Screen, Time and Application.loadedLevel hold what the host
// (a program or a test playing the engine) sets; Debug writes to the console; GUI and GL draw
// nothing, and GUI keeps a list of what it was asked to draw for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly bool[] buttons = new bool[3];
        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButton(int button) => buttons[button];
        public static void SetMouseButton(int button, bool pressed) => buttons[button] = pressed;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
    }

    public static class Time
    {
        public static float time { get; set; }
        public static float deltaTime { get; set; }
        public static float timeSinceLevelLoad { get; set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; set; }

        /// <summary>Ends the scene (OnDestroy to every object, then the registry is emptied) and starts level.</summary>
        public static void LoadLevel(int level)
        {
            foreach (GameObject g in GameObject.scene.ToArray())
                g.SendMessage("OnDestroy", SendMessageOptions.DontRequireReceiver);
            GameObject.scene.Clear();
            loadedLevel = level;
            Time.timeSinceLevelLoad = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class GUI
    {
        /// <summary>One call to Label, Box or DrawTexture: where, and its text or texture.</summary>
        public struct Drawn
        {
            public string call;
            public Rect position;
            public object content;
        }

        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static GUISkin skin { get; set; }
        public static Matrix4x4 matrix { get; set; }
        public static bool enabled { get; set; } = true;

        static void Draw(string call, Rect position, object content) =>
            drawn.Add(new Drawn { call = call, position = position, content = content });

        public static void Label(Rect position, string text) => Draw("Label", position, text);
        public static void Box(Rect position, string text) => Draw("Box", position, text);
        public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text);
        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Draw("DrawTexture", position, image);
    }

    public static class GL
    {
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadPixelMatrix() { }
    }
}
