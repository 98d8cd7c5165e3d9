/*
 * Sends email through a document-email service, queries a document's email status by its cufe, and
 * uploads extra attachments to a files service. Each public entry point takes a ParametersModel
 * and a SecurityModel, checks its required fields, calls an HTTP endpoint whose base URL comes
 * from AppConfigUtils global settings, and returns an AppResponse carrying a ConnectorEnum exit
 * code. Sending posts the JSON found in the file named by operationData. The status query goes
 * through Client.GetClient and writes its outcome to a file beside operationData. The attachment
 * upload serializes its payload with the shared static serializer and maps both server errors and
 * transport errors into the response.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using briteTec.Enums;
using briteTec.Models;
using briteTec.Utilities;

namespace briteTec.Processes
{
    public class EmailService
    {
        /// <summary>
        /// Shared by every upload call; MaxJsonLength is raised to int.MaxValue so large attachment
        /// payloads serialize and large replies deserialize without hitting the default size limit.
        /// </summary>
        private static JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        /// <summary>
        /// Appended after trailing slashes are trimmed from the FilesManagement setting, so a base
        /// of "x/" or "x" both yield "x/api/v1/saveadditionalattachmentsasync".
        /// </summary>
        private const string saveAdditionalAttachmentsEnpoint = "/api/v1/saveadditionalattachmentsasync";

        /// <summary>
        /// The request body is read from the file at operationData; a null path, a missing file or
        /// an empty file all return EmailError before any network call. userValidation itself must
        /// be non-null, though a null accessToken is handled inside SendEmailAsync.
        /// </summary>
        public static AppResponse MainSendEmail(ParametersModel parameters, SecurityModel userValidation)
        {
            Utils.ShowMsg("Enviando correo", ConnectorEnum.MessageType.Debug, "");
            var taskResult = new AppResponse();
            var message = LoadJsonContent(parameters.operationData);
            if (string.IsNullOrEmpty(message))
            {
                Utils.ShowMsg("Error enviando email: No se encontró el json de entrada", ConnectorEnum.MessageType.Debug, "");
                return new AppResponse(false, "La operación de envío de email no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.EmailError);
            }

            // Blocks on the async call with GetAwaiter().GetResult(), so the calling thread waits
            // for the whole HTTP round trip.
            taskResult = SendEmailAsync(userValidation.accessToken, message).GetAwaiter().GetResult();

            if (taskResult.Success)
            {
                Utils.ShowMsg(string.Format("Correo enviado correctamente - Respuesta {0}", taskResult.Message), ConnectorEnum.MessageType.Debug, "");
            }
            else
            {
                Utils.ShowMsg(string.Format("Error enviando correo - Respuesta {0}", taskResult.Message), ConnectorEnum.MessageType.Debug, "");
            }

            return taskResult;
        }

        /// <summary>
        /// The cufe is checked before the token, so a request missing both reports the cufe error.
        /// </summary>
        public static AppResponse GetStatusMailByCufe(ParametersModel parameters, SecurityModel userValidation)
        {
            Utils.ShowMsg("consultando estado de correo", ConnectorEnum.MessageType.Debug, "");
            var taskResult = new AppResponse();
            if (string.IsNullOrEmpty(parameters.cufe))
            {
                return new AppResponse(false, "El CUFE no puede estar vacío", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }

            // The null-conditional also covers a null SecurityModel, which GetStatusMail needs
            // because it dereferences the token unguarded.
            if (userValidation?.accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }
            
            taskResult = GetStatusMail(userValidation.accessToken, parameters.cufe);
            //validar respuesta y escribir archivo con resultado de consulta 
            string statusPath = Path.GetDirectoryName(parameters.operationData);
            string fileName = Path.GetFileNameWithoutExtension(parameters.operationData);
            if (taskResult.Success)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                string resultFileTemplate = string.Format("{0}JSON.json", fileName);
                // The false argument truncates any earlier result file instead of appending.
                var resultFileWriter = new StreamWriter(Path.Combine(statusPath ?? string.Empty, resultFileTemplate), false);
                // Serializing the message string writes a quoted, escaped JSON string literal, not
                // the raw response text.
                resultFileWriter.WriteLine(js.Serialize(taskResult.Message));
                resultFileWriter.Close();
                Utils.ShowMsg(string.Format("estado de correo generado correctamente - Respuesta {0}", taskResult.Message), ConnectorEnum.MessageType.Debug, "");

            }
            else
            {
                // On failure a plain-text file carries the error message instead of JSON.
                string resultFileTemplate = string.Format("{0}.txt", fileName);
                var resultFileWriter = new StreamWriter(Path.Combine(statusPath ?? string.Empty, resultFileTemplate), false);
                resultFileWriter.WriteLine($"No se pudo consultar el estado del correo electrónico. {taskResult.Message}");
                resultFileWriter.Close();

                Utils.ShowMsg(string.Format("Error estado de correo - Respuesta {0}", taskResult.Message), ConnectorEnum.MessageType.Debug, "");

            }

            return taskResult;
        }


        /// <summary>
        /// Returns null for an empty path or a nonexistent file, and otherwise the whole file as
        /// text; an existing empty file yields "", which the caller also rejects.
        /// </summary>
        private static string LoadJsonContent(string jsonPath)
        {
            if (string.IsNullOrEmpty(jsonPath))
            {
                return null;
            }

            if (!File.Exists(jsonPath))
            {
                return null;
            }

            using (StreamReader sr = new StreamReader(new FileInfo(jsonPath).FullName))
            {
                return sr.ReadToEnd();
            }
        }

        private static async Task<AppResponse> SendEmailAsync(AccessTokenModel token, string emailData)
        {
            var response = new AppResponse();

            if (token == null)
            {
                response.Success = false;
                response.Message = "Error no se puede enviar sin token";
            }
            else
            {
                try
                {
                    using (var client = new HttpClient())
                    {
                        // The header scheme comes from the token's Token_type and the credential
                        // from Access_token, so both must be set for the service to accept the
                        // call.
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(token.Token_type, token.Access_token);
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // The setting is trimmed of trailing slashes so the joined URL has exactly
                        // one slash before "api".
                        var apiUrl = AppConfigUtils.GetGlobalSetting("DocumentEmailManagement").TrimEnd('/') + "/api/v1/pyme/send";

                        using (StringContent content = new StringContent(emailData, Encoding.UTF8, "application/json"))
                        {
                            var httpResponse = await client.PostAsync(apiUrl, content);
                            // The body is read whatever the status code, because it feeds both the
                            // debug log and the error message.
                            string result = await httpResponse.Content.ReadAsStringAsync();
                            Utils.ShowMsg("Respuesta envío correo: '" + result + "'", ConnectorEnum.MessageType.Debug, "");

                            if (httpResponse.IsSuccessStatusCode)
                            {
                                bool status;
                                // Only a body that parses as a boolean counts as an answer; "true"
                                // or "True" succeeds, "false" reports a send failure, and a quoted
                                // "\"true\"" fails the parse and is reported as uninterpretable.
                                if (bool.TryParse(result, out status))
                                {
                                    response.Success = status;
                                    response.Message = status ? "Correo enviado con éxito" : "No fue posible enviar el correo";
                                }
                                else
                                {
                                    response.Success = false;
                                    response.Message = $"No se pudo interpretar la respuesta del servidor como booleano: '{result}'";
                                }
                            }
                            else
                            {
                                response.Success = false;
                                // Produces text such as "Error BadRequest: <body>", using the
                                // HttpStatusCode name.
                                response.Message = $"Error {httpResponse.StatusCode}: {result}";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.ShowMsg("Excepción correo " + ex.Message, ConnectorEnum.MessageType.Debug, "");
                    // GetHashCode on the enum value passes the exit code as its underlying
                    // integer.
                    Utils.ExceptionError(response, ex.Message, ConnectorEnum.ExitCode.EmailError.GetHashCode());
                }
            }

            return response;
        }

        private static AppResponse GetStatusMail(AccessTokenModel token, string uuid)
        {
            // Only Access_token is sent, not Token_type; uuid travels as the single query
            // parameter, and Success, Message and ExitCode are copied unchanged from the client's
            // result.
            var httpResponse = Client.GetClient().SendRequest(AppConfigUtils.GetGlobalSetting("DocumentEmailManagement"), "api/v2/frontpt/getstatus", token.Access_token, HttpMethod.Get, new string[] { "uuid" }, new string[] { uuid });
            return new AppResponse(httpResponse.Success, httpResponse.Message, httpResponse.ExitCode);
        }

        /// <summary>
        /// tenantCode, cufe and attachments are checked in that order, and whitespace-only values
        /// count as missing. All three return the same message and differ only in the debug log.
        /// </summary>
        public static AppResponse LoadAdditionalAttachments(ParametersModel parameters, SecurityModel userValidation)
        {
            Utils.ShowMsg("Cargando adjuntos adicionales \nTenant: " + parameters.tenantCode + " \nCufe: " + parameters.cufe, ConnectorEnum.MessageType.Debug, "");
            if (string.IsNullOrWhiteSpace(parameters.tenantCode))
            {
                Utils.ShowMsg("Error cargando adjuntos adicionales, faltan tenant de la empresa", ConnectorEnum.MessageType.Debug, "");
                return new AppResponse(false, "La operación de carga de adjuntos adicionales no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.EmailError);
            }
            
            if (string.IsNullOrWhiteSpace(parameters.cufe))
            {
                Utils.ShowMsg("Error cargando adjuntos adicionales, faltan cufe del documento", ConnectorEnum.MessageType.Debug, "");
                return new AppResponse(false, "La operación de carga de adjuntos adicionales no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.EmailError);
            }

            if (string.IsNullOrWhiteSpace(parameters.attachments))
            {
                Utils.ShowMsg("Error cargando adjuntos adicionales, falta la ruta de los adjuntos", ConnectorEnum.MessageType.Debug, "");
                return new AppResponse(false, "La operación de carga de adjuntos adicionales no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.EmailError);
            }
            // An empty list from the attachments path stops here with EmailError, so no request is
            // made without files.
            var attachments = Utils.GetAttachmentsData(parameters.attachments);
            if (attachments.Count == 0)
            {
                Utils.ShowMsg("No se encontraron adjuntos adicionales para cargar en la ruta:  " + parameters.attachments, ConnectorEnum.MessageType.Debug, "");
                return new AppResponse(false, "No se encontraron adjuntos adicionales para cargar",
                    ConnectorEnum.ExitCode.EmailError);
            }
            
            var response = new AppResponse();
            // Declared outside the try so the finally block can dispose the response stream if
            // failure strikes before a reader takes it over.
            Stream dataStream = null;
            try
            {
                SaveAdditionalAttachmentsModel data = new SaveAdditionalAttachmentsModel
                {
                    tenantcode = parameters.tenantCode,
                    uuid = parameters.cufe,
                    attachments = attachments,
                    apiKey = "YOUR_API_KEY"
                };
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("FilesManagement").TrimEnd('/') + saveAdditionalAttachmentsEnpoint);
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();

                // Disposing the writer flushes and closes the request stream, which must happen
                // before GetResponse sends the request.
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(jsSerializer.Serialize(data));
                }

                // A non-success HTTP status makes GetResponse throw WebException, so only 2xx
                // replies reach the parsing below.
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    dataStream = httpResponse.GetResponseStream();

                    using (var reader = new StreamReader(dataStream))
                    {
                        // Cleared once the StreamReader owns the stream, because disposing the
                        // reader closes it; this keeps the finally block from disposing it a
                        // second time.
                        dataStream = null;
                        string httpResult = reader.ReadToEnd();
                        ResponseModeLoadFiles responseMode = jsSerializer.Deserialize<ResponseModeLoadFiles>(httpResult);

                        if (responseMode.Status)
                        {
                            Utils.ShowMsg(string.Format("OK, Se cargaron {0} adjuntos adicionales", attachments.Count), ConnectorEnum.MessageType.Debug, "");
                        }
                        else
                        {
                            response.ExitCode = ConnectorEnum.ExitCode.FailedToLoadPDFFile.GetHashCode();
                            response.Message = "No se pudo cargar adjuntos adicionales. Reintenta envío.";
                            Utils.ShowMsg("Error cargando adjuntos adicionales: " + response.Message, ConnectorEnum.MessageType.Debug, "");
                        }
                        // On a true Status the response keeps its default ExitCode and Message;
                        // only Success is taken from the server.
                        response.Success = responseMode.Status;                       
                    }
                }

            }
            catch (WebException webEx)
            {
                // A null Response means no HTTP reply arrived, as with a timeout or connection
                // failure, so only the exception text can be reported.
                if (webEx.Response == null)
                {
                    Utils.ExceptionError(response, "Error adjuntos adicionales: " + webEx.Message, ConnectorEnum.ExitCode.FailedToLoadPDFFile.GetHashCode());
                    response.Success = false;
                    return response;
                }

                using (WebResponse errorResponse = webEx.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errorResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(data))
                        {
                            string errorBody = reader.ReadToEnd();
                            var message = ("Error adjuntos adicionales: " + errorBody);
                            Utils.ExceptionError(response, message, ConnectorEnum.ExitCode.FailedToLoadPDFFile.GetHashCode());
                            Utils.ShowMsg("Respuesta carga adjuntos adicionales: " + errorBody, ConnectorEnum.MessageType.Debug, "");
                            // Replaces the prefixed message that ExceptionError set, so callers
                            // see the server's raw error body.
                            response.Message = errorBody;
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including a reply body that cannot be deserialized, is
                // reported with the LoadDocumentException code.
                Utils.ExceptionError(response, ex.Message, ConnectorEnum.ExitCode.LoadDocumentException.GetHashCode());
            }
            finally
            {
                dataStream?.Dispose();
            }
            return response;
        }
    }
}
