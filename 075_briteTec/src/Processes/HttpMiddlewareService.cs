/*
 * Sends JSON documents to remote services over HTTP and queries those services for results,
 * states, events and counters, turning every outcome into a response object with a success flag, a
 * message and an ExitCode instead of throwing. Each public method builds its address from a base
 * read through AppConfigUtils.GetGlobalSetting plus a fixed path. It then sends the request built
 * by CreateWebRequest, which adds the token's Authorization header, JSON headers and the
 * configured timeout. UploadDocument is the only POST, and it routes HTTP failures through
 * GetMessagesWebException, which parses the error body with the shared jsSerializer and maps codes
 * through GetExitCode. The query methods return the raw body on HTTP 200 and compose text messages
 * from exceptions otherwise. Besides the serializer, no state is kept between calls.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Web;
using Autofac;

namespace briteTec.Processes
{
    public class HttpMiddlewareService : IHttpMiddlewareService
    {
        /// <summary>
        /// serialiador json
        /// </summary>
        public JavaScriptSerializer jsSerializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };

        /// <summary>
        /// Cargar documentos electronicos
        /// </summary>
        /// <param name="documentContent"></param>
        /// <param name="token"></param>
        /// <param name="uploadType"></param>
        /// <returns></returns>
        public UploadDocumentResponse UploadDocument(string documentContent, AccessTokenModel token, ConnectorEnum.uploadTypeEnum uploadType = ConnectorEnum.uploadTypeEnum.PayrollType)
        {
            // Starts as the default-constructed response and is returned unchanged when the server
            // answers with a non-200 status that raises no WebException, such as another 2xx code.
            UploadDocumentResponse result = new UploadDocumentResponse();
            // Set only on the error paths, so the debug message written just before returning is
            // empty after a successful upload.
            string resultMessage = "";

            // Both input checks return before any network call: an empty or null body gives
            // LoadPayrollJsonEmptyError, and a null token or one lacking Access_token or
            // Token_type gives LoadPayrollAuthError.
            if (string.IsNullOrEmpty(documentContent))
            {
                return new UploadDocumentResponse(false, "La operación de envío de documentos no se puede ejecutar sin JSON", ConnectorEnum.ExitCode.LoadPayrollJsonEmptyError);
            }

            if (token == null || string.IsNullOrEmpty(token.Access_token) || string.IsNullOrEmpty(token.Token_type))
            {
                return new UploadDocumentResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }

            // Tracks the response stream only until a StreamReader takes ownership of it, so the
            // finally block can dispose it if an exception arrives in between.
            Stream responseStream = null;
            try
            {
                string uriString;
                // Each upload type picks a base from a named global setting plus a fixed path;
                // FEPosDocumentType and FEPosTypeV4 share the ElectronicInvoicePos base with
                // different path versions, and any unlisted type falls back to the payroll
                // endpoint, the same as PayrollType.
                switch (uploadType)
                {
                    case ConnectorEnum.uploadTypeEnum.PayrollType:
                        // The base is concatenated with no separator, so each configured base must
                        // end with a slash for the path to join correctly.
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicPayroll") + "api/v1/siigopyme/processpayroll";
                        break;
                    case ConnectorEnum.uploadTypeEnum.SupportDocumentType:
                        uriString = AppConfigUtils.GetGlobalSetting("SupportDocument") + "api/v1/siigopyme/processbilling";
                        break;
                    case ConnectorEnum.uploadTypeEnum.Events:
                        uriString = AppConfigUtils.GetGlobalSetting("Events") + "api/v1/billingevent/billreceived";
                        break;
                    case ConnectorEnum.uploadTypeEnum.FEPosDocumentType:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicInvoicePos") + "api/v1/siigopyme/processbillingpos";
                        break;
                    case ConnectorEnum.uploadTypeEnum.FEPosTypeV4:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicInvoicePos") + "api/v2/siigopyme/processinvoicing";
                        break;
                    case ConnectorEnum.uploadTypeEnum.FEBillTypeV4:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicInvoiceBillV4") + "api/v2/siigopyme/processinvoicing";
                        break;
                    default:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicPayroll") + "api/v1/siigopyme/processpayroll";
                        break;
                }

                HttpWebRequest web = CreateWebRequest(token, uriString, "POST");

                // The document is written as given, and disposing the writer closes the request
                // stream before GetResponse is called.
                using (var streamWriter = new StreamWriter(web.GetRequestStream()))
                {
                    streamWriter.Write(documentContent);
                }

                // HttpWebRequest throws a WebException for 4xx and 5xx statuses, so server-side
                // errors are handled by the catch below rather than inside this block.
                using (var response = (HttpWebResponse)web.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            // Clearing the local hands disposal to the reader, which disposes the
                            // stream along with itself; without this, the finally block would
                            // dispose it a second time.
                            responseStream = null;
                            string message = readStream.ReadToEnd();
                            if (!string.IsNullOrEmpty(message))
                            {
                                // The body is logged as the TransactionID, and surrounding double
                                // quotes from a JSON string literal are trimmed, so a body written
                                // as "A1" with its quotes becomes A1.
                                message = message.Trim('"');
                            }

                            result = new UploadDocumentResponse(true, message, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg("TransactionID: " + result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                }
            }
            catch (WebException webException)
            {
                // Response is null when no HTTP reply arrived, for example on a timeout or a name
                // resolution failure, and such errors take the else branch.
                HttpWebResponse resp = webException.Response as HttpWebResponse;

                // HTTP 409 Conflict is read as a duplicate document: the response is disposed
                // without reading its body, and a fixed message with ConflictError is returned.
                if (resp != null && resp.StatusCode == HttpStatusCode.Conflict)
                {

                    resp.Dispose();
                    resultMessage = "El documento ya existe en el sistema";

                    result = new UploadDocumentResponse(false, resultMessage, ConnectorEnum.ExitCode.ConflictError);
                }
                else
                {

                    // Event uploads skip parsing the error body and report it as raw text; every
                    // other type tries to parse it into a structured error.
                    var exceptionAsHttpWebResponseMessage = !uploadType.Equals(ConnectorEnum.uploadTypeEnum.Events);
                    var messages = GetMessagesWebException(webException, exceptionAsHttpWebResponseMessage, uploadType);
                    // Joining a single element yields the message itself, except that a null
                    // message becomes an empty string; this happens when the error body was empty
                    // or held no error entry.
                    resultMessage = string.Join("\n", new string[] { messages.message });

                    result = new UploadDocumentResponse(false, resultMessage, messages.exitcode);
                }
            }

            catch (Exception exception)
            {
                // Any other failure, such as a malformed URI or an I/O error, is reported with the
                // exception text and LoadPayrollLicenseError.
                result = new UploadDocumentResponse(false, exception.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseError);
            }
            finally
            {
                // Non-null only if an exception occurred after the stream was obtained but before
                // the reader took it over.
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            Utils.ShowMsg(resultMessage, ConnectorEnum.MessageType.Debug);
            return result;
        }

        /// <summary>
        /// Turns an upload's WebException into a message and an ExitCode. Without an HTTP response,
        /// it returns the exception text with LoadPayrollException. Otherwise it reads the body and
        /// strips surrounding quotes. When parsing is requested, the POS and V4 types expect a
        /// ResponseEntryDetail with error_code and error_message, while all other types expect an
        /// HttpWebResponseMessage whose first entry in Errors is used. An unparseable body, or the
        /// no-parse case, returns the raw body with ExitCode.Error. An empty body, or a parsed body
        /// with no error code or with null Errors, keeps the default LoadPayrollException with a
        /// null message.
        /// </summary>
        private UploadDocumentResponse.messageresult GetMessagesWebException(WebException exception, bool exceptionAsHttpWebResponseMessage = true, ConnectorEnum.uploadTypeEnum uploadType = ConnectorEnum.uploadTypeEnum.PayrollType)
        {
            string body = null;
            // The default result is kept whenever no more specific code or message is found below.
            UploadDocumentResponse.messageresult messages = new UploadDocumentResponse.messageresult() { exitcode = ConnectorEnum.ExitCode.LoadPayrollException };
            if (exception.Response == null)
            {
                messages.message = exception.Message;
                return messages;
            }
            // The cast to HttpWebResponse matches the requests built by CreateWebRequest, which
            // are HTTP requests.
            using (var stream = new StreamReader(((HttpWebResponse)exception.Response).GetResponseStream()))
            {
                body = stream.ReadToEnd();
            }
            if (!string.IsNullOrEmpty(body))
            {
                body = body.Trim('"');
                if (exceptionAsHttpWebResponseMessage)
                {

                    try
                    {
                        // These three types use a different error body shape and a separate code
                        // table in GetExitCode.
                        if (uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEPosDocumentType) || uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEPosTypeV4) || uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEBillTypeV4))
                        {
                            ResponseEntryDetail httpWebResponse = jsSerializer.Deserialize<ResponseEntryDetail>(body);

                            if (httpWebResponse != null && httpWebResponse.error_code != null)
                            {
                                // The upload type is passed along so GetExitCode can map the codes
                                // specific to POS and V4.
                                messages = new UploadDocumentResponse.messageresult { exitcode = GetExitCode(httpWebResponse.error_code, uploadType), message = httpWebResponse.error_message };
                            }
                        }
                        else
                        {
                            HttpWebResponseMessage httpWebResponse = jsSerializer.Deserialize<HttpWebResponseMessage>(body);

                            if (httpWebResponse != null && httpWebResponse.Errors != null)
                            {
                                // Only the first error is reported; any further entries in Errors
                                // are ignored.
                                HttpWebResponseError webResponseError = httpWebResponse.Errors.FirstOrDefault();
                                messages = new UploadDocumentResponse.messageresult { exitcode = GetExitCode(webResponseError.Code), message = webResponseError.Message };
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A body that is not valid JSON for the expected type, or any failure
                        // while reading it, falls back to the raw body with the generic Error
                        // code.
                        messages = new UploadDocumentResponse.messageresult { exitcode = ConnectorEnum.ExitCode.Error, message = body };

                    }

                }
                else
                {
                    messages = new UploadDocumentResponse.messageresult { exitcode = ConnectorEnum.ExitCode.Error, message = body };

                }
            }
            return messages;
        }

        /// <summary>
        /// Maps a server error code string to an ExitCode. The string must parse as an int;
        /// otherwise the catch returns LoadPayrollException, so "abc" throws FormatException and
        /// ends there. For POS and V4 upload types, the value is also parsed into
        /// EntryErrorsCodePayrroll, and five of its members map to the ExitCode of the same name.
        /// Any other code, for any type, becomes LoadPayrollLicenseError when it equals
        /// RequiredNumberVouchers and LoadPayrollException otherwise.
        /// </summary>
        private ConnectorEnum.ExitCode GetExitCode(string value, ConnectorEnum.uploadTypeEnum uploadType = ConnectorEnum.uploadTypeEnum.PayrollType)
        {
            try
            {
                int errorCode = int.Parse(value);

                if (uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEPosDocumentType) || uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEPosTypeV4) || uploadType.Equals(ConnectorEnum.uploadTypeEnum.FEBillTypeV4))
                {

                    // int.Parse has already succeeded, so value is numeric here; Enum.Parse
                    // accepts a number that matches no member without throwing, and such a value
                    // matches no case and falls through.
                    var entryErrorsCodePayrroll = (ConnectorEnum.EntryErrorsCodePayrroll)Enum.Parse(typeof(ConnectorEnum.EntryErrorsCodePayrroll), value);

                    switch (entryErrorsCodePayrroll)
                    {
                        case ConnectorEnum.EntryErrorsCodePayrroll.BranchKeyError:

                            return ConnectorEnum.ExitCode.BranchKeyError;
                        case ConnectorEnum.EntryErrorsCodePayrroll.InvalidBranchKey:

                            return ConnectorEnum.ExitCode.InvalidBranchKey;
                        case ConnectorEnum.EntryErrorsCodePayrroll.ActivePosInactiveSend:

                            return ConnectorEnum.ExitCode.ActivePosInactiveSend;
                        case ConnectorEnum.EntryErrorsCodePayrroll.InactivePosActiveSend:

                            return ConnectorEnum.ExitCode.InactivePosActiveSend;
                        case ConnectorEnum.EntryErrorsCodePayrroll.InactivePosInactiveSend:

                            return ConnectorEnum.ExitCode.InactivePosInactiveSend;
                    }


                }

                // Reached by every upload type, including POS and V4 codes that none of the cases
                // above matched.
                if (errorCode == (int)ConnectorEnum.EntryErrorsCodePayrroll.RequiredNumberVouchers)
                {
                    return ConnectorEnum.ExitCode.LoadPayrollLicenseError;
                }
                return ConnectorEnum.ExitCode.LoadPayrollException;
            }
            catch
            {
                return ConnectorEnum.ExitCode.LoadPayrollException;
            }
        }

        /// <summary>
        /// Queries the payroll service for the transaction IDs of a lot. The token is checked
        /// first, and a failed check returns CheckPayrollAuthError without a network call. On HTTP
        /// 200 the raw, unparsed body becomes the message, and every failure becomes
        /// CheckPayrollException.
        /// </summary>
        public CheckResultResponse GetResponse(int lotKey, AccessTokenModel token)
        {
            if (token == null || string.IsNullOrEmpty(token.Access_token) || string.IsNullOrEmpty(token.Token_type))
            {
                return new CheckResultResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            CheckResultResponse result = new CheckResultResponse();

            Stream responseStream = null;
            try
            {
                // lotKey is an int, so the query needs no escaping; a lot key of 42 yields the
                // query lotkey=42.
                string uriString = string.Format("{0}api/v1/payrolllog/gettransactionids?lotkey={1}",
                AppConfigUtils.GetGlobalSetting("ElectronicPayroll"),
                lotKey);

                HttpWebRequest web = CreateWebRequest(token, uriString, "GET");

                using (var response = (HttpWebResponse)web.GetResponse())
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string data = readStream.ReadToEnd();

                            result = new CheckResultResponse(true, data, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg(result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        // Reached only for non-200 statuses that do not throw, since 4xx and 5xx
                        // replies arrive as a WebException.
                        result = new CheckResultResponse(false, response.StatusDescription, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
            }
            catch (WebException webException)
            {
                // The message joins the error text from Utils.ConvertWebException, the exception
                // message and the stack trace, separated by "; ".
                var message = "Error obteniendo la respuesta a la nómina: "
                    + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            catch (Exception exception)
            {
                result = new CheckResultResponse(false, exception.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Consulta el estado de los documentos electronicos enviados
        /// </summary>
        /// <param name="key"></param>
        /// <param name="token"></param>
        /// <param name="uploadType"></param>
        /// <returns></returns>
        public CheckResultResponse GetStatesDocumentsResponse(string key, AccessTokenModel token, ConnectorEnum.uploadTypeEnum uploadType)
        {
            if (token == null || string.IsNullOrEmpty(token.Access_token) || string.IsNullOrEmpty(token.Token_type))
            {
                return new CheckResultResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            CheckResultResponse result = new CheckResultResponse();

            Stream responseStream = null;
            try
            {
                // Stays empty for PayrollType, Events and any other unlisted type;
                // HttpWebRequest.Create then throws a UriFormatException, which the general catch
                // returns as CheckPayrollException with that exception's message.
                string uriString = string.Empty;

                switch (uploadType)
                {
                    case ConnectorEnum.uploadTypeEnum.SupportDocumentType:
                        uriString = AppConfigUtils.GetGlobalSetting("SupportDocument") + "api/v1/entryresponse/getEntryResponse?key=" + key;
                        break;
                    // POS v1 and POS V4 query the same v1 endpoint, while FEBillTypeV4 uses its
                    // own base and a v2 path.
                    case ConnectorEnum.uploadTypeEnum.FEPosDocumentType:
                    case ConnectorEnum.uploadTypeEnum.FEPosTypeV4:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicInvoicePos") + "api/v1/entryresponse/getEntryResponsePos?key=" + key;
                        break;
                    case ConnectorEnum.uploadTypeEnum.FEBillTypeV4:
                        uriString = AppConfigUtils.GetGlobalSetting("ElectronicInvoiceBillV4") + "api/v2/billingresponse/getbilling?key=" + key;
                        break;
                }

                HttpWebRequest web = CreateWebRequest(token, uriString, "GET");

                using (var response = (HttpWebResponse)web.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string data = readStream.ReadToEnd();

                            result = new CheckResultResponse(true, data, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg(result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        result = new CheckResultResponse(false, response.StatusDescription, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }

            }
            catch (WebException webException)
            {
                // ProtocolError means the server sent an HTTP error reply, so Response is present
                // and the cast below has a status to test for 404.
                if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    if (((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        var message = "Documento no encontrado: " + Utils.ConvertWebException(webException);
                        // A 404 gets DocumentNotFound; every other failure in this method gets
                        // CheckPayrollException.
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.DocumentNotFound);
                    }
                    else
                    {
                        var message = "Error enviando el documento: "
                            + Utils.ConvertWebException(webException) + "; " + webException.Message;
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
                else
                {
                    var message = "Error enviando el documento: "
                        + Utils.ConvertWebException(webException) + "; " + webException.Message;
                    result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                }
            }
            catch (Exception exception)
            {
                result = new CheckResultResponse(false, exception.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Queries the payroll service's getMaxConsecutive path for a prefix and returns the raw
        /// body on HTTP 200. This is the only query here that does not check the token first; a
        /// null token makes CreateWebRequest throw, and the general catch returns that as
        /// CheckPayrollException.
        /// </summary>
        public CheckResultResponse GetMaxConsecutive(string prefix, AccessTokenModel token)
        {
            CheckResultResponse result = new CheckResultResponse();

            Stream responseStream = null;
            try
            {
                string uriString = AppConfigUtils.GetGlobalSetting("ElectronicPayroll") + "api/v1/siigopyme/getMaxConsecutive?prefix=" + prefix;

                HttpWebRequest web = CreateWebRequest(token, uriString, "GET");

                using (var response = (HttpWebResponse)web.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string data = readStream.ReadToEnd();

                            result = new CheckResultResponse(true, data, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg(result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        result = new CheckResultResponse(false, response.StatusDescription, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
            }
            catch (WebException webException)
            {
                var message = "Error obteniendo la respuesta del prefijo: "
                    + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            catch (Exception exception)
            {
                result = new CheckResultResponse(false, exception.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// valida el evento enviado por el cufe en la dian
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public CheckResultResponse GetEventResponse(string keys, AccessTokenModel token)
        {
            if (token == null || string.IsNullOrEmpty(token.Access_token) || string.IsNullOrEmpty(token.Token_type))
            {
                return new CheckResultResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            CheckResultResponse result = new CheckResultResponse();

            Stream responseStream = null;
            try
            {
                // Uses the same Events base as event uploads in UploadDocument, with keys passed
                // in a single query parameter.
                string uriString = AppConfigUtils.GetGlobalSetting("Events") + "api/v1/billingevent/response?keys=" + keys;

                HttpWebRequest web = CreateWebRequest(token, uriString, "GET");

                using (var response = (HttpWebResponse)web.GetResponse())
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string data = readStream.ReadToEnd();

                            result = new CheckResultResponse(true, data, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg(result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        result = new CheckResultResponse(false, response.StatusDescription, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
            }
            catch (WebException webException)
            {
                // Status handling follows GetStatesDocumentsResponse, except that every message
                // here also carries the stack trace.
                if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    if (((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        var message = "Evento no encontrado: " + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.DocumentNotFound);
                    }
                    else
                    {
                        var message = "Error consultando el evento: "
                            + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
                else
                {
                    var message = "Error consultando el evento: "
                        + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                    result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                }
            }
            catch (Exception exception)
            {
                result = new CheckResultResponse(false, exception.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Verifica si el cufe se encuentra en un estado que no permite actualizar la factura
        /// </summary>
        /// <param name="cufe"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public CheckResultResponse CanModifyInvoice(string cufe, AccessTokenModel token)
        {
            if (token == null || string.IsNullOrEmpty(token.Access_token) || string.IsNullOrEmpty(token.Token_type))
            {
                return new CheckResultResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            CheckResultResponse result = new CheckResultResponse();

            Stream responseStream = null;
            try
            {
                // The cufe value forms the last path segment, and the body returned on 200 is
                // passed back unparsed, so deciding whether the invoice may be modified is left to
                // the caller.
                string uriString = AppConfigUtils.GetGlobalSetting("Events") + "api/v1/eventstatus/events/" + cufe;

                HttpWebRequest web = CreateWebRequest(token, uriString, "GET");

                using (var response = (HttpWebResponse)web.GetResponse())
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseStream = response.GetResponseStream();
                        using (StreamReader readStream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            string data = readStream.ReadToEnd();

                            result = new CheckResultResponse(true, data, ConnectorEnum.ExitCode.OK);
                            Utils.ShowMsg(result.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        result = new CheckResultResponse(false, response.StatusDescription, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
            }
            catch (WebException webException)
            {
                if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    if (((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        var message = "CUFE no encontrado: " + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.DocumentNotFound);
                    }
                    else
                    {
                        var message = "Error consultando el CUFE: "
                            + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                        result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                    }
                }
                else
                {
                    var message = "Error consultando el CUFE: "
                        + Utils.ConvertWebException(webException) + "; " + webException.Message + "; " + webException.StackTrace;
                    result = new CheckResultResponse(false, message, ConnectorEnum.ExitCode.CheckPayrollException);
                }
            }
            catch (Exception exception)
            {
                result = new CheckResultResponse(false, exception.Message, ConnectorEnum.ExitCode.CheckPayrollException);
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Dispose();
                }
            }

            return result;
        }


        /// <summary>
        /// Builds every request used in this class. The Authorization header is "Token_type
        /// Access_token", for example "Bearer abc". The header is left off when Access_token is
        /// empty, which only GetMaxConsecutive can reach because the other methods reject such
        /// tokens first. The content type is set to JSON for GET as well as POST, and
        /// HttpWebRequest reads the timeout from Utils.GetTimeout as milliseconds.
        /// </summary>
        private HttpWebRequest CreateWebRequest(AccessTokenModel token, string uriString, string method)
        {
            var web = (HttpWebRequest)HttpWebRequest.Create(uriString);
            web.Method = method;
            web.Accept = "application/json";
            if (!string.IsNullOrEmpty(token.Access_token))
            {
                web.Headers["Authorization"] = string.Format("{0} {1}", token.Token_type, token.Access_token);
            }

            web.ContentType = "application/json";
            web.Headers["Access-Control-Allow-Origin"] = "*";
            web.Timeout = Utils.GetTimeout();
            return web;
        }

    }
}
