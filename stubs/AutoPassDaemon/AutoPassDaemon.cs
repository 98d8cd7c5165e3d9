// Stand-in for the AutoPass licence daemon that the Admin Tool (097, CESWrapper.SendRecvBuffer)
// talks to over TCP: one JSON request per connection, ended by the client closing its sending
// side, one JSON reply. The real daemon cannot be had. This one listens on this machine only and
// always refuses: reports hold no licences, and installs and removals fail with an error code.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AutoPassDaemon
{
    public class AutoPassDaemonStandIn : IDisposable
    {
        /// <summary>The error code of every refused install or removal.</summary>
        public const int RefusedCode = 5980;
        public const string RefusedMessage = "The licence was not accepted.";

        private readonly TcpListener listener;
        private Thread thread;

        /// <summary>The last request received (without the exit line).</summary>
        public string LastRequest { get; private set; }

        public AutoPassDaemonStandIn(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    var request = new MemoryStream();
                    stream.CopyTo(request);
                    string text = Encoding.UTF8.GetString(request.ToArray());
                    int exit = text.IndexOf("\nexit", StringComparison.Ordinal);
                    LastRequest = exit >= 0 ? text.Substring(0, exit) : text;

                    byte[] reply = Encoding.UTF8.GetBytes(Reply(LastRequest));
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }

        private static string Reply(string request)
        {
            if (request.Contains("\"reportlicense\""))
            {
                return "{\"Status\":\"Failure\",\"Product\":\"\",\"License Count\":0,\"Licenses\":[]}";
            }
            return "{\"Status\":\"Failure\",\"Error code\":" + RefusedCode + ",\"Error message\":\"" + RefusedMessage +
                "\",\"Installed count\":0,\"Failed count\":0}";
        }

        public void Dispose()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5820;
            using (var daemon = new AutoPassDaemonStandIn(port))
            {
                daemon.Start();
                Console.WriteLine("AutoPass daemon stand-in (refuses every licence) listening on 127.0.0.1:" + daemon.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
