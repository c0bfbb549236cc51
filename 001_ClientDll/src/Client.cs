/*
 * Connects over TCP to port 8881 on the local machine and exchanges text messages that each end
 * with a '$'. Connect sends "Hello" and sets Initialized only when the reply is "YES". Send adds
 * the terminator, and Receive gathers incoming text in the Received field, which is shared across
 * calls. Disconnect sends "Bye", reads the reply and closes the socket. Exceptions are printed to
 * the console rather than thrown, and Send and Receive need the socket that Connect creates.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ClientDll
{
    public class Client
    {
        private Socket ClientSocket;
        public bool Initialized { get; protected set; }
        private byte[] ReceiveBuffer = new byte[4096];
        /// <summary>
        /// Text read from the socket but not yet returned, such as the start of a second message
        /// that arrived in the same read.
        /// </summary>
        private string Received = "";

        public Client()
        {
            Initialized = false;
        }

        public void Connect()
        {
            try
            {
                ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                IPEndPoint EndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 8881);
                ClientSocket.Connect(EndPoint);

                Send("Hello");
                string msg = Receive();
                // Any other reply leaves Initialized false, including the empty string Receive
                // returns on failure.
                if (msg == "YES")
                    Initialized = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                ClientSocket?.Close();
                Initialized = false;
            }
        }

        public void Send(string msg)
        {
            try
            {
                // For example, Send("Hello") writes the bytes of "Hello$".
                msg += "$";
                byte[] Buffer = Encoding.ASCII.GetBytes(msg);
                ClientSocket.Send(Buffer);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        public string Receive()
        {
            string res = "";
            try
            {
                // Reads until a '$' has arrived; the message is cut there and what follows it is
                // kept for the next call.
                int endIndex;
                while ((endIndex = Received.IndexOf('$')) < 0)
                {
                    int count = ClientSocket.Receive(ReceiveBuffer);
                    // A closed connection before any '$' gives -1, Remove throws, and the empty
                    // string is returned.
                    if (count == 0)
                        break;
                    Received += Encoding.Default.GetString(ReceiveBuffer, 0, count);
                }
                res = Received.Remove(endIndex);
                // For example, if Received is "YES$ab", res becomes "YES" and Received keeps "ab".
                Received = Received.Substring(endIndex + 1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
            return res;
        }
        public void Disconnect()
        {
            Send("Bye");
            string answer = Receive();
            if (answer == "YES")
            {
                // The pause runs only after a "YES" reply, and the socket is closed either way.
                Thread.Sleep(500);
            }
            else
            {
                Console.WriteLine("Client failed to disconnect.\n");
            }
            ClientSocket?.Close();
        }
    }
}
