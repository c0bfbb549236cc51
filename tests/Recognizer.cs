/*
 * Starts and stops the recognizer executable that the port-8881 tests talk to. It also defines the
 * collection those tests join, which never runs in parallel, so no two tests bind or contact the
 * port at once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[CollectionDefinition("recognizer port", DisableParallelization = true)]
public class RecognizerPortCollection { }

// Starts the recognizer stand-in built beside the tests and waits until 127.0.0.1:8881 accepts.
public static class Recognizer
{
    public static string Exe => Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "RemoteRecognizer.exe" : "RemoteRecognizer");

    public static Process Start()
    {
        Process p = Process.Start(Exe);
        WaitUntilAccepts();
        return p;
    }

    public static void WaitUntilAccepts()
    {
        for (int i = 0; ; i++)
        {
            // Retries every 50 ms. After 200 failures, about 10 s, the filter stops matching and
            // the SocketException escapes to fail the test.
            try { using (TcpClient c = new TcpClient("127.0.0.1", 8881)) return; }
            catch (SocketException) when (i < 200) { Thread.Sleep(50); }
        }
    }

    public static void Stop(Process p)
    {
        // Gives the process 5 s to exit by itself before killing it, and then releases the handle.
        if (!p.WaitForExit(5000))
            p.Kill();
        p.Dispose();
    }
}
