using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Script.Serialization;
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;

namespace briteTec.Processes
{
    /// <summary>
    /// Electronic documents through the general API: XML upload (with the voucher balance check),
    /// PDF upload, PDF and CUFE download, e-mail, notifications, incorrect documents and private
    /// users. Result files are written next to the operation's input file.
    /// </summary>
    public class EDocument : IEdocumentService
    {
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private const string savePdfEndpoint = "/api/v1/savepdf";
        private const string savePdfAsyncEndpoint = "/api/v1/savepdfasync";

        private readonly IVoucherBalanceService _voucherBalanceService;
        private readonly ILogUtils _logUtils;

        public EDocument(IVoucherBalanceService voucherBalanceService, ILogUtils logUtils)
        {
            _voucherBalanceService = voucherBalanceService;
            _logUtils = logUtils;
        }

        #region ---IEdocumentService---

        /// <summary>
        /// Uploads the XML document operationData after the voucher balance check; on success the
        /// CUFE file is written beside it.
        /// </summary>
        public AppResponse MainLoadDocument(ParametersModel parameters, SecurityModel userValidation, string fullpath)
        {
            return LoadDocument(parameters, userValidation, false, fullpath);
        }

        public AppResponse MainLoadPDF(ParametersModel parameters, SecurityModel userValidation, string fullpath)
        {
            return LoadPDF(parameters, savePdfEndpoint, fullpath);
        }

        public AppResponse MainLoadPDFAsync(ParametersModel parameters, string fullpath)
        {
            return LoadPDF(parameters, savePdfAsyncEndpoint, fullpath);
        }

        /// <summary>
        /// Downloads the XML of a received document (cufe) from the shopping tray into
        /// operationData.
        /// </summary>
        public AppResponse DownloadXmlTray(ParametersModel parameters)
        {
            if (string.IsNullOrEmpty(parameters.cufe) || string.IsNullOrEmpty(parameters.operationData))
                return new AppResponse(false, "La descarga del XML requiere el CUFE y la ruta del archivo", ConnectorEnum.ExitCode.NoEnoughParameters);

            string url = AppConfigUtils.GetGlobalSetting("DianScraping").TrimEnd('/') + "/api/v1/shoppingtray/downloadxml?tenantCode=" + parameters.tenantCode + "&cufe=" + parameters.cufe;
            string answer;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Accept = "application/json";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                    answer = reader.ReadToEnd();
            }
            catch (WebException webEx)
            {
                return new AppResponse(false, "No fue posible descargar el XML: " + Utils.ConvertWebException(webEx), ConnectorEnum.ExitCode.DocumentNotFound);
            }

            DownloadXmlTrayResponse tray = jsSerializer.Deserialize<DownloadXmlTrayResponse>(answer);
            if (tray == null || string.IsNullOrEmpty(tray.XmlBase64))
                return new AppResponse(false, tray?.Message ?? "No fue posible descargar el XML", ConnectorEnum.ExitCode.DocumentNotFound);

            File.WriteAllBytes(parameters.operationData, Convert.FromBase64String(tray.XmlBase64));
            return new AppResponse(true, tray.Message, ConnectorEnum.ExitCode.OK);
        }

        #endregion

        #region ---Static operations---

        /// <summary>
        /// Downloads the PDF of the document named by the file operationData (its name is the
        /// CUFE) into that file.
        /// </summary>
        public static AppResponse DownloadPDF(string operationData, AccessTokenModel token)
        {
            string cufe = Path.GetFileNameWithoutExtension(operationData);
            CheckResultResponse result = Client.GetClient().SendRequest(GeneralApi(), "/Document/DownloadPDF", Bearer(token), HttpMethod.Get, new[] { "cufe" }, new[] { cufe });
            if (!result.Success)
                return new AppResponse(false, "No fue posible descargar el PDF: " + result.Message, ConnectorEnum.ExitCode.DownloadPDF);

            ResponseModel resp = jsSerializer.Deserialize<ResponseModel>(result.Message);
            if (resp == null || !resp.Success)
                return new AppResponse(false, resp?.Message ?? "No fue posible descargar el PDF", ConnectorEnum.ExitCode.DownloadPDF);

            File.WriteAllBytes(operationData, Convert.FromBase64String(resp.Response));
            return new AppResponse(true, "PDF descargado", ConnectorEnum.ExitCode.OK);
        }

