/*
 * Sends one email through an HTTP mail service and turns the outcome into an application response.
 * MainSendEmail checks that a recipient address exists, passes the request fields to SendEmail,
 * and copies the returned success flag, messages and status code into a new AppResponse. SendEmail
 * reads the ProcessSend setting to pick a QA or production endpoint and an API version. It then
 * builds an EmailRequest with an HTML body, a composed subject and optional file attachments,
 * posts it as JSON and maps the HTTP answer to a ParameterResponse. MainSendEmail turns any
 * exception that reaches it into a response with Success false.
 */
using Newtonsoft.Json;
using EnvioMail.Enums;
using EnvioMail.Models;
using EnvioMail.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EnvioMail.Language;

namespace EnvioMail.Processes
{
    class EDocument
    {


        /// <summary>
        /// Only ContactEMail is checked here; SendEmail separately requires the contact name and
        /// valid ProcessSend letters. ExitCode is copied from SendEmail's status code, which is the
        /// HTTP status whenever the service answered.
        /// </summary>
        public static async Task<AppResponse> MainSendEmail(AppResponse response)
        {
            bool activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            Utils.WriteLog("-----Iniciando Registro MainSendEmail-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);
            AppResponse returnResponse = new AppResponse();
            Utils.ShowMsg("Enviando correo", ConnectorEnum.MessageType.Debug, "");
            ParameterResponse ResponseSendEmail = new ParameterResponse();
            try
            {

                if (!string.IsNullOrEmpty(response.ContactEMail))
                {
                    Utils.ShowMsg("0.09  entro por correo no nulo ni vacio, va a ejecutar el envio ", ConnectorEnum.MessageType.Debug, "");
                    // The argument order must match SendEmail's parameter list: contact name,
                    // contact address, subject, sender name, sender address, body, attachment-list
                    // path, then the comma-separated ID string.
                    ResponseSendEmail = await SendEmail(response.Contact, response.ContactEMail, response.SubjectEMail, response.Sender, response.SenderEMail, response.BodyEMail, response.AttachmentsPath,  response.IDEnvioEMail);
                    if (ResponseSendEmail.bSucess == true)
                    {
                        Utils.ShowMsg(string.Format("Correo enviado correctamente - Respuesta {0}", ResponseSendEmail.sMessage), ConnectorEnum.MessageType.Debug, "");
                        returnResponse.Success = true;
                        returnResponse.Message = string.Format("Correo enviado correctamente - Respuesta {0}", ResponseSendEmail.sMessage);
                        returnResponse.MessageTech = ResponseSendEmail.sMessageTech;
                        returnResponse.ExitCode = ResponseSendEmail.iStatusCode;
                    }
                    else
                    {
                        Utils.ShowMsg(string.Format("Error enviando correo - Respuesta: {0}", ResponseSendEmail.sMessage), ConnectorEnum.MessageType.Debug, "");
                        returnResponse.Success = false;
                        returnResponse.Message = string.Format("Error enviando correo - Respuesta: {0}", ResponseSendEmail.sMessage);
                        returnResponse.MessageTech = ResponseSendEmail.sMessageTech;
                        returnResponse.ExitCode = ResponseSendEmail.iStatusCode;
                    }
                }
                else
                {


                    // With no address SendEmail is never called, so MessageTech and ExitCode come
                    // from the freshly created ParameterResponse, which holds null and 0.
                    Utils.ShowMsg("Error enviando email: No se encontró el Email del destinatario", ConnectorEnum.MessageType.Debug, "");
                    // The failure is also written to the log file through General.RegisterLog,
                    // keyed by TypeOperation.
                    General.RegisterLog(response.TypeOperation, "No se realizó el envío del correo. Por favor verifica los datos del destinatario, para completar el proceso.",  response.ContactEMail, false);
                    returnResponse.Success = false;
                    returnResponse.Message = "Error enviando email: No se encontró el Email del destinatario";
                    returnResponse.MessageTech = ResponseSendEmail.sMessageTech;
                    returnResponse.ExitCode = ResponseSendEmail.iStatusCode;
                }

                Utils.WriteLog("-----Finalizado Registro MainSendEmail-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);


                return new AppResponse
                {
                    Success = returnResponse.Success,
                    Message = returnResponse.Message,
                    MessageTech = returnResponse.MessageTech,
                    ExitCode = returnResponse.ExitCode

                };
            }
            catch (Exception e)
            {
                // The exit code here is the hash code of the OperationCodeNotFound enum member,
                // and MessageTech is empty.
                Utils.ShowMsg("Excepcion MainSendEmail " + e.Message, ConnectorEnum.MessageType.Debug, "");
                return new AppResponse
                {
                    Success = false,
                    Message = "Excepcion MainSendEmail " + e.Message,
                    MessageTech = "",
                    ExitCode = ConnectorEnum.ExitCodeEnum.OperationCodeNotFound.GetHashCode(),
                };
            }
           
        }

        /// <summary>
        /// Returns bSucess true only when the service answers with a 2xx status. strIDEnvioEMail
        /// must hold at least two comma-separated parts: the first builds the external send ID, and
        /// the second builds the group ID and the Serial header. When strAttachmentsPath is given,
        /// it names a text file that lists one attachment path per line; it is not itself attached.
        /// </summary>
        public static async Task<ParameterResponse> SendEmail(string strContact, string strContactEMail, string strSubjectEMail, string strSender,  string strSenderEMail, string strBodyEMail, string strAttachmentsPath, string strIDEnvioEMail)
        {
            bool activeLog = AppConfigUtils.GetGlobalSettingBoolean("activeLog");
            Utils.ShowMsg("0.1. Ingreso ", ConnectorEnum.MessageType.Debug, "");

            Utils.ShowMsg("0.2. Escribio log ", ConnectorEnum.MessageType.Debug, "");

            // Repsonse configuration
            bool bSucess = false;
            string sMessage = string.Empty;
            string sMessageTech = string.Empty;
            string strVersion = string.Empty;
            string strVersionMail = string.Empty;
            int iStatusCode= 0;            
            string url = string.Empty;
            AppResponse response = new AppResponse();

            // Extraccion del paramtero Regular Expression para validad emails
            string RegularExpression_Email = AppConfigUtils.GetGlobalSetting("RegularExpression_Email");

            // Splits ProcessSend into its letters and its digits regardless of position, dropping
            // any other character. For example, "QS2" gives strVersionMail "QS" and strVersion
            // "2", and "P-S-3" gives "PS" and "3".
            string strProcessSend = AppConfigUtils.GetGlobalSetting("ProcessSend");
            foreach (char c in strProcessSend)
            {
                if (Char.IsLetter(c))
                    strVersionMail = strVersionMail + c;

                if (Char.IsDigit(c))
                        strVersion = strVersion + c;
            }

            // Returns before any request is built when the contact name or address is empty, or
            // when the letters are neither QS nor PS. Both causes get the same message text and
            // the OperationCodeNotFound value as status. This return happens outside the try, so
            // the closing log line in finally is not written.
            if (!(!string.IsNullOrEmpty(strContact) && !string.IsNullOrEmpty(strContactEMail)) || (strVersionMail != "QS" &&  strVersionMail != "PS"))
                {
                    bSucess = false;
                    sMessage = "Email y Nombre de contacto son obligatorios";
                    return new ParameterResponse
                        {
                            bSucess = bSucess,
                            sMessage = sMessage,
                            sMessageTech = sMessageTech,
                            iStatusCode = ConnectorEnum.ExitCodeEnum.OperationCodeNotFound.GetHashCode()
                        };

            }
            try
            {
                EmailRequest emailRequest = new EmailRequest();
                string externalSendID = string.Empty;
                string sGroupID = string.Empty;
                string sjson = string.Empty;
                url = string.Empty;

                
                #region url
                // QS selects the UrlCrossApiQA base and PS selects UrlCrossApi. The digits 1, 2
                // and 3 choose the unversioned, v2 or v3 path. For example, QS2 gives
                // UrlCrossApiQA followed by /cross/api/v2/send/mail. Any other digit string leaves
                // url empty.
                if (strVersionMail == "QS")
                {
                    if (strVersion == "1")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApiQA") + "/cross/api/send/mail"; //v1
                    }

                    if (strVersion == "2")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApiQA") + "/cross/api/v2/send/mail";
                    }

                    if (strVersion == "3")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApiQA") + "/cross/api/v3/send/mail";
                    }
                }
                #endregion

                if (strVersionMail  == "PS")
                {
                    if (strVersion == "1")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/send/mail";  // v1
                    }

                    if (strVersion == "2")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/v2/send/mail";
                    }

