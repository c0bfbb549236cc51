using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

// Plays Unity's part for 004_part's scripts: builds a scene (a physics panel, the equation box with
// its graph, the stylus drag), sends the engine's messages frame by frame while a user writes 35 in
// the panel's mass field and drags with the stylus button, prints what the scene holds, and ends it.
Screen.width = 1920;
Screen.height = 1080;
GUISkin skin = new GUISkin();
Texture blank = new Texture2D(1, 1);

InkBoxBaseball panel = new GameObject("Panel").AddComponent<InkBoxBaseball>();
panel.guiSkin = skin;

GameObject graphObject = new GameObject("Graph");
graphObject.AddComponent<ParticleSystem>();
InkBoxEquation equation = graphObject.AddComponent<InkBoxEquation>();
equation.guiSkin = skin;
equation.equationImages = new[] { blank };
MenuGraph graph = graphObject.AddComponent<MenuGraph>();
GameObject gridLine = new GameObject("GridLine");
gridLine.AddComponent<Renderer>().sharedMaterial = new Material();
graph.prefabGridX = graph.prefabGridZ = gridLine;

new GameObject("Main Camera").AddComponent<Camera>();
new GameObject("ZSCore").AddComponent<ZSCore>();
GameObject cube = new GameObject("CenterCube");
GameObject stylus = new GameObject("ZSStylus");
ZSStylusSelector selector = stylus.AddComponent<ZSStylusSelector>();
selector.stylus = stylus.AddComponent<StylusBeam>();
stylus.AddComponent<Rigidbody>();
stylus.AddComponent<ZSStylusCameraDrag>();

Send("Awake");
for (int i = 0; ; i++) {
    try { using (new TcpClient("127.0.0.1", 8881)) break; }
    catch (SocketException) when (i < 200) { Thread.Sleep(50); }
}
Send("Start");

// Hover the mass label, write 3 and 5 in the canvas that opens, move away.
Frame(new Vector2(470, Screen.height - 20));
Vector2 at = new Vector2(panel.canvasRect.x + 40, panel.canvasRect.y + 20);
Draw(Three().Select(p => p + at));
Draw(Five().Select(p => p + at + new Vector2(90, 0)));
Frame(new Vector2(10, 10));

// Press the stylus's drag button and move right, then release.
selector.button[1] = true;
for (int x = 500; x <= 800; x += 100)
    Frame(new Vector2(x, 500));
selector.button[1] = false;
Frame(new Vector2(800, 500));

Console.WriteLine("Screen: " + string.Join(" | ", GUI.drawn.Where(d => d.call == "Label").Select(d => d.content)));
Console.WriteLine($"Panel: mass = {panel.mass}, force = {panel.force}, a = {panel.theta}, b = {panel.rho}");
ParticleSystem.Particle[] points = new ParticleSystem.Particle[graph.resolution * graph.resolution];
int n = graph.particleSystem.GetParticles(points);
Console.WriteLine($"Graph of {n} points, the first: " + string.Join(" ", points.Take(4).Select(p =>
    string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", p.position.x, p.position.y, p.position.z))));
Console.WriteLine("CenterCube rotation: " + cube.transform.rotation.eulerAngles);
Send("OnDestroy");

static void Send(string message) {
    foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        t.gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
}

// One frame with the pointer at the GUI point p (y down): Update, then OnGUI.
static void Frame(Vector2 p, bool pressed = false) {
    Time.deltaTime = 1 / 60f;
    Time.time += Time.deltaTime;
    Time.timeSinceLevelLoad += Time.deltaTime;
    Input.mousePosition = new Vector3(p.x, Screen.height - p.y, 0);
    Input.SetMouseButton(0, pressed);
    Send("Update");
    GUI.drawn.Clear();
    Send("OnGUI");
}

// Pen down along the stroke, a frame per point, and up at its end.
static void Draw(IEnumerable<Vector2> stroke) {
    Vector2 last = default;
    foreach (Vector2 p in stroke)
        Frame(last = p, true);
    Frame(last);
}

// A hand's 3 and 5 in a 60 x 100 box: two bowls; a bar, a stem and a bowl.
static IEnumerable<Vector2> Three() => Arc(30, 24, 24, -160, 90).Concat(Arc(30, 74, 26, -90, 150));
static IEnumerable<Vector2> Five() =>
    Line(new Vector2(56, 2), new Vector2(8, 0)).Concat(Line(new Vector2(8, 0), new Vector2(6, 44))).Concat(Arc(29, 69, 28, -125, 145));

static IEnumerable<Vector2> Arc(float cx, float cy, float r, float from, float to) =>
    Enumerable.Range(0, 25).Select(i => (from + (to - from) * i / 24) * Mathf.Deg2Rad)
        .Select(a => new Vector2(cx + r * MathF.Cos(a), cy + r * MathF.Sin(a)));

static IEnumerable<Vector2> Line(Vector2 a, Vector2 b) => Enumerable.Range(0, 12).Select(i => Vector2.Lerp(a, b, i / 12f));

// The SDK's stylus shape, its art left out.
class StylusBeam : ZSStylusShape { }
