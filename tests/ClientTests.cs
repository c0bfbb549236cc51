/*
 * Tests the socket client that talks to the handwriting recognizer on loopback port 8881. One test
 * uses the real recognizer process, one uses an in-test listener that splits every reply in two,
 * and one runs with nothing listening. Each test connects, checks Initialized for the handshake,
 * sends comma-separated messages, reads replies with the trailing '$' removed, and disconnects.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ClientDll;
using Xunit;

/// <summary>
/// These tests share port 8881 with the other recognizer tests, so the collection keeps them from
/// running at the same time.
/// </summary>
[Collection("recognizer port")]
public class ClientTests
{
    // As InkBox.StrokeCollected sends a stroke: "Stroke," then ",x,y" per point, y downward.
    static string Stroke(float ox, params float[] xy) =>
        "Stroke," + string.Concat(xy.Select((v, i) => "," + (i % 2 == 0 ? ox + v : 100 + v).ToString()));

    [Fact]
    public void RecognizesDigitsSentByClient()
    {
        var server = Recognizer.Start();
        try
        {
            var client = new Client();
            client.Connect();
            Assert.True(client.Initialized);
            // Even positions are x and get ox added, odd positions are y and get 100 added. So
            // this stroke begins "Stroke,,250,100", with the doubled comma coming from the "," put
            // before every value.
            client.Send(Stroke(200, 50, 0, 5, 0, 0, 45, 30, 38, 55, 55, 55, 80, 30, 100, 0, 90));
            Assert.Equal("Result,1,5", client.Receive());
            client.Send(Stroke(100, 2, 9, 25, 0, 48, 6, 52, 24, 28, 46, 54, 64, 53, 87, 28, 98, 3, 90));
            Assert.Equal("Result,2,35", client.Receive());
            client.Disconnect();
        }
        finally { Recognizer.Stop(server); }
    }

    [Fact]
    public async Task RepliesSplitAcrossReadsAreJoinedAndDisconnectCloses()
    {
        // The listener takes the recognizer's own port on loopback, so the client under test
        // reaches it without any change.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 8881);
        listener.Start();
        try
        {
            // A server that writes each reply in two pieces, then reads until the client closes.
            Task<int> server = Task.Run(() =>
            {
                using (Socket s = listener.AcceptSocket())
                {
                    // Bounds each blocking read, so a client that never writes or never closes
                    // makes the server task throw instead of hanging the test.
                    s.ReceiveTimeout = 5000;
                    byte[] buffer = new byte[256];
                    // Each reply is sent only after a read, so replies stay in step with the
                    // handshake and with each message the client sends.
                    foreach (string reply in new[] { "YES$", "Result,2,35$", "Result,1,7$", "YES$" })
                    {
                        s.Receive(buffer);
                        // All but the last two characters go first, and the rest follows 100 ms
                        // later, for example "YE" then "S$". The client must keep reading until
                        // the '$' arrives before it returns a reply.
                        s.Send(Encoding.ASCII.GetBytes(reply.Substring(0, reply.Length - 2)));
                        Thread.Sleep(100);
                        s.Send(Encoding.ASCII.GetBytes(reply.Substring(reply.Length - 2)));
                    }
                    // A zero-byte read means the client has shut its end, and the awaited result
                    // of 0 is what proves Disconnect closes the socket.
                    return s.Receive(buffer);
                }
            });
            var client = new Client();
            client.Connect();
            Assert.True(client.Initialized);
            client.Send("Stroke,,1,2");
            Assert.Equal("Result,2,35", client.Receive());
            client.Send("ClearStroke,,0");
            Assert.Equal("Result,1,7", client.Receive());
            client.Disconnect();
            Assert.Equal(0, await server);
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void WithoutServerStaysUninitialized()
    {
        var client = new Client();
        client.Connect();
        // With no listener, Connect must not throw, the client stays uninitialized and Receive
        // yields an empty string.
        Assert.False(client.Initialized);
        Assert.Equal("", client.Receive());
        client.Disconnect();
    }
}
