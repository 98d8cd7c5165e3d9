// Stand-in HTTP server on 127.0.0.1 for the outside web services of the connectors (see
// Program.cs). The first path segment names the service the program's setting points at; each
// service class answers from what it was sent and what it stored, nothing else.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace WebServices
{
    public sealed class StandInServer : IDisposable
    {
        /// <summary>Ports of the App.config files: 5081 for EnvioMail, 5075 for briteTec.</summary>
        public static readonly int[] DefaultPorts = { 5081, 5075 };

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public MailServices Mail { get; } = new MailServices();
        public InvoicingServices Invoicing { get; } = new InvoicingServices();
        /// <summary>Receives one line a request ("POST service/path -> 200").</summary>
        public Action<string> Log { get; set; }

        public StandInServer(params int[] ports)
        {
            foreach (int port in ports.Length > 0 ? ports : DefaultPorts)
                _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                Request request = Request.From(context.Request);
                reply = Mail.Handle(request) ?? Invoicing.Handle(request) ?? Reply.Status(404, "No such service: " + request.Service + "/" + request.Path);
                Log?.Invoke(request.Method + " " + request.Service + "/" + request.Path + " -> " + reply.Code);
            }
            catch (Exception ex)
            {
                reply = Reply.Status(500, ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
            context.Response.StatusCode = reply.Code;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }

    public sealed class Request
    {
        public string Method { get; private set; }
        /// <summary>First path segment: the service.</summary>
        public string Service { get; private set; }
        /// <summary>The rest of the path, lower case, without leading or trailing '/'.</summary>
        public string Path { get; private set; }
        public NameValueCollection Query { get; private set; }
        public NameValueCollection Headers { get; private set; }
        public string Body { get; private set; }

        public static Request From(HttpListenerRequest request)
        {
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            string[] parts = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, 2);
            return new Request
            {
                Method = request.HttpMethod,
                Service = Uri.UnescapeDataString(parts[0]).ToLowerInvariant(),
                Path = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]).TrimEnd('/').ToLowerInvariant() : "",
                Query = HttpUtility.ParseQueryString(request.Url.Query),
                Headers = request.Headers,
                Body = body
            };
        }

        /// <summary>The path after prefix ("a/b/" of "a/b/x" is "x"), or null.</summary>
        public string After(string prefix)
        {
            return Path.StartsWith(prefix) && Path.Length > prefix.Length ? Path.Substring(prefix.Length) : null;
        }
    }

    public sealed class Reply
    {
        public Reply() { }
        /// <summary>A JSON body with another status.</summary>
        public Reply(int code, string json) { Code = code; Body = json; ContentType = "application/json; charset=utf-8"; }

        public int Code { get; private set; }
        public string Body { get; private set; }
        public string ContentType { get; private set; }

        public static Reply Ok(string text) { return new Reply { Code = 200, Body = text, ContentType = "text/plain; charset=utf-8" }; }
        public static Reply Json(object value) { return new Reply { Code = 200, Body = Newtonsoft.Json.JsonConvert.SerializeObject(value), ContentType = "application/json; charset=utf-8" }; }
        public static Reply Status(int code, string text = "") { return new Reply { Code = code, Body = text, ContentType = "text/plain; charset=utf-8" }; }
    }
}
