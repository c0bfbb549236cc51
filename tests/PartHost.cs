using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// Plays the engine for the 004_part tests: one scene of GameObjects (ended on Dispose, as a level
// load ends it), messages in the engine's order, and a user's mouse moved and pressed over frames.
// Points are given in GUI coordinates (y down), as the scripts' rects are.
sealed class Scene : IDisposable
{
    public Scene(int level = 0)
    {
        Application.LoadLevel(level);
        Screen.width = 1920;
        Screen.height = 1080;
        Time.time = 0;
        Input.SetMouseButton(0, false);
        Input.mousePosition = Vector3.zero;
    }

    public void Dispose() => Application.LoadLevel(0);

    public static T Add<T>(string name = null) where T : Component, new() =>
        new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    static IEnumerable<GameObject> Objects() =>
        Object.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject).ToArray();

    public static void Send(string message)
    {
        foreach (GameObject g in Objects())
            g.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>Awake everywhere, then (the recognizer that InkBox.Awake started being up) Start.</summary>
    public void Begin()
    {
        Send("Awake");
        if (Object.FindObjectOfType(typeof(InkBox)) != null)
            Recognizer.WaitUntilAccepts();
        Send("Start");
    }

    /// <summary>One frame with the pointer at the GUI point p: Update, then OnGUI.</summary>
    public static void Frame(Vector2 p, bool pressed = false)
    {
        Time.deltaTime = 1 / 60f;
        Time.time += Time.deltaTime;
        Time.timeSinceLevelLoad += Time.deltaTime;
        Input.mousePosition = new Vector3(p.x, Screen.height - p.y, 0);
        Input.SetMouseButton(0, pressed);
        Send("Update");
        GUI.drawn.Clear();
        Send("OnGUI");
    }

    /// <summary>Pen down along each stroke (a frame per point), up at its end.</summary>
    public static void Draw(IEnumerable<Vector2[]> strokes)
    {
        foreach (Vector2[] s in strokes)
        {
            Frame(s[0]);
            foreach (Vector2 p in s)
                Frame(p, true);
            Frame(s[s.Length - 1]);
        }
    }

    // A hand's path for each character in a 60 x 100 box, y down.
    static readonly Dictionary<char, float[]> glyphs = new Dictionary<char, float[]>
    {
        ['1'] = new float[] { 35, 0, 25, 100 },
        ['2'] = new float[] { 0, 20, 20, 0, 45, 2, 58, 22, 50, 50, 2, 98, 60, 98 },
        ['3'] = new float[] { 5, 8, 30, 0, 52, 10, 50, 35, 28, 48, 55, 62, 55, 88, 30, 100, 3, 90 },
        ['5'] = new float[] { 58, 2, 8, 0, 3, 45, 30, 36, 55, 52, 56, 80, 30, 100, 2, 88 },
        ['7'] = new float[] { 0, 2, 60, 0, 22, 100 },
        ['z'] = new float[] { 2, 0, 58, 2, 0, 98, 60, 100 },
    };

    /// <summary>The text's characters written 90 apart from the GUI point at, one stroke each.</summary>
    public static IEnumerable<Vector2[]> Write(string text, Vector2 at) =>
        text.Select((c, i) => Dense(glyphs[c], at + new Vector2(90 * i, 0)));

    /// <summary>The polyline x0,y0,x1,y1,... moved by at, with a point every 4 units.</summary>
    public static Vector2[] Dense(float[] xy, Vector2 at)
    {
        List<Vector2> pts = new List<Vector2>();
        for (int i = 2; i < xy.Length; i += 2)
        {
            Vector2 a = new Vector2(xy[i - 2], xy[i - 1]), b = new Vector2(xy[i], xy[i + 1]);
            int n = Math.Max(1, (int)((b - a).magnitude / 4));
            for (int k = 0; k < n; k++)
                pts.Add(at + a + (b - a) * ((float)k / n));
        }
        pts.Add(at + new Vector2(xy[xy.Length - 2], xy[xy.Length - 1]));
        return pts.ToArray();
    }

    /// <summary>Hovers the field's label at the GUI point, writes the text in the canvas that opens, and moves away.</summary>
    public static void WriteInField(InkBox box, Vector2 label, string text)
    {
        Frame(label);
        Rect canvas = box.canvasRect;
        Draw(Write(text, new Vector2(canvas.x + 40, canvas.y + 20)));
        Frame(new Vector2(10, 10));
    }
}
