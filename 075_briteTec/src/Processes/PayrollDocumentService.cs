/*
 * Sends payroll JSON documents from a directory to a remote service and records the outcome of
 * each operation in fixed-name, pipe-delimited text files in a directory the caller supplies.
 * ProcessDocument checks the parameters, token, tenant code and voucher balance. LoadJsonContent
 * then bundles every .json file into one serialized Payroll, the HTTP middleware uploads it,
 * WriteProcessDocumentResponse records the result, and MoveUsedFiles archives the sent files only
 * on success. GetAllResponses and the two GetResponse overloads query processing results by lot
 * key or by document key and append them to result files. GetMaxConsecutiveByPrefix stores the
 * highest consecutive number for a prefix.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using static briteTec.Enums.ConnectorEnum;

namespace briteTec.Processes
{
    public class PayrollDocumentService : IPayrollDocumentService
    {
        private readonly ILicensePackageValidatorService _licService;
        private readonly IVoucherBalanceService _voucherBalanceService;
        private readonly IHttpMiddlewareService _httpMiddleware;

        public PayrollDocumentService(ILicensePackageValidatorService licservice, IVoucherBalanceService voucherbalanceservice, IHttpMiddlewareService httpMiddleware)
        {
            this._licService = licservice;
            this._voucherBalanceService = voucherbalanceservice;
            this._httpMiddleware = httpMiddleware;
        }

        /// <summary>
        /// Runs the whole send. Early returns use distinct exit codes and are checked in this
        /// order: null inputs, token, tenant code, expiry, balance query result, then balance. Only
        /// WebException is caught, so other exceptions, such as a parse failure on Contact or on
        /// the date string, reach the caller.
        /// </summary>
        public AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken)
        {
            if (parameters == null || accessToken == null)
            {
                return new AppResponse(false, "La operación de envío de documentos no se puede ejecutar por falta de parámetros", ExitCode.LoadPayrollParameterError);
            }

            if (string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                return new AppResponse(false, "La operación de envío de documentos requiere un token válido", ExitCode.LoadPayrollAuthError);
            }

            // The tenant code must parse as a Guid; a value such as "abc" stops here before any
            // remote call is made.
            if (string.IsNullOrEmpty(parameters.tenantCode) || !Guid.TryParse(parameters.tenantCode, out _))
            {
                return new AppResponse(false, "La operación de envío de documentos requiere un tenant code válido", ExitCode.LoadPayrollTenantError);
            }

            try
            {
                AppResponse voucherBalanceExpirationDate = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);

                // ValidationDateString is read as four digits of year, then two of month, then two
                // of day. The expiry check runs before Success is examined, so an expired date is
                // reported even when the balance query also failed.
                if (!string.IsNullOrEmpty(voucherBalanceExpirationDate.ValidationDateString))
                {
                    DateTime balanceExpirationDate = new DateTime(int.Parse(voucherBalanceExpirationDate.ValidationDateString.Substring(0, 4)),
                                        int.Parse(voucherBalanceExpirationDate.ValidationDateString.Substring(4, 2)),
                                        int.Parse(voucherBalanceExpirationDate.ValidationDateString.Substring(6, 2)));

                    // The built date has no time part and so means midnight; the balance counts as
                    // expired once the current time passes that midnight, which means during the
                    // expiration day itself.
                    if (DateTime.Compare(balanceExpirationDate, DateTime.Now) < 0)
                    {
                        // Mensaje cuando el saldo requerido se ha vencido
                        return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(0), ExitCode.LoadPayrollLicenseError);
                    }
                }

                if (!voucherBalanceExpirationDate.Success)
                {
                    return new AppResponse(false, voucherBalanceExpirationDate.Message, ExitCode.LoadPayrollLicenseCheckError);
                }

                //Validar el saldo
                if (voucherBalanceExpirationDate.IntValue <= 0)
                {
                    // IntValue is treated as the available balance. Zero or a negative value stops
                    // the send before any file is read.
                    return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(1), ExitCode.LoadPayrollLicenseError);
                }

                //Cargar datos de disco
                LoadJsonContentResponse loadJson = LoadJsonContent(parameters.operationData, int.Parse(parameters.Contact));
                // The lot key comes from int.Parse of parameters.Contact above. On failure,
                // content holds the error message rather than JSON, and that message becomes the
                // response message.
                if (!loadJson.success)
                {
                    return new AppResponse(false, loadJson.content, ExitCode.LoadPayrollJsonReaderError);
                }

                //Enviar el documento
                UploadDocumentResponse response = _httpMiddleware.UploadDocument(loadJson.content, accessToken, uploadTypeEnum.PayrollType);

                //Escribe el archivo de respuesta
                WriteProcessDocumentResponse(response, parameters.operationData);

                // Mover las nominas enviadas
                if (response.Success)
                {
                    // Files are archived only after a successful upload and after the response
                    // file has been written. On failure they stay in the source directory, where
                    // the next run reads them again.
                    MoveUsedFiles(parameters.operationData);
                }

                return new AppResponse(response.Success, response.Message, response.ExitCode);
            }
            catch (WebException)
            {
                // A WebException from the balance query or from the upload maps to one generic
                // message. If the upload threw, no response file is written.
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable(3), ExitCode.LoadDocumentException);
            }
        }

        /// <summary>
        /// Moves every .json file at the top level of jsonPath into a sendedJsons subfolder.
        /// EnumerateFiles does not recurse, so files already archived there are not picked up
        /// again. Paths are joined with backslashes.
        /// </summary>
        public void MoveUsedFiles(string jsonPath)
        {
            string destinationPath = jsonPath + "\\" + "sendedJsons" + "\\";

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            DirectoryInfo di = new DirectoryInfo(jsonPath);

            foreach (FileInfo file in di.EnumerateFiles("*" + __payrollFilesExtension))
            {
                //// Si el archivo existe en destino se elimina
                string filePath = destinationPath + file.Name;
                // FileInfo.MoveTo throws when the target exists, so a file already archived under
                // the same name is deleted first and then replaced.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                file.MoveTo(destinationPath + file.Name);
            }
        }

        /// <summary>
        /// Load the json content from the provided directory.
        /// </summary>
        /// <param name="jsonPath"> Source directory of the payroll of the json, provided by arguments. </param>
        /// <returns> A serializable json for uploading documents. </returns>
        public LoadJsonContentResponse LoadJsonContent(string jsonPath, int lotKeyParam)
        {
            // lotKeyParam becomes the Payroll lotkey. Each failure returns success false with a
            // message in content, and the caller passes that message on unchanged.
            if (string.IsNullOrEmpty(jsonPath))
            {
                return new LoadJsonContentResponse(false, "La operación de envío de documentos requiere un directorio para leer las nominas");
            }

            if (!Directory.Exists(jsonPath))
            {
                return new LoadJsonContentResponse(false, "El directorio proporcionado para lectura de nominas no existe");
            }

            //// Buscar los archivos
            DirectoryInfo di = new DirectoryInfo(jsonPath);
            FileInfo[] files = di.GetFiles("*" + __payrollFilesExtension);

            // An empty directory is a failure, so an upload is never attempted with zero items.
            if (files.Length == 0)
            {
                return new LoadJsonContentResponse(false, "El directorio proporcionado para lectura de nominas esta vacío");
            }

            // Lee los archivos
            Payroll payroll = new Payroll();
            payroll.lotkey = lotKeyParam;

            //// Leer los archivos y agregarlos a la lista
            foreach (FileInfo file in files)
            {
                // Each file is read whole as text and stored unparsed in Source, so the serialized
                // payload carries each document as an escaped JSON string.
                StreamReader streamReader = new StreamReader(file.FullName);
                string textContent = streamReader.ReadToEnd();

                streamReader.Close();

                // The key comes from the name without its extension: "7-ABC-15.json" gives
                // "7-ABC-15", which splits into document type id 7, prefix ABC and consecutive 15.
                // Replace removes every occurrence of the extension text, not only the trailing
                // one.
                Payrollitem payrollItem = new Payrollitem
                {
                    Key = GetPayrollKey(!string.IsNullOrEmpty(file.Extension) ? file.Name.Replace(file.Extension, "").Trim(new[] { '.' }) : file.Name.Trim(new[] { '.' })),
                    Source = textContent
                };
                payroll.payrollitems.Add(payrollItem);
            }

            //Serializar el contenido
            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer
            {
                MaxJsonLength = Int32.MaxValue
            };

            // MaxJsonLength is raised to Int32.MaxValue so a large batch is not rejected by the
            // serializer's default length limit.
            return new LoadJsonContentResponse(true, javaScriptSerializer.Serialize(payroll));
        }

        /// <summary>
        /// Returns null for an empty name or for a name without exactly three hyphen-separated
        /// parts, so such a file is still sent, with a null Key. A non-numeric first or third part
        /// throws. The nested initializer sets Id on the object Documenttype already holds and does
        /// not create a new one.
        /// </summary>
        private PayrollKey GetPayrollKey(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;

            string[] parts = fileName.Split('-');
            if (parts.Length == 3)
            {
                return new PayrollKey
                {
                    Documenttype = { Id = int.Parse(parts[0]) },
                    Prefix = parts[1],
                    Consecutive = long.Parse(parts[2])
                };
            }
            return null;
        }

        /// <summary>
        /// Overwrites Response21.txt in the source directory with a single line: "0|message" on
        /// success, or "1|" followed by the GetHashCode value of the exit code and the message on
        /// failure.
        /// </summary>
        private void WriteProcessDocumentResponse(UploadDocumentResponse appResponse, string sourcePaths)
        {
            DirectoryInfo di = new DirectoryInfo(sourcePaths);
            StreamWriter streamWriter = new StreamWriter(di.FullName + "\\" + __loadDocumentResponseFile, false);
            if (appResponse.Success)
            {
                streamWriter.WriteLine("0|" + appResponse.Message);
            }
            else
            {
                streamWriter.WriteLine("1|" + appResponse.ExitCode.GetHashCode().ToString() + "|" + appResponse.Message);
            }

            streamWriter.Close();
        }

        /// <summary>
        /// parameters.cufe holds pipe-separated lot keys; "12|40" queries lot 12 and then lot 40.
        /// The shared result file is deleted once up front, and each GetResponse call appends to
        /// it. The loop stops at the first failed query, so lines from the earlier lots stay in the
        /// file.
        /// </summary>
        public AppResponse GetAllResponses(ParametersModel parameters, AccessTokenModel accessToken)
        {
            if (accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(parameters.operationData))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(parameters.cufe))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere uno o mas lotkeys válidos", ExitCode.CheckPayrollParameterError);
            }

            string[] stringTrackIds = parameters.cufe.Split('|');
            List<int> respTrackID = new List<int>();
            foreach(string stringTrackId in stringTrackIds)
            {
                // A non-integer entry throws here, before the result file is deleted or any query
                // is made.
                respTrackID.Add(int.Parse(stringTrackId));
            }

            string destinationFile = new DirectoryInfo(parameters.operationData).FullName + "\\" + __getResponseFile;

            if (File.Exists(destinationFile)) { File.Delete(destinationFile); }

            foreach (int id in respTrackID)
            {
                AppResponse appResponse = GetResponse(id, parameters.operationData, accessToken, parameters.tenantCode);


                if (!appResponse.Success)
                {
                    return appResponse;
                }
            }
            return new AppResponse(true, "La operacion de consulta de resultados se ejectuó satisfactoriamente", ExitCode.OK);
        }

        /// <summary>
        /// Fetches the logs for one lot key, appends them through WriteGetResponse and returns the
        /// remote success, message and exit code. When it is called on its own, earlier content of
        /// Response22.txt is kept.
        /// </summary>
        public AppResponse GetResponse(int lotKey, string outputPath, AccessTokenModel accessToken, string cloudTenantCode)
        {
            if (accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(outputPath))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ExitCode.CheckPayrollAuthError);
            }


            CheckResultResponse result = _httpMiddleware.GetResponse(lotKey, accessToken);
            
            WriteGetResponse(result, outputPath, lotKey, cloudTenantCode);

            return new AppResponse(result.Success, result.Message, result.ExitCode);
        }

        /// <summary>
        /// Appends to Response22.txt. On success, Message is parsed as a JSON array of logs. A
        /// valid log gives one line with status 0 and its Cune. An invalid log gives one line per
        /// error detail with status 1, or one generic line if it has no details. The timeout and
        /// response flags are written as 1 or 0.
        /// </summary>
        private void WriteGetResponse(CheckResultResponse appResponse, string sourcePaths, int currentTrackid, string cloudTenantCode)
        {
            DirectoryInfo di = new DirectoryInfo(sourcePaths);
            StreamWriter streamWriter = new StreamWriter(di.FullName + "\\" + __getResponseFile, true);
            if (appResponse.Success)
            {


                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer
                {
                    MaxJsonLength = Int32.MaxValue
                };

                List<PayrollLogViewModel> logs = javaScriptSerializer.Deserialize<List<PayrollLogViewModel>>(appResponse.Message);
                if (logs.Count > 0)
                {

                    foreach (PayrollLogViewModel log in logs)
                    {
                        // Keeps Key from index 37 onward; a Key shorter than 37 characters throws.
                        string keyJson = log.Key.Substring(37);

                        var hasTimeoutDian = log.Has_time_out_d_i_a_n ? "1" : "0";
                        var hasResponseDian = log.Has_response_d_i_a_n ? "1" : "0";

                        if (log.Is_Valid)
                        {
                            //Escribir el contenido en el archivo
                            streamWriter.WriteLine(currentTrackid.ToString() + "|" + keyJson + "|0|" + log.Creation_Date.ToString("yyyy/MM/dd HH:mm:ss:ff") + "|" + log.Cune + "|" + hasTimeoutDian + "|" + hasResponseDian);
                        }
                        else
                        {

                            if (log.Description != null && log.Description.Count > 0)
                            {
                                foreach (PayrollResponseDetail description in log.Description)
                                {
                                    streamWriter.WriteLine(currentTrackid.ToString() + "|" + keyJson + "|1|" + log.Creation_Date.ToString("yyyy/MM/dd HH:mm:ss:ff") + "|" + description.Error_Code + "|" + description.Error_Message + "|" + hasTimeoutDian + "|" + hasResponseDian);
                                }

                            }
                            else
                            {
                                // This fallback line has no flag fields, so it has fewer columns
                                // than the other log lines.
                                streamWriter.WriteLine(currentTrackid.ToString() + "|" + keyJson + "|1|" + log.Creation_Date.ToString("yyyy/MM/dd HH:mm:ss:ff") + "|" + "Error no controlado en el proceso de nómina");
                            }
                        }
                    }
                }
                else
                {
                    //Escribir el mensaje de no message
                    streamWriter.WriteLine(currentTrackid.ToString() + "|" + "No se ha recibido una respuesta para el estado del documento. Por favor, reenvíe nuevamente");
                }
            }
            else
            {
                // A failed query writes status 1, the exit code's hash value and the message, but
                // no lot key.
                streamWriter.WriteLine("1|" + appResponse.ExitCode.GetHashCode().ToString() + "|" + appResponse.Message);
            }

            streamWriter.Close();
        }

        /// <summary>
        /// Reports success whenever the token and prefix checks pass, whatever the remote result.
        /// The actual outcome is only in Response29.txt, where a failed query shows up as "0".
        /// </summary>
        public AppResponse GetMaxConsecutiveByPrefix(string prefix, AccessTokenModel accessToken, string outPath)
        {
            if (accessToken == null || string.IsNullOrEmpty(accessToken.Access_token) || string.IsNullOrEmpty(accessToken.Token_type))
            {
                return new AppResponse(false, "La operación de consulta de consecutivo requiere un token válido", ExitCode.CheckPayrollParameterError);
            }

            if (string.IsNullOrEmpty(prefix))
            {
                return new AppResponse(false, "La operación de consulta de consecutivo requiere un prefijo para consultar", ExitCode.CheckPayrollParameterError);
            }


            CheckResultResponse result = _httpMiddleware.GetMaxConsecutive(prefix, accessToken);
            WriteMaxConsecutive(result, outPath);

            return new AppResponse(true, "", ExitCode.OK);
        }

        private void WriteMaxConsecutive(CheckResultResponse appResponse, string outPath)
        {
            DirectoryInfo di = new DirectoryInfo(outPath);
            StreamWriter streamWriter = new StreamWriter(di.FullName + "\\" + __getMaxConsecutive, false);
            
            if (appResponse.Success)
            {
                streamWriter.WriteLine(appResponse.Message);
            }
            else{
                streamWriter.WriteLine("0");
            }

            streamWriter.Close();
        }

        /// <summary>
        /// Looks up one document by key. Instead of the injected middleware, it calls the client
        /// directly, using the ElectronicPayroll setting as base URL and passing key under the name
        /// "key". Response48.txt is deleted first, so the appends below start from an empty file.
        /// </summary>
        public AppResponse GetResponse(string key, string outputPath, AccessTokenModel accessToken)
        {
            if (accessToken == null)
            {
                return new AppResponse(false, "La operación de consulta de resultados no se puede ejecutar por falta de parámetros", ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(outputPath))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere una ruta para escribir resultados", ExitCode.CheckPayrollAuthError);
            }

            if (string.IsNullOrEmpty(key))
            {
                return new AppResponse(false, "La operación de consulta de resultados requiere un key válido", ExitCode.CheckPayrollParameterError);
            }

            Utils.DeleteFileIfExists(outputPath, __getResponseKey);

            string baseUrl = AppConfigUtils.GetGlobalSetting("ElectronicPayroll");
            CheckResultResponse result = Client.GetClient().SendRequest(baseUrl, "api/v1/payrolllog/gettransactionid", accessToken.Access_token, HttpMethod.Get, new string[] { "key" }, new string[] { key });

            WriteGetResponse(result, outputPath, key);

            return new AppResponse(result.Success, result.Message, result.ExitCode);
        }

        /// <summary>
        /// On success, Message is parsed as a single log object. The method writes one line with
        /// key, validity, date and Cune, then one line per error detail. Is_Valid goes through
        /// ToString and so appears as True or False. A Key shorter than 37 characters throws at
        /// Substring.
        /// </summary>
        private void WriteGetResponse(CheckResultResponse appResponse, string sourcePaths, string key)
        {
            DirectoryInfo di = new DirectoryInfo(sourcePaths);
            StreamWriter streamWriter = new StreamWriter(di.FullName + "\\" + __getResponseKey, true);
            if (appResponse.Success)
            {


                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer
                {
                    MaxJsonLength = Int32.MaxValue
                };

                PayrollLogViewModel logViewModel = javaScriptSerializer.Deserialize<PayrollLogViewModel>(appResponse.Message);
                if (logViewModel != null)
                {

                    string keyJson = logViewModel.Key.Substring(37);

                    //Escribir el contenido en el archivo
                    streamWriter.WriteLine(string.Format("{0}|{1}|{2}|{3}|", keyJson, logViewModel.Is_Valid, logViewModel.Creation_Date.ToString("yyyy/MM/dd HH:mm:ss:ff"), logViewModel.Cune));
                   
                    if(logViewModel.Description != null && logViewModel.Description.Count > 0)
                    {
                        foreach (PayrollResponseDetail description in logViewModel.Description)
                        {
                            //Escribir el error en el archivo
                            streamWriter.WriteLine(description.Error_Code + "|" + description.Error_Message + "|");
                        }

                    }
                }
                else
                {
                    //Escribir el mensaje de no message
                    streamWriter.WriteLine(key + "|No se ha recibido una respuesta para el estado del documento. Por favor, reenvíe nuevamente");
                }
            }
            else
            {
                streamWriter.WriteLine("1|" + appResponse.ExitCode.GetHashCode().ToString() + "|" + appResponse.Message);
            }

            streamWriter.Close();
        }

        /// <summary>
        /// Fixed result-file names. Each write builds its path from the full path of the target
        /// directory, a backslash and one of these names.
        /// </summary>
        private readonly string __loadDocumentResponseFile = "Response21.txt";
        private readonly string __getResponseFile = "Response22.txt";
        private readonly string __getMaxConsecutive = "Response29.txt";
        private readonly string __getResponseKey = "Response48.txt";
        private readonly string __payrollFilesExtension = ".json";

    }

}
