/*
 * Exercises the 004_part scene scripts through the Scene host. The host builds game objects,
 * starts them with Begin and runs Frame with a pointer position, recording each GUI draw in
 * GUI.drawn. The equation tests enter text into an InkBoxEquation and check that the MenuGraph on
 * the same object plots it through its particle system. The remaining tests each check one
 * behaviour: stylus buttons turning and moving a cube, the hint strip, the menu logos, collision
 * painting, clicks reaching ink panels, hover colouring and stroke dehooking.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// 004_part's equation graph, stylus drag, overlays, menus and painting, driven as the engine would.
[Collection("recognizer port")]
public class PartSceneTests
{
    const int H = 1080;

    /// <summary>
    /// An empty subclass, so the tests can add a ZSStylusShape component and call its hover
    /// methods.
    /// </summary>
    class Beam : ZSStylusShape { }

    static GameObject Painted(string name, Color color)
    {
        // Gives the object a renderer whose shared material holds the colour under _Color, the
        // property the painting test reads back.
        GameObject g = new GameObject(name);
        Material m = new Material();
        m.SetColor("_Color", color);
        g.AddComponent<Renderer>().sharedMaterial = m;
        return g;
    }

    static InkBoxEquation EquationGraph(Scene s, out MenuGraph graph)
    {
        GameObject g = new GameObject("Graph");
        // The plot is read back from graph.particleSystem, so a ParticleSystem is put on the same
        // object as the box and the graph.
        g.AddComponent<ParticleSystem>();
        InkBoxEquation box = g.AddComponent<InkBoxEquation>();
        box.guiSkin = new GUISkin();
        graph = g.AddComponent<MenuGraph>();
        graph.prefabGridX = graph.prefabGridZ = Painted("Grid", Color.white);
        s.Begin();
        return box;
    }

    static void AssertPlots(MenuGraph graph, Func<float, float, float> f)
    {
        ParticleSystem.Particle[] p = new ParticleSystem.Particle[100];
        // All 100 particles must be present, and each particle's height y must equal f at its own
        // x and z.
        Assert.Equal(100, graph.particleSystem.GetParticles(p));
        Assert.All(p, q => Assert.Equal(f(q.position.x, q.position.z), q.position.y, 4));
    }

    [Fact]
    public void NewEquationIsCompiledAndPlotted()
    {
        using (Scene s = new Scene())
        {
            InkBoxEquation box = EquationGraph(s, out MenuGraph graph);
            // Before any frame the generator gives 1 at (0.4, 0.4); after the first frame the plot
            // follows sin(2x).
            Assert.Equal(1f, graph.generatorFunc(0.4f, 0.4f), 5);
            Scene.Frame(new Vector2(10, 10));
            AssertPlots(graph, (x, z) => (float)Math.Sin(2 * x));
            Scene.WriteInField(box, new Vector2(770, H - 20), "2z");
            Assert.Contains(GUI.drawn, d => (string)d.content == "f(x,z)=2z");
            AssertPlots(graph, (x, z) => 2 * z);
            // The unclosed bracket does not compile, so HasNewEquation stays false and the next
            // frame keeps the 2z plot.
            box.results = "sin[x";
            box.OnEnterButtonClick();
            Assert.False(box.HasNewEquation());
            Scene.Frame(new Vector2(10, 10));
            AssertPlots(graph, (x, z) => 2 * z);
        }
    }

    [Theory]
    [InlineData("x/2 - z^2", 0.5, 3, -8.75)]
    [InlineData("2x z + pi", 1.5, 2, 9.14159)]
    [InlineData("|x| + e^z", -3, 0, 4)]
    [InlineData("ln[z] + cos[0]^2", 0, 1, 1)]
    [InlineData("-z/(x*2)", 2, 3, -0.75)]
    [InlineData("y + 1", 1, 1, 2)]
    [InlineData("x!", 1, 1, 2)]
    [InlineData("x = 2", 1, 1, 2)]
    public void EquationsCompileOverXAndZ(string equation, float x, float z, float expected)
    {
        // Bad text keeps the equation before it.
        InkBoxEquation box = new GameObject("Equation").AddComponent<InkBoxEquation>();
        // x + z is compiled first, so rows whose text fails leave it in place: y + 1, x! and x = 2
        // all give 1 + 1 = 2 at (1, 1).
        box.results = "x + z";
        box.OnEnterButtonClick();
        box.results = equation;
        box.OnEnterButtonClick();
        // Square brackets call functions, bars take the absolute value and adjacent terms
        // multiply. For example, x/2 - z^2 at (0.5, 3) is 0.25 - 9 = -8.75.
        Assert.Equal(expected, box.generatorFunc(x, z), 4);
    }

    [Fact]
    public void StylusButtonsRotateAndMoveTheCube()
    {
        using (Scene s = new Scene())
        {
            Scene.Add<Camera>("Main Camera");
            Scene.Add<ZSCore>("ZSCore");
            GameObject cube = new GameObject("CenterCube");
            cube.transform.position = new Vector3(1, 2, 3);
            GameObject stylus = new GameObject("ZSStylus");
            ZSStylusSelector selector = stylus.AddComponent<ZSStylusSelector>();
            selector.stylus = stylus.AddComponent<Beam>();
            stylus.AddComponent<ZSStylusCameraDrag>();
            s.Begin();

            selector.button[1] = true;
            Scene.Frame(new Vector2(500, 500));
            Scene.Frame(new Vector2(600, 500));
            Scene.Frame(new Vector2(600, 460));
            selector.button[1] = false;
            // This frame moves the pointer 160 px after button 1 is released, and the cube must
            // not turn any further.
            Scene.Frame(new Vector2(600, 300));
            // 100 pixels right turns it 0.2 rad about world up; 40 up is no turn, as the lock stays on x.
            Assert.Equal(360 - 0.2f * Mathf.Rad2Deg, cube.transform.rotation.eulerAngles.y, 3);
            Assert.Equal(0f, cube.transform.rotation.eulerAngles.x, 3);

            // While button 2 is held, the cube follows the stylus by (0.1, -0.2, 0.3). Once it is
            // released, bringing the stylus back to zero leaves the cube where it was moved.
            selector.button[2] = true;
            Scene.Frame(new Vector2(600, 300));
            stylus.transform.position = new Vector3(0.1f, -0.2f, 0.3f);
            Scene.Frame(new Vector2(600, 300));
            selector.button[2] = false;
            Scene.Frame(new Vector2(600, 300));
            stylus.transform.position = Vector3.zero;
            Scene.Frame(new Vector2(600, 300));
            Assert.True(cube.transform.position == new Vector3(1.1f, 1.8f, 3.3f));
        }
    }

    [Fact]
    public void HintsShowOnlyInTheRightStrip()
    {
        using (Scene s = new Scene())
        {
            // Two hint images of different sizes are laid out around the overlay background.
            ShowOverlay overlay = Scene.Add<ShowOverlay>();
            overlay.overlayBg = new Texture2D(1, 1);
            overlay.images = new Texture[] { new Texture2D(200, 80), new Texture2D(300, 50) };
            s.Begin();
            // At x 1900 the background is drawn at (1600, 0) and then both images. At 1800 nothing
            // is drawn, so the strip begins somewhere past 1800.
            Scene.Frame(new Vector2(1900, 700));
            Assert.Equal(new[] { (1600f, 0f), (1710f, 270f), (1610f, 370f) },
                GUI.drawn.Select(d => (d.position.x, d.position.y)));
            Scene.Frame(new Vector2(1800, 700));
            Assert.Empty(GUI.drawn);
        }
    }

    [Fact]
    public void MainMenuDrawsBothLogos()
    {
        using (Scene s = new Scene())
        {
            MainMenuScript menu = Scene.Add<MainMenuScript>();
            menu.talrimexLogoTexture = new Texture2D(10, 10);
            menu.isuelabLogoTexture = new Texture2D(10, 10);
            s.Begin();
            Scene.Frame(new Vector2(5, 5));
            // The draw order is fixed: first the first logo, then the second, which is placed at x
            // 1810.
            Assert.Equal(new object[] { menu.talrimexLogoTexture, menu.isuelabLogoTexture }, GUI.drawn.Select(d => d.content));
            Assert.Equal(1810f, GUI.drawn[1].position.x);
        }
    }

    [Fact]
    public void CollisionPaintsTheOtherObjectAndSendsThisOneBack()
    {
        using (Scene s = new Scene())
        {
            GameObject ball = Painted("Ball", Color.green);
            ball.AddComponent<ObjectPainter>();
            GameObject wall = Painted("Wall", Color.white);
            // The position held at Begin is where the painter sends the ball back on collision;
            // moving the ball afterwards shows the stored start is used. The wall takes the ball's
            // green.
            ball.transform.position = new Vector3(1, 1, 1);
            s.Begin();
            ball.transform.position = new Vector3(5, 0, 0);
            ball.SendMessage("OnCollisionEnter", new Collision(wall));
            Assert.Equal(Color.green, wall.renderer.material.GetColor("_Color"));
            Assert.True(ball.transform.position == new Vector3(1, 1, 1));
        }
    }

    [Fact]
    public void AClickReachesEveryInkBox()
    {
        using (Scene s = new Scene())
        {
            InkBoxBaseball ball = Scene.Add<InkBoxBaseball>();
            InkBoxWrench wrench = Scene.Add<InkBoxWrench>();
            GameObject main = new GameObject("Main");
            main.AddComponent<MainScript>();
            s.Begin();
            // One mouse-down on Main, with the pointer at (420, 40), must reach both panels, and
            // each panel then sets its own canvas rectangle.
            Input.mousePosition = new Vector3(420, 40, 0);
            main.SendMessage("OnMouseDown");
            Assert.Equal(new Rect(275, 700, 390, 360), ball.canvasRect);
            Assert.Equal(new Rect(175, 730, 400, 350), wrench.canvasRect);
        }
    }

    [Fact]
    public void HoverColoursTheStylusParts()
    {
        using (Scene s = new Scene())
        {
            Beam beam = Scene.Add<Beam>();
            Material shared = new Material();
            GameObject tip = new GameObject("Tip"), body = new GameObject("Body");
            // Both parts share one material. For the shared material to stay unchanged, the
            // colouring has to go through each renderer's own material.
            tip.AddComponent<Renderer>().sharedMaterial = body.AddComponent<Renderer>().sharedMaterial = shared;
            beam.m_colorCodedObjects = new[] { tip, body };
            // Hovering one listed part colours every listed part green and sets the beam's colour;
            // ending the hover sets white.
            beam.OnHoverBegin(tip, Vector3.zero);
            Assert.Equal(Color.green, body.renderer.material.GetColor("_Emission"));
            Assert.Equal(Color.green, beam.color);
            beam.OnHoverEnd(tip);
            Assert.Equal(Color.white, tip.renderer.material.GetColor("_Emission"));
            Assert.Equal(default(Color), shared.GetColor("_Emission"));
        }
    }

    [Theory]
    [InlineData(true, 3, 2)]
    [InlineData(false, 0, 0)]
    public void DehookingCutsTheHooksAtBothEnds(bool hooked, int cutAtStart, int cutAtEnd)
    {
        // The hooked stroke doubles back at the start (12 back to 8 with a rise) and at the end
        // (220 back to 216). Between them runs a straight line from 18 to 208 at y 3. The other
        // stroke is straight all the way from -32 to 226.
        float[] xy = (hooked ? new float[] { 0, 0, 6, 0, 12, 0, 8, 3 } : new float[] { -32, 3, -24, 3, -16, 3, -8, 3 })
            .Concat(Enumerable.Range(1, 20).SelectMany(i => new float[] { 8 + 10 * i, 3 }))
            .Concat(hooked ? new float[] { 214, 3, 220, 3, 216, 6 } : new float[] { 214, 3, 220, 3, 226, 3 }).ToArray();
        InkStroke stroke = new InkStroke();
        for (int i = 0; i < xy.Length; i += 2)
            stroke.Add(new Vector3(100 + xy[i], 100 + xy[i + 1], 0), 0);
        // The points expected to survive are taken before dehooking, and Assert.Same then shows
        // that the stroke drops points from its ends and keeps the same point objects.
        InkPoint first = stroke.points[cutAtStart], last = stroke.points[stroke.points.Count - 1 - cutAtEnd];
        int before = stroke.points.Count;
        stroke.dehooking();
        Assert.Equal(before - cutAtStart - cutAtEnd, stroke.points.Count);
        Assert.Same(first, stroke.points[0]);
        Assert.Same(last, stroke.points[stroke.points.Count - 1]);
    }
}