                    if (strVersion == "3")
                    {
                        url = AppConfigUtils.GetGlobalSetting("UrlCrossApi") + "/cross/api/v3/send/mail";
                    }

                }

                #region Envio x email v. 1, 2 y 3

                // From here on, strVersion is only the footer label: "2" becomes "v2.0", shown
                // next to the letters.
                strVersion = "v" + strVersion + ".0";
                // MSLanguageProvider supplies the no-reply line and the disclaimer, which fill
                // slots {1} and {2} of the body template.
                string strDontReply = MSLanguageProvider.GetMessage(23354, "This is an informational email, please do not reply to this message.");
                string strDiclaimer = MSLanguageProvider.GetMessage(23355, "DISCLAIMER: The information contained within is solely for the person to whom this message is directed,<BR/>which may contain sensitive data and / or private material.<BR/>Any review, retransmission, dissemination or use thereof, and any action taken in respect to the information<BR/>by persons or entities other than the original purpose of it is illegal.<BR/>If you receive this message in error, please let us know and delete it from your system.");
                // Template slots are {0} the caller's body, {1} the no-reply line, {2} the
                // disclaimer, {3} the version label such as v2.0 and {4} the letters such as QS.
                // The template must contain no other braces, or string.Format throws.
                string strBody = @"<div><table style=""width: 700px; background-color: #fefefe""><tbody><tr><td></td></tr><tr><td colspan='2'><p>{0}</p><br/><br/><p>{1}</p><span style=""font-size: 8pt; ""><br/><p>{2}</p></span></td></tr><tr><td colspan='2'><p align=""right""><br/><span style=""font-size: 7pt; color: #0000ff"">Powered by FENSATIX {3}-{4}</span></p></td></tr></tbody></table></div>";
                // CRLF is replaced before lone LF and CR, so a Windows line break becomes one
                // <br/> rather than two.
                string strBodyEMail1 = strBodyEMail.Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
                string strBody1 = string.Format(strBody, strBodyEMail1, strDontReply, strDiclaimer, strVersion, strVersionMail);
                // The From address and name are fixed. The caller's sender name only reaches the
                // subject, and the sender address is not used in the request.
                EmailIndividualRequest from = new EmailIndividualRequest("noreply@crossapi.example", "Fensatix S.A.S.");
                EmailIndividualRequest to = new EmailIndividualRequest(strContactEMail, strContact);


