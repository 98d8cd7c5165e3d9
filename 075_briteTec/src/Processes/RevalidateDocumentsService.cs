/*
 * Revalidates electronic documents and payroll records by posting the contents of a local JSON
 * file to a remote API and writing the result next to that file. Each public entry point checks
 * its identifier and reads the file through LoadJsonContent. It then builds an endpoint URI and
 * hands it to ExecuteRevalidateRequest, which performs the POST and fills a
 * RevalidateDocumentResponse. The caller then writes <name>JSON.json with the serialized document,
 * or <name>.txt with the message when no document came back. The payroll path also checks required
 * fields by reflection before calling out, and it uses its own base URL.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web.Script.Serialization;
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;

namespace briteTec.Processes
{
    public class RevalidateDocumentsService : IRevalidateDocumentsService
    {
        /// <summary>
        /// pathApi serves both document routes; pathApiPayroll serves only the payroll routes.
        /// </summary>
        private readonly string pathApi;
        private readonly string pathApiPayroll;
        public RevalidateDocumentsService()
        {
            pathApi = AppConfigUtils.GetGlobalSetting("RevalidateDocuments").TrimEnd('/');
            pathApiPayroll = AppConfigUtils.GetGlobalSetting("RevalidatePayroll").TrimEnd('/');

        }

        /// <summary>
        /// Revalidates by UUID. A failed AppResponse comes back only for a missing uuid or an
        /// unreadable input path. Once the API has been called, Success is true whatever the API
        /// answered, and the outcome shows only in which file gets written beside operationData.
        /// </summary>
        public AppResponse RevalidateDocument(AccessTokenModel accessToken, string operationData, string uuid)
        {
            if (string.IsNullOrEmpty(uuid))
            {
                return new AppResponse(
                    false,
                    "La operación no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }

            var jsSerializer = new JavaScriptSerializer();
            var loadJsonResult = this.LoadJsonContent(operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(
                    false,
                    loadJsonResult.content,
                    ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            var response = new AppResponse { Success = true };
            var apiResponse = this.CallRevalidateDocumentByUuidService(accessToken, loadJsonResult.content, uuid);
            // For operationData 'C:\in\doc1.json', directory is 'C:\in' and fileName is 'doc1', so
            // the output is 'C:\in\doc1.txt' or 'C:\in\doc1JSON.json'. A bare file name gives an
            // empty directory, and a null directory becomes an empty string below, so the file
            // lands in the working directory.
            var directory = Path.GetDirectoryName(operationData);
            var fileName = Path.GetFileNameWithoutExtension(operationData);

            // A missing document means the request threw, returned 204 or returned some other
            // non-throwing status. The message (exception text, '204 No Content' or possibly
            // empty) goes to a .txt file that is overwritten, not appended.
            if (apiResponse.revalidateDocument == null)
            {
                var errorFile = $"{fileName}.txt";
                var errorWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, errorFile), false);
                errorWriter.WriteLine(apiResponse.Message);
                errorWriter.Close();
                return response;
            }

            var jsonFileName = $"{fileName}JSON.json";
            var outputWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, jsonFileName), false);
            outputWriter.WriteLine(jsSerializer.Serialize(apiResponse.revalidateDocument));
            outputWriter.Close();
            return response;
        }

        /// <summary>
        /// Revalidates by ERP prefix and consecutive number, and both must be non-empty. It follows
        /// the same read, call and write sequence as the UUID overload, with one extra step that
        /// rewrites a specific error message before the document is saved.
        /// </summary>
        public AppResponse RevalidateDocument(AccessTokenModel accessToken, string operationData, string erpPrefix, string consecutive)
        {
            const string pendingAsyncMessageRegla90 = "Regla: 90, Documento en proceso de revalidación asincronica. Consulte el estado en unos minutos o reintente reenvío.";
            if (string.IsNullOrEmpty(erpPrefix) || string.IsNullOrEmpty(consecutive))
            {
                return new AppResponse(
                    false,
                    "La operación no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }

            var jsSerializer = new JavaScriptSerializer();
            var loadJsonResult = this.LoadJsonContent(operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(
                    false,
                    loadJsonResult.content,
                    ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            var response = new AppResponse { Success = true };
            var apiResponse = this.CallRevalidateDocumentByDocnameService(accessToken, loadJsonResult.content, erpPrefix, consecutive);
            var directory = Path.GetDirectoryName(operationData);
            var fileName = Path.GetFileNameWithoutExtension(operationData);

            if (apiResponse.revalidateDocument == null)
            {
                var errorFile = $"{fileName}.txt";
                var errorWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, errorFile), false);
                errorWriter.WriteLine(apiResponse.Message);
                errorWriter.Close();
                return response;
            }

            // ErrorList may be null, in which case nothing is rewritten. Only the first entry with
            // code 20015 gets the asynchronous-revalidation text. The change is made on the
            // deserialized object, so it is what ends up in the JSON file.
            var regla90 = apiResponse.revalidateDocument.ErrorList?.FirstOrDefault(a => a.ErrorCode == "20015");
            if (regla90 != null)
            {
                regla90.ErrorMessage = pendingAsyncMessageRegla90;
            }

            var jsonFileName = $"{fileName}JSON.json";
            var outputWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, jsonFileName), false);
            outputWriter.WriteLine(jsSerializer.Serialize(apiResponse.revalidateDocument));
            outputWriter.Close();
            return response;
        }

        private RevalidateDocumentResponse CallRevalidateDocumentByUuidService(AccessTokenModel accessToken, string loadJsonResult, string uuid)
        {
            // Builds the validateuuid route on pathApi; the file content becomes the POST body.
            var uri = $"{pathApi}/api/v1/revalidatedocuments/validateuuid?uuid={uuid}";
            return ExecuteRevalidateRequest(accessToken, uri, loadJsonResult);
        }

        private RevalidateDocumentResponse CallRevalidateDocumentByDocnameService(AccessTokenModel accessToken, string loadJsonResult, string erpprefix, string consecutive)
        {
            // erpprefix and consecutive become two query parameters of the validatedocname route
            // on the same base URL as the UUID lookup.
            var uri = $"{pathApi}/api/v1/revalidatedocuments/validatedocname?erpPrefix={erpprefix}&consecutive={consecutive}";
            return ExecuteRevalidateRequest(accessToken, uri, loadJsonResult);
        }

        /// <summary>
        /// Revalidates a payroll record identified either by key or by CUNE, as revalidatePayrollBy
        /// selects. Unlike the document overloads, it parses and checks the input JSON before
        /// calling out. It also copies the API's Success and Message into the returned AppResponse,
        /// so callers see a failure directly as well as in the .txt file.
        /// </summary>
        public AppResponse RevalidatePayroll(AccessTokenModel accessToken, string operationData, RevalidatePayrollBy revalidatePayrollBy, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new AppResponse(
                    false,
                    "La operación no se puede ejecutar por falta de parámetros",
                    ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }

            var jsSerializer = new JavaScriptSerializer();
            var loadJsonResult = LoadJsonContent(operationData);
            if (!loadJsonResult.success)
            {
                return new AppResponse(
                    false,
                    loadJsonResult.content,
                    ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            // The parsed payload is discarded; only the pass/fail result and its message matter,
            // and a failure stops the request from being sent.
            var isJsonValid = ValidatePayrollJson(loadJsonResult.content, out _, out var jsonParserMessage);
            if (!isJsonValid)
            {
                return new AppResponse(
                    false,
                    jsonParserMessage,
                    ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }

            var response = new AppResponse();
            var apiResponse = this.CallRevalidatePayroll(accessToken, loadJsonResult.content, value, revalidatePayrollBy);
            response.Success = apiResponse.Success;
            response.Message = apiResponse.Message;
            // The exit code depends only on the API outcome; GetHashCode turns the enum member
            // into the integer stored in ExitCode.
            response.ExitCode = apiResponse.Success
                ? ConnectorEnum.ExitCode.OK.GetHashCode()
                : ConnectorEnum.ExitCode.Error.GetHashCode();
            var directory = Path.GetDirectoryName(operationData);
            var fileName = Path.GetFileNameWithoutExtension(operationData);

            if (apiResponse.revalidateDocument == null)
            {
                var errorFile = $"{fileName}.txt";
                var errorWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, errorFile), false);
                errorWriter.WriteLine(apiResponse.Message);
                errorWriter.Close();
                return response;
            }            

            var jsonFileName = $"{fileName}JSON.json";
            var outputWriter = new StreamWriter(Path.Combine(directory ?? string.Empty, jsonFileName), false);
            outputWriter.WriteLine(jsSerializer.Serialize(apiResponse.revalidateDocument));
            outputWriter.Close();
            return response;
        }



        /// <summary>
        /// Key selects the validatedocname route with a key parameter, and any other
        /// RevalidatePayrollBy value selects validatecune. The value is escaped, so 'A B/1' is sent
        /// as 'A%20B%2F1'. Passing isPayroll true makes exceptions report a fixed message instead
        /// of the exception text.
        /// </summary>
        private RevalidateDocumentResponse CallRevalidatePayroll(AccessTokenModel accessToken, string loadJsonResult, string value, RevalidatePayrollBy revalidateBy)
        {
            var uri = revalidateBy == RevalidatePayrollBy.Key
                ? $"{pathApiPayroll}/api/v1/revalidatepayroll/validatedocname?key={Uri.EscapeDataString(value)}"
                : $"{pathApiPayroll}/api/v1/revalidatepayroll/validatecune?cune={Uri.EscapeDataString(value)}";
            return this.ExecuteRevalidateRequest(accessToken, uri, loadJsonResult, true);
        }

        /// <summary>
        /// Reads the whole input file as text without parsing it; only the payroll path checks the
        /// JSON afterwards. A null or empty path, or a missing file, yields success false with a
        /// message for the caller to return. The missing-file message has the path appended
        /// directly after the text.
        /// </summary>
        private LoadJsonContentResponse LoadJsonContent(string jsonPath)
        {
            if (string.IsNullOrEmpty(jsonPath))
            {
                return new LoadJsonContentResponse(
                    false,
                    "La operación de envío de documentos requiere de un archivo json de entrada");
            }

            if (!File.Exists(jsonPath))
            {
                return new LoadJsonContentResponse(
                    false,
                    "El archivo proporcionado para lectura de documento no existe" + jsonPath);
            }

            // FullName resolves a relative path against the current directory before the file is
            // opened.
            var sr = new StreamReader((new FileInfo(jsonPath)).FullName);
            var readToEnd = sr.ReadToEnd();
            sr.Close();

            return new LoadJsonContentResponse(true, readToEnd);
        }
        /// <summary>
        /// Performs the authenticated POST shared by every revalidation route. The response starts
        /// as Success true and keeps it for 200, 202, 204 and any other status that does not throw.
        /// Only 200 and 202 fill revalidateDocument, and 204 sets only the message. Any exception,
        /// including the WebException HttpWebRequest raises for error statuses, marks failure.
        /// </summary>
        private RevalidateDocumentResponse ExecuteRevalidateRequest(AccessTokenModel accessToken, string uri, string loadJsonResult, bool isPayroll = false)
        {
            const string genericPayrollErrorMessage = "No se pudo consultar el estado de la nómina electrónica";
            var response = new RevalidateDocumentResponse { Success = true };
            Stream responseStream = null;
            var jsSerializer = new JavaScriptSerializer();
            var requestAccounting = (HttpWebRequest)WebRequest.Create(uri);
            requestAccounting.Method = "POST";
            requestAccounting.Accept = "application/json";
            // Token type and token are joined by a space, so Token_type 'Bearer' with token 'abc'
            // gives 'Bearer abc'.
            requestAccounting.Headers["Authorization"] = $"{accessToken.Token_type} {accessToken.Access_token}";
            requestAccounting.ContentType = "application/json";
            requestAccounting.Headers["Access-Control-Allow-Origin"] = "*";
            requestAccounting.Timeout = Utils.GetTimeout();
            try
            {
                // The body is the raw file text. Disposing the writer flushes and closes the
                // request stream, which has to happen before GetResponse is called.
                using (var streamWriter = new StreamWriter(requestAccounting.GetRequestStream()))
                {
                    streamWriter.Write(loadJsonResult);
                }

                using (var httpResponse = (HttpWebResponse)requestAccounting.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK || httpResponse.StatusCode == HttpStatusCode.Accepted)
                    {
                        // responseStream is cleared once the StreamReader owns the stream, so the
                        // finally block disposes it only if the reader was never created.
                        responseStream = httpResponse.GetResponseStream();
                        using (StreamReader stream = new StreamReader(responseStream))
                        {
                            responseStream = null;
                            response.Success = true;
                            response.revalidateDocument = jsSerializer.Deserialize<RevalidateDocument>(stream.ReadToEnd());
                        }
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                    {
                        using (var stream = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            response.Success = true;
                            response.Message = "204 No Content";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                // Payroll callers get the fixed genericPayrollErrorMessage, while document callers
                // get the full ex.ToString(), which their caller then writes to the .txt file.
                response.Message = isPayroll ? genericPayrollErrorMessage : ex.ToString();
            }
            finally
            {
                responseStream?.Dispose();
            }

            return response;
        }

        /// <summary>
        /// Checks required fields by reflection over every public property of
        /// PayrollValidationPayload. Strings must not be null, empty or whitespace, and decimal or
        /// nullable decimal properties must not be null; other types are not checked. The first
        /// failing property ends the check, so which field is reported depends on the order
        /// GetProperties returns.
        /// </summary>
        private bool ValidatePayrollJson(string jsonContent, out PayrollValidationPayload payload, out string errorMessage)
        {
            errorMessage = string.Empty;
            payload = null;

            var jsSerializer = new JavaScriptSerializer();
            try
            {
                // Malformed JSON throws and is reported with a fixed message, while input that is
                // the JSON literal null deserializes to null and fails the next check.
                payload = jsSerializer.Deserialize<PayrollValidationPayload>(jsonContent);
            }
            catch (Exception)
            {
                errorMessage = "No se pudo leer el JSON de entrada";
                return false;
            }

            if (payload == null)
            {
                errorMessage = "JSON de entrada no válido.";
                return false;
            }

            var properties = typeof(PayrollValidationPayload).GetProperties();
            foreach (var property in properties)
            {
                var propertyType = property.PropertyType;
                var value = property.GetValue(payload);
                var underlyingType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;

                if (propertyType == typeof(string))
                {
                    if (string.IsNullOrWhiteSpace(value as string))
                    {
                        errorMessage = BuildRequiredFieldMessage(property.Name);
                        return false;
                    }

                    continue;
                }

                // A plain decimal is boxed and is never null, so this only rejects an unset
                // nullable decimal property.
                if (underlyingType == typeof(decimal) && value == null)
                {
                    errorMessage = BuildRequiredFieldMessage(property.Name);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For a property named Amount the result is 'El Amount no puede estar vacío.'.
        /// </summary>
        private static string BuildRequiredFieldMessage(string fieldName)
        {
            return $"El {fieldName} no puede estar vacío.";
        }
    }
}
