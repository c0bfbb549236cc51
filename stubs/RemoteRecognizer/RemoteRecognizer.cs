// Stand-in for the handwriting recognition server that InkBox starts and ClientDll.Client talks to
// on 127.0.0.1:8881: ASCII messages ended by '$'; recognizes digits, '-', 'z' and '.', one per stroke.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class RemoteRecognizer
{
    const int N = 32;
    static readonly object gate = new object();
    static int open;
    static bool bye;
    static DateTime idleSince = DateTime.UtcNow;

    // One natural pen path per character, y downward, in a box about 60 wide and 100 high.
    static readonly (char c, float[] path)[] shapes =
    {
        ('0', Ellipse()),
        ('1', new float[] { 30, 0, 30, 100 }),
        ('2', new float[] { 5, 25, 15, 5, 35, 0, 55, 10, 58, 30, 45, 55, 0, 100, 60, 100 }),
        ('3', new float[] { 5, 10, 25, 0, 50, 5, 55, 25, 30, 48, 55, 65, 55, 88, 30, 100, 5, 92 }),
        ('4', new float[] { 45, 100, 45, 0, 0, 65, 60, 65 }),
        ('5', new float[] { 55, 0, 5, 0, 0, 45, 30, 38, 55, 55, 55, 80, 30, 100, 0, 90 }),
        ('6', new float[] { 50, 0, 20, 20, 5, 55, 10, 90, 30, 100, 50, 90, 55, 70, 40, 55, 20, 55, 5, 70 }),
        ('7', new float[] { 0, 0, 60, 0, 20, 100 }),
        ('8', new float[] { 55, 10, 30, 0, 5, 12, 10, 35, 50, 65, 55, 88, 30, 100, 5, 88, 10, 65, 50, 35, 55, 12 }),
        ('9', new float[] { 55, 20, 35, 0, 10, 5, 0, 25, 15, 45, 40, 45, 55, 25, 55, 60, 50, 100 }),
        ('-', new float[] { 0, 50, 60, 50 }),
        ('z', new float[] { 0, 0, 60, 0, 0, 100, 60, 100 }),
    };
    static readonly (char c, float[] pts)[] templates = shapes.Select(s => (s.c, Normalize(s.path))).ToArray();

    static float[] Ellipse()
    {
        float[] p = new float[2 * 25];
        for (int i = 0; i < 25; i++)
        {
            double a = 2 * Math.PI * i / 24;
            p[2 * i] = (float)(30 - 30 * Math.Sin(a));
            p[2 * i + 1] = (float)(50 - 50 * Math.Cos(a));
        }
        return p;
    }

    static void Main()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 8881);
        try { listener.Start(); }
        catch (SocketException) { return; }
        while (true)
        {
            if (listener.Pending())
            {
                Socket s = listener.AcceptSocket();
                lock (gate) open++;
                new Thread(() => Serve(s)) { IsBackground = true }.Start();
                continue;
            }
            lock (gate)
                if (open == 0 && (bye || DateTime.UtcNow - idleSince > TimeSpan.FromMinutes(1)))
                    return;
            Thread.Sleep(20);
        }
    }

    static void Serve(Socket s)
    {
        List<float[]> strokes = new List<float[]>();
        string pending = "";
        byte[] buf = new byte[65536];
        try
        {
            int n;
            while ((n = s.Receive(buf)) > 0)
            {
                pending += Encoding.ASCII.GetString(buf, 0, n);
                int end;
                while ((end = pending.IndexOf('$')) >= 0)
                {
                    string msg = pending.Substring(0, end);
                    pending = pending.Substring(end + 1);
                    string reply = Answer(msg, strokes);
                    if (reply != null)
                        s.Send(Encoding.ASCII.GetBytes(reply + "$"));
                    if (msg == "Bye")
                        return;
                }
            }
        }
        catch (Exception e) { Console.WriteLine(e.Message); }
        finally
        {
            s.Close();
            lock (gate) { open--; idleSince = DateTime.UtcNow; }
        }
    }

    static string Answer(string msg, List<float[]> strokes)
    {
        string[] f = msg.Split(',');
        IEnumerable<string> args = f.Skip(1).Where(a => a.Length > 0);
        switch (f[0])
        {
            case "Hello":
                return "YES";
            case "Bye":
                lock (gate) bye = true;
                return "YES";
            case "Clear":
                strokes.Clear();
                return null;
            case "Stroke":
                strokes.Add(args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray());
                break;
            case "ClearStroke":
                HashSet<int> gone = new HashSet<int>(args.Select(int.Parse));
                List<float[]> kept = strokes.Where((st, i) => !gone.Contains(i)).ToList();
                strokes.Clear();
                strokes.AddRange(kept);
                break;
            default:
                return null;
        }
        return "Result," + strokes.Count + "," + Recognize(strokes);
    }

    static string Recognize(List<float[]> strokes)
    {
        float tallest = strokes.Select(p => Extent(p, 1)).DefaultIfEmpty(0).Max();
        StringBuilder text = new StringBuilder();
        foreach (float[] p in strokes.Where(p => p.Length >= 2).OrderBy(p => Min(p, 0)))
        {
            if (Math.Max(Extent(p, 0), Extent(p, 1)) <= tallest / 4)
            {
                text.Append('.');
                continue;
            }
            float[] q = Normalize(p);
            text.Append(templates.OrderBy(t => Distance(q, t.pts)).First().c);
        }
        return text.ToString();
    }

    static float Min(float[] p, int axis)
    {
        float m = float.MaxValue;
        for (int i = axis; i < p.Length; i += 2) m = Math.Min(m, p[i]);
        return m;
    }

    static float Extent(float[] p, int axis)
    {
        float m = float.MinValue;
        for (int i = axis; i < p.Length; i += 2) m = Math.Max(m, p[i]);
        return m - Min(p, axis);
    }

    // Resamples to N points evenly spaced along the path, moves the centroid to the origin and
    // scales the larger side of the bounding box to 1.
    static float[] Normalize(float[] p)
    {
        int k = p.Length / 2;
        double[] at = new double[k];
        for (int i = 1; i < k; i++)
            at[i] = at[i - 1] + Math.Sqrt(Sq(p[2 * i] - p[2 * i - 2]) + Sq(p[2 * i + 1] - p[2 * i - 1]));
        float[] q = new float[2 * N];
        int j = 0;
        for (int i = 0; i < N; i++)
        {
            double d = at[k - 1] * i / (N - 1);
            while (j < k - 2 && at[j + 1] < d) j++;
            double span = j + 1 < k ? at[j + 1] - at[j] : 0;
            double t = span > 0 ? (d - at[j]) / span : 0;
            int j1 = Math.Min(j + 1, k - 1);
            q[2 * i] = (float)(p[2 * j] + t * (p[2 * j1] - p[2 * j]));
            q[2 * i + 1] = (float)(p[2 * j + 1] + t * (p[2 * j1 + 1] - p[2 * j + 1]));
        }
        float cx = 0, cy = 0;
        for (int i = 0; i < N; i++) { cx += q[2 * i] / N; cy += q[2 * i + 1] / N; }
        float size = Math.Max(Math.Max(Extent(q, 0), Extent(q, 1)), 1e-6f);
        for (int i = 0; i < N; i++) { q[2 * i] = (q[2 * i] - cx) / size; q[2 * i + 1] = (q[2 * i + 1] - cy) / size; }
        return q;
    }

    static double Sq(double x) => x * x;

    static double Distance(float[] a, float[] b)
    {
        double d = 0;
        for (int i = 0; i < N; i++) d += Math.Sqrt(Sq(a[2 * i] - b[2 * i]) + Sq(a[2 * i + 1] - b[2 * i + 1]));
        return d;
    }
}
