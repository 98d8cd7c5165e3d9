/*
 * Sends billing events to a remote service, queries their results and checks whether an invoice
 * can be modified, passing every outcome back through pipe-delimited text files. ProcessDocument
 * validates its inputs and the tenant's voucher balance, loads the event JSON through
 * LoadAndValidateJsonContent, uploads it and writes Response32.txt. GetResponse reads one key per
 * line, asks for all of them in one call and writes Response33.txt through WriteGetResponse.
 * CanModifyInvoice asks about a single cufe and writes a 0/1 flag through WriteCanModifyInvoice.
 * The only state the methods share is the injected services and the fixed file names.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace briteTec.Processes
{
    /// <summary>
    /// Each public method returns an AppResponse, while the detailed result is left in a file for
    /// the caller to read.
    /// </summary>
    public class EventService : IEventService
    {
        private readonly ILicensePackageValidatorService _licService;
        private readonly IVoucherBalanceService _voucherBalanceService;
        private readonly IHttpMiddlewareService _httpEvents;
        private readonly ILogUtils _logUtils;
        /// <summary>
        /// Written into the ErrorPath directory by WriteSendEventResponse, replacing any earlier
        /// copy.
        /// </summary>
        private readonly string __sendEventResponseFile = "Response32.txt";
        /// <summary>
        /// Placed in the parent directory of ErrorPath by GetResponse, which deletes any earlier
        /// copy before writing.
        /// </summary>
        private readonly string __checkEventResponseFile = "Response33.txt";
        private readonly string __canModifyInvoiceFile = "Response34.txt";
        /// <summary>
        /// With the invariant culture this gives a two-digit day, a two-digit month and a
        /// four-digit year, day first, separated by slashes.
        /// </summary>
        readonly string IssueDateFormat = "dd/MM/yyyy";

        public EventService(
            ILicensePackageValidatorService licservice,
            IVoucherBalanceService voucherbalanceservice,
            IHttpMiddlewareService httpMiddleware,
            ILogUtils logUtils
            )
        {
            _licService = licservice;
            _voucherBalanceService = voucherbalanceservice;
            _httpEvents = httpMiddleware;
            _logUtils = logUtils;
        }


        /// <summary>
        /// Checks run in a fixed order: parameters and token present, token fields filled, tenant
        /// code a GUID, license and voucher state, then the JSON file. The first failing check logs
        /// its message and returns its own exit code, so nothing is uploaded unless every check
        /// passes.
        /// </summary>
        public AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken, string fullpath)
        {
            if (parameters == null || accessToken == null)
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos no se puede ejecutar por falta de parámetros", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos requiere un token válido", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }
            // TryParse accepts only a GUID string, so a tenant code in any other format is
            // rejected here before the license service is called.
            if (string.IsNullOrEmpty(parameters.tenantCode) || !Guid.TryParse(parameters.tenantCode, out Guid _))
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos requiere un tenant code válido", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos requiere un tenant code válido", ConnectorEnum.ExitCode.LoadPayrollTenantError);
            }

            AppResponse appLicenseResponse = new AppResponse();
            _logUtils.writeInFile(fullpath, "servicio: GetBalanceAndExpirationDate con el tenantCode: " + parameters.tenantCode, ConnectorEnum.MessageType.Confirmation);
            appLicenseResponse = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);
            _logUtils.writeInFile(fullpath, $"servicio: GetBalanceAndExpirationDate con respuesta:{appLicenseResponse.Message} - {appLicenseResponse.Success}", appLicenseResponse.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Error);
            // This flag is tested before the date, Success and balance, so it takes precedence
            // over all of them.
            if (appLicenseResponse.licenseExceptionV3)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable(3), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(3), ConnectorEnum.ExitCode.LoadDocumentException);
            }
            // ValidationDateString is read as yyyyMMdd: four digits for the year, then two for the
            // month and two for the day. An empty string maps to DateTime.MaxValue, which never
            // counts as expired. A string shorter than eight characters or one with non-digits
            // makes Substring or int.Parse throw.
            DateTime parsedValidationDate = string.IsNullOrEmpty(appLicenseResponse.ValidationDateString) ? DateTime.MaxValue : new DateTime(
                int.Parse(appLicenseResponse.ValidationDateString.Substring(0, 4)),
                 int.Parse(appLicenseResponse.ValidationDateString.Substring(4, 2)),
                 int.Parse(appLicenseResponse.ValidationDateString.Substring(6, 2)));
            // The parsed date is at midnight and DateTime.Now includes the time of day, so the
            // license already counts as expired at any moment on its own validation date.
            if (!string.IsNullOrEmpty(appLicenseResponse.ValidationDateString) && DateTime.Compare(parsedValidationDate, DateTime.Now) < 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable(0), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(0), ConnectorEnum.ExitCode.LoadPayrollLicenseError);
            }
            // This check comes after the expiry check, so an expired date produces the expiry
            // message even when Success is also false.
            if (!appLicenseResponse.Success)
            {
                _logUtils.writeInFile(fullpath, appLicenseResponse.Message, ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, appLicenseResponse.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseCheckError);
            }
            // An IntValue of zero or less stops the upload with the same exit code as an expired
            // license but with a different message.
            if (appLicenseResponse.IntValue <= 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable(1), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(1), ConnectorEnum.ExitCode.LoadPayrollLicenseError);
            }
            LoadJsonContentResponse responseJsonMethod = LoadAndValidateJsonContent(parameters);
            if (!responseJsonMethod.success)
            {
                _logUtils.writeInFile(fullpath, responseJsonMethod.content, ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, responseJsonMethod.content, ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }
            // The raw file text is uploaded, not the deserialized object, so the request carries
            // exactly what was read from disk.
            var response = _httpEvents.UploadDocument(responseJsonMethod.content, accessToken, ConnectorEnum.uploadTypeEnum.Events);
            _logUtils.writeInFile(fullpath, $"servicio: UploadDocument con respuesta: {response.Message} - {response.Success}", response.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Error);
            // The response file is written before returning, so an exception while writing it
            // prevents the AppResponse from being returned.
            WriteSendEventResponse(response, parameters.ErrorPath);
            return new AppResponse(response.Success, response.Message, response.ExitCode);

        }

        /// <summary>
        /// Returns the JSON text as content on success and an error message as content on failure,
        /// so callers must check success before using the text.
        /// </summary>
        public LoadJsonContentResponse LoadAndValidateJsonContent(ParametersModel parameters)
        {
            string jsonPath = parameters.operationData;
            if (String.IsNullOrEmpty(jsonPath))
            {
                return new LoadJsonContentResponse(false, "La operación de envío de documentos requiere de un archivo json de entrada");
            }
            if (!File.Exists(jsonPath))
            {
                return new LoadJsonContentResponse(false, "El archivo proporcionado para lectura de documento no existe" + jsonPath);
            }
            StreamReader reader = new StreamReader(new FileInfo(jsonPath).FullName);
            string jsonContent = reader.ReadToEnd();
            reader.Close();
            // Raising MaxJsonLength lifts the serializer's default size limit. Malformed JSON
            // makes Deserialize throw, and that exception is not caught here.
            JavaScriptSerializer j = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
            BillingEvent requestDocument = j.Deserialize<BillingEvent>(jsonContent);
            // This is an exact string comparison, so a tenant GUID in different letter case fails
            // here even though it passed Guid.TryParse in ProcessDocument.
            if (parameters.tenantCode != requestDocument.CloudTenantCode)
            {
                return new LoadJsonContentResponse(false, "El tenant enviado en el json no corresponde al enviado en los parámetros" + jsonPath);
            }
            // EventTypeID must be one of the values declared in ConnectorEnum.EventTypeEnum.
            if (!Enum.IsDefined(typeof(ConnectorEnum.EventTypeEnum), requestDocument.EventTypeID))
            {
                return new LoadJsonContentResponse(false, "El tipo de evento no es válido" + jsonPath);
            }
            if (string.IsNullOrEmpty(requestDocument.Cufe))
            {
                return new LoadJsonContentResponse(false, "Debe enviar cufe" + jsonPath);
            }
            if (string.IsNullOrEmpty(requestDocument.Key))
            {
                return new LoadJsonContentResponse(false, "Debe enviar Key" + jsonPath);
            }

            return new LoadJsonContentResponse(true, jsonContent);
        }

        /// <summary>
        /// Overwrites the file with a single line: "1|message" on success, or "0|code|message" on
        /// failure. sourcePaths is treated as a directory, and the file name is added with a
        /// backslash.
        /// </summary>
        private void WriteSendEventResponse(UploadDocumentResponse appResponse, string sourcePaths)
        {
            StreamWriter writer = new StreamWriter(new System.IO.DirectoryInfo(sourcePaths).FullName + "\\" + __sendEventResponseFile, false);
            if (appResponse.Success)
            {
                writer.WriteLine("1|" + appResponse.Message);
            }
            else
            {
                // The exit code is written as the number returned by GetHashCode.
                writer.WriteLine("0|" + appResponse.ExitCode.GetHashCode().ToString() + "|" + appResponse.Message);
            }
            writer.Close();
        }

        /// <summary>
        /// Unlike ProcessDocument, this method does not check the tenant or the license. The value
        /// returned says only that the query ran; a failed or empty service reply shows up as
        /// no-data lines in the file.
        /// </summary>
        public AppResponse GetResponse(ParametersModel parameters, AccessTokenModel accessToken, string fullpath)
        {
            if (accessToken == null)
            {
                _logUtils.writeInFile(fullpath, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.MessageType.Error);
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }
            if (string.IsNullOrEmpty(parameters.operationData))
            {
                _logUtils.writeInFile(fullpath, "La operación de consulta de resultados requiere una ruta para escribir resultados", ConnectorEnum.MessageType.Error);
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ConnectorEnum.ExitCode.CheckPayrollAuthError);

            }
            // ErrorPath is used here through its parent directory, while WriteSendEventResponse
            // treats ErrorPath itself as the directory. A null parent becomes an empty string,
            // which leaves a bare file name relative to the working directory.
            string fullResponsePath = Path.Combine(Path.GetDirectoryName(parameters.ErrorPath) ?? string.Empty, __checkEventResponseFile);

            // The old file has to be deleted because WriteGetResponse opens it in append mode.
            if (File.Exists(fullResponsePath))
            {
                File.Delete(fullResponsePath);
            }

            StreamReader reader = new StreamReader(new FileInfo(parameters.operationData).FullName);
            List<string> keys = new List<string>();
            while (!reader.EndOfStream)
            {
                keys.Add(reader.ReadLine());
            }
            // For keys a, b and c this gives "a&keys=b&keys=c". An empty input file gives an empty
            // string.
            string keysRequest = string.Join("&keys=", keys);

            CheckResultResponse appResponse = _httpEvents.GetEventResponse(keysRequest, accessToken);
            _logUtils.writeInFile(fullpath, $"servicio: GetEventResponse con respuesta: {appResponse.Message} - {appResponse.Success}", appResponse.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Error);
            WriteGetResponse(appResponse, fullResponsePath, keys);
            reader.Close();
            return new AppResponse(true, "Consulta exitosa", ConnectorEnum.ExitCode.OK);
        }

        /// <summary>
        /// operationData is the output file path here, not an input, and the cufe comes from
        /// parameters. The old file is deleted because WriteCanModifyInvoice appends.
        /// </summary>
        public AppResponse CanModifyInvoice(ParametersModel parameters, AccessTokenModel accessToken)
        {
            if (accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.CheckPayrollAuthError);

            }

            string fullResponsePath = parameters.operationData;


            if (File.Exists(fullResponsePath))
            {
                File.Delete(fullResponsePath);
            }
            CheckResultResponse appResponse = _httpEvents.CanModifyInvoice(parameters.cufe, accessToken);
            WriteCanModifyInvoice(appResponse, fullResponsePath);
            return new AppResponse(true, "Consulta exitosa", ConnectorEnum.ExitCode.OK);
        }

        private void WriteCanModifyInvoice(CheckResultResponse appResponse, string destinationPath)
        {
            StreamWriter writer = new StreamWriter(destinationPath, true);
            // Written in place of the flag when the service call fails.
            string noData = $"||||||||||'No Hay Datos'";
            if (appResponse.Success)
            {
                JavaScriptSerializer j = new JavaScriptSerializer();
                EventResponse requestDocument = j.Deserialize<EventResponse>(appResponse.Message);
                string writeFormat = "{0}";
                // The CanModifyInvoice value is written as an integer through Convert.ToInt32, so
                // a boolean true becomes 1 and false becomes 0.
                writer.WriteLine(string.Format(writeFormat, Convert.ToInt32(requestDocument.CanModifyInvoice)));
            }
            else
            {
                writer.WriteLine(noData);
            }
            writer.Close();
        }

        /// <summary>
        /// Writes lines in the order of the keys that were sent. A key whose item has several
        /// response details gets one line per detail. A key with no matching item gets the key
        /// followed by the no-data text.
        /// </summary>
        private void WriteGetResponse(CheckResultResponse appResponse, string destinationPath, List<string> keys)
        {
            StreamWriter writer = new StreamWriter(destinationPath, true);
            // Keys that are missing from the reply get this text after the key. A failed or empty
            // reply gets it once, with no key.
            string noData = $"|||||||||| no existe actualmente en los datos de PT.";
            if (appResponse.Success)
            {
                JavaScriptSerializer j = new JavaScriptSerializer();
                List<BillingEventResponse> requestDocuments = j.Deserialize<List<BillingEventResponse>>(appResponse.Message);


                string fullResponseFormatWithoutError = "{0}|{1}";

                if (requestDocuments != null && requestDocuments.Count > 0)
                {
                    foreach (string key in keys)
                    {
                        // Takes the first item whose key matches and skips null entries. A key
                        // that appears twice in the input file produces its lines twice.
                        BillingEventResponse item = requestDocuments.FirstOrDefault((x => x?.key == key));
                        if (item == null)
                        {//poner la key enviada y un noData
                            writer.WriteLine(key + noData);
                        }
                        else
                        {
                            string issetDate = item.documentData.issueDate.ToString(IssueDateFormat, CultureInfo.InvariantCulture);
                            // The line holds key, cufe, event type, validity as 1 or 0 (a null
                            // isValid counts as 0), status, response type (left empty when null),
                            // cude, document id, issue date, supplier id and supplier name, and
                            // ends with a pipe so the code and message columns can follow.
                            string fullResponseFormatWithError = $"{item.key}|{item.cufeDocument}|{item.eventType.id}|{(item.isValid == true ? 1 : 0)}|{item.status.id}|{item.responseType?.id}|{item.cudeEvent}|{item.documentData.id}|{issetDate}|{item.documentData.supplierId}|{item.documentData.supplierName}|"; ;

                            // When this setting is on, two extra 0/1 columns come before the code
                            // and message columns, so readers of the file must know the setting to
                            // parse it.
                            if (AppConfigUtils.GetGlobalSettingBoolean("WriteTimeOutDianResponse"))
                            {
                                fullResponseFormatWithError += $"{(item.HasResponseDIAN ? 1 : 0)}|{(item.HasTimeOutDIAN ? 1 : 0)}|";
                            }

                            // The finished string is then used as a format template whose {0} and
                            // {1} take each detail's code and message.
                            fullResponseFormatWithError += fullResponseFormatWithoutError;

                            if (item.responseDetail != null && item.responseDetail.Count > 0)
                            {
                                foreach (ResponseDetail rd in item.responseDetail)
                                {
                                    // A code that is not an integer is written as 99; for example,
                                    // a code of "E01" becomes "99".
                                    if (Int32.TryParse(rd.code, out int outInt))
                                    { writer.WriteLine(string.Format(fullResponseFormatWithError, rd.code, rd.message)); }
                                    else
                                    { writer.WriteLine(string.Format(fullResponseFormatWithError, "99", rd.message)); }
                                }
                            }
                            else
                            {
                                // With no details the line ends with empty code and message
                                // columns separated by a single pipe.
                                writer.WriteLine(string.Format(fullResponseFormatWithError, string.Empty, string.Empty));
                            }
                        }
                    }
                }
                else
                {
                    writer.WriteLine(noData);
                }
            }
            else
            {
                writer.WriteLine(noData);
            }
            writer.Close();
        }
    }
}
