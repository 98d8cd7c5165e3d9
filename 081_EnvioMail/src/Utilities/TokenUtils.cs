/*
 * Requests a token for a serial number from the service configured under UrlTokenService by
 * posting the serial as JSON to its /api/auth/ endpoint and copying the reply body into the
 * AppResponse2 it was given, which serves as both input and result. A WebException on the first
 * attempt triggers one identical second attempt inside the catch. If that also fails, the error is
 * recorded through Utils helpers, and when the saveTraceInFile setting is true a timed line is
 * written to the caller's StreamWriter. Any other exception only sets Message and Success.
 */
using EnvioMail.Enums;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web.Script.Serialization;
using EnvioMail.Models;

namespace EnvioMail.Utilities
{
    class TokenUtils
    {
        private static readonly CancellationTokenSource s_cts = new CancellationTokenSource();
        static JavaScriptSerializer jsSerializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };

        /// <summary>
        /// Returns the same instance it was given, with Success, Message and, on most paths,
        /// ExitCode filled in; oWriter1 is used only for trace lines.
        /// </summary>
        public static AppResponse2 GetTokenSerial(AppResponse2 response, StreamWriter oWriter1)           
        {
            try
            {
                string rspMsg;
                string msg = "";
                
                // Both branches build the same URL, so TipoOperacion does not change the endpoint.
                // If UrlTokenService is missing, GetGlobalSetting returns Null.NullString and only
                // the path suffix follows it.
                switch (response.TipoOperacion)
                {
                    case (Int32)CtsEnums.TipoOperacion.CrearCuenta:
                        msg = AppConfigUtils.GetGlobalSetting("UrlTokenService") + "/api/auth/";
                        break;
                    default:
                        msg = AppConfigUtils.GetGlobalSetting("UrlTokenService") + "/api/auth/";
                        break;
                }
                
                HttpWebRequest httpWebRequest4 = (HttpWebRequest)WebRequest.Create(msg.Trim());
                httpWebRequest4.ContentType = "application/json";
                httpWebRequest4.Headers["userdta"] = "USERDTA_PLACEHOLDER";
                // Only CrearCuenta and ActualizarCuenta set POST; any other operation type leaves
                // Method at the HttpWebRequest default.
                switch (response.TipoOperacion)
                {
                    case (Int32)CtsEnums.TipoOperacion.CrearCuenta:
                        httpWebRequest4.Method = "POST";
                        break;
                    case (Int32)CtsEnums.TipoOperacion.ActualizarCuenta:
                        httpWebRequest4.Method = "POST";
                        break;
                }
                // This assignment is process-wide: it changes the allowed TLS versions for every
                // later request made through ServicePointManager, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // The body carries only the serial, serialized by Json.NET from an Invoice2 with
                // just Serial set. Writing must finish before GetResponse sends the request.
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest4.GetRequestStream()))
                {
                    Invoice2 acc = new Invoice2();
                    acc.Serial = response.Serial;

                    string json = JsonConvert.SerializeObject(acc);
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();
                }