                // With fewer than two parts, the indexing below throws and the general catch ends
                // the send with bSucess false.
                string[] parametersID = strIDEnvioEMail.Split(',');

                // Generados el ID y GroupID para ser enviados al api
                externalSendID = "PYME-" + parametersID[0] +  "-" +  DateTime.Now.ToString("HHmmssfff");
                emailRequest.ExternalSendID = externalSendID;

                emailRequest.Source = "FensatixPyme";

                emailRequest.Country = "CO";
                // The whole second part is used here, including anything after its first hyphen.
                sGroupID = "PYME-" + parametersID[1];
                emailRequest.GroupId = sGroupID;
                // The subject is built from trimmed pieces: subject "Factura", contact "Cliente"
                // and sender "Ventas" give "Factura de Cliente, enviado por: Ventas". An empty
                // sender drops the last clause.
                emailRequest.Subject = strSubjectEMail.Trim();
                if (!string.IsNullOrEmpty(strContact))
                {
                    emailRequest.Subject = emailRequest.Subject.Trim() + " de " + strContact.Trim();
                }


                if (!string.IsNullOrEmpty(strSender))
                {
                    emailRequest.Subject = emailRequest.Subject.Trim() + ", enviado por: " + strSender.Trim();
                }

                emailRequest.TextPart = "";
                emailRequest.HTMLPart = strBody1;
                emailRequest.From = from;
                // To starts as an empty list, so Add works on a default-constructed request;
                // exactly one recipient is sent.
                emailRequest.To.Add(to);


