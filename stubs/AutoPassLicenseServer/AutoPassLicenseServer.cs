// Stand-in for the AutoPass License Server and its product-definition upload service (HTTP), which
// cannot be had. It listens on 127.0.0.1 only. The upload service (POST .../autopass/cs/pdfupload)
// accepts a posted product-definition file and stores the request body in the upload directory. The
// licence server refuses every other request (check-out, check-in, renew, web-service calls) with
// HTTP 403: it never issues a licence.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace AutoPassLicenseServer
{
    public class LicenseServerStandIn : IDisposable
    {
        public const string UPLOAD_PATH = "/autopass/cs/pdfupload";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_uploadDirectory;
        private readonly Thread m_thread;

        /// <summary>Starts listening on http://127.0.0.1:<c>port</c>/.</summary>
        public LicenseServerStandIn(int port, string uploadDirectory)
        {
            m_uploadDirectory = uploadDirectory;
            Directory.CreateDirectory(uploadDirectory);
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            m_thread = new Thread(serve) { IsBackground = true };
            m_thread.Start();
        }

        /// <summary>Number of uploads stored so far.</summary>
        public int Uploads { get; private set; }

        private void serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    handle(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
            }
        }

        private void handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            string answer;
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith(UPLOAD_PATH))
            {
                Uploads++;
                string file = Path.Combine(m_uploadDirectory, "upload-" + Uploads + ".bin");
                File.WriteAllBytes(file, body);
                context.Response.StatusCode = 200;
                answer = "stored " + body.Length + " bytes as " + file;
            }
            else
            {
                context.Response.StatusCode = 403;
                answer = "The licence server refuses the request: no licence is available";
            }
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " -> " + context.Response.StatusCode + " " + answer);
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        /// <summary>AutoPassLicenseServer [port, default 5814] [upload directory, default ./uploads]</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5814;
            string directory = args.Length > 1 ? args[1] : "uploads";
            using (new LicenseServerStandIn(port, directory))
            {
                Console.WriteLine("AutoPass licence server stand-in on http://127.0.0.1:" + port + "/ (refuses every licence); uploads go to " + Path.GetFullPath(directory));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
