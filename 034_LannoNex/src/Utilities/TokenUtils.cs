/*
 * Calls remote HTTP endpoints and processes local files for a serial, a nit or an XML tag,
 * reporting each outcome through the response object passed in. Every public method sets Success,
 * Message and often ExitCode on that object and returns the same instance, catching most failures
 * instead of throwing them. GetTokenSerial returns a response body in Message, while
 * GetBalanceSerial and GetSerialCliente take a token as sToken and send it in a request header.
 * Results are written to files named from sFileName with its last four characters replaced by
 * suffixes such as A.txt, B.txt or C.txt. Most trace lines go to the caller's StreamWriter only
 * when the saveTraceInFile setting is true.
 */
using Newtonsoft.Json;
using LannoNex.Enums;
using LannoNex.Models;
using LannoNex.Processes.General;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Net;
using System.Security.Authentication;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml;
using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Utilities
{
    /// <summary>
    /// All members are static, so no instance is needed; besides the two static fields, the POST
    /// calls share the process-wide ServicePointManager.SecurityProtocol value.
    /// </summary>
    internal class TokenUtils
    {
        private static readonly CancellationTokenSource s_cts = new CancellationTokenSource();
        /// <summary>
        /// MaxJsonLength is raised to Int32.MaxValue so this JavaScriptSerializer does not reject
        /// large JSON text because of its default length limit.
        /// </summary>
        private static JavaScriptSerializer jsSerializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
        /// <summary>
        /// Requests a token for response.serial by posting the JSON of an Invoice to the URL chosen
        /// by TipoOperacion, and on a WebException repeats the same request once against a second
        /// URL. A non-empty body becomes response.Message with Success true, and an empty body sets
        /// the FileNotFound exit code. If both attempts fail with WebException,
        /// Utils.ExceptionError1 is called with ConnectionFailed. A success status other than 200
        /// leaves response unchanged.
        /// </summary>
        public static AppResponse1 GetTokenSerial(AppResponse1 response, StreamWriter oWriter1)
        {
            // Holds the response stream only until a reader takes it over; if an exception occurs
            // in between, the finally block disposes it.
            Stream responseStream = null;
            try
            {

                Utils.ShowMsg($"Solicita Token", MessageType.Debug, "");

                string url = string.Empty;

                // Only TipoOperacion 1 or 2 yields a URL. Any other value leaves url empty, so
                // WebRequest.Create throws a UriFormatException, which the general catch below
                // turns into an error message without trying the second URL.
                switch (response.TipoOperacion)
                {
                    case 1:
                        url = AesEncryptor.Decrypt("WzGyl0tKklIxFdHjwnZrnKkqqz3L7kVYRb6HyL0BuWAOxaEWIL4/ix7NN3YymHMhiMmHfRWruv5m7/XjXfCAcA==");
                        break;
                    case 2:
                        url = AesEncryptor.Decrypt("C/X9ocFjErhiSbfkT06NC0ARY+ovlmtRQk2lS+ZN8LT/vNY69Eo+ZBXGbwcu9XHVxPX3EoEs5WCaOohAli9c1w==");
                        break;
                    default:
                        break;
                }

                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create(url.Trim());
                httpWebRequest2.ContentType = "application/json";
                // The userdta header value is produced by AesEncryptor.Decrypt from a fixed string
                // and is identical on both attempts.
                httpWebRequest2.Headers["userdta"] = AesEncryptor.Decrypt("4TJCIL8Cm1c95PsE8O20xw==");

                // Both known operation types post. For other values Method keeps its default, but
                // the empty URL has already thrown by then.
                switch (response.TipoOperacion)
                {
                    case 1:
                        httpWebRequest2.Method = "POST";
                        break;
                    case 2:
                        httpWebRequest2.Method = "POST";
                        break;
                    default:
                        break;
                }

                // ServicePointManager.SecurityProtocol is process-wide, so this assignment also
                // applies to later HttpWebRequest calls in the process. It must run before
                // GetRequestStream opens the connection.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // GetRequestStream opens the connection. The body is the JSON of an Invoice whose
                // serial is the only property set here, and closing the writer ends the upload
                // before GetResponse is called.
                using (var iWriter = new StreamWriter(httpWebRequest2.GetRequestStream()))
                {
                    Invoice dataToSend = new Invoice();
                    dataToSend.serial = response.serial;
                    var json = JsonConvert.SerializeObject(dataToSend);

                    iWriter.Write(json);
                    iWriter.Flush();
                    iWriter.Close();
                }

                // GetResponse throws WebException for error statuses such as 404 or 500, which
                // sends control to the retry in the catch. A success status other than 200, such
                // as 204, skips the block and reaches the final return with response unchanged.
                var httpResponse2 = (HttpWebResponse)httpWebRequest2.GetResponse();
                using (new StreamReader(httpResponse2.GetResponseStream()))
                {
                    if (httpResponse2.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse2.GetResponseStream();
                        using (var oReader = new StreamReader(responseStream))
                        {
                            // Nulling the local once the reader wraps the stream leaves disposal
                            // to the reader's using block, so finally does not dispose it again.
                            responseStream = null;
                            string v_return = oReader.ReadToEnd();
                            Utils.ShowMsg("Token generado", MessageType.Debug, "");
                            // Success depends only on the body being non-empty; the text is stored
                            // as the token without parsing.
                            if (!v_return.Equals(""))
                            {
                                response.Success = true;
                                response.Message = v_return;
                                return response;
                            }
                            else
                            {
                                // A 200 reply with an empty body is reported as a serial missing
                                // from the balance data, with the FileNotFound exit code.
                                response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                                response.Message = $"Error al consultar datos de Serial - SERIAL no encontrado en la base de Saldos - {response.serial}";
                                response.Success = false;
                                return response;
                            }
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                string v_message = $@"Error al consultar el TOKEN del Serial. " + Utils.ConvertWebException(webEx);

                //segundo reenvio
                Stream responseStream2 = null;
                // The second attempt uses the same header, method and body as the first, sent to
                // the alternative URL for the same TipoOperacion. A non-WebException thrown here
                // is not caught by the sibling catch (Exception) below, so it propagates out of
                // GetTokenSerial after finally runs.
                try
                {
                    string urlAuth2 = string.Empty;

                    switch (response.TipoOperacion)
                    {
                        case 1:
                            urlAuth2 = AesEncryptor.Decrypt("AfYN4seQJDaz5D33LbmGbdrntLAEyrK3HzG5CD+2NISfH3bkd2DNbgsB8PmiVC4u60aUMSxZwCVV7ygZdoGiXg==");
                            break;
                        case 2:
                            urlAuth2 = AesEncryptor.Decrypt("X9vHKAr6t4nXieordhn1EQ1VXq1+HkGMkSkelf12QLofM7U96l7++zG2dTMFL/8BJrYp/uFdL8Sz4EGyjHLhmA==");
                            break;
                        default:
                            break;
                    }

                    HttpWebRequest httpWebRequest22 = (HttpWebRequest)WebRequest.Create(urlAuth2.Trim());
                    httpWebRequest22.ContentType = "application/json";
                    httpWebRequest22.Headers["userdta"] = AesEncryptor.Decrypt("4TJCIL8Cm1c95PsE8O20xw==");

                    switch (response.TipoOperacion)
                    {
                        case 1:
                            httpWebRequest22.Method = "POST";
                            break;
                        case 2:
                            httpWebRequest22.Method = "POST";
                            break;
                        default:
                            break;
                    }
                  

                    // Assigned again with the same value before this second connection opens.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    using (var iWriter22 = new StreamWriter(httpWebRequest22.GetRequestStream()))
                    {
                        Invoice dataToSend = new Invoice();
                        dataToSend.serial = response.serial;
                        var json = JsonConvert.SerializeObject(dataToSend);

                        iWriter22.Write(json);
                        iWriter22.Flush();
                        iWriter22.Close();
                    }

                    // The outcome rules match the first attempt: 200 with text succeeds, 200 with
                    // an empty body means a missing serial, and an error status throws into the
                    // catch below.
                    var httpResponse22 = (HttpWebResponse)httpWebRequest22.GetResponse();
                    using (new StreamReader(httpResponse22.GetResponseStream()))
                    {
                        if (httpResponse22.StatusCode == HttpStatusCode.OK)
                        {
                            responseStream2 = httpResponse22.GetResponseStream();
                            using (var oReader2 = new StreamReader(responseStream2))
                            {
                                responseStream2 = null;
                                string v_return2 = oReader2.ReadToEnd();
                                Utils.ShowMsg("Token generado", MessageType.Debug, "");
                                if (!v_return2.Equals(""))
                                {
                                    response.Success = true;
                                    response.Message = v_return2;
                                    return response;
                                }
                                else
                                {
                                    response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                                    response.Message = $"Error al consultar datos de Serial - SERIAL no encontrado en la base de Saldos - {response.serial}";
                                    response.Success = false;
                                    return response;
                                }
                            }
                        }
                    }

                }
                catch (WebException webEx2)
                {
                    // Only the second failure's text reaches response.Message; the first attempt's
                    // error text is replaced here.
                    v_message = $@"Error al consultar el TOKEN del Serial. " + Utils.ConvertWebException(webEx2);
                    response.Message = v_message;

                    Utils.ExceptionError1(response, v_message, ExitCodeEnum.ConnectionFailed.GetHashCode());

                    Utils.ShowMsg($"WebException: {webEx2.Message}\n{webEx2.InnerException}\n{v_message}", MessageType.Debug, "");

                    //guarda el error en el archivo .log
                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                    {
                        // Trace lines share one format, for example 09:41:07 => title:LannoNex --
                        // msg:WebExcep-<message>, where the time comes from DateTime.Now.
                        string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"WebExcep-" + webEx2.Message}";
                        Utils.WriteFileTrace(oWriter1, msg);
                    }

                    return response;
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the first attempt that are not WebException, such as the
                // empty URL. Message and Success are set, but ExitCode keeps whatever value it
                // already had.
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", MessageType.Debug, "");

                response.Message = $"Error al consultar el TOKEN del Serial. {ex.Message}";
                response.Success = false;

                //guarda el error en el archivo .log
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"errExcep-" + response.Message}";
                    Utils.WriteFileTrace(oWriter1, msg);
                }
                return response;
            }
            finally
            {
                responseStream?.Dispose();
            }

            // Reached only when a reply had a success status other than 200.
            return response;
        }
        /// <summary>
        /// Posts response.serial with sToken in the token header and reads the body as a list of
        /// ResponseSerial records. When the list has entries, it sums their saldoVencimiento,
        /// optionally dumps the records to the A and B files, and creates an empty C file when the
        /// sum is positive. Success is true whenever at least one record came back, whatever the
        /// balance, and an empty list sets FileNotFound. There is no retry; a WebException calls
        /// Utils.ExceptionError2 with ConnectionFailed.
        /// </summary>
        public static AppResponse2 GetBalanceSerial(AppResponse2 response, StreamWriter oWriter2, string sToken, string sFileName)
        {
            Stream responseStream = null;
            try
            {

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Primer intento de llamado a TOKEN Serial"}";
                    Utils.WriteFileTrace(oWriter2, msg);
                }

                // The endpoint is one fixed URL from AesEncryptor.Decrypt; unlike GetTokenSerial,
                // it does not depend on TipoOperacion.
                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create(AesEncryptor.Decrypt("Qb5ZzAH3bJQupAjj6Monbsnb8jdO3eHHCQhlT8m5SNh6NekHVVnWSZ9hvTVPE6lE"));

                httpWebRequest2.ContentType = "application/json";
                // sToken is sent unchanged in the token header, and the request body again carries
                // only the serial.
                httpWebRequest2.Headers["token"] = sToken;
                httpWebRequest2.Method = "POST";
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                using (var iWriter2 = new StreamWriter(httpWebRequest2.GetRequestStream()))
                {
                    Invoice dataToSend = new Invoice();
                    dataToSend.serial = response.serial;
                    var json = JsonConvert.SerializeObject(dataToSend);

                    iWriter2.Write(json);
                    iWriter2.Flush();
                    iWriter2.Close();
                }

                // Error statuses throw WebException into the catch below. A success status other
                // than 200 skips all processing and returns response unchanged.
                var httpResponse2 = (HttpWebResponse)httpWebRequest2.GetResponse();
                using (new StreamReader(httpResponse2.GetResponseStream()))
                {
                    if (httpResponse2.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse2.GetResponseStream();
                        using (var oReader = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string v_return = oReader.ReadToEnd();
                            Utils.ShowMsg($"Contenido respuesta {v_return}", MessageType.Debug, "");

                            // JsonConvert returns null for an empty body, and Count then throws
                            // NullReferenceException. A body that is not a JSON array throws
                            // JsonSerializationException. The general catch reports both.
                            List<ResponseSerial> myDeserializedClass = JsonConvert.DeserializeObject<List<ResponseSerial>>(v_return);

                            if (myDeserializedClass.Count > 0)
                            {

                                // new decimal() is 0m, so the sum starts at zero.
                                decimal SaldoTotal;
                                SaldoTotal = new decimal();
                                string linea = string.Empty;
                                int j = myDeserializedClass.Count;

                                // Each saldoVencimiento goes through Convert.ToDecimal, so a value
                                // that cannot be converted throws before any file is written.
                                // Example: balances 150.25 and -50 give a total of 100.25.
                                for (int i = 0; i < j; i++)
                                {
                                    SaldoTotal += Convert.ToDecimal(myDeserializedClass[i].saldoVencimiento);
                                }

                                if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultInFile") == true)
                                {
                                    // The last four characters of sFileName, usually an extension,
                                    // are replaced, so req.txt becomes reqA.txt. A name shorter
                                    // than four characters makes Substring throw.
                                    string fullName = sFileName.Substring(0, sFileName.Length - 4) + "A.txt";

                                    // The A file is overwritten on each call with the whole list
                                    // as JSON, after Utils.RemoveAccentMark is applied to that
                                    // text.
                                    StreamWriter file = new StreamWriter(fullName, false);
                                    var jsonData = JsonConvert.SerializeObject(myDeserializedClass);
                                    jsonData = Utils.RemoveAccentMark(jsonData);
                                    file.Write(jsonData);

                                    file.Flush();
                                    file.Close();

                                    // The B file is appended to rather than replaced, so blocks
                                    // from earlier calls remain. Each record adds 16 lines:
                                    // registro:<index> followed by 15 name:value lines.
                                    StreamWriter fileB = File.AppendText(sFileName.Substring(0, sFileName.Length - 4) + "B.txt");

                                    for (int i = 0; i < j; i++)
                                    {
                                        linea = string.Format("registro:{0}", i);

                                        fileB.WriteLine(linea);

                                        linea = "_id:" + myDeserializedClass[i]._id;
                                        fileB.WriteLine(linea);

                                        linea = "tipoOrigen:" + myDeserializedClass[i].tipoOrigen;
                                        fileB.WriteLine(linea);

                                        linea = "comprobanteOrigen:" + myDeserializedClass[i].comprobanteOrigen;
                                        fileB.WriteLine(linea);

                                        linea = "numeroOrigen:" + myDeserializedClass[i].numeroOrigen;
                                        fileB.WriteLine(linea);

                                        linea = "tipoCruce:" + myDeserializedClass[i].tipoCruce;
                                        fileB.WriteLine(linea);

                                        linea = "comprobanteCruce:" + myDeserializedClass[i].comprobanteCruce;
                                        fileB.WriteLine(linea);

                                        linea = "numeroCruce:" + myDeserializedClass[i].numeroCruce;
                                        fileB.WriteLine(linea);

                                        linea = "numeroVencimiento:" + myDeserializedClass[i].numeroVencimiento;
                                        fileB.WriteLine(linea);

                                        linea = "fechaVencimiento:" + myDeserializedClass[i].fechaVencimiento;
                                        fileB.WriteLine(linea);

                                        linea = "nit:" + myDeserializedClass[i].nit;
                                        fileB.WriteLine(linea);

                                        linea = "sucursal:" + myDeserializedClass[i].sucursal;
                                        fileB.WriteLine(linea);

                                        linea = "vendedor:" + myDeserializedClass[i].vendedor;
                                        fileB.WriteLine(linea);

                                        linea = "saldoVencimiento:" + myDeserializedClass[i].saldoVencimiento;
                                        fileB.WriteLine(linea);

                                        linea = "serial:" + myDeserializedClass[i].serial;
                                        fileB.WriteLine(linea);

                                        linea = "localDate:" + myDeserializedClass[i].localDate;
                                        fileB.WriteLine(linea);


                                    }

                                    fileB.Close();
                                }

                                // Only the existence of the C file carries meaning. It is created
                                // empty, or truncated, when the total is above zero, as with
                                // 100.25. It is not touched when the total is zero or negative, so
                                // a C file from an earlier call stays in place.
                                if (SaldoTotal > 0)
                                {
                                    string fullName = sFileName.Substring(0, sFileName.Length - 4) + "C.txt";
                                    StreamWriter fileC = new StreamWriter(fullName, false);

                                    fileC.Flush();
                                    fileC.Close();
                                }

                                response.Success = true;
                            }
                            else
                            {

                                // An empty array from the service means the serial has no balance
                                // records.
                                response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                                response.Message = $"Error al consultar datos de Serial - SERIAL no encontrado en la base de Saldos";
                                response.Success = false;
                            }
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                string v_message = $@"Error al consultar los datos del Serial. " + Utils.ConvertWebException(webEx);
                response.Message = v_message;

                // Only this catch calls Utils.ExceptionError2 with ConnectionFailed; the general
                // catch below leaves ExitCode unchanged and writes no trace.
                Utils.ExceptionError2(response, v_message, ExitCodeEnum.ConnectionFailed.GetHashCode());

                Utils.ShowMsg($"WebException: {webEx.Message}\n{webEx.InnerException}\n{v_message}", MessageType.Debug, "" );

                //guarda el error en el archivo .log
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"WebExcep-" + webEx.Message}";
                    Utils.WriteFileTrace(oWriter2, msg);
                }

                return response;
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", MessageType.Debug, "");

                response.Message = $"Error al consultar los datos del Serial. {ex.Message}";
                response.Success = false;
            }
            finally
            {
                responseStream?.Dispose();
            }

            // Reached by the success path, the empty-list path, a non-200 success status and the
            // general catch.
            return response;
        }
        /// <summary>
        /// Looks up the serial for response.nit with a GET to the decrypted base address plus
        /// ?nit=&lt;nit&gt;, sending sToken in the auth header. The body is read as a ResponseNit.
        /// When its status is true, the first serial is appended to the B file; with
        /// ShowResultInFile on, the object is also written as JSON to the A file and as five
        /// labelled lines appended to the B file. Status false gives FileNotFound, and a
        /// WebException calls Utils.ExceptionError3 with ConnectionFailed.
        /// </summary>
        public static AppResponse3 GetSerialCliente(AppResponse3 response, StreamWriter oWriter3, string sToken, string sFileName)
        {
            Stream responseStream = null;
            try
            {

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Primer intento de llamado a TOKEN Serial"}";
                    Utils.WriteFileTrace(oWriter3, msg);
                }

                // Invoice3 only carries the nit into the query string; no request body is sent.
                Invoice3 dataToSend = new Invoice3();
                dataToSend.nit = response.nit;
                Utils.ShowMsg($"Nit a consultar en Nexaro: {response.nit}", MessageType.Debug, "");

                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create($"{AesEncryptor.Decrypt("rMK/REiYXZdYGZ66iWwydkxrNXa8pKp544CZiUjp0TioLwIMaZjMzR7y/Vmy81hjLOCcUfdnyO8v3ulyoJDO8Q==")}?nit={dataToSend.nit}");


                httpWebRequest2.ContentType = "application/json";
                httpWebRequest2.Headers["auth"] = sToken;
                // This GET writes no body and does not assign
                // ServicePointManager.SecurityProtocol. It uses the process-wide value in effect,
                // including one set by an earlier GetTokenSerial or GetBalanceSerial call.
                httpWebRequest2.Method = "GET";

                var httpResponse2 = (HttpWebResponse)httpWebRequest2.GetResponse();
                using (new StreamReader(httpResponse2.GetResponseStream()))
                {
                    Utils.ShowMsg($"Respuesta de Nexaro: {httpResponse2.StatusCode}", MessageType.Debug, "");
                    if (httpResponse2.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = httpResponse2.GetResponseStream();
                        using (var oReader = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string v_return = oReader.ReadToEnd();
                            Utils.ShowMsg($"Contenido respuesta {v_return}", MessageType.Debug, "");

                            // An empty body deserializes to null, so reading status throws and the
                            // general catch reports it.
                            var myDeserializedClass = JsonConvert.DeserializeObject<ResponseNit>(v_return);

                            if (myDeserializedClass.status == true)
                            {

                                string linea = string.Empty;

                                //guarda el serial en B.txt
                                StreamWriter fileB = File.AppendText(sFileName.Substring(0, sFileName.Length - 4).Trim() + "B.txt");

                                // Only the first entry of the serial collection is used. An empty
                                // or null collection throws into the general catch before this
                                // line is written.
                                linea = "Serial:" + myDeserializedClass.serial[0].Serial;
                                fileB.WriteLine(linea);

                                fileB.Close();

                                Utils.ShowMsg($"Archivo creado: {sFileName.Substring(0, sFileName.Length - 4).Trim() + "B.txt"} con registro: {linea}", MessageType.Debug, "");

                                //guarda el resultado en archivo A.txt
                                if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultInFile") == true)
                                {

                                    var jsonData = "";
                                    // Unlike the B path above, this name is not trimmed before
                                    // A.txt is added.
                                    string fullName = sFileName.Substring(0, sFileName.Length - 4) + "A.txt";


                                    StreamWriter file = new StreamWriter(fullName, false);
                                    jsonData = JsonConvert.SerializeObject(myDeserializedClass);
                                    jsonData = Utils.RemoveAccentMark(jsonData);
                                    file.Write(jsonData);

                                    file.Flush();
                                    file.Close();

                                    // This writer appends to the B file, not the A file. With
                                    // ShowResultInFile on, B therefore holds the Serial line
                                    // written above followed by Status, Msg, Serial, Nit and Name.
                                    StreamWriter fileA = File.AppendText(sFileName.Substring(0, sFileName.Length - 4) + "B.txt");

                                    linea = $"Status:{myDeserializedClass.status}";
                                    fileA.WriteLine(linea);

                                    linea = "Msg:" + myDeserializedClass.msg;
                                    fileA.WriteLine(linea);

                                    linea = "Serial:" + myDeserializedClass.serial[0].Serial;
                                    fileA.WriteLine(linea);

                                    linea = "Nit:" + myDeserializedClass.serial[0].Nit;
                                    fileA.WriteLine(linea);

                                    linea = "Name:" + myDeserializedClass.serial[0].Name;
                                    fileA.WriteLine(linea);

                                    fileA.Close();
                                }


                                response.Success = true;
                            }
                            else
                            {

                                // A false status from the service is reported with the same
                                // missing-serial message and FileNotFound code used by the balance
                                // lookup.
                                response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                                response.Message = "Error al consultar datos de Serial - SERIAL no encontrado en la base de Saldos";
                                response.Success = false;
                            }
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                string v_message = $@"Error al consultar los datos del Serial. " + Utils.ConvertWebException(webEx);
                response.Message = v_message;

                // ConnectionFailed is recorded only for WebException; the general catch leaves
                // ExitCode as it was and writes no trace.
                Utils.ExceptionError3(response, v_message, ExitCodeEnum.ConnectionFailed.GetHashCode());

                Utils.ShowMsg($"WebException: {webEx.Message}\n{webEx.InnerException}\n{v_message}", MessageType.Debug, "");

                //guarda el error en el archivo .log
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"WebExcep-" + webEx.Message}";
                    Utils.WriteFileTrace(oWriter3, msg);
                }

                return response;
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", MessageType.Debug, "");

                response.Message = $"Error al consultar los datos del Serial. {ex.Message}";
                response.Success = false;
            }
            finally
            {
                responseStream?.Dispose();
            }

            return response;
        }
        /// <summary>
        /// Reads the first two lines of the file at response.ArchivoDatos and inserts the
        /// EncryptStr.GetMD5 result of the second line into the first wherever %%% appears. That
        /// text is Base64-encoded with EncryptStr.EncodeStrToBase64 and appended to the B file as
        /// JsonBase64:&lt;value&gt;. No network call is made. Success becomes true, with ExitCode
        /// OK, only when both lines are non-empty after trimming.
        /// </summary>
        public static AppResponse4 GetEncoding(AppResponse4 response, StreamWriter oWriter4, string sFileName)
        {
            Stream responseStream = null;
            // Set up front so every path that does not reach the success branch reports failure.
            response.Success = false;
            try
            {

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Ejecutando encoding64 del json y la firma"}";
                    Utils.WriteFileTrace(oWriter4, msg);
                }

                if (File.Exists(response.ArchivoDatos))
                {
                    // Only the first two lines are read; any further lines are ignored.
                    StreamReader objReader = new StreamReader(response.ArchivoDatos);
                    string sLine1 = "";
                    string sLine2 = "";

                    // ReadLine returns null when the file has fewer lines, so Trim throws and the
                    // general catch reports the error.
                    sLine1 = objReader.ReadLine().Trim();
                    sLine2 = objReader.ReadLine().Trim();
                    objReader.Close();
                    if (sLine1 != "" && sLine2 != "")
                    {

                        // Example: the lines {"sig":"%%%"} and abc give {"sig":"<GetMD5 of abc>"},
                        // which is then Base64-encoded. If the first line has no %%%, the hash is
                        // unused and the line is encoded unchanged.
                        string accessToken = EncryptStr.GetMD5(sLine2);
                        string newJsonBase64 = EncryptStr.EncodeStrToBase64(sLine1.Replace("%%%", accessToken.Trim())).Trim();

                        string linea = "";

                        //guarda el codigo ase64 para que el portal WIX lo lea
                        StreamWriter fileW = File.AppendText(sFileName.Substring(0, sFileName.Length - 4).Trim() + "B.txt");
                        linea = $"JsonBase64:{newJsonBase64}";
                        fileW.WriteLine(linea);
                        fileW.Close();

                        //guarda el resultado en archivo A.txt
                        if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultInFile") == true)
                        {
                            // With ShowResultInFile set, the A file is overwritten with the same
                            // JsonBase64 line.
                            string fullName = sFileName.Substring(0, sFileName.Length - 4) + "A.txt";

                            StreamWriter file = new StreamWriter(fullName, false);
                            file.Write(linea);

                            file.Flush();
                            file.Close();
                        }


                        response.Success = true;
                        response.ExitCode = ExitCodeEnum.OK.GetHashCode();
                    }
                    else
                    {
                        // Either line being empty after trimming fails with LoadDocumentException.
                        response.ExitCode = ExitCodeEnum.LoadDocumentException.GetHashCode();
                        response.Message = $"Error al generar el Json Base64 - las cadenas Json y/o Firma estan vacias";
                        response.Success = false;
                    }
                }
                else
                {
                    // A missing data file fails with FileNotFound, and no output file is touched.
                    response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                    response.Message = $"Error al generar el Json Base64 - No existe el archivo de datos a encryptar";
                    response.Success = false;
                }

            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", MessageType.Debug, "");

                // ExitCode is not changed here, so it keeps the value the caller set.
                response.Message = $"Error al consultar los datos del Archivo. {ex.Message}";
                response.Success = false;
            }
            finally
            {
                responseStream?.Dispose();
            }

            return response;
        }
        /// <summary>
        /// Loads the XML file named in response.FileXml, gets the value for response.TagXml through
        /// XmlUtils.ExtractXmlData, and appends a non-empty value to a file named from sFileName.
        /// With ShowResultInFile on, it also overwrites an xmlA file with that value. A missing
        /// file gives FileNotFound and an empty value gives LoadDocumentException. Read and parse
        /// failures go to the general catch.
        /// </summary>
        public static AppResponse5 GetTagValueXml(AppResponse5 response, StreamWriter oWriter5, string sFileName)
        {
            Stream responseStream = null;
            string xmlWithEncoding = string.Empty;
            response.Success = false;
            try
            {

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"Ejecutando encoding64 del json y la firma"}";
                    Utils.WriteFileTrace(oWriter5, msg);
                }

                //No existe el archivo XML
                if (!File.Exists(response.FileXml.Trim()))
                {
                    Utils.ShowMsg($"No existe el archivo XML\r\nvuelve a intentarlo. ", MessageType.Error, "");

                    //guarda en el log
                    string msg = $"{DateTime.Now.ToString("HH:mm:ss")} => title:{"LannoNex"} -- msg:{"No existe el archivo XML"}";
                    Utils.WriteFileTrace(oWriter5, msg);

                    response.Message = "No existe el archivo XML\r\nvuelve a intentarlo. ";
                    response.Success = false;
                    response.ExitCode = ExitCodeEnum.FileNotFound.GetHashCode();
                    return response;
                }

                //Tomas el Tag que se solicita
                XmlDocument document = new XmlDocument();
                // With XmlResolver set to null, the document does not resolve external resources,
                // such as DTDs or external entities, while loading.
                document.XmlResolver = null;
                string xmlIn = System.IO.File.ReadAllText(response.FileXml.Trim());


                // The raw text passes through XmlUtils.XMLEncodeReservedCharacters with
                // EncodeTypeEnum.Text, so LoadXml parses that method's output rather than the file
                // as stored.
                xmlWithEncoding = XmlUtils.XMLEncodeReservedCharacters(xmlIn, EncodeTypeEnum.Text);

                // Content that is not well-formed XML makes LoadXml throw XmlException, which the
                // general catch reports.
                document.LoadXml(xmlWithEncoding);

                Utils.ShowMsg($"load XML", MessageType.Debug, "");
                // This trace write and the one after ExtractXmlData ignore saveTraceInFile, and
                // both write the fixed text load XML; the tag and its value reach only ShowMsg.
                Utils.WriteFileTrace(oWriter5, $"load XML");

                string tagValue = XmlUtils.ExtractXmlData(document, response.TagXml);


                Utils.ShowMsg($"tag: { response.TagXml} Value: {tagValue}", MessageType.Debug, "");
                Utils.WriteFileTrace(oWriter5, $"load XML");

                if (tagValue != "")
                {
                    // Substring(0, sFileName.Length) keeps the whole name, extension included, so
                    // req.txt gives req.txtxml.txt. The file is appended to, one trimmed value per
                    // line.
                    StreamWriter file = File.AppendText(sFileName.Substring(0, sFileName.Length).Trim() + "xml.txt");
                    file.WriteLine(tagValue.Trim());
                    file.Close();


                    if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultInFile") == true)
                    {
                        // Here the last four characters are dropped, so req.txt gives reqxmlA.txt,
                        // which is overwritten on each call.
                        string fullName = sFileName.Substring(0, sFileName.Length - 4) + "xmlA.txt";

                        StreamWriter file2 = new StreamWriter(fullName, false);

                        file2.Write(tagValue.Trim());
                        file2.Flush();
                        file2.Close();
                    }


                    response.Success = true;
                    response.ExitCode = ExitCodeEnum.OK.GetHashCode();
                }
                else
                {
                    response.ExitCode = ExitCodeEnum.LoadDocumentException.GetHashCode();
                    response.Message = $"Error al obtener el tag value - el tag no existe o el valor esta vacio";
                    response.Success = false;
                }

            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", MessageType.Debug, "");

                // ExitCode keeps its earlier value here, while Message and Success report the
                // failure.
                response.Message = $"Error al consultar los datos del Archivo. {ex.Message}";
                response.Success = false;
            }
            finally
            {
                responseStream?.Dispose();
            }

            return response;
        }
    }
}
