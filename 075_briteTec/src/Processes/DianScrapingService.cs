/*
 * Calls three endpoints of a service whose base address comes from the "DianScraping" setting: a
 * JSON POST that starts a download of received documents, a GET that asks for a request's status
 * by its key, and a multipart upload of a local spreadsheet. Each public method builds its request
 * from ParametersModel, authorizes it with AccessTokenModel, and returns an AppResponse. Each
 * method also writes its result lines to the parameters.operationData file, which it opens in
 * overwrite mode. Success lines start with 0 and failure lines with 1, or with 3 when the upload
 * file is missing. GetErrorMessage turns error bodies of rejected requests into text, and failures
 * are logged to parameters.ErrorPath.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public class DianScrapingService : IDianScrapingService
    {
        private readonly ILogUtils _logUtils;
        /// <summary>
        /// Shared by all calls of this class; MaxJsonLength is raised to int.MaxValue so large
        /// response bodies are not rejected by the serializer's default length limit.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        public DianScrapingService(ILogUtils logUtils)
        {
            _logUtils = logUtils;
        }

        /// <summary>
        /// Posts a DownloadReceivedDocumentsRequest as JSON and reports the outcome. Its fields
        /// come from differently named parameters: attachments becomes urlTokenDian, Contact
        /// becomes startDate, ContactMail becomes endDate and cufe becomes documentTypeIdsAllowed.
        /// A 200 response yields Success with ExitCode 0. A 400 response is parsed by
        /// GetErrorMessage. Any other failure, including timeouts and other HTTP errors, reaches
        /// the general catch and yields "1|&lt;exception message&gt;".
        /// </summary>
        public AppResponse DownloadReceivedDocuments(ParametersModel parameters, AccessTokenModel accessToken)
        {
            HttpWebResponse exception = null;

            // Starts as a failure, so any path that does not reach a success branch returns
            // Success false and ExitCode 1.
            AppResponse objResponse = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };
            Stream receiveStream = null;

            string attachments = parameters.attachments;
            string Contact = parameters.Contact;
            string ContactMail = parameters.ContactMail;
            string cufe = parameters.cufe;

            DownloadReceivedDocumentsRequest request = new DownloadReceivedDocumentsRequest()
            {
                urlTokenDian = attachments,
                startDate = Contact,
                endDate = ContactMail,
                documentTypeIdsAllowed = cufe,
            };
            StreamWriter swDatos = null;
            DownloadReceivedDocumentsResponse downloadReceivedDocumentsResponse = new DownloadReceivedDocumentsResponse();
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create($"{AppConfigUtils.GetGlobalSetting("DianScraping").TrimEnd('/')}/api/v1/legacylogindian/downloadreceiveddocuments");
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            // Builds the header from the token type and value, for example "Bearer abc123".
            httpWebRequest.Headers["Authorization"] = $"{accessToken.Token_type} {accessToken.Access_token}";
            httpWebRequest.Headers["Access-Control-Allow-Origin"] = "*";
            // HttpWebRequest.Timeout is in milliseconds, so the value from Utils.GetTimeout is
            // read as milliseconds here, and UploadExcelFile reads it the same way.
            httpWebRequest.Timeout = Utils.GetTimeout();
            try
            {
                // Opened with append false, so each call replaces the previous contents of the
                // operationData file. An exception while opening it leaves swDatos null, which is
                // why the general catch and finally use null checks.
                swDatos = new StreamWriter(parameters.operationData, false);
                // The body must be written and the writer disposed before GetResponse, because
                // closing the request stream completes the POST body.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    streamWriter.Write(jsSerializer.Serialize(request));

                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // Kept in receiveStream only until the StreamReader takes it over; once
                        // the reader exists, it owns the stream and disposes it.
                        receiveStream = httpResponse.GetResponseStream();
                        using (var readStream = new StreamReader(receiveStream))
                        {
                            // Cleared so the finally block does not dispose the stream a second
                            // time after the reader has done so.
                            receiveStream = null;
                            downloadReceivedDocumentsResponse = jsSerializer.Deserialize<DownloadReceivedDocumentsResponse>(readStream.ReadToEnd());
                            if (downloadReceivedDocumentsResponse != null)
                            {
                                objResponse.Success = true;
                                objResponse.ExitCode = 0;
                                // The literal 0 is interpolated as the text "0", so a body with
                                // Status 202, IdKey "k1" and Message "ok" gives "0|202|k1|ok".
                                objResponse.Message = $"{0}|{downloadReceivedDocumentsResponse.Status}|{downloadReceivedDocumentsResponse.IdKey}|{downloadReceivedDocumentsResponse.Message}";
                                swDatos.WriteLine(objResponse.Message);
                            }
                        }
                        // Any 200 response counts as success, even when the body deserializes to
                        // null; in that case Message stays empty and nothing is written to the
                        // file.
                        objResponse.Success = true;
                        objResponse.ExitCode = 0;
                    }

                }
            }
            catch (WebException exc)
            when ((exception = exc.Response as HttpWebResponse) != null
            && exception.StatusCode == HttpStatusCode.BadRequest)
            {
                // Reached only when the WebException carries an HTTP response with status 400; the
                // filter also stores that response in exception. Other statuses, timeouts and
                // connection errors go to the general catch.
                using (var readStream = new StreamReader(exception.GetResponseStream()))
                {
                    var error = readStream.ReadToEnd();
                    var (errorMessage, code) = GetErrorMessage(error);
                    // Produces "1|<code>|<message>", where code is the Status field of the error
                    // body, or 1 when the body could not be parsed.
                    objResponse.Message = $"{1}|{code}|{errorMessage}";
                    objResponse.Success = false;
                    objResponse.ExitCode = 1;
                    swDatos.WriteLine(objResponse.Message);
                    _logUtils.writeInFile(parameters.ErrorPath, "Error 400 Bad Request: " + error, ConnectorEnum.MessageType.Error);
                }

            }
            catch (Exception ex)
            {
                // Without a parsed body the line has only two parts, "1|<exception message>",
                // unlike the three-part line of the 400 branch.
                objResponse.Message = $"{1}|{ex.Message}";
                objResponse.Success = false;
                objResponse.ExitCode = 1;
                swDatos?.WriteLine(objResponse.Message);
                _logUtils.writeInFile(parameters.ErrorPath, "Error en DownloadReceivedDocuments: " + ex.Message, ConnectorEnum.MessageType.Error);
            }
            finally
            {
                // Closing the writer flushes the result line to disk; the finally runs after both
                // success and caught exceptions.
                swDatos?.Close();
                if (receiveStream != null)
                    receiveStream.Dispose();
            }

            return objResponse;
        }

        /// <summary>
        /// Asks for the status of an earlier request by its key, which is taken from
        /// parameters.attachments and appended to the query string. On success it writes the same
        /// "0|Status|IdKey|Message" line as DownloadReceivedDocuments. Unlike that method, a 200
        /// response whose body deserializes to null leaves Success false and ExitCode 1. Its error
        /// branches leave both at their initial failure values.
        /// </summary>
        public AppResponse GetStatusById(ParametersModel parameters, AccessTokenModel accessToken)
        {
            HttpWebResponse exception = null;
            AppResponse objResponse = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };
            Stream receiveStream = null;

            string idkey = parameters.attachments;
            StreamWriter swDatos = null;
            DownloadReceivedDocumentsResponse downloadReceivedDocumentsResponse = new DownloadReceivedDocumentsResponse();
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create($"{AppConfigUtils.GetGlobalSetting("DianScraping").TrimEnd('/')}/api/v1/legacydianreport/getstatusbyid?idkey={idkey}");
            httpWebRequest.Method = "GET";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers["Authorization"] = $"{accessToken.Token_type} {accessToken.Access_token}";
            httpWebRequest.Headers["Access-Control-Allow-Origin"] = "*";
            httpWebRequest.Timeout = Utils.GetTimeout();
            try
            {
                swDatos = new StreamWriter(parameters.operationData, false);
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        receiveStream = httpResponse.GetResponseStream();
                        using (var readStream = new StreamReader(receiveStream))
                        {
                            receiveStream = null;
                            downloadReceivedDocumentsResponse = jsSerializer.Deserialize<DownloadReceivedDocumentsResponse>(readStream.ReadToEnd());
                            if (downloadReceivedDocumentsResponse != null)
                            {
                                objResponse.Success = true;
                                objResponse.ExitCode = 0;
                                objResponse.Message = $"{0}|{downloadReceivedDocumentsResponse.Status}|{downloadReceivedDocumentsResponse.IdKey}|{downloadReceivedDocumentsResponse.Message}";
                                swDatos.WriteLine(objResponse.Message);
                            }
                        }
                    }
                }
            }
            catch (WebException exc)
            when ((exception = exc.Response as HttpWebResponse) != null
            && (exception.StatusCode == HttpStatusCode.BadRequest || exception.StatusCode == HttpStatusCode.NotFound))
            {
                // Both 400 and 404 responses are parsed here, so a key the service rejects or does
                // not know gives "1|<code>|<message>" instead of the exception text.
                using (var readStream = new StreamReader(exception.GetResponseStream()))
                {
                    var error = readStream.ReadToEnd();
                    var (errorMessage, code) = GetErrorMessage(error);
                    objResponse.Message = $"{1}|{code}|{errorMessage}";
                    swDatos.WriteLine(objResponse.Message);
                    _logUtils.writeInFile(parameters.ErrorPath, "Error: " + error, ConnectorEnum.MessageType.Error);
                }
            }
            catch (Exception ex)
            {
                objResponse.Message = $"{1}|{ex.Message}";
                swDatos?.WriteLine(objResponse.Message);
                _logUtils.writeInFile(parameters.ErrorPath, "Error en GetStatusById: " + ex.Message, ConnectorEnum.MessageType.Error);
            }
            finally
            {
                swDatos?.Close();
                if (receiveStream != null)
                    receiveStream.Dispose();
            }
            return objResponse;
        }

        /// <summary>
        /// Uploads the local spreadsheet named by parameters.attachments as multipart form data,
        /// together with the Nit and cufe values. A missing or unreadable file gives ExitCode 3 and
        /// "3|..." without contacting the service. A 200 response is a success even when its body
        /// cannot be deserialized. Bodies of 400 and 422 responses go through GetErrorMessage, and
        /// other statuses write the raw body.
        /// </summary>
        public AppResponse UploadExcelFile(ParametersModel parameters, AccessTokenModel accessToken)
        {
            AppResponse objResponse = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };
            Stream receiveStream = null;

            string Nit = parameters.Nit;
            string attachments = parameters.attachments;
            string cufe = parameters.cufe;

            // Read before the try, but CreateFormFileFromUrl catches its own exceptions and
            // returns null, so the null case is handled inside the try, where the result line can
            // be written.
            IFormFile file = CreateFormFileFromUrl(attachments);

            StreamWriter swDatos = null;
            DownloadReceivedDocumentsResponse response = new DownloadReceivedDocumentsResponse();

            string url = $"{AppConfigUtils.GetGlobalSetting("DianScraping").TrimEnd('/')}/api/v1/excel/uploadfile";

            try
            {
                swDatos = new StreamWriter(parameters.operationData, false);

                if (file == null)
                {
                    objResponse.Success = false;
                    objResponse.ExitCode = 3;
                    // ExitCode 3 tells a local file problem apart from service failures, which use
                    // 1.
                    objResponse.Message = $"{objResponse.ExitCode}|No se encontró o no se pudo abrir el archivo especificado: {attachments}";
                    swDatos.WriteLine(objResponse.Message);
                    _logUtils.writeInFile(parameters.ErrorPath, "UploadExcelFile: archivo no encontrado o inválido: " + attachments, ConnectorEnum.MessageType.Error);
                    // Returning here still runs the finally block, which closes the writer so the
                    // line reaches the file.
                    return objResponse;
                }

                // A new HttpClient for each call, disposed at the end, with the same millisecond
                // timeout as the other methods; a timeout surfaces as an exception and reaches the
                // general catch.
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromMilliseconds(Utils.GetTimeout());
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(accessToken.Token_type, accessToken.Access_token);

                    using (var content = new MultipartFormDataContent())
                    {
                        var nitContent = new StringContent(Nit, Encoding.UTF8);
                        content.Add(nitContent, "Nit");

                        var cufeContent = new StringContent(cufe, Encoding.UTF8);
                        // The cufe value is sent under the form field name documentTypeIdsAllowed.
                        content.Add(cufeContent, "documentTypeIdsAllowed");

                        using (var fileContentStream = file.OpenReadStream())
                        using (var fileContent = new StreamContent(fileContentStream))
                        {
                            // The file name sent to the service comes from the path itself; for
                            // example "C:\in\docs.xlsx" gives "docs.xlsx".
                            var fileName = Path.GetFileName(attachments);
                            fileContent.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);
                            content.Add(fileContent, "File", fileName);

                            HttpResponseMessage httpResponse = null;
                            string responseContent = null;

                            // PostAsync and ReadAsStringAsync are waited on synchronously so the
                            // method keeps its synchronous signature. HttpClient does not throw on
                            // error statuses, so those are checked below rather than caught.
                            httpResponse = httpClient.PostAsync(url, content).GetAwaiter().GetResult();
                            responseContent = httpResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                            if (httpResponse != null && httpResponse.StatusCode == HttpStatusCode.OK)
                            {
                                response = jsSerializer.Deserialize<DownloadReceivedDocumentsResponse>(responseContent);
                                if (response != null)
                                {
                                    objResponse.Success = true;
                                    objResponse.ExitCode = 0;
                                    objResponse.Message = $"{0}|{response.Status}|{response.IdKey}|{response.Message}";
                                    swDatos.WriteLine(objResponse.Message);
                                }
                                else
                                {
                                    objResponse.Success = true;
                                    objResponse.ExitCode = 0;
                                    // A 200 response whose body deserializes to null still counts
                                    // as success, with this fixed text in place of status and key.
                                    objResponse.Message = $"{0}|Respuesta vacía o no deserializable";
                                    swDatos.WriteLine(objResponse.Message);
                                }
                            }
                            else
                            {
                                // Bodies of 422 and 400 responses carry structured errors,
                                // including ExcelValidationErrors, so they are parsed into
                                // "1|<code>|<message>".
                                if (httpResponse != null && (httpResponse.StatusCode == (HttpStatusCode)422 || httpResponse.StatusCode == HttpStatusCode.BadRequest))
                                {
                                    string responseBody = responseContent ?? string.Empty;
                                    var (errorMessage, code) = GetErrorMessage(responseBody);
                                    objResponse.Message = $"{1}|{code}|{errorMessage}";
                                    objResponse.Success = false;
                                    objResponse.ExitCode = 1;
                                    swDatos.WriteLine(objResponse.Message);
                                    _logUtils.writeInFile(parameters.ErrorPath, $"Error {httpResponse.StatusCode}: {responseBody}", ConnectorEnum.MessageType.Error);
                                }
                                else
                                {
                                    // Any other status falls back to the raw body, or to "Status
                                    // code: <n>]" when there is no body text; for example a 500
                                    // with body "fail" writes "1|fail".
                                    string errorMessage = responseContent ?? $"Status code: {((httpResponse != null) ? ((int)httpResponse.StatusCode).ToString() : "NoResponse")}]";
                                    objResponse.Message = $"{1}|{errorMessage}";
                                    objResponse.Success = false;
                                    objResponse.ExitCode = 1;
                                    swDatos.WriteLine(objResponse.Message);
                                    _logUtils.writeInFile(parameters.ErrorPath, "Error en UploadExcelFile: " + errorMessage, ConnectorEnum.MessageType.Error);
                                }
                            }

                            httpResponse?.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objResponse.Message = $"{1}|{ex.Message}";
                objResponse.Success = false;
                objResponse.ExitCode = 1;
                if (swDatos != null) swDatos.WriteLine(objResponse.Message);
                _logUtils.writeInFile(parameters.ErrorPath, "Error en UploadExcelFile: " + ex.Message, ConnectorEnum.MessageType.Error);
            }
            finally
            {
                if (swDatos != null)
                {
                    swDatos.Close();
                    swDatos.Dispose();
                }
                if (receiveStream != null)
                    receiveStream.Dispose();
            }

            return objResponse;
        }

        /// <summary>
        /// Turns an error body into a message and a code. The code is the Status field of the body.
        /// Field errors are joined as "field: a, b" and the fields are separated by "; ", for
        /// example "startDate: required; endDate: invalid". A body that cannot be deserialized is
        /// returned as is, with code 1.
        /// </summary>
        private (string errorMessage, int code) GetErrorMessage(string errorBody)
        {
            List<string> mensajes = new List<string>();

            // Intentar deserializar con el modelo de respuesta (DownloadReceivedDocumentsResponse)
            DownloadReceivedDocumentsResponse respuesta;
            try
            {
                respuesta = jsSerializer.Deserialize<DownloadReceivedDocumentsResponse>(errorBody);
            }
            catch (Exception)
            {
                return (errorBody, 1);
            }
            // A body that parses to null gets a fixed message and code 1 instead of its own text.
            if (respuesta == null)
            {
                return ("No se recibió una respuesta válida del servicio.", 1);
            }
            // The top-level Message is added first, so it comes before any field errors in the
            // joined text.
            if ( (!string.IsNullOrEmpty(respuesta?.Message)))
            {
                mensajes.Add(respuesta?.Message);
            }
            // Si Errors no es null, recolectar mensajes por campo
            if (respuesta.Errors != null && 
                (respuesta.Errors.UrlTokenDian?.Length > 0
                || respuesta.Errors.StartDate?.Length > 0
                || respuesta.Errors.EndDate?.Length > 0
                || respuesta.Errors.ExcelValidationErrors?.Length > 0
                ))
            {
                // Each array is checked again because the condition above only shows that at least
                // one is non-empty; null or empty arrays add nothing.
                if (respuesta.Errors.UrlTokenDian != null && respuesta.Errors.UrlTokenDian.Length > 0)
                    mensajes.Add("urlTokenDian: " + string.Join(", ", respuesta.Errors.UrlTokenDian));

                if (respuesta.Errors.StartDate != null && respuesta.Errors.StartDate.Length > 0)
                    mensajes.Add("startDate: " + string.Join(", ", respuesta.Errors.StartDate));

                if (respuesta.Errors.EndDate != null && respuesta.Errors.EndDate.Length > 0)
                    mensajes.Add("endDate: " + string.Join(", ", respuesta.Errors.EndDate));
                if (respuesta.Errors.ExcelValidationErrors != null && respuesta.Errors.ExcelValidationErrors.Length > 0)
                    mensajes.Add("ExcelValidation: " + string.Join(", ", respuesta.Errors.ExcelValidationErrors));

                // Example: Message "Invalid request" with StartDate ["required"] and EndDate
                // ["invalid"] gives "Invalid request; startDate: required; endDate: invalid", with
                // the body's Status as the code.
                return (string.Join("; ", mensajes), respuesta.Status);
            }

            // Without field errors, a non-empty Message is returned alone; otherwise the raw body
            // is returned. The code is Status, which is 0 when the body has no Status field,
            // because the property is an int.
            return (mensajes.Count > 0 ? respuesta?.Message : errorBody, respuesta.Status);
        }

        /// <summary>
        /// Shape used to read the JSON bodies of all three endpoints, both success and error; IdKey
        /// identifies a queued request and Errors holds per-field messages.
        /// </summary>
        public class DownloadReceivedDocumentsResponse
        {
            public string IdKey { get; set; }
            public int Status { get; set; }
            public string Message { get; set; }
            public Error Errors { get; set; }
        }
        /// <summary>
        /// Per-field error lists; each array may be null or empty, and GetErrorMessage skips those.
        /// </summary>
        public class Error
        {
            public string[] UrlTokenDian { get; set; }
            public string[] StartDate { get; set; }
            public string[] EndDate { get; set; }
            public string[] ExcelValidationErrors { get; set; }
        }
        /// <summary>
        /// JavaScriptSerializer writes these property names as the JSON keys, so their lowercase
        /// spelling is the wire format, and renaming one changes the request the service receives.
        /// </summary>
        public class DownloadReceivedDocumentsRequest
        {
            public string urlTokenDian { get; set; }
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string documentTypeIdsAllowed { get; set; }
        }

        /// <summary>
        /// Treats its argument as a local file path. It loads the whole file into a MemoryStream
        /// and wraps it as a form file named "file", with a content type taken from the extension.
        /// Returns null for blank input, for a path that does not exist and for any read error.
        /// </summary>
        private IFormFile CreateFormFileFromUrl(string url)
        {
            // fileName se obtiene de la ruta de archivo local
            string filename = string.Empty;
            Microsoft.AspNetCore.Http.Internal.FormFile formFile = null;

            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            try
            {
                if (File.Exists(url))
                {
                    filename = Path.GetFileName(url);
                    var memoryStream = new MemoryStream(File.ReadAllBytes(url));
                    // MimeMapping picks the type from the file extension; UploadExcelFile sends
                    // this value as the Content-Type of the file part.
                    var contentType = MimeMapping.GetMimeMapping(filename) ?? "application/octet-stream";

                    formFile = new Microsoft.AspNetCore.Http.Internal.FormFile(memoryStream, 0, memoryStream.Length, "file", filename)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = contentType
                    };
                    return formFile;
                }
            }
            catch
            {
                // intentionally return null
                return null;
            }

            // Reached when the file does not exist, in which case formFile is still null.
            return formFile;
        }
    }
}