                #region Validar si el fichero existe y adjuntarlo
                if (!string.IsNullOrEmpty(strAttachmentsPath))
                {
                    // Valida los permisos que tiene el usuario, sobre el archivo
                    Utils.GetAccess(strAttachmentsPath);
                    string strAttachs = string.Empty;
                    string pathFile = string.Empty;
                    string strContent = string.Empty;
                    // The list file is decoded as ISO-8859-1 and read whole before it is split.
                    StreamReader sr = new StreamReader(strAttachmentsPath, System.Text.Encoding.GetEncoding("iso-8859-1")); 
                    strAttachs = sr.ReadToEnd();
                    sr.Close();
                    #region agregar adjutos
                    // A list file that is empty or holds only whitespace adds no attachments, and
                    // the mail is still sent.
                    if (!string.IsNullOrEmpty(strAttachs.Trim()))
                    {
                        List<Attachment> attachments = new List<Attachment>();
                        // Only CRLF separates entries. RemoveEmptyEntries drops blank lines, and
                        // each remaining entry is trimmed before use.
                        string[] attachsList = strAttachs.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var item in attachsList)
                        {
                            pathFile = item.Trim();
                                                        
                            // The MIME type comes from the lower-cased extension, so .PDF and .pdf
                            // are treated alike. Other extensions fall to the default branch.
                            switch (Path.GetExtension(pathFile).ToLower())
                            {
                                case ".xlsx":
                                    strContent = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                                    break;
                                case ".docx":
                                    strContent = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                                    break;
                                case ".pdf":
                                    strContent = "application/pdf";
                                    break;
                                case ".txt":
                                    strContent = "text/plain";
                                    break;
                                default:
                                    strContent = "Solamente PDF, EXCEL, WORD o TEXT archivos son permitidos.";
                                    break;
                            }

                            // Each listed file is read whole into memory and Base64-encoded. A
                            // missing or unreadable file throws, and the general catch stops the
                            // send, so no email goes out if any attachment fails.
                            attachments.Add(new Attachment
                            {
                                ContentType = strContent.Trim(),
                                Filename = Path.GetFileName(pathFile).Trim(),
                                Base64Content = Convert.ToBase64String(File.ReadAllBytes(pathFile))                                
                            });
                        }
                        emailRequest.Attachments.AddRange(attachments);
                    }
                    #endregion
                }
                #endregion

                // Serialization happens only after all attachments are added, so the JSON carries
                // every Base64 payload.
                sjson = JsonConvert.SerializeObject(emailRequest);
                // Takes the leading digits before the first hyphen of the second ID part. For
                // example, "123456789012345-A" gives 15 digits; Remove(8, 1) drops the ninth digit
                // and leaves "12345678012345". Without a match, Serial is empty.
                Match vSerial = Regex.Match(parametersID[1], @"^\s*(\d+)-");
                var Serial = vSerial.Groups[1].Value;
                if (Serial.Length == 15)
                    Serial = Serial.Remove(8, 1);

                
                var httpClient = new HttpClient();
                var request = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = new StringContent(sjson, Encoding.UTF8, "application/json")
                };
                // The service credentials and the Serial value travel as request headers.
                // TryAddWithoutValidation skips header format checks.
                request.Headers.Remove("Authorization");
                request.Headers.TryAddWithoutValidation("Authorization", "YOUR_API_KEY");
                request.Headers.TryAddWithoutValidation("Cookie", "dtCookie=YOUR_DT_COOKIE");
                request.Headers.TryAddWithoutValidation("Serial", Serial.Trim());

                // Sets TLS 1.2 process-wide through ServicePointManager before the request is
                // sent. RequestEmailHistory later overwrites the same global setting with its own
                // value.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var resp = await httpClient.SendAsync(request);

                // The body is read before the status is checked, so the service's error text can
                // be kept on failure.
                string body = await resp.Content.ReadAsStringAsync();

                // IsSuccessStatusCode covers every 2xx status, and the numeric status becomes
                // iStatusCode in both branches.
                if (resp.IsSuccessStatusCode)
                {
                    bSucess = true;
                    sMessage =  "Mensaje enviado satisfactoriamente";
                    sMessageTech = resp.ReasonPhrase ?? string.Empty;                    
                    iStatusCode = (int)resp.StatusCode;                    
                }
                else {
                    bSucess = false;
                    sMessage = "No fue posible enviar el correo electrónico, no se pudo enviar el mensaje al servicio de envío de emails";
                    // The technical message joins the reason phrase and the body, for example "Bad
                    // Request - " followed by the service's reply.
                    sMessageTech = (resp.ReasonPhrase ?? string.Empty) + " - " + body;
                    iStatusCode = (int)resp.StatusCode;
                }

                #endregion
            }
            catch (WebException e)
            {
                // Reads the error body from the exception's response and uses it as both the user
                // and the technical message. In this branch iStatusCode stays 0.
                using (WebResponse wResponse = e.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)wResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = wResponse.GetResponseStream())
                    using (var reader = new StreamReader(data))
                    {
                        string errorBody = reader.ReadToEnd();
                        string errorMsg = "Error Archivo: " + errorBody;
                        Utils.ExceptionError(response, errorMsg, ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
                        sMessage = errorBody;
                        sMessageTech = errorBody;
                        bSucess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as too few ID parts or an unreadable attachment, leaves
                // bSucess false, sMessage empty and iStatusCode 0.
                Utils.ExceptionError(response, ex.Message, ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
            }
            finally
            {
                // Runs on every path that passed validation, including the exception paths.
                Utils.WriteLog("-----Finalizado Registro SendEmail-------", DateTime.Now.ToString("yyyyMMdd"), "EnvioMail", activeLog);
            }
            // Returns whatever the branches above set. After a caught exception, these are the
            // initial values except where the WebException branch filled the messages.
            return new ParameterResponse
            {
                bSucess = bSucess,
                sMessage = sMessage,
                sMessageTech = sMessageTech,
                iStatusCode = iStatusCode
            };
        }
    }
}