                // GetResponse throws WebException for protocol errors such as 404 or 500, so those
                // go to the retry path. A success code other than 200 skips the block below and
                // reaches the final return with the response unchanged.
                HttpWebResponse httpResponse4 = (HttpWebResponse)httpWebRequest4.GetResponse();
                using (StreamReader stRead2 = new StreamReader(httpResponse4.GetResponseStream()))
                {
                    if (httpResponse4.StatusCode == HttpStatusCode.OK)
                    {
                        Stream stream4 = httpResponse4.GetResponseStream();
                        using (StreamReader streamReader = new StreamReader(stream4))
                        {
                            stream4 = null;
                            rspMsg = streamReader.ReadToEnd();
                            // A 200 with an empty body is treated as an unknown serial: ExitCode
                            // becomes FileNotFound and the message names the serial.
                            if (!rspMsg.Equals(""))
                            {
                                response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
                                response.Message = rspMsg;
                                response.Success = true;
                                return response;
                            }
                            else
                            {
                                response.ExitCode = ConnectorEnum.ExitCodeEnum.FileNotFound.GetHashCode();
                                response.Message = "Error al consultar datos de Serial - SERIAL no encontrado en la base de datos - " + response.Serial;
                                response.Success = false;
                                return response;
                            }
                        }
                    }
                }
            }
            catch (WebException we)
            {
                // The first failure's text is only a starting value. It is overwritten if the
                // retry also fails and discarded if the retry succeeds.
                string errorMessage = "Error al consultar el TOKEN del Serial. " + Utils.ConvertWebException(we); 
                Stream stream5 = null;

                try
                {
                    string rspMsg2;
                    string msg = "";

                    // Unlike the first attempt, this switch has no default, so only CrearCuenta
                    // and ActualizarCuenta get a URL; for other types msg stays empty when passed
                    // to WebRequest.Create.
                    switch (response.TipoOperacion)
                    {
                        case (Int32)CtsEnums.TipoOperacion.CrearCuenta:
                            msg = AppConfigUtils.GetGlobalSetting("UrlTokenService") + "/api/auth/";
                            break;
                        case (Int32)CtsEnums.TipoOperacion.ActualizarCuenta:
                            msg = AppConfigUtils.GetGlobalSetting("UrlTokenService") + "/api/auth/";
                            break;
                    }

                    HttpWebRequest httpWebRequest5 = (HttpWebRequest)WebRequest.Create(msg.Trim());
                    httpWebRequest5.ContentType = "application/json";
                    httpWebRequest5.Headers["userdta"] = "USERDTA_PLACEHOLDER";
                    switch (response.TipoOperacion)
                    {
                        case (Int32)CtsEnums.TipoOperacion.CrearCuenta:
                            httpWebRequest5.Method = "POST";
                            break;
                        case (Int32)CtsEnums.TipoOperacion.ActualizarCuenta:
                            httpWebRequest5.Method = "POST";
                            break;
                    }
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    using (StreamWriter streamWriter = new StreamWriter(httpWebRequest5.GetRequestStream()))
                    {
                        Invoice2 acc = new Invoice2();
                        acc.Serial = response.Serial;

                        string json = JsonConvert.SerializeObject(acc);
                        streamWriter.Write(json);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }

                    HttpWebResponse httpResponse5 = (HttpWebResponse)httpWebRequest5.GetResponse();
                    using (StreamReader stRead2 = new StreamReader(httpResponse5.GetResponseStream()))
                    {
                        if (httpResponse5.StatusCode == HttpStatusCode.OK)
                        {
                            stream5 = httpResponse5.GetResponseStream();
                            using (StreamReader streamReader = new StreamReader(stream5))
                            {
                                stream5 = null;
                                rspMsg2 = streamReader.ReadToEnd();
                                // A successful retry sets Success and Message but leaves ExitCode
                                // as it was on entry.
                                if (!rspMsg2.Equals(""))
                                {
                                    response.Success = true;
                                    response.Message = rspMsg2;
                                    return response;
                                }
                                else
                                {
                                    response.ExitCode = ConnectorEnum.ExitCodeEnum.FileNotFound.GetHashCode();
                                    response.Message = "Error al consultar datos de Serial - SERIAL no encontrado en la base de datos - " + response.Serial;
                                    response.Success = false;
                                    return response;
                                }
                            }
                        }
                    }
                }
                catch (WebException we2)
                {
                    errorMessage = "Error al consultar el TOKEN del Serial. " + Utils.ConvertWebException(we2);
                    response.Message = errorMessage;
                    // The retry's error is reported through ExceptionError2 with ConnectionFailed
                    // as the exit code; Message is also set before the call.
                    Utils.ExceptionError2(response, errorMessage, ConnectorEnum.ExitCodeEnum.ConnectionFailed.GetHashCode());
                    Utils.ShowMsg("WebException: " + we2.Message + "\n" +
                                                  we2.InnerException +
                                                  "\n" + errorMessage, ConnectorEnum.MessageType.Debug, "");
                    // Trace lines have the form "HH:mm:ss => title:EnvioMail -- msg:WebExcep-"
                    // followed by the exception message. They are written through
                    // Utils.WriteFileTrace to the writer the caller passed.
                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    {
                        string datestring = DateTime.Now.ToString("HH:mm:ss");
                        string msg = datestring + " => title:" + "EnvioMail" + " -- msg:" + "WebExcep-" + we2.Message + "";
                        Utils.WriteFileTrace(oWriter1, msg);
                    }
                    return response;
                }
            }
            catch (Exception e)
            {
                // Catches every non-WebException raised during the first attempt, such as errors
                // in stream or JSON work. ExitCode is not changed here; only Message and Success
                // are.
                Utils.ShowMsg("Exception: " + e.Message +
                                                "\n" + e.InnerException, ConnectorEnum.MessageType.Debug, "");
                response.Message = "Error al consultar el TOKEN del Serial. " + e.Message;
                response.Success = false;
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string datestring = DateTime.Now.ToString("HH:mm:ss");
                    // The "errExcep-" prefix separates these lines from retry failures, which are
                    // logged with "WebExcep-".
                    string msg = datestring + " => title:" + "EnvioMail" + " -- msg:" + "errExcep-" + response.Message + "";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
                return response;
            }
            // Reached when either attempt gets a success status other than 200, returning the
            // response without setting any result fields.
            return response;
        }


    }
}
