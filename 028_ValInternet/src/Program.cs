/*
 * Decides whether the machine can reach the internet and reports the outcome through the process
 * exit code: 0 when any check succeeds, 3 otherwise. Main tries six checks in a fixed order, HTTP
 * requests and pings against addresses from UrlsNoticias, and stops at the first one that
 * succeeds. The check methods take no arguments; they read the target from the static UrlVerificar
 * and the timeout from Timeoutg, so Main must assign UrlVerificar before each call. Progress is
 * reported as Debug messages, which appear only when ShowDebugMessages is true.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using ValInternet.Utilities;
using static ValInternet.Enums.ConnectorEnum;

namespace ValInternet
{
    class Program
    {
        /// <summary>
        /// Set to 0 on success and 1 on failure; only the zero test matters, because Main turns it
        /// into the exit code.
        /// </summary>
        public static int Status = 0;
        /// <summary>
        /// Milliseconds. It is applied to HttpWebRequest and Ping but not to the plain WebRequest
        /// check.
        /// </summary>
        public static int Timeoutg = 0;
        public static string Estado = "";
        /// <summary>
        /// Input shared by all three check methods, each of which reads it at call time.
        /// </summary>
        public static string UrlVerificar = "";
        public static bool resultado = false;

        static void Main(string[] args)
        {
            try
            {
                // Enables TLS 1.0, 1.1 and 1.2 for the whole process; this must happen before the
                // first https request is made.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                Timeoutg = UrlsNoticias.TimeOut;
                // Each step overwrites this, but it is read only when resultado is true, and once
                // a step succeeds every later step is skipped, so it holds the message of the step
                // that passed.
                string exito;

                UrlVerificar = UrlsNoticias.UrlInternetHttps;
                Estado = "Verificar conexión a internet por HttpWebRequest a: " + UrlVerificar;
                Utils.ShowMsg(Estado, MessageType.Debug);
                resultado = CheckInternetConnectionHttpWebRequest();
                exito = "Se establecio conexión a internet por HttpWebRequest (https), correctamente.";

                // Each following block runs only while every earlier check has failed. For
                // example, if the https HttpWebRequest fails and the https WebRequest succeeds,
                // the ping and http steps never run.
                if (!resultado)
                {
                    UrlVerificar = UrlsNoticias.UrlInternetHttps;
                    Estado = "Verificar conexión a internet por WebRequest a: " + UrlVerificar;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    resultado = CheckInternetConnectionWebRequest();
                    exito = "Se establecio conexión a internet por WebRequest (https), correctamente.";
                }

                if (!resultado)
                {
                    UrlVerificar = UrlsNoticias.UrlPingInternetWww;
                    Estado = "Verificar conexión a internet por Ping con www a: " + UrlVerificar;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    resultado = CheckInternetConnectionPing();
                    exito = "Se establecio conexión a internet por Ping (con www), correctamente.";
                }

                if (!resultado)
                {
                    UrlVerificar = UrlsNoticias.UrlInternetHttp;
                    Estado = "Verificar conexión a internet por HttpWebRequest a: " + UrlVerificar;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    resultado = CheckInternetConnectionHttpWebRequest();
                    exito = "Se establecio conexión a internet por HttpWebRequest (http), correctamente.";
                }

                if (!resultado)
                {
                    UrlVerificar = UrlsNoticias.UrlInternetHttp;
                    Estado = "Verificar conexión a internet por WebRequest a: " + UrlVerificar;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    resultado = CheckInternetConnectionWebRequest();
                    exito = "Se establecio conexión a internet por WebRequest (http), correctamente.";
                }

                if (!resultado)
                {
                    UrlVerificar = UrlsNoticias.UrlPingInternet;
                    Estado = "Verificar conexión a internet por Ping sin www a: " + UrlVerificar;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    resultado = CheckInternetConnectionPing();
                    exito = "Se establecio conexión a internet por Ping (sin www), correctamente.";
                }

                if (resultado)
                {
                    Estado = exito;
                    Utils.ShowMsg(Estado, MessageType.Debug);
                    Status = 0;
                }
                else
                {
                    Estado = "No se pudo verificar conexión a internet, ni por Http, ni por Web, ni por Ping";
                    Utils.ShowMsg("Error: " + Estado, MessageType.Debug);
                    Status = 1;
                }
            }
            catch (Exception ex)
            {
                Estado = "No se pudo verificar conexión a Internet - Error por Catch: " + ex.Message;
                Utils.ShowMsg("Error: " + Estado, MessageType.Debug);
                Status = 1;
            }

            // Status 0 gives OK (0) and anything else gives ConnectionFailed (3).
            int exitCode = Status == 0 ? (int)ExitCodeEnum.OK : (int)ExitCodeEnum.ConnectionFailed;
            Estado = "Codigo de retorno: " + exitCode.ToString();
            Utils.ShowMsg("Exit - " + Estado, MessageType.Debug);
            // Ends the process here; the exit code is the program's only result besides optional
            // message boxes.
            Environment.Exit(exitCode);
        }

        /// <summary>
        /// Succeeds only on a 200 response. GetResponse throws for 4xx and 5xx statuses, and those,
        /// timeouts and any other exception all return false, so a 204 and a 404 both give false.
        /// </summary>
        public static bool CheckInternetConnectionHttpWebRequest()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(UrlVerificar);
                request.Timeout = Timeoutg;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Treats any response that GetResponse returns, whatever its status, as connected. No
        /// Timeout is set, so the request's default applies instead of Timeoutg.
        /// </summary>
        public static bool CheckInternetConnectionWebRequest()
        {
            // The Uri and the request are built outside the try, so a malformed UrlVerificar
            // throws to Main's catch, which ends all remaining checks with exit code 3.
            Uri uri = new Uri(UrlVerificar);
            WebRequest request = WebRequest.Create(uri);
            try
            {
                WebResponse response = request.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Ping.Send takes a host name or IP address, not a URL, so UrlVerificar must hold a bare
        /// host here. A resolution failure or any other exception returns false, as does any reply
        /// status other than Success.
        /// </summary>
        public static bool CheckInternetConnectionPing()
        {
            try
            {
                Ping ping = new Ping();
                string host = UrlVerificar;
                byte[] buffer = new byte[32];
                PingOptions options = new PingOptions();
                PingReply reply = ping.Send(host, Timeoutg, buffer, options);
                return reply.Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
