/*
 * Queries a document-search service, whose base address comes from the "DocumentSearch" setting,
 * for the downloaded documents of one NIT in a date range, one page at a time. It writes them to
 * the parameters.operationData file as pipe-delimited lines. The query values come from
 * ParametersModel and the authorization header from AccessTokenModel. On 400, 401 and 404
 * responses, GetErrorMessage turns the error body into text, which is written as
 * "1|<status>|<message>". Other failures write "1|<exception message>", and failures are logged to
 * parameters.ErrorPath.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    public class DocumentSearchService : IDocumentSearchService
    {
        private readonly ILogUtils _logUtils;
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        public DocumentSearchService(ILogUtils logUtils)
        {
            _logUtils = logUtils;
        }
        public AppResponse FindDownloadedDocuments(ParametersModel parameters, AccessTokenModel accessToken)
        {
            HttpWebResponse exception = null;
            // Statuses whose bodies are read and parsed in the filtered catch; any other HTTP
            // error, timeout or connection failure goes to the general catch.
            List<HttpStatusCode> httpStatusCodes = new List<HttpStatusCode> { HttpStatusCode.BadRequest, HttpStatusCode.Unauthorized, HttpStatusCode.NotFound };

            AppResponse objResponse = new AppResponse { Success = false, Message = string.Empty, ExitCode = 1 };
            Stream receiveStream = null;

            // Values come from differently named parameters: Contact holds the start date,
            // ContactMail the end date, and DocumentType and DocumentNumber the paging values.
            string Nit = parameters.Nit;
            string StartDate = parameters.Contact;
            string EndDate = parameters.ContactMail;
            string PageSize = parameters.DocumentType;
            string Page = parameters.DocumentNumber;
            StreamWriter swDatos = null;
            ListDownloadDocumentsResponse downloadReceivedDocumentsResponses = new ListDownloadDocumentsResponse();
            // The value in PageSize, taken from DocumentType, is sent as the page parameter, and
            // the value in Page, taken from DocumentNumber, as pageSize.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create($"{AppConfigUtils.GetGlobalSetting("DocumentSearch").TrimEnd('/')}/api/v1/legacydocumentsearch/finddownloadeddocuments?Nit={Nit}&StartDate={StartDate}&EndDate={EndDate}&page={PageSize}&pageSize={Page}");
            httpWebRequest.Method = "GET";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers["Authorization"] = $"{accessToken.Token_type} {accessToken.Access_token}";
            httpWebRequest.Headers["Access-Control-Allow-Origin"] = "*";
            httpWebRequest.Timeout = Utils.GetTimeout();
            try
            {
                // Opened in overwrite mode, so the file holds only this call's output; it is
                // opened before the request so error paths can still write to it.
                swDatos = new StreamWriter(parameters.operationData, false);

                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        receiveStream = httpResponse.GetResponseStream();
                        using (var readStream = new StreamReader(receiveStream))
                        {
                            receiveStream = null;
                            downloadReceivedDocumentsResponses = jsSerializer.Deserialize<ListDownloadDocumentsResponse>(readStream.ReadToEnd());
                            if (downloadReceivedDocumentsResponses != null)
                            {

                                // Only a non-empty Items array marks success. A 200 with no items,
                                // or a body that deserializes to null, leaves Success false,
                                // ExitCode 1, an empty Message and an empty file.
                                if (downloadReceivedDocumentsResponses.Items?.Length > 0)
                                {
                                    var pagination = downloadReceivedDocumentsResponses.Pagination;
                                    // The header line comes first; for example page 1, page size
                                    // 50 and 120 results give "0|1|50|120|", and the returned
                                    // Message is "0|120".
                                    swDatos.WriteLine($"{0}|{pagination?.Page}|{pagination?.PageSize}|{pagination?.TotalResults}|");
                                    objResponse.Message = $"{0}|{pagination?.TotalResults}";
                                    objResponse.Success = true;
                                    objResponse.ExitCode = 0;
                                    foreach (var item in downloadReceivedDocumentsResponses.Items)
                                    {
                                        // One line per document with thirteen fields and a
                                        // trailing pipe; Total is formatted with the current
                                        // culture's decimal separator.
                                        string line = $"{0}|{item.DocumentType}|{item.UpdateDate}|{item.Cufe}|";
                                        line += $"{item.Consecutive}|{item.Prefix}|{item.MethodPayment}|{item.IssueDate}|{item.ReceiptDate}|";
                                        line += $"{item.CustomerID}|{item.SupplierID}|{item.SupplierName}|{item.Total}|{item.Status}|";
                                        swDatos.WriteLine(line);
                                    }
                                }

                            }
                        }
                    }

                }
            }
            catch (WebException exc)
            when ((exception = exc.Response as HttpWebResponse) != null
            && httpStatusCodes.Contains(exception.StatusCode))
            {
                using (var readStream = new StreamReader(exception.GetResponseStream()))
                {
                    var error = readStream.ReadToEnd();
                    var errorMessage = GetErrorMessage(error);
                    // The code here is the HTTP status number, not a field of the body, for
                    // example "1|404|No se encontraron registros.".
                    objResponse.Message = $"{1}|{(int)exception.StatusCode}|{errorMessage}";
                    swDatos.WriteLine(objResponse.Message);
                    _logUtils.writeInFile(parameters.ErrorPath, "Error: " + error, ConnectorEnum.MessageType.Error);
                }

            }
            catch (Exception ex)
            {
                objResponse.Message = $"{1}|{ex.Message}";
                swDatos?.WriteLine(objResponse.Message);
                _logUtils.writeInFile(parameters.ErrorPath, "Error en FindDownloadedDocuments: " + ex.Message, ConnectorEnum.MessageType.Error);
            }
            finally
            {
                if (swDatos != null)
                {
                    swDatos.Close();
                }
                if (receiveStream != null)
                    receiveStream.Dispose();
            }

            return objResponse;
        }

        /// <summary>
        /// Turns an error body into text. An empty Items array gives a fixed "no records" message.
        /// When an Errors object is present, the non-empty Nit, startDate and endDate lists are
        /// joined as "field: a, b" and separated by "; ", which yields an empty string when all are
        /// null or empty. A body that fails to parse, or has neither an empty Items array nor
        /// Errors, is returned unchanged.
        /// </summary>
        private string GetErrorMessage(string errorBody)
        {
            List<string> mensajes = new List<string>();
            try
            {
                // Intentar deserializar con el modelo genérico (ListDownloadDocumentsResponse)
                var respuesta = jsSerializer.Deserialize<ListDownloadDocumentsResponse>(errorBody);
                if (respuesta == null)
                {
                    return "No se recibió una respuesta válida del servicio.";
                }
          
                // A missing Items property makes this comparison false, so only an explicitly
                // empty array reaches this message.
                if (respuesta.Items?.Length == 0)
                {
                    return "No se encontraron registros.";
                }

                // Si Errors no es null, recolectar mensajes por campo
                if (respuesta.Errors != null)
                {
                    if (respuesta.Errors?.Nit != null && respuesta.Errors.Nit.Length > 0)
                        mensajes.Add("Nit: " + string.Join(", ", respuesta.Errors.Nit));

                    if (respuesta.Errors?.StartDate != null && respuesta.Errors.StartDate.Length > 0)
                        mensajes.Add("startDate: " + string.Join(", ", respuesta.Errors.StartDate));

                    if (respuesta.Errors?.EndDate != null && respuesta.Errors.EndDate.Length > 0)
                        mensajes.Add("endDate: " + string.Join(", ", respuesta.Errors.EndDate));

                    return string.Join("; ", mensajes);
                }

            }
            catch (Exception)
            {
            }

            // fallback completo
            return errorBody;
        }


        /// <summary>
        /// Shape used for both success and error bodies: Items and Pagination on success, Errors on
        /// rejected requests.
        /// </summary>
        public class ListDownloadDocumentsResponse
        {
            public DownloadDocumentsResponse[] Items { get; set; }
            public Pagination Pagination { get; set; }

            public Error Errors { get; set; }
        }
        /// <summary>
        /// One document record; FindDownloadedDocuments writes its fields to the output line in the
        /// same order as they are declared here.
        /// </summary>
        public class DownloadDocumentsResponse
        {
            public int DocumentType { get; set; }
            public string UpdateDate { get; set; }
            public string Cufe { get; set; }
            public string Consecutive { get; set; }
            public string Prefix { get; set; }
            public int MethodPayment { get; set; }
            public string IssueDate { get; set; }
            public string ReceiptDate { get; set; }
            public string CustomerID { get; set; }
            public string SupplierID { get; set; }
            public string SupplierName { get; set; }
            public decimal Total { get; set; }
            public int Status { get; set; }
        }

        public class Pagination
        {
            public int Page { get; set; }
            public int PageSize { get; set; }
            public int TotalResults { get; set; }
        }
        /// <summary>
        /// Per-field error lists; GetErrorMessage skips null or empty arrays.
        /// </summary>
        public class Error
        {
            public string[] Nit { get; set; }
            public string[] StartDate { get; set; }
            public string[] EndDate { get; set; }
        }
    }
}
