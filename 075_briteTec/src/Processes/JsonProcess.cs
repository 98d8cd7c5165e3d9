/*
 * Sends an electronic document read from a local JSON file to a remote service and records the
 * outcome in text files beside that file. ProcessDocument is the entry point: it validates the
 * token and the tenant GUID, checks the voucher balance and expiration through the balance
 * service, and builds the request body with LoadJsonContent. It then uploads the body through the
 * HTTP middleware and, for some upload types, polls the document status through
 * FindValidationResponse and LoopGetResponse. GetResponse runs the same balance checks followed by
 * a single status query. Each status query deletes any earlier UUID-<key>.txt file and, when the
 * query succeeds, writes a new one through WriteGetResponse.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace briteTec.Processes
{
    /// <summary>
    /// Keeps no per-document state in fields: document data travels through ParametersModel, and
    /// outcomes travel through the AppResponse objects that the methods return or modify.
    /// </summary>
    public class JsonProcess : IJsonProcessService
    {
        private readonly IVoucherBalanceService _voucherBalanceService;
        private readonly IHttpMiddlewareService _httpMiddleware;
        private readonly ILicensePackageValidatorService _licService;
        private readonly ILogUtils _logUtils;
        /// <summary>
        /// Total polling budget for FindValidationResponse; it is converted there to 30000 ms and
        /// used as the upper bound of the loop's wait counter.
        /// </summary>
        private readonly int __waitTime = 30; //En segundos

        /// <summary>
        /// The four collaborators are stored as given, with no null checks, so a missing dependency
        /// only shows up when a method first calls it.
        /// </summary>
        public JsonProcess(
            ILicensePackageValidatorService licService,
            IVoucherBalanceService voucherBalanceService,
            IHttpMiddlewareService httpMiddleware,
            ILogUtils logUtils)
        {
            _voucherBalanceService = voucherBalanceService;
            _httpMiddleware = httpMiddleware;
            _licService = licService;
            _logUtils = logUtils;
        }

        #region ---Public methods---

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first failure, each with its own
        /// ExitCode: null inputs, token, tenant, license exception, expiration, balance success,
        /// balance count, JSON loading. Only after all of these does it upload and, when the upload
        /// succeeds, poll the status. Each early exit is logged to fullpath with the same text it
        /// returns.
        /// </summary>
        public AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken, ConnectorEnum.uploadTypeEnum uploadType, string fullpath)
        {
            if (parameters == null || accessToken == null)
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos no se puede ejecutar por falta de parámetros", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            // Both parts of the token are required, since the middleware receives the whole
            // AccessTokenModel for the upload.
            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos requiere un token válido", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos requiere un token válido", ConnectorEnum.ExitCode.LoadPayrollAuthError);
            }

            // The tenant code must parse as a GUID, so a malformed value stops here before any
            // service call.
            if (string.IsNullOrEmpty(parameters.tenantCode) || !Guid.TryParse(parameters.tenantCode, out _))
            {
                _logUtils.writeInFile(fullpath, "La operación de envío de documentos requiere un tenant code válido", ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, "La operación de envío de documentos requiere un tenant code válido", ConnectorEnum.ExitCode.LoadPayrollTenantError);
            }

            _logUtils.writeInFile(fullpath, "servicio: GetBalanceAndExpirationDate con el tenantCode: " + parameters.tenantCode, ConnectorEnum.MessageType.Confirmation);
            // The balance response is kept for the rest of the method: its Success flag decides
            // the final return, and FindValidationResponse may overwrite it.
            var voucherBalanceResponse = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);
            _logUtils.writeInFile(fullpath, $"servicio: GetBalanceAndExpirationDate con respuesta:{voucherBalanceResponse.Message} - {voucherBalanceResponse.Success}", voucherBalanceResponse.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Warning);
            // The license exception is tested before expiration and Success, so it takes
            // precedence over every other balance outcome.
            if (voucherBalanceResponse.licenseExceptionV3)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision), ConnectorEnum.ExitCode.LoadDocumentException);
            }

            // Reads ValidationDateString as yyyyMMdd: characters 0-3 give the year, 4-5 the month
            // and 6-7 the day. The result is midnight of that day, and an empty string maps to
            // DateTime.MaxValue, which never compares as past.
            var dateExpiration = string.IsNullOrEmpty(voucherBalanceResponse.ValidationDateString) ? DateTime.MaxValue
                : new DateTime(int.Parse(voucherBalanceResponse.ValidationDateString.Substring(0, 4)), int.Parse(voucherBalanceResponse.ValidationDateString.Substring(4, 2)), int.Parse(voucherBalanceResponse.ValidationDateString.Substring(6, 2)));
            //Existe fecha de vencimiento y pasada a la fecha actual
            if (!string.IsNullOrEmpty(voucherBalanceResponse.ValidationDateString) && DateTime.Compare(dateExpiration, DateTime.Now) < 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.expired), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.expired), ConnectorEnum.ExitCode.LoadPayrollLicenseError);

            }

            // Success is checked only after the expiration test, so an expired date reported
            // alongside a failed lookup produces the expired message.
            if (!voucherBalanceResponse.Success)
            {
                _logUtils.writeInFile(fullpath, voucherBalanceResponse.Message, ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, voucherBalanceResponse.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseCheckError);
            }

            // A zero or negative IntValue counts as no balance left and blocks the upload.
            if (voucherBalanceResponse.IntValue <= 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.none), ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.none), ConnectorEnum.ExitCode.LoadPayrollLicenseError);
            }

            // Only the FEPos and V4 types forward parameters.attachments. SupportDocumentType
            // passes null, which LoadJsonContent then stores as the Billing branch key.
            string attachments = (uploadType == ConnectorEnum.uploadTypeEnum.FEPosDocumentType
                || uploadType == ConnectorEnum.uploadTypeEnum.FEPosTypeV4
                || uploadType == ConnectorEnum.uploadTypeEnum.FEBillTypeV4) ? parameters.attachments : null;
            // parameters.operationData is the path of the JSON file to send. A loading failure
            // returns its message with the JSON reader exit code.
            var LoadJsonContentResponse = LoadJsonContent(parameters.operationData, attachments, uploadType);
            if (!LoadJsonContentResponse.success)
            {
                _logUtils.writeInFile(fullpath, LoadJsonContentResponse.content, ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, LoadJsonContentResponse.content, ConnectorEnum.ExitCode.LoadPayrollJsonReaderError);
            }


            //Se lee archivo json y se realiza llamado al servicio
            UploadDocumentResponse service = _httpMiddleware.UploadDocument(LoadJsonContentResponse.content, accessToken, uploadType);

            //Se guarda en archivo de texto plano la respuesta por cada documento validado de todos los envíados
            if (service.Success)
            {
                // Post-upload work runs only when the upload succeeded. Any polling failure is
                // written into voucherBalanceResponse, which was passed to FindValidationResponse
                // as its response argument.
                switch (uploadType)
                {
                    // For support documents parameters.cufe is not filled from the upload
                    // response, so it must already hold the document key. Otherwise every poll
                    // returns the parameter error until the time budget runs out.
                    case ConnectorEnum.uploadTypeEnum.SupportDocumentType:
                            //Se Consulta el documento en forma sincrona
                            FindValidationResponse(parameters, accessToken, voucherBalanceResponse, service.Message, uploadType, fullpath);
                        break;
                    case ConnectorEnum.uploadTypeEnum.FEPosDocumentType:
                    case ConnectorEnum.uploadTypeEnum.FEPosTypeV4:
                    case ConnectorEnum.uploadTypeEnum.FEBillTypeV4:
                        // The transaction id is stored before cufe may be overwritten; the stored
                        // value is the upload message.
                        SaveTransactId(service, parameters);
                        // LoopGetResponse requires a non-empty cufe, so when none was supplied,
                        // the upload message is used as the key to query.
                        if (string.IsNullOrEmpty(parameters.cufe))
                        {
                            parameters.cufe = service.Message;
                        }
                        //Se Consulta el CUFE en forma sincrona
                        FindValidationResponse(parameters, accessToken, voucherBalanceResponse, service.Message, uploadType, fullpath);
                        break;

                    // Other upload types are sent without any status polling.
                    default:
                        break;
                }
            }


            // In the return that follows, voucherBalanceResponse.Success can only be false at this
            // point if FindValidationResponse set it. In that case the polling failure's message
            // and exit code replace the upload result.
            _logUtils.writeInFile(fullpath, $"servicio: UploadDocument con respuesta: {service.Message} - {service.Success}", service.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Warning);
            //Retorna respuesta del servicio
            return !voucherBalanceResponse.Success ?
                 new AppResponse(voucherBalanceResponse.Success, voucherBalanceResponse.Message, (ConnectorEnum.ExitCode)voucherBalanceResponse.ExitCode) :
                 new AppResponse(service.Success, service.Message, service.ExitCode);
        }

        /// <summary>
        /// Builds the request body from the file at jsonPath. The FEPos document and support types
        /// wrap the raw text in a serialized Billing object, while the V4 types send the text
        /// unchanged. Any other type returns success with an empty body.
        /// </summary>
        public LoadJsonContentResponse LoadJsonContent(string jsonPath, string brachKey, ConnectorEnum.uploadTypeEnum uploadType)
        {
            var response = string.Empty;
            if (string.IsNullOrEmpty(jsonPath))
            {
                return new LoadJsonContentResponse(false, "La operación de envío de documentos requiere de un archivo json de entrada");
            }

            // A missing file is reported with its path in the message rather than thrown.
            if (!File.Exists(jsonPath))
            {
                return new LoadJsonContentResponse(false, "El archivo proporcionado para lectura de documento no existe " + jsonPath);
            }

            var fi = new FileInfo(jsonPath);
            // The whole file is read into memory as one string before any serialization.
            StreamReader sr = new StreamReader(fi.FullName);
            String context;
            context = sr.ReadToEnd();
            sr.Close();
            // Raises the serializer's default length limit so large documents can be serialized.
            var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer()
            {
                MaxJsonLength = Int32.MaxValue
            };

            if (uploadType == ConnectorEnum.uploadTypeEnum.FEPosDocumentType
                || uploadType == ConnectorEnum.uploadTypeEnum.SupportDocumentType)
            {

                // The key is parsed from the file name without its extension. For example,
                // "5-AB-12.json" becomes "5-AB-12" and then a key with type id 5, prefix AB and
                // consecutive 12. Replace removes every occurrence of the extension text in the
                // name, and Trim removes leading and trailing dots.
                Billing data = new Billing()
                {
                    Key = GetBillinglKey(!string.IsNullOrEmpty(fi.Extension) ? fi.Name.Replace(fi.Extension, "").Trim('.') : fi.Name.Trim('.')),
                    Source = context,
                    Branchkey = brachKey,
                };
                response = jsSerializer.Serialize(data);
            }

            if (uploadType == ConnectorEnum.uploadTypeEnum.FEPosTypeV4
                || uploadType == ConnectorEnum.uploadTypeEnum.FEBillTypeV4)
            {
                // For the V4 types the file content is already the request body, so no key or
                // branch key is added.
                response = context;
            }

            // Success is reported even when response is still empty, which happens when the type
            // matches neither branch.
            return new LoadJsonContentResponse(true, response);
        }

        /// <summary>
        /// Obtiene los datos del objeto key desde el nombre del archivo. Ejemplo del nombre del archivo: 1-935-X-2947.json
        /// </summary>
        /// <param name="fileName">Json filename.</param>
        /// <returns>Objeto key </returns>
        private BillingKey GetBillinglKey(string fileName)
        {
            // An empty name yields a null key, which the serializer emits as a null Key.
            if (string.IsNullOrEmpty(fileName)) return null;

            // The part count selects the layout. Any part that must be numeric throws a
            // FormatException from Parse when it is not numeric.
            var keyValues = fileName.Split('-');

            var key = new BillingKey();

            switch (keyValues.Length)
            {
                // Three parts are type id, prefix and consecutive, with no authorization.
                case 3:
                    key.Invoicetype.id = int.Parse(keyValues[0]);
                    key.Invoicetype.name = "id";
                    key.Prefix = keyValues[1];
                    key.Consecutive = long.Parse(keyValues[2]);
                    return key;
                // Four parts add the authorization as the first part and shift the other three by
                // one.
                case 4:
                    key.InvoiceAuthorization = keyValues[0];
                    key.Invoicetype.id = int.Parse(keyValues[1]);
                    key.Invoicetype.name = "id";
                    key.Prefix = keyValues[2];
                    key.Consecutive = long.Parse(keyValues[3]);
                    return key;
                // Any other count, for example a name with no dashes or a prefix that itself
                // contains a dash, gives a null key.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Polls the document status until the service reports a non-zero state or the time budget
        /// is used up. The outcome is reported by mutating the caller's response rather than by a
        /// return value. The key argument is not read; the query key is rebuilt from parameters.
        /// </summary>
        public void FindValidationResponse(ParametersModel parameters, AccessTokenModel accessToken, AppResponse response, string key, ConnectorEnum.uploadTypeEnum uploadType, string fullpath = null)
        {

            //GET VOUCHER POR TENANCODE, Verificar Balance & FechaVigencia
            var voucherBalanceResponse = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);
            if (voucherBalanceResponse.licenseExceptionV3)
            {
                // A license exception aborts before any polling and is reported through the
                // caller's response object.
                response.Success = false;
                response.Message = TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision);
                response.ExitCode = (int)ConnectorEnum.ExitCode.LoadDocumentException;
                return;
            }

            AppResponse appResponse = null;
            //Validación del estado encontrado del documento. 
            int documentState = 0;
            var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

            //Se espera el tiempo necesario entre cada intento de consulta para que de tiempo a que el documento sea procesado por la dian
            //Se configura la variable __waitTime en 30 segundos (Tiempo de espera total)
            int wait = 0;
            TimeSpan waitTime = TimeSpan.FromSeconds(__waitTime);
            // The loop continues while there is no answer yet, the document is not found, or the
            // last successful answer had state id 0. Failed queries leave documentState at 0, so
            // they are retried too.
            while ((appResponse == null || (appResponse.ExitCode == (int)ConnectorEnum.ExitCode.DocumentNotFound || documentState == 0)) && wait < waitTime.TotalMilliseconds)
            {
                // Each pass sleeps 1.5 s but adds only 1000 to wait, so at most 30 passes run
                // (30000 / 1000), with about 45 s of sleeping in total.
                System.Threading.Thread.Sleep(1500); //Se consulta el estado del documento cada 1,5 segundos
                wait += 1000;
                // Each poll deletes and, on success, rewrites the UUID result file, so the file on
                // disk always reflects the last answer.
                appResponse = LoopGetResponse(parameters, accessToken, uploadType, voucherBalanceResponse);
                if (appResponse != null && appResponse.Success)
                {
                    // The state is read only from successful answers. WriteGetResponse turns a
                    // state-0 answer into a failure, so in practice documentState stays 0 until a
                    // final state arrives.
                    documentState = jsSerializer.Deserialize<EntryResponseModel>(appResponse.Message).document_state.id;
                }
            }

            // appResponse is non-null here because wait starts at 0, so the loop body always runs
            // at least once.
            if (!appResponse.Success)
            {
                response.Success = false;
                response.Message = appResponse.Message;
                response.ExitCode = appResponse.ExitCode;
                return;
            }

            // Success is only logged; the caller's response keeps its earlier values.
            _logUtils.writeInFile(fullpath, "Consulta exitosa", ConnectorEnum.MessageType.Confirmation);
            Utils.ShowMsg("Consulta exitosa", ConnectorEnum.MessageType.Debug);
        }

        /// <summary>
        /// Performs a single status query for parameters.cufe and writes the result file beside
        /// operationData. Before querying, it applies the same license, expiration, success and
        /// balance checks as ProcessDocument. Unlike ProcessDocument, it does not check parameters
        /// or tenantCode for null.
        /// </summary>
        public AppResponse GetResponse(ParametersModel parameters, AccessTokenModel accessToken, ConnectorEnum.uploadTypeEnum uploadType, string fullpath)
        {
            if (accessToken == null)
            {
                _logUtils.writeInFile(fullpath, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            // operationData is used only for its directory, where the UUID result file is written.
            if (string.IsNullOrEmpty(parameters.operationData))
            {
                _logUtils.writeInFile(fullpath, "La operación de consulta de resultados requiere una ruta para escribir resultados", ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(parameters.cufe))
            {
                _logUtils.writeInFile(fullpath, "La operación de consulta de resultados requiere un key válido", ConnectorEnum.MessageType.Warning);
                return new AppResponse(false, "La operación de consulta de resultados requiere un key válido", ConnectorEnum.ExitCode.CheckPayrollParameterError);
            }

            _logUtils.writeInFile(fullpath, "servicio: GetBalanceAndExpirationDate con el tenantCode: " + parameters.tenantCode, ConnectorEnum.MessageType.Confirmation);
            var voucherBalanceResponse = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);
            _logUtils.writeInFile(fullpath, $"Respuesta servicio: GetBalanceAndExpirationDate con el tenantCode: {parameters.tenantCode} {voucherBalanceResponse.Success}", ConnectorEnum.MessageType.Confirmation);
            if (voucherBalanceResponse.licenseExceptionV3)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision), ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision), ConnectorEnum.ExitCode.LoadDocumentException);
            }

            // Same yyyyMMdd parsing and same-day expiration rule as in ProcessDocument.
            var dateExpiration = string.IsNullOrEmpty(voucherBalanceResponse.ValidationDateString) ? DateTime.MaxValue
                : new DateTime(int.Parse(voucherBalanceResponse.ValidationDateString.Substring(0, 4)), int.Parse(voucherBalanceResponse.ValidationDateString.Substring(4, 2)), int.Parse(voucherBalanceResponse.ValidationDateString.Substring(6, 2)));
            if (!string.IsNullOrEmpty(voucherBalanceResponse.ValidationDateString) && DateTime.Compare(dateExpiration, DateTime.Now) < 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.expired), ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.expired), ConnectorEnum.ExitCode.LoadPayrollLicenseError);

            }
            if (!voucherBalanceResponse.Success)
            {
                _logUtils.writeInFile(fullpath, voucherBalanceResponse.Message, ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, voucherBalanceResponse.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseCheckError);
            }
            if (voucherBalanceResponse.IntValue <= 0)
            {
                _logUtils.writeInFile(fullpath, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.none), ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.none), ConnectorEnum.ExitCode.LoadPayrollLicenseError);
            }

            var key = string.Empty;
            // The query key is tenantCode-cufe unless cufe already contains the tenant code. For
            // example, tenant T with cufe abc gives key T-abc, and a cufe already equal to T-abc
            // is used as is.
            if (parameters.cufe.Contains(parameters.tenantCode))
            {
                key = parameters.cufe;
            }
            else
            {
                key = parameters.tenantCode + "-" + parameters.cufe;
            }
            var parentDirectory = Path.GetDirectoryName(parameters.operationData);
            // The file name drops the "tenant-" prefix, so key T-abc gives UUID-abc.txt.
            var file = string.Format("UUID-{0}.txt", key.Replace(parameters.tenantCode + "-", string.Empty));
            var destinationFullFileName = Path.Combine(parentDirectory ?? string.Empty, file);

            //Eliminar archivo si existe previamente
            if (File.Exists(destinationFullFileName))
            {
                // The old file is removed before querying, so a failed query leaves no result file
                // behind.
                File.Delete(destinationFullFileName);
            }

            // A failed query is returned with the license-check exit code, and nothing is written.
            var checkResultResponse = _httpMiddleware.GetStatesDocumentsResponse(key, accessToken, uploadType);
            if (!checkResultResponse.Success)
            {
                _logUtils.writeInFile(fullpath, checkResultResponse.Message, ConnectorEnum.MessageType.Confirmation);
                return new AppResponse(false, checkResultResponse.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseCheckError);
            }

            // WriteGetResponse may set checkResultResponse.Success to false for a document still
            // in process, and that value is what is returned next.
            WriteGetResponse(checkResultResponse, destinationFullFileName, parameters.cufe, voucherBalanceResponse);
            _logUtils.writeInFile(fullpath, checkResultResponse.Message, ConnectorEnum.MessageType.Confirmation);
            return new AppResponse(checkResultResponse.Success, checkResultResponse.Message, checkResultResponse.ExitCode);
        }
        
        #endregion

        #region ---Private methods---

        /// <summary>
        /// Same key, file and query steps as GetResponse, but without logging or balance checks. It
        /// reuses the balance response passed in for the file contents, which lets
        /// FindValidationResponse call it repeatedly.
        /// </summary>
        public AppResponse LoopGetResponse(ParametersModel parameters, AccessTokenModel accessToken, ConnectorEnum.uploadTypeEnum uploadType, AppResponse voucherBalanceResponse)
        {
            if (accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(parameters.operationData))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ConnectorEnum.ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(parameters.cufe))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere un key válido", ConnectorEnum.ExitCode.CheckPayrollParameterError);
            }

            var key = string.Empty;
            if (parameters.cufe.Contains(parameters.tenantCode))
            {
                key = parameters.cufe;
            }
            else
            {
                key = parameters.tenantCode + "-" + parameters.cufe;
            }
            var parentDirectory = Path.GetDirectoryName(parameters.operationData);
            var file = string.Format("UUID-{0}.txt", key.Replace(parameters.tenantCode + "-", string.Empty));
            var destinationFullFileName = Path.Combine(parentDirectory ?? string.Empty, file);

            //Eliminar archivo si existe previamente
            if (File.Exists(destinationFullFileName))
            {
                File.Delete(destinationFullFileName);
            }

            var checkResultResponse = _httpMiddleware.GetStatesDocumentsResponse(key, accessToken, uploadType);
            if (!checkResultResponse.Success)
            {
                return new AppResponse(false, checkResultResponse.Message, ConnectorEnum.ExitCode.LoadPayrollLicenseCheckError);
            }
            // The returned Success reflects any change WriteGetResponse made. This is how a
            // state-0 answer keeps the polling loop running.
            WriteGetResponse(checkResultResponse, destinationFullFileName, parameters.cufe, voucherBalanceResponse);
            return new AppResponse(checkResultResponse.Success, checkResultResponse.Message, checkResultResponse.ExitCode);
        }

        /// <summary>
        /// Writes one or more pipe-separated lines to destinationPath, replacing any existing
        /// content. The second field is 0 for a valid document and 1 otherwise.
        /// </summary>
        private void WriteGetResponse(CheckResultResponse appResponse, string destinationPath, string key, AppResponse packageBalance)
        {
            StreamWriter sw = new StreamWriter(destinationPath, false);
            //Formato para cuando es satisfactoria la respuesta del servicio
            if (appResponse.Success)
            {
                var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // The service message is parsed as an EntryResponseModel, which supplies the
                // state, the validity flag, the errors and the QR data.
                var responseEntry = jsSerializer.Deserialize<EntryResponseModel>(appResponse.Message);

                //formatear la fecha a la solicitado para el banner yyyyMMddHHmmss
                var strDate = responseEntry.validation_date.ToString("yyyyMMddHHmmss");
                var TimeOut = responseEntry.Has_time_out_d_i_a_n ? "1" : "0";                 //indica si el servicio de dian estuvo caído
                var HasResDian = responseEntry.Has_response_d_i_a_n ? "1" : "0";              //indica si hubo respuesta del servicio de dian

                // A valid document gives the line key|0||uuid|balance|validation date|expiration
                // string|qr|timeout flag|response flag|.
                if (responseEntry.is_valid)
                {

                    // Line breaks in the QR data become '+' so the whole record stays on one line.
                    var qrcode = responseEntry.qr_data.Replace("\n", "+");
                    sw.WriteLine($"{key.ToString()}|0||{responseEntry.uuid}|{packageBalance.IntValue}|{strDate}|{packageBalance.ValidationDateString}|{qrcode}|{TimeOut}|{HasResDian}|");
                }
                else if (responseEntry.document_state.id != 0)
                {
                    // A rejected document with a final state gives one line per error:
                    // key|1|code|message|timeout flag|response flag|.
                    if (responseEntry.error_list != null && responseEntry.error_list.Count > 0)
                    {
                        foreach (ResponseEntryDetail detail in responseEntry.error_list)
                        {
                            sw.WriteLine(key.ToString() + "|1|" + detail.error_code + "|" + detail.error_message + "|" + TimeOut + "|" + HasResDian + "|");
                        }
                    }
                    else
                    {
                        // With no error list, a single generic line is written with no flag
                        // fields.
                        sw.WriteLine(key.ToString() + "|1||Error no controlado en el proceso");
                    }
                }
                else
                {
                    // State id 0 means the document is still being processed. Marking the response
                    // as failed makes both callers report failure and makes the polling loop query
                    // again.
                    appResponse.Success = false;
                    sw.WriteLine(key.ToString() + "|1||Documento se encuentra en proceso, reenvíe nuevamente");
                }
            }
            else
            {
                sw.WriteLine(key.ToString() + "|1|" + appResponse.ExitCode.GetHashCode().ToString() + "|" + appResponse.Message);
            }

            sw.Close();
        }

        /// <summary>
        /// Writes the upload message into TransactId-&lt;json name&gt;.txt in the JSON file's
        /// directory.
        /// </summary>
        private void SaveTransactId(UploadDocumentResponse uploadDocumentResponse, ParametersModel parameters)
        {
            // Every ".json" occurrence is removed from the name; for example, "inv.json" gives
            // TransactId-inv.txt.
            var file = string.Format("TransactId-{0}.txt", Path.GetFileName(parameters.operationData).Replace(".json", ""));

            var destinationFullFileName = Path.Combine(Path.GetDirectoryName(parameters.operationData) ?? string.Empty, file);
            //Eliminar archivo si existe previamente
            if (File.Exists(destinationFullFileName))
            {
                File.Delete(destinationFullFileName);
            }

            // The writer overwrites the file, and the file holds a single "TransactId: " line.
            StreamWriter sw = new StreamWriter(destinationFullFileName, false);
            sw.WriteLine("TransactId: " + uploadDocumentResponse.Message);
            sw.Close();
        }
        #endregion
    }
}
