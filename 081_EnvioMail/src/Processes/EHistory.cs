/*
 * Fetches email delivery history, blacklist and other lookups from an HTTP service and writes the
 * records to pipe-delimited text files derived from a caller-named response file. HistoryEMail
 * checks that a query name is present, calls RequestEmailHistory with the query name, ID, output
 * file path and token, and copies the outcome into an AppResponse1. RequestEmailHistory builds a
 * GET URL from the query name plus the trimmed ID and parses the JSON into ResponseHistorial. It
 * translates each event name into Spanish through General and appends one line per recipient
 * event. Failures inside its try block come back with bSucessH false rather than as exceptions.
 */
using Newtonsoft.Json;
using EnvioMail.Enums;
using EnvioMail.Language;
using EnvioMail.Models;
using EnvioMail.Utilities;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace EnvioMail.Processes
{
    class EHistory
    {
        /// <summary>
        /// The history result passes through an AppResponse first and is then copied into a new
        /// AppResponse1. On success, ExitCode is 0, because RequestEmailHistory leaves its status
        /// code unset in that case.
        /// </summary>
        public static async Task<AppResponse1> HistoryEMail(AppResponse1 response)
        {
            bool activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            Utils.WriteLog("-----Iniciando Registro HistoryEMail-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);
            AppResponse returnResponse = new AppResponse();
            Utils.ShowMsg("Solicitando Historial de correos enviados", ConnectorEnum.MessageType.Debug, "");
            ParameterResponseH ResponseHistoryEmail = new ParameterResponseH();
            try
            {

                // Only the query name is checked here; RequestEmailHistory rejects an empty ID
                // itself.
                if (!string.IsNullOrEmpty(response.DatoConsulta ))
                {
                    Utils.ShowMsg("0.04  Entro por no nulo ni vacio, va a solicitar el historial de envio de correos", ConnectorEnum.MessageType.Debug, "");
                    ResponseHistoryEmail = await RequestEmailHistory(response.DatoConsulta, response.IDConsulta, response.FileResponse, response.Token);
                    if (ResponseHistoryEmail.bSucessH == true)
                    {
                        Utils.ShowMsg(string.Format("Historial recibido correctamente - Respuesta {0}", ResponseHistoryEmail.sMessageH), ConnectorEnum.MessageType.Debug, "");
                        returnResponse.Success = true;
                        returnResponse.Message = string.Format("Historial recibido correctamente - Respuesta {0}", ResponseHistoryEmail.sMessageH);
                        returnResponse.MessageTech = ResponseHistoryEmail.sMessageTechH;
                        returnResponse.ExitCode = ResponseHistoryEmail.iStatusCodeH;
                    }
                    else
                    {
                        Utils.ShowMsg(string.Format("Error Historial de correo - Respuesta: {0}", ResponseHistoryEmail.sMessageH), ConnectorEnum.MessageType.Debug, "");
                        returnResponse.Success = false;
                        returnResponse.Message = string.Format("Error Historial de correo - Respuesta: {0}", ResponseHistoryEmail.sMessageH);
                        returnResponse.MessageTech = ResponseHistoryEmail.sMessageTechH;
                        returnResponse.ExitCode = ResponseHistoryEmail.iStatusCodeH;
                    }
                }
                else
                {


                    // With no query name, RequestEmailHistory is never called, so MessageTech is
                    // null and ExitCode is 0 from the fresh ParameterResponseH. The empty query
                    // name is appended to the message.
                    Utils.ShowMsg("Error Historial de correo: No se encontró el funcion de historial de correo", ConnectorEnum.MessageType.Debug, "");
                    General.RegisterLog(response.TypeOperation, "No se realizó el historial del correo. Por favor verifica los datos de la funcion, para completar el proceso.", response.DatoConsulta, false);
                    returnResponse.Success = false;
                    returnResponse.Message = "Error solicitando la funcion del historial del correo: No se encontró la funcion de correo" + response.DatoConsulta;
                    returnResponse.MessageTech = ResponseHistoryEmail.sMessageTechH;
                    returnResponse.ExitCode = ResponseHistoryEmail.iStatusCodeH;
                }

                Utils.WriteLog("-----Finalizado funcion HistoryEMail-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);


                return new AppResponse1
                {
                    Success = returnResponse.Success,
                    Message = returnResponse.Message,
                    MessageTech = returnResponse.MessageTech,
                    ExitCode = returnResponse.ExitCode

                };
            }
            catch (Exception e)
            {
                // Any exception reaching here, including one from the output files, is reported
                // with the OperationCodeNotFound hash code and an empty MessageTech.
                Utils.ShowMsg("Excepcion HistoryEMail: " + e.Message, ConnectorEnum.MessageType.Debug, "");
                return new AppResponse1
                {
                    Success = false,
                    Message = "Excepcion HistoryEMail: " + e.Message,
                    MessageTech = "",
                    ExitCode = ConnectorEnum.ExitCodeEnum.OperationCodeNotFound.GetHashCode(),
                };
            }

        }


        /// <summary>
        /// On success, bSucessH is true but sMessageH stays empty and iStatusCodeH stays 0; the
        /// records go to files, not into the return value. strFileResponse must have at least four
        /// characters, normally ending in an extension such as .txt, because its last four
        /// characters are cut off before the HA.txt and HB.txt suffixes are added.
        /// </summary>
        public static async Task<ParameterResponseH> RequestEmailHistory(string strDatoConsulta, string strIDConsulta, string strFileResponse, string strToken)
        {
            bool activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            bool bSucessH = false;
            string sMessageH = string.Empty;
            string sMessageTechH = string.Empty;
            int iStatusCodeH = 0;            
            AppResponse1 response1 = new AppResponse1();
            AppResponse2 response2 = new AppResponse2();
 
            // Validar parámetros obligatorios
            if (string.IsNullOrEmpty(strDatoConsulta) || string.IsNullOrEmpty(strIDConsulta) )
            {
                bSucessH = false;
                sMessageH = "Funcion y ID de consulta son obligatorios";
                return new ParameterResponseH
                {
                    bSucessH = bSucessH,
                    sMessageH = sMessageH,
                    sMessageTechH = sMessageTechH,
                    iStatusCodeH = ConnectorEnum.ExitCodeEnum.OperationCodeNotFound.GetHashCode()
                };
            }
            try
            {

                string KeyConsulta = "";

                // Three exact, case-sensitive names select UrlCrossApi paths. Any other name,
                // including misspellings, goes to the UrlBalanceApi auth path.
                switch (strDatoConsulta)
                {
                    case "GetGroupId":
                        KeyConsulta = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/history/getGroupId/";
                        break;
                    case "GetExternalSendId":
                        KeyConsulta = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/history/get/";
                        break;
                    case "GetBlackList":
                        KeyConsulta = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/blacklist/";
                        break;
                    default:
                        KeyConsulta = AppConfigUtils.GetGlobalSetting("UrlBalanceApi") + "/api/auth/";
                        break;
                }

                Invoice invoice = new Invoice();
                invoice.sGroupID = strIDConsulta.Trim();
                // The trimmed ID is appended directly to the trimmed base. For example,
                // "GetGroupId" with ID " 55 " requests UrlCrossApi followed by
                // /cross/api/history/getGroupId/55. The Invoice object only carries that ID.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}{1}", KeyConsulta.Trim(), invoice.sGroupID));
                httpWebRequest.ContentType = "application/json";
                // The token is sent in a header named auth, not in Authorization.
                httpWebRequest.Headers["auth"] = strToken;
                httpWebRequest.Method = "GET";
                // Allows TLS 1.0, 1.1 and 1.2 process-wide, replacing the TLS 1.2-only value that
                // SendEmail sets on the same global property.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // HttpWebRequest raises WebException for error statuses, so those reach the catch
                // together with their body. The else branch below only sees non-200 answers that
                // did not throw.
                HttpWebResponse httpResponse = (HttpWebResponse)await httpWebRequest.GetResponseAsync();
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    Utils.ShowMsg("1.07.  Respuesta httpWebRequest: OK ", ConnectorEnum.MessageType.Debug, "");
                    Utils.WriteLog("1.07. Respuesta httpWebRequest: OK ", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);
                    Stream content = httpResponse.GetResponseStream();
                    using (var reader = new StreamReader(content))
                    {
                        string newContent = reader.ReadToEnd();
                        var responseModel = JsonConvert.DeserializeObject<ResponseHistorial>(newContent);
                        // An empty history list is reported as FileNotFound with a group-not-found
                        // message, and no file is written.
                        if (responseModel.Historys.Count > 0)
                        {
                            #region Registros de envio individuales
                            // The output name replaces the last four characters with HA.txt, so
                            // resp.txt becomes respHA.txt. AppendText keeps earlier content, so
                            // repeated calls accumulate lines in the same file.
                            StreamWriter oWriterZ = File.AppendText(strFileResponse.Substring(0, strFileResponse.Length - 4).Trim() + "HA.txt");
                            string sLineA = "";
                            string sLineB = "";
                            string sTraslate = "";

                            //Reporte de salida - Delimitado
                            int iCount = responseModel.Historys.Count;

                            for (int i =0; i < iCount; i++)
                            {

                                sLineA = "";        // Iniciar la variable de la cabecera
                                // The event name is translated in two steps: "Read" becomes 907,
                                // then "Leido". Unknown names become 959, then "Sin definir".
                                sTraslate = General.GetEventMessageES(General.GetEventMessageIDEN(responseModel.Historys[i].Event)); // Traslate Response
                                // The header part holds group ID, translated event, date, time,
                                // success flag and error. The recipient part adds email, event,
                                // date and time, giving ten pipe-separated fields per line.
                                sLineA = Null.NullToString(responseModel.Historys[i].GroupId) + "|" +
                                         Null.NullToString(sTraslate) + "|" +
                                         Null.NullToString(responseModel.Historys[i].Date.Substring(0, 10)) + "|" + // Date to String - 10
                                         Null.NullToString(responseModel.Historys[i].Date.Substring(11, 13)) + "|" + // Time to String   - 13
                                         Null.NullToString(responseModel.Historys[i].Success) + "|" + // Bool Log
                                         Null.NullToString(responseModel.Historys[i].Error);

                                #region Responder historial de envios

                                sLineB = "";
                                // One line is written per recipient event. A history entry with no
                                // HistoryData produces no line at all.
                                foreach (HistoryDatum dhistory in responseModel.Historys[i].HistoryData)
                                {
                                    sTraslate = General.GetEventMessageES(General.GetEventMessageIDEN(dhistory.Event));  // Traslate Response
                                    sLineB = Null.NullToString(dhistory.Email) + "|" +
                                             Null.NullToString(sTraslate) + "|" +
                                             Null.NullToString(dhistory.EventDate)  + "|" +
                                             Null.NullToString(dhistory.EventTime);        

                                    oWriterZ.WriteLine(sLineA.Trim() + "|" + sLineB.Trim()); 
                                }
                                #endregion
                            }

                            // Closing flushes the buffered lines to disk.
                            oWriterZ.Close();
                            #endregion
                            // When ShowResultInFile is on, the whole parsed response is rewritten
                            // as JSON with accent marks removed to the HB.txt file. That file is
                            // overwritten each time, unlike the appended HA.txt.
                            if (AppConfigUtils.GetGlobalSettingBoolean("ShowResultInFile"))
                            {
                                string FileName = strFileResponse.Substring(0, strFileResponse.Length - 4) + "HB.txt";
                                StreamWriter oWriterA = new StreamWriter(FileName, false);
                                var json = JsonConvert.SerializeObject(responseModel);
                                json = Utils.RemoveAccentMark(json);
                                oWriterA.Write(json);
                                oWriterA.Flush();
                                oWriterA.Close();
                            }
                            bSucessH = true;
                        }
                        else
                        {
                            iStatusCodeH = ConnectorEnum.ExitCodeEnum.FileNotFound.GetHashCode();
                            sMessageH = "Error al consultar Historial de envios de correos - GroupID no encontrado en la base de datos";                                
                             
                            bSucessH = false;
                        }
                    }
                }
                else
                {
                    // A non-200 status that did not throw is reported the same way as an empty
                    // history.
                    iStatusCodeH = ConnectorEnum.ExitCodeEnum.FileNotFound.GetHashCode();
                    sMessageH = "Error al consultar Historial de envios de correos - GroupID no encontrado en la base de datos";

                    
                    bSucessH = false;
                }

            }
            catch (WebException e)
            {
                // Both WebException cases report the LoadDocumentException value.
                iStatusCodeH = ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode();
                // Response is null when no HTTP answer arrived, for example on a connection
                // failure, so the exception's own text becomes both messages.
                if (e.Response == null)
                {
                    sMessageH = e.Message;
                    sMessageTechH = e.Message;
                    bSucessH = false;
                }
                else
                using (WebResponse wResponse = e.Response)
                {
                    // The server's error body becomes both the user message and the technical
                    // message.
                    HttpWebResponse httpResponse = (HttpWebResponse)wResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = wResponse.GetResponseStream())
                    using (var reader = new StreamReader(data))
                    {
                        string errorBody = reader.ReadToEnd();
                        string errorMsg = "Error Archivo: " + errorBody;
                        Utils.ExceptionError2(response2, errorMsg, ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
                        sMessageH = errorBody;
                        sMessageTechH = errorBody;
                        bSucessH = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers malformed JSON, a too-short Date, a too-short file name and file I/O
                // errors. The text is prefixed with "Excepcion correo".
                string exceptionMessage = "Excepcion correo " + ex.Message;
                string errorMsg = "Error Archivo: " + exceptionMessage;
                Utils.ExceptionError2(response2, errorMsg, ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
                iStatusCodeH = ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode();
                sMessageH = exceptionMessage;
                sMessageTechH = exceptionMessage; 
                bSucessH = false;
            }
            finally
            {
                // Runs after validation on every path, including after exceptions.
                Utils.WriteLog("-----Finalizado RequestEmailHistory-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);
            }
            return new ParameterResponseH
            {
                bSucessH = bSucessH,
                sMessageH = sMessageH,
                sMessageTechH = sMessageTechH,
                iStatusCodeH = iStatusCodeH
            };

        }

    }
}
