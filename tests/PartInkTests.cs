/*
 * Drives the 004_part handwriting panels through the Scene test host. A panel is added, given a
 * GUISkin and started, and then ink written over a field label, typed text or a drag changes its
 * public fields. Field reads those fields by reflection, so one theory can cover several panel
 * types. The last tests call the stroke tools directly on points laid out by Scene.Dense: IStraw
 * finds corners, and GestureRecognition classifies a stroke from them.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Xunit;

// 004_part's handwriting panels, each alone in a scene, driven as the engine and a user's mouse
// would drive them; the recognizer is the stand-in that InkBox.Awake starts.
[Collection("recognizer port")]
public class PartInkTests
{
    const int H = 1080;

    /// <summary>
    /// Returns the panel already started, so callers can write into it or drag it straight away.
    /// </summary>
    static T Open<T>(Scene s) where T : InkBox, new()
    {
        T box = Scene.Add<T>();
        box.guiSkin = new GUISkin();
        s.Begin();
        return box;
    }

    // The GUI point in the middle of a field label at x with that width (labels sit at H - 50, 60 high).
    static Vector2 Label(float x, float width) => new Vector2(x + width / 2, H - 20);

    /// <summary>
    /// Reads a public field by name and converts it to float; a name with no such field fails on
    /// the null that GetField returns.
    /// </summary>
    static float Field(object box, string name) => Convert.ToSingle(box.GetType().GetField(name).GetValue(box));

    [Fact]
    public void HandwrittenDigitsFillTheHoveredField()
    {
        // Started before the panel opens. The test expects it to have exited once the panel's
        // start-up has run, while the stylus emulator keeps running until the scene is disposed
        // and then becomes null.
        Process left = Recognizer.Start();
        using (Scene s = new Scene())
        {
            InkBoxBaseball ball = Open<InkBoxBaseball>(s);
            Assert.True(left.HasExited);
            Recognizer.Stop(left);
            Assert.False(ExeLocations.stylusEmulator.HasExited);
            // Label(400, 140) is the point (470, 1060), the middle of the mass label, so the
            // digits written there must set mass and its on-screen caption.
            Scene.WriteInField(ball, Label(400, 140), "25");
            Assert.Equal(25f, ball.mass);
            Assert.Contains(GUI.drawn, d => (string)d.content == "mass = 25kg");
        }
        Assert.Null(ExeLocations.stylusEmulator);
        using (Scene s = new Scene())
        {
            InkBoxOutfield outfield = Open<InkBoxOutfield>(s);
            // With distance at 100, writing a velocity of 5 must also recompute time as 100 / 5 =
            // 20.
            outfield.distance = 100;
            Scene.WriteInField(outfield, Label(500, 130), "5");
            Assert.Equal(5f, outfield.velocity);
            Assert.Equal(20f, outfield.time);
        }
        using (Scene s = new Scene())
        {
            InkBoxWrench wrench = Open<InkBoxWrench>(s);
            // Writing a radius of 3 also recomputes torque, which must come out at -12.
            Scene.WriteInField(wrench, Label(500, 170), "3");
            Assert.Equal(3f, wrench.radius);
            Assert.Equal(-12f, wrench.torque, 4);
        }
        using (Scene s = new Scene())
        {
            InkBoxBikerLevel1 biker = Open<InkBoxBikerLevel1>(s);
            Scene.WriteInField(biker, Label(150, 150), "7");
            // The second write is over the label at x 340, yet mass stays 0 while height keeps the
            // 7 from the first write.
            Scene.WriteInField(biker, Label(340, 150), "2");
            Assert.Equal(7f, biker.height);
            Assert.Equal(0f, biker.mass);
        }
        // A level that ends before Start ends the recognizer its box started.
        using (Scene s = new Scene())
        {
            // Only Awake runs before the scene is disposed, yet the port already accepts;
            // disposing must still end the recognizer, which the process check below allows 2 s
            // for.
            Scene.Add<InkBoxBaseball>();
            Scene.Send("Awake");
            Recognizer.WaitUntilAccepts();
        }
        Assert.All(Process.GetProcessesByName("RemoteRecognizer"), p => Assert.True(p.WaitForExit(2000)));
    }

    [Fact]
    public void ScratchOutRemovesTheStrokesUnderIt()
    {
        using (Scene s = new Scene())
        {
            InkBoxBaseball ball = Open<InkBoxBaseball>(s);
            // A frame with the pointer over the force label selects the field the recognized ink
            // is meant for.
            Scene.Frame(Label(600, 140));
            Rect canvas = ball.canvasRect;
            Vector2 at = new Vector2(canvas.x + 40, canvas.y + 20);
            // The writing starts 40 right and 20 down inside the canvas, and the zigzag below is
            // placed from the same origin.
            Scene.Draw(Scene.Write("357", at));
            Assert.Equal("357", ball.results);
            // Eight flat passes across the middle digit only.
            float[] zigzag = new float[18];
            for (int i = 0; i < 9; i++)
            {
                // x swings between 95 and 145 while y steps 30, 35, and so on up to 70. That gives
                // eight passes across the band holding the middle digit.
                zigzag[2 * i] = i % 2 == 0 ? 95 : 145;
                zigzag[2 * i + 1] = 30 + 5 * i;
            }
            Scene.Draw(new[] { Scene.Dense(zigzag, at) });
            Assert.Equal("37", ball.results);
            // Moving the pointer off the label is what commits the remaining "37" to force.
            Scene.Frame(new Vector2(10, 10));
            Assert.Equal(37f, ball.force);
        }
    }

    [Theory]
    [InlineData(typeof(InkBoxBaseball), "m=3\nf=20\na=30\nb=60", "mass=3 force=20 theta=30 rho=60")]
    [InlineData(typeof(InkBoxBaseball), "m=x\nf=20", "mass=1 force=20")]
    [InlineData(typeof(InkBoxBaseball), "m\nf=20", "mass=1 force=20")]
    [InlineData(typeof(InkBoxOutfield), "v=20\nt=4", "velocity=20 time=4")]
    [InlineData(typeof(InkBoxWrench), "f=5\nr=3\na=450", "forcePerp=5 radius=3 theta=90 torque=15")]
    [InlineData(typeof(InkBoxWrench), "a=90\nt=20", "radius=5 forcePerp=4")]
    [InlineData(typeof(InkBoxWrench), "a=90\nt=80", "radius=10 forcePerp=8 torque=80")]
    [InlineData(typeof(InkBoxWrench), "t=80", "radius=10 forcePerp=-8 torque=80")]
    [InlineData(typeof(InkBoxBikerLevel1), "h=7\nm=3", "height=7 mass=0")]
    [InlineData(typeof(InkBoxBikerLevel1), "h\nh=7", "height=7")]
    public void TypedLinesSetTheNamedFields(Type panel, string typed, string expected)
    {
        using (Scene s = new Scene())
        {
            // The panel is built from the Type so one theory covers every panel, and the typed
            // lines skip ink recognition entirely.
            InkBox box = (InkBox)new GameObject(panel.Name).AddComponent(panel);
            box.guiSkin = new GUISkin();
            s.Begin();
            // Each line is name=value. In these rows a bad or missing value leaves mass at 1 while
            // later lines still apply, an angle of 450 ends up as 90, and forcePerp 5 with radius
            // 3 gives torque 15.
            box.results = typed;
            box.OnEnterButtonClick();
            // Each "field=value" pair is checked to four decimals, since angles and torque come
            // from float arithmetic.
            foreach (string pair in expected.Split(' '))
                Assert.Equal(float.Parse(pair.Split('=')[1]), Field(box, pair.Split('=')[0]), 4);
        }
    }

    [Theory]
    [InlineData(0, 0, -2, 405, 0, 20)]
    [InlineData(-2, 0, 0, 315, 0, 20)]
    [InlineData(0, -3, -3, 405, 315, 42.4264)]
    public void DraggingSetsAnglesAndForce(float x, float y, float z, float theta, float rho, float force)
    {
        using (Scene s = new Scene())
        {
            InkBoxBaseball ball = Open<InkBoxBaseball>(s);
            // Force comes out as ten times the drag length. The length of (0, -3, -3) is 4.2426,
            // which gives 42.4264, and a length of 2 gives 20.
            ball.DoDragDelta(new Vector3(x, y, z));
            Assert.Equal(theta, ball.theta, 3);
            Assert.Equal(rho, ball.rho, 3);
            Assert.Equal(force, ball.force, 3);
        }
    }

    [Theory]
    [InlineData(new float[] { 0, 0, 50, 4, 0, 8, 50, 12, 0, 16, 50, 20, 0, 24, 50, 28 }, 6)]
    [InlineData(new float[] { 0, 0, 120, 10 }, 8)]
    [InlineData(new float[] { 7, 7 }, -1)]
    public void GesturesAreTellApartByTheirFeatures(float[] path, int shape)
    {
        InkStroke stroke = new InkStroke();
        // Paths longer than one point are densified at an offset of (100, 100). A single point
        // stays a one-point stroke, which the classifier answers with -1.
        foreach (Vector2 p in path.Length > 2 ? Scene.Dense(path, new Vector2(100, 100)) : new[] { new Vector2(path[0], path[1]) })
            stroke.Add(p, 0);
        IStraw straw = new IStraw();
        straw.Find_Corners(stroke);
        GestureRecognition gr = new GestureRecognition();
        // Analyze takes the corners together with the stroke, so Find_Corners has to run first.
        gr.Analyze(stroke, straw.corners);
        Assert.Equal(shape, gr.recognized.shape);
    }

    // A polyline drawn by a shaky hand (each point moved up to jitter / 2 along x and y) has its
    // vertices, and only them, as corners.
    [Theory]
    [InlineData(new float[] { 80, 110, 70, 50, 120, 0 }, 961, 3)]
    [InlineData(new float[] { 40, 110, 0, 30, 120, 20 }, 629, 3)]
    [InlineData(new float[] { 80, 40, 120, 60, 120, 110 }, 812, 2)]
    public void CornersAreTheVerticesOfAShakyPolyline(float[] path, int seed, float jitter)
    {
        // A fixed seed makes the shake reproducible, so each row always sees the same jittered
        // points.
        System.Random shake = new System.Random(seed);
        InkStroke stroke = new InkStroke();
        foreach (Vector2 p in Scene.Dense(path, new Vector2(100, 100)))
            stroke.Add(new Vector3(p.x + jitter * (float)(shake.NextDouble() - 0.5), p.y + jitter * (float)(shake.NextDouble() - 0.5), 0), 0);
        IStraw straw = new IStraw();
        straw.Find_Corners(stroke);
        // Endpoints count as corners too: a three-point path must give exactly three, in drawing
        // order, each within 8 units of its vertex shifted by (100, 100).
        Assert.Equal(path.Length / 2, straw.corners.Count);
        for (int i = 0; i < straw.corners.Count; i++)
            Assert.InRange((straw.corners[i].pos - new Vector3(100 + path[2 * i], 100 + path[2 * i + 1], 0)).magnitude, 0, 8);
    }
}
