// Stand-in for the vendor's activation server, which the Admin Tool (097) posts authorization
// codes and revocation tickets to (CESWrapper: GetAuthData, GetLicenseData, completeRevoke). The
// real server cannot be had. This one listens on this machine only and always refuses: every
// request gets a reply with a non-zero retcode and its errmsg, so no licence is ever returned.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace ActivationServer
{
    public class ActivationServerStandIn : IDisposable
    {
        /// <summary>The retcode of every reply.</summary>
        public const int RefusedCode = 1;
        public const string RefusedMessage = "Activation is not available: the authorization code was not accepted.";

        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        /// <summary>The last request function (RequestFunction element) received.</summary>
        public string LastRequestFunction { get; private set; }

        /// <summary>Starts listening on the prefix, e.g. "http://127.0.0.1:8765/".</summary>
        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(context.Request.InputStream);
                    var function = doc.GetElementsByTagName("RequestFunction");
                    LastRequestFunction = function.Count > 0 ? function[0].InnerText : "";
                }
                catch (XmlException)
                {
                    LastRequestFunction = "";
                }

                byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><Response><retcode>" + RefusedCode +
                    "</retcode><errmsg>" + RefusedMessage + "</errmsg></Response>");
                context.Response.ContentType = "text/xml";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            using (var server = new ActivationServerStandIn())
            {
                server.Start(prefix);
                Console.WriteLine("Activation server stand-in (refuses every request) listening on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