        /// <summary>
        /// Writes the DIAN resolutions of the company into operationData.
        /// </summary>
        public static AppResponse GetDianResolution(string operationData, AccessTokenModel token)
        {
            AppResponse response = GeneralService.CreateDianResolutionsFile(token, operationData);
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Looks up the CUFE of the document named by operationData (prefix and consecutive) and
        /// writes its CUFE file.
        /// </summary>
        public static AppResponse GetCufeByConsecutive(string operationData, AccessTokenModel token, string companyNr, string errorPath, string tenantCode)
        {
            string documentName = Path.GetFileNameWithoutExtension(operationData);
            CheckResultResponse result = Client.GetClient().SendRequest(GeneralApi(), "/Document/GetCufeByConsecutive", Bearer(token), HttpMethod.Get, new[] { "documentName" }, new[] { documentName });
            if (!result.Success)
                return new AppResponse(false, "No fue posible consultar el CUFE: " + result.Message, ConnectorEnum.ExitCode.QueryException);

            ResponseCufeEntry entry = jsSerializer.Deserialize<ResponseCufeEntry>(result.Message);
            if (entry == null || string.IsNullOrEmpty(entry.Cufe))
                return new AppResponse(false, entry?.Message ?? "Documento no encontrado", ConnectorEnum.ExitCode.DocumentNotFound);

            WriteCufe(operationData, new UpdateCufeModel
            {
                CUFE = entry.Cufe,
                DocumentName = documentName,
                InsuingId = entry.InsuingId,
                Emitted = entry.Emmited,
                CompanyNr = companyNr,
                ErrorPath = errorPath,
                DateValidationString = entry.ValidationDate ?? ""
            });
            return new AppResponse(true, entry.Cufe, ConnectorEnum.ExitCode.OK) { documentName = documentName };
        }

        /// <summary>
        /// Sends the document cufe by e-mail to the contact, with the attachments listed in the
        /// file parameters.attachments.
        /// </summary>
        public static AppResponse MainSendEmail(ParametersModel parameters, SecurityModel userValidation)
        {
            if (string.IsNullOrEmpty(parameters.cufe) || string.IsNullOrEmpty(parameters.ContactMail))
                return new AppResponse(false, "Error enviando email: No se encontró el Email del destinatario", ConnectorEnum.ExitCode.EmailError);

            ResponseSendEmail email = new ResponseSendEmail
            {
                CUFE = parameters.cufe,
                Contact = parameters.Contact,
                ContactMail = parameters.ContactMail,
                Attachments = Utils.GetAttachmentsData(parameters.attachments ?? "").Select(a => new Attachment { FileName = a.filename, Content = a.base64 }).ToList(),
                Copy = new List<Contact>()
            };
            ResponseModel resp = PostJson(GeneralApi() + "/Document/SendEmail", jsSerializer.Serialize(email), userValidation.accessToken);
            return new AppResponse(resp.Success, resp.Success ? "Correo enviado con éxito" : "Error enviando correo - " + resp.Message,
                resp.Success ? ConnectorEnum.ExitCode.OK : ConnectorEnum.ExitCode.EmailError);
        }

        /// <summary>
        /// Uploads the XML document to the test set (TestStage) of the DIAN.
        /// </summary>
        public static AppResponse MainLoadDocumentTest(ParametersModel parameters, SecurityModel userValidation)
        {
            return PostDocument(parameters.operationData, parameters, userValidation, true);
        }

        /// <summary>
        /// Uploads every XML document of the folder operationData; the result is the last failure,
        /// or success when all were loaded.
        /// </summary>
        public static AppResponse MainLoadDocumentDirectory(ParametersModel parameters, SecurityModel userValidation)
        {
            if (!Directory.Exists(parameters.operationData))
                return new AppResponse(false, "No existe el directorio " + parameters.operationData, ConnectorEnum.ExitCode.FileNotFound);

            AppResponse response = new AppResponse(true, "Documentos cargados", ConnectorEnum.ExitCode.OK);
            foreach (string file in Directory.GetFiles(parameters.operationData, "*" + Constants.EXTENSIONXML.ToLower()))
            {
                AppResponse one = PostDocument(file, parameters, userValidation, false);
                if (!one.Success) response = one;
            }
            return response;
        }

        /// <summary>
        /// Sends a test notification to the user.
        /// </summary>
        public static AppResponse TestNotification(string userName, AccessTokenModel token)
        {
            NotificationModel notification = new NotificationModel { Username = userName, Message = "Notificación de prueba", Token = token?.Access_token };
            ResponseModel resp = PostJson(GeneralApi() + "/Notification/TestNotification", jsSerializer.Serialize(notification), token);
            return new AppResponse(resp.Success, resp.Message, resp.Success ? ConnectorEnum.ExitCode.OK : ConnectorEnum.ExitCode.QueryException);
        }

        /// <summary>
        /// Writes the company's documents rejected by the DIAN into operationData, one
        /// "EntryId|DocumentStatus" a line.
        /// </summary>
        public static AppResponse MainGetIncorrectDocuments(ParametersModel parameters, SecurityModel userValidation)
        {
            CheckResultResponse result = Client.GetClient().SendRequest(GeneralApi(), "/Document/GetIncorrectDocuments", Bearer(userValidation.accessToken), HttpMethod.Get, new string[0], new string[0]);
            if (!result.Success)
                return new AppResponse(false, "No fue posible consultar los documentos incorrectos: " + result.Message, ConnectorEnum.ExitCode.QueryException);

            List<IncorrectDocument> documents = jsSerializer.Deserialize<List<IncorrectDocument>>(result.Message) ?? new List<IncorrectDocument>();
            File.WriteAllLines(parameters.operationData, documents.Select(d => d.EntryId + "|" + d.DocumentStatus));
            return new AppResponse(true, documents.Count.ToString(), ConnectorEnum.ExitCode.OK);
        }

        /// <summary>
        /// Creates the company's private user and writes "tenant|user|pass" into
        /// PrivateUserInfo.txt in the folder responsePath.
        /// </summary>
        public static AppResponse CreatePrivateUser(string responsePath, string companyKey, string cloudTenantCode)
        {
            if (string.IsNullOrEmpty(responsePath) || string.IsNullOrEmpty(companyKey) || string.IsNullOrEmpty(cloudTenantCode))
                return new AppResponse(false, "La creación del usuario privado requiere la ruta, la empresa y el tenant", ConnectorEnum.ExitCode.NoEnoughParameters);

            ResponseModel resp = PostJson(GeneralApi() + "/Supply/CreatePrivateUser?CompanyKey=" + Uri.EscapeDataString(companyKey) + "&CloudTenantCode=" + Uri.EscapeDataString(cloudTenantCode), "", null);
            if (!resp.Success)
                return new AppResponse(false, resp.Message, ConnectorEnum.ExitCode.SupplyCompanyException);

            Utils.WriteFile(cloudTenantCode + "|" + resp.PrivateUserName + "|" + resp.PrivateUserPass, responsePath, "PrivateUserInfo.txt");
            return new AppResponse(true, resp.Message, ConnectorEnum.ExitCode.OK);
        }

        /// <summary>
        /// Writes the e-mail status of the document cufe as "&lt;name&gt;JSON.json" beside
        /// operationData, or the error as "&lt;name&gt;.txt".
        /// </summary>
        public static AppResponse GetStatusMailByCufe(ParametersModel parameters, SecurityModel userValidation)
        {
            if (string.IsNullOrEmpty(parameters.cufe))
                return new AppResponse(false, "El CUFE no puede estar vacío", ConnectorEnum.ExitCode.LoadPayrollParameterError);

            CheckResultResponse result = Client.GetClient().SendRequest(GeneralApi(), "/Document/GetStatusMail", Bearer(userValidation.accessToken), HttpMethod.Get, new[] { "cufe" }, new[] { parameters.cufe });
            string statusPath = Path.GetDirectoryName(parameters.operationData);
            string fileName = Path.GetFileNameWithoutExtension(parameters.operationData);
            if (result.Success)
            {
                GetStatusMailModel status = jsSerializer.Deserialize<GetStatusMailModel>(result.Message);
                File.WriteAllText(Path.Combine(statusPath ?? string.Empty, fileName + "JSON.json"), jsSerializer.Serialize(status));
            }
            else
            {
                File.WriteAllText(Path.Combine(statusPath ?? string.Empty, fileName + ".txt"), "No se pudo consultar el estado del correo electrónico. " + result.Message);
            }
            return new AppResponse(result.Success, result.Message, result.ExitCode);
        }

        #endregion

        #region ---Private methods---

        private AppResponse LoadDocument(ParametersModel parameters, SecurityModel userValidation, bool testStage, string fullpath)
        {
            _logUtils.writeInFile(fullpath, "servicio: GetBalanceAndExpirationDate con el tenantCode: " + parameters.tenantCode, ConnectorEnum.MessageType.Confirmation);
            AppResponse balance = _voucherBalanceService.GetBalanceAndExpirationDate(parameters.tenantCode);
            if (balance.licenseExceptionV3)
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.revision), ConnectorEnum.ExitCode.LoadDocumentException) { documentName = Path.GetFileNameWithoutExtension(parameters.operationData) };
            if (!string.IsNullOrEmpty(balance.ValidationDateString) && string.CompareOrdinal(balance.ValidationDateString, DateTime.Now.ToString("yyyyMMdd")) < 0)
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.expired), ConnectorEnum.ExitCode.LoadDocumentException) { documentName = Path.GetFileNameWithoutExtension(parameters.operationData) };
            if (!balance.Success)
                return new AppResponse(false, balance.Message, ConnectorEnum.ExitCode.LoadDocumentException) { documentName = Path.GetFileNameWithoutExtension(parameters.operationData) };
            if (balance.IntValue <= 0)
                return new AppResponse(false, TextProvider.GetMessageVoucherAvailable((int)TextProvider.TypeNotification.none), ConnectorEnum.ExitCode.LoadDocumentException) { documentName = Path.GetFileNameWithoutExtension(parameters.operationData) };

            AppResponse response = PostDocument(parameters.operationData, parameters, userValidation, testStage);
            _logUtils.writeInFile(fullpath, $"servicio: LoadDocument con respuesta: {response.Message} - {response.Success}", response.Success ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Warning);
            return response;
        }

        private static AppResponse PostDocument(string xmlPath, ParametersModel parameters, SecurityModel userValidation, bool testStage)
        {
            string documentName = Path.GetFileNameWithoutExtension(xmlPath);
            if (!File.Exists(xmlPath))
                return new AppResponse(false, "No existe el archivo " + xmlPath, ConnectorEnum.ExitCode.FileNotFound) { documentName = documentName };

            byte[] bytes = File.ReadAllBytes(xmlPath);
            if (bytes.Length == 0)
                return new AppResponse(false, "El archivo XML está vacío", ConnectorEnum.ExitCode.EmptyXMLFile) { documentName = documentName };

            LoadDocumentModel model = new LoadDocumentModel
            {
                DocumentClass = (int)Utils.GetDocumentClass(documentName.Substring(0, 1)),
                DocumentName = documentName,
                DocumentType = ConnectorEnum.DocumentType.XML.ToString(),
                Data = Convert.ToBase64String(bytes),
                Token = userValidation.accessToken?.Access_token,
                SendNotification = parameters.SendMail,
                ContactName = parameters.Contact,
                ContactEmail = parameters.ContactMail,
                TestStage = testStage
            };
            ResponseModel resp = PostJson(GeneralApi() + "/Document/LoadDocument", jsSerializer.Serialize(model), userValidation.accessToken);
            if (!resp.Success)
                return new AppResponse(false, resp.Message, ConnectorEnum.ExitCode.LoadDocumentException) { documentName = documentName, licenseExceptionV3 = resp.LicenseException };

            WriteCufe(xmlPath, new UpdateCufeModel
            {
                CUFE = resp.InternalMessage,
                DocumentName = documentName,
                InsuingId = resp.ReferenceCode.ToString(),
                Emitted = 1,
                CompanyNr = parameters.CompanyNr,
                ResultPath = parameters.operationData,
                ErrorPath = parameters.ErrorPath,
                Balance = resp.VoucherBalance
            });
            return new AppResponse(true, resp.Message, ConnectorEnum.ExitCode.OK) { documentName = documentName, IsTest = resp.IsTestEntry };
        }

        private AppResponse LoadPDF(ParametersModel parameters, string endpoint, string fullpath)
        {
            string documentName = Path.GetFileNameWithoutExtension(parameters.operationData);
            if (!File.Exists(parameters.operationData))
                return new AppResponse(false, "No existe el archivo " + parameters.operationData, ConnectorEnum.ExitCode.FailedToLoadPDFFile) { documentName = documentName };

            LoadFileModel data = new LoadFileModel
            {
                tenantcode = parameters.tenantCode,
                uuid = string.IsNullOrEmpty(parameters.cufe) ? documentName : parameters.cufe,
                base64 = Convert.ToBase64String(File.ReadAllBytes(parameters.operationData)),
                apiKey = Constants.FILESMANAGEMENTCONST
            };
            ResponseModel resp = PostJson(AppConfigUtils.GetGlobalSetting("FilesManagement").TrimEnd('/') + endpoint, jsSerializer.Serialize(data), null);
            ResponseModeLoadFiles status = resp.Success ? jsSerializer.Deserialize<ResponseModeLoadFiles>(resp.Response) : new ResponseModeLoadFiles();
            _logUtils.writeInFile(fullpath, $"servicio: LoadPDF con respuesta: {status.Status}", status.Status ? ConnectorEnum.MessageType.Confirmation : ConnectorEnum.MessageType.Warning);
            return status.Status
                ? new AppResponse(true, "PDF cargado", ConnectorEnum.ExitCode.OK) { documentName = documentName }
                : new AppResponse(false, "No se pudo cargar el PDF. Reintenta envío. " + resp.Message, ConnectorEnum.ExitCode.FailedToLoadPDFFile) { documentName = documentName };
        }

        /// <summary>
        /// Writes "CUFE|DocumentName|InsuingId|Emitted|CompanyNr|Balance|DateValidation" into
        /// CUFE_&lt;name&gt;.txt beside the document.
        /// </summary>
        private static void WriteCufe(string documentPath, UpdateCufeModel cufe)
        {
            string line = string.Join("|", cufe.CUFE, cufe.DocumentName, cufe.InsuingId, cufe.Emitted, cufe.CompanyNr, cufe.Balance, cufe.DateValidationString);
            Utils.WriteFile(line, Path.GetDirectoryName(documentPath), "CUFE_" + cufe.DocumentName + ".txt");
        }

        /// <summary>
        /// POSTs the JSON body and reads a ResponseModel; a non-JSON answer goes into its
        /// Response, and a failed call into its Message.
        /// </summary>
        private static ResponseModel PostJson(string url, string body, AccessTokenModel token)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Timeout = Utils.GetTimeout();
                if (token != null) request.Headers["Authorization"] = Bearer(token);
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream(), new UTF8Encoding(false)))
                {
                    writer.Write(body);
                }
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    string responseBody = reader.ReadToEnd();
                    if (responseBody.TrimStart().StartsWith("{") && responseBody.Contains("\"Success\""))
                        return jsSerializer.Deserialize<ResponseModel>(responseBody);
                    return new ResponseModel { Success = true, Response = responseBody };
                }
            }
            catch (WebException webEx)
            {
                string errorBody = webEx.Response == null ? Utils.ConvertWebException(webEx) : new StreamReader(webEx.Response.GetResponseStream()).ReadToEnd();
                return new ResponseModel { Success = false, Message = errorBody };
            }
            catch (Exception ex)
            {
                return new ResponseModel { Success = false, Message = ex.Message };
            }
        }

        private static string GeneralApi()
        {
            return AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/');
        }

        private static string Bearer(AccessTokenModel token)
        {
            return token == null ? string.Empty : string.Format("{0} {1}", token.Token_type, token.Access_token);
        }

        #endregion
    }
}
