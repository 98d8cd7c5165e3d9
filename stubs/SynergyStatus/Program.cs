// Stand-in for the SYNERGY client-status service that 061_Actualizate asks before it downloads an
// update. That service decides whether a client's subscription allows the update; this stand-in
// always refuses (Code "20", StatusDay false). GET on any path answers 200, for the internet check.
// Usage: SynergyStatus.exe [prefix]   (default http://127.0.0.1:7081/)
using System;
using System.Net;
using System.Text;

namespace SynergyStatus
{
    class Program
    {
        static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:7081/");
            listener.Start();
            Console.WriteLine("SynergyStatus escuchando en " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body = ctx.Request.HttpMethod == "POST"
                    ? "{\"Code\":\"20\",\"Message\":\"Cliente sin suscripcion vigente\",\"StatusDay\":false,\"StatusPiloto\":false}"
                    : "OK";
                byte[] data = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentType = ctx.Request.HttpMethod == "POST" ? "application/json" : "text/plain";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }
    }
}
