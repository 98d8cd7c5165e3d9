/*
 * Runs one connector operation per process from the command-line arguments. The arguments are
 * decoded into a parameter object, and the process exits at once if decoding fails. Otherwise it
 * logs the version and the raw arguments, runs TLS validation and authenticates the user. It then
 * switches on the operation code to reach one injected service or static helper, each of which
 * returns an AppResponse. Document-processing cases first create a log folder and file, which
 * fills DocEnumProcess and guid by ref, and pass DocEnumProcess on. Finally it writes a JSON
 * result file, registers failures and exits with the response's exit code; exceptions go to
 * eConnectorError.txt instead.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Processes;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.IO;
using System.Web;

namespace briteTec.Start
{
    /// <summary>
    /// Holds no state beyond the injected services. On its normal path StartProcess ends the whole
    /// process with Environment.Exit, so code after a call to it runs only when an exception was
    /// caught inside.
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// Dependencies are set only in the constructor and never reassigned. Many operations
        /// bypass them and call static members of EDocument, GeneralService, EmailService and Utils
        /// directly.
        /// </summary>
        private readonly IParameterService _parameterservice;
        /// <summary>
        /// Besides messages, this service creates the per-process log folder and file, writes the
        /// result and error files, and serves the GetBalance operation through WriteBalance.
        /// </summary>
        private readonly ILogUtils _logservice;
        /// <summary>
        /// Used by LoadDocument, LoadPDF, LoadPDFAsync and DownloadXmlShoppingTray; the other
        /// e-document operations call EDocument statically.
        /// </summary>
        private readonly IEdocumentService _edocService;
        /// <summary>
        /// Serves the four payroll operations: loading, status check, transaction id and maximum
        /// consecutive by prefix.
        /// </summary>
        private readonly IPayrollDocumentService _payrollService;
        /// <summary>
        /// Only GetEFensatixURL goes through this instance; every other GeneralService call in
        /// StartProcess is static.
        /// </summary>
        private readonly IGeneralService _generalService;
        private readonly ISecurityService _securityService;
        private readonly ICompanyService _companyService;
        private readonly IEventService _eventService;
        private readonly IDianResolutionService _dianResolutionService;
        private readonly IRevalidateDocumentsService _revalidateDocumentsService;
        /// <summary>
        /// One service handles six operations, support document, FE POS, POS V4 and bill V4, each
        /// as a ProcessDocument/GetResponse pair selected by an uploadTypeEnum value.
        /// </summary>
        private readonly IJsonProcessService _jsonProcessService;
        private readonly IThirdPartyService _thirdPartyService;
        private readonly IDianScrapingService _dianScrapingService;
        private readonly IDocumentSearchService _documentSearchService;

        /// <summary>
        /// Arguments are stored as given with no checks. A null dependency only surfaces when a
        /// case uses it, and the catch block then turns the exception into eConnectorError.txt.
        /// </summary>
        public Connector(IParameterService parameterservice, ILogUtils logservice, IEdocumentService edocService,
            IPayrollDocumentService payrollService, IGeneralService generalService, ISecurityService securityService,
            ICompanyService companyService, IEventService eventService, IDianResolutionService dianResolutionService,
            IRevalidateDocumentsService revalidateDocumentsService, IJsonProcessService jsonProcessService, IThirdPartyService thirdPartyService,
            IDianScrapingService dianScrapingService, IDocumentSearchService documentSearchService)
        {
            _parameterservice = parameterservice;
            _logservice = logservice;
            _edocService = edocService;
            _payrollService = payrollService;
            _generalService = generalService;
            _securityService = securityService;
            _companyService = companyService;
            _eventService = eventService;
            _dianResolutionService = dianResolutionService;
            _revalidateDocumentsService = revalidateDocumentsService;
            _jsonProcessService = jsonProcessService;
            _thirdPartyService = thirdPartyService;
            _dianScrapingService = dianScrapingService;
            _documentSearchService = documentSearchService;
        }

        /// <summary>
        /// The order of steps matters: decoding comes first because everything else reads
        /// parameters. TLS validation then runs before any service call, and UserValidation before
        /// the switch because most cases need securityModel's access token or company key.
        /// </summary>
        public void StartProcess(string[] args)
        {
            //Declare constants
            string ResultName = "result{0}.txt";
            // Only written to the debug log at the start of the try block.
            string version = "PT Q3-2026 9.2";
            // Stays empty unless the chosen case calls CreateFolderAndFileByProcess, which fills
            // it by ref; only those cases pass it on to their service.
            string DocEnumProcess = string.Empty;
            // Filled by ref together with DocEnumProcess and never read afterwards in this method.
            string guid = string.Empty;
            // Only used to build the log key "<name>-<operation>" in the cases that derive a name
            // from operationData.
            string cufe = string.Empty;
            // Holds the folder that Utils.ReplaceNameToCreateFolder derives from ErrorPath, for
            // the cases that log under it instead of ErrorPath itself.
            string folderCufe = string.Empty;

            // The same "result{0}.txt" pattern is handed here and to UserValidation. StartProcess
            // formats it itself with resultModel.documentName when it writes the final result.
            var parameters = _parameterservice.DecodeParameters(args, ResultName);

            // This check sits outside the try block, so a failed decode produces no log, no result
            // file and no error file.
            if (!parameters.LoadSuccess)
            {
                // The hash code of ErrorCode becomes the process exit code. For an int-backed enum
                // this is its numeric value.
                Environment.Exit(parameters.ErrorCode.GetHashCode());
            }
            // Covers everything from logging to the final Exit. Any exception from a service lands
            // in the catch below, which writes the message and returns without calling
            // Environment.Exit.
            try
            {
                _logservice.ShowMsg("Versión publicada: " + version, ConnectorEnum.MessageType.Debug);
                // string.Concat joins the arguments with no separator: {"1", "a.xml"} is logged as
                // "1a.xml". The same joined text is passed to each CreateFolderAndFileByProcess
                // call.
                _logservice.ShowMsg(string.Concat(args), ConnectorEnum.MessageType.Debug);

                // Runs before UserValidation and before every service call that follows.
                Utils.TLSValidation(parameters);

                // Runs for every operation, even those whose case never reads securityModel, such
                // as GetSupplyPrice, GetActiveUsers, ExistsNit or GetThirdPartyData.
                var securityModel = _securityService.UserValidation(parameters, ResultName);

                // Pre-created so that cases which only set fields (TestToken, UpdateInitMenuState,
                // default) have an object. Whatever they leave unset keeps AppResponse's defaults,
                // including ExitCode.
                AppResponse resultModel = new AppResponse();

                // Casting the number to the enum does not fail for unknown values; any code with
                // no matching case falls through to default.
                switch ((ConnectorEnum.Operation)parameters.operation)
                {
                    // The log file must be created first, because that call fills DocEnumProcess
                    // by ref before MainLoadDocument receives it. If GetNameWithoutExtension
                    // returns "FE123" and operation is 1, the log key is "FE123-1".
                    case ConnectorEnum.Operation.LoadDocument:
                        folderCufe = Utils.ReplaceNameToCreateFolder(parameters.ErrorPath);
                        cufe = Utils.GetNameWithoutExtension(parameters.operationData, Constants.EXTENSIONXML);
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, string.Format("{0}-{1}", cufe, parameters.operation), folderCufe, Constants.PTlOGSFE, securityModel, string.Concat(args));
                        resultModel = _edocService.MainLoadDocument(parameters, securityModel, DocEnumProcess);
                        break;

                    // Same sequence as LoadDocument but with the .PDF extension; the two Utils
                    // calls are independent, so their order here does not matter.
                    case ConnectorEnum.Operation.LoadPDF:
                        cufe = Utils.GetNameWithoutExtension(parameters.operationData, Constants.EXTENSIONPDF);
                        folderCufe = Utils.ReplaceNameToCreateFolder(parameters.ErrorPath);
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, string.Format("{0}-{1}", cufe, parameters.operation), folderCufe, Constants.PTlOGSFE, securityModel, string.Concat(args));
                        resultModel = _edocService.MainLoadPDF(parameters, securityModel, DocEnumProcess);
                        break;
                    // Logs before and after the download so the debug output shows the exit code
                    // that DownloadPDF returned.
                    case ConnectorEnum.Operation.DownloadPDF:
                        _logservice.ShowMsg("Download PDF", ConnectorEnum.MessageType.Debug);
                        resultModel = EDocument.DownloadPDF(parameters.operationData, securityModel.accessToken);
                        _logservice.ShowMsg(string.Format("Download PDF Exit Code: {0}", resultModel.ExitCode), ConnectorEnum.MessageType.Debug);
                        break;
                    case ConnectorEnum.Operation.DownloadResolution:
                        resultModel = EDocument.GetDianResolution(parameters.operationData, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.DownloadCUFE:
                        // Besides the token, it needs the company number, the error path and the
                        // tenant code taken from the parameters.
                        resultModel = EDocument.GetCufeByConsecutive(parameters.operationData, securityModel.accessToken, parameters.CompanyNr, parameters.ErrorPath, parameters.tenantCode);
                        break;
                    case ConnectorEnum.Operation.SendEmail:
                        resultModel = EDocument.MainSendEmail(parameters, securityModel);
                        break;
                    case ConnectorEnum.Operation.GetBalance:
                        resultModel = _logservice.WriteBalance(parameters.operationData, parameters.tenantCode, securityModel.accessToken);
                        break;
                    // The app setting picks the implementation. When the key is missing or not a
                    // boolean, GetGlobalSettingBoolean returns Null.NullBoolean, which then
                    // decides the branch. A failure is shown as an Error message here and
                    // registered again after the switch.
                    case ConnectorEnum.Operation.CreateCompany:
                        if (AppConfigUtils.GetGlobalSettingBoolean("UseProvisioningByMs"))
                        {
                            resultModel = _companyService.ProvisioningByMs(parameters.operationData, parameters.userInfo);
                        }
                        else
                        {
                            resultModel = _companyService.SupplyCompany(parameters.operationData, parameters.userInfo);
                        }
                        if (!resultModel.Success)
                        {
                            _logservice.ShowMsg(resultModel.Message, ConnectorEnum.MessageType.Error);
                        }
                        break;

                    case ConnectorEnum.Operation.LoadDocumentTest:
                        resultModel = EDocument.MainLoadDocumentTest(parameters, securityModel);
                        break;

                    case ConnectorEnum.Operation.LoadDocumentDirectory:
                        resultModel = EDocument.MainLoadDocumentDirectory(parameters, securityModel);
                        break;

                    case ConnectorEnum.Operation.TestNotification:
                        resultModel = EDocument.TestNotification(parameters.userInfo.UserName, securityModel.accessToken);
                        break;

                    // No service is called; this only reports the token that UserValidation
                    // obtained and marks the response successful.
                    case ConnectorEnum.Operation.TestToken:
                        resultModel.Message = "Token: " + securityModel.accessToken.Access_token + " - Url: " + resultModel.Url;
                        resultModel.Success = true;
                        break;

                    case ConnectorEnum.Operation.GetEFensatixURL:
                        resultModel = _generalService.BuildEsiigoURLFile(parameters, securityModel.accessToken);
                        break;

                    case ConnectorEnum.Operation.GetSupplyPrice:
                        resultModel = Utils.WriteSupplyCost(parameters.operationData);
                        break;

                    case ConnectorEnum.Operation.UpdateSetTestID:
                        resultModel = GeneralService.UpdateTestSetID(securityModel.accessToken, parameters.operationData);
                        break;
                    case ConnectorEnum.Operation.GetIncorrectDocuments:
                        resultModel = EDocument.MainGetIncorrectDocuments(parameters, securityModel);
                        break;
                    case ConnectorEnum.Operation.GetDianResolutionList:
                        // Same setting-driven choice as CreateCompany. The service path receives
                        // the whole parameter object, while the static path gets only the token
                        // and operationData.
                        if (AppConfigUtils.GetGlobalSettingBoolean("UseDianResolutionMS"))
                        {
                            resultModel = _dianResolutionService.CreateDianResolutionsFile(parameters, securityModel.accessToken);
                        }
                        else
                        {
                            resultModel = GeneralService.CreateDianResolutionsFile(securityModel.accessToken, parameters.operationData);
                        }
                        break;
                    // Always takes the service path, whatever the UseDianResolutionMS setting
                    // says.
                    case ConnectorEnum.Operation.GetDianResolutionListMS:

                        resultModel = _dianResolutionService.CreateDianResolutionsFile(parameters, securityModel.accessToken);
                        break;

                    case ConnectorEnum.Operation.GetLastConsecutiveResolutionMS:

                        resultModel = _dianResolutionService.GetLastConsecutiveResolution(securityModel.accessToken, parameters.ResolutionNumber, parameters.operationData);
                        break;

                    case ConnectorEnum.Operation.EntryTypeDianResolution:
                        resultModel = _dianResolutionService.SetEntryDianResolution(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.DisassociateResolution:
                        resultModel = _dianResolutionService.DisassociateResolution(parameters, securityModel.accessToken);
                        break;
                    // The step number comes from the Contact field. The update runs only when
                    // Contact parses as an int: "3" calls UpdateMenuStep with step 3, while "abc"
                    // skips the call and leaves resultModel as constructed. The response is marked
                    // failed only when the parse succeeds and the update reports failure.
                    case ConnectorEnum.Operation.UpdateInitMenuState:
                        int step = 0;
                        if (int.TryParse(parameters.Contact, out step) && !GeneralService.UpdateMenuStep(parameters.tenantCode, step, parameters.ContactMail).Success)
                        {
                            resultModel.Message = "Error al intentar actualizar el estado en el proveedor tecnológico";
                            resultModel.Success = false;
                        }
                        break;

                    case ConnectorEnum.Operation.CreatePrivateUser:
                        // Setting-driven choice like CreateCompany. Only the service variant also
                        // receives the Nit, and a failure is logged as an Error here before the
                        // generic failure handling.
                        if (AppConfigUtils.GetGlobalSettingBoolean("UseCreatePrivateUserByMs"))
                        {
                            resultModel = _companyService.CreatePrivateUserByMs(parameters.operationData, securityModel.companyKey, parameters.tenantCode, parameters.Nit);
                        }
                        else
                        {
                            resultModel = EDocument.CreatePrivateUser(parameters.operationData, securityModel.companyKey, parameters.tenantCode);
                        }
                        if (!resultModel.Success)
                        {
                            _logservice.ShowMsg(resultModel.Message, ConnectorEnum.MessageType.Error);
                        }
                        break;
                    case ConnectorEnum.Operation.PayrollLoadDocument:
                        resultModel = _payrollService.ProcessDocument(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.PayrollCheckDocumentStatus:
                        resultModel = _payrollService.GetAllResponses(parameters, securityModel.accessToken);
                        break;

                    case ConnectorEnum.Operation.UpdateCompany:
                        // Both variants take operationData and the token; the setting only selects
                        // which company-profile implementation runs.
                        if (AppConfigUtils.GetGlobalSettingBoolean("UseUpdateCompanyProfileByMs"))
                        {
                            resultModel = _companyService.UpdateProfileByMs(parameters.operationData, securityModel.accessToken);
                        }
                        else
                        {
                            resultModel = _companyService.UpdateProfile(parameters.operationData, securityModel.accessToken);
                        }
                        break;
                    case ConnectorEnum.Operation.EnableElectronicService:
                        resultModel = GeneralService.EnableElectronicService(parameters);
                        break;
                    case ConnectorEnum.Operation.GetActiveUsers:
                        resultModel = GeneralService.CreateActiveUsersFile(parameters.tenantCode, parameters.operationData);
                        break;
                    case ConnectorEnum.Operation.ValidateTenantByNit:
                        // entryType is cast to byte before the enum cast. In C#'s default
                        // unchecked context only the low 8 bits survive, so 258 becomes 2.
                        if (AppConfigUtils.GetGlobalSettingBoolean("UseTenantsInfoByNitByMs"))
                        {
                            resultModel = _companyService.ValidateTenantByNitByMs(parameters.cufe, parameters.tenantCode, parameters.operationData, (ConnectorEnum.ProductSubTypeEnum)(byte)parameters.entryType);
                        }
                        else
                        {
                            resultModel = GeneralService.ValidateTenantByNit(parameters.cufe, parameters.tenantCode, parameters.operationData, (ConnectorEnum.ProductSubTypeEnum)(byte)parameters.entryType);
                        }
                        break;
                    case ConnectorEnum.Operation.GetIdentityValidationStatus:
                        resultModel = GeneralService.GetIdentityValidationStatus(parameters.cufe, parameters.tenantCode, parameters.operationData);
                        break;
                    case ConnectorEnum.Operation.GetMaxConsecutiveByPrefix:
                        // The Contact field is passed as the first argument to
                        // GetMaxConsecutiveByPrefix.
                        resultModel = _payrollService.GetMaxConsecutiveByPrefix(parameters.Contact, securityModel.accessToken, parameters.operationData);
                        break;
                    // The log key here is parameters.cufe as is, under PTlogsDS, and the folder
                    // comes from ReplaceNameToCreateFolder. The matching response case below
                    // passes ErrorPath unchanged.
                    case ConnectorEnum.Operation.LoadSupportDocument:
                        folderCufe = Utils.ReplaceNameToCreateFolder(parameters.ErrorPath);
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, folderCufe, Constants.PTlOGSDS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.ProcessDocument(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.SupportDocumentType, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.GetSupportDocumentResponse:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.ErrorPath, Constants.PTlOGSDS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.GetResponse(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.SupportDocumentType, DocEnumProcess);
                        break;

                    // This pair and the two V4 pairs below share one pattern. Load cases log under
                    // ErrorPath, response cases pass operationData as the folder argument, and
                    // only the uploadTypeEnum value tells the JSON service which document family
                    // it handles.
                    case ConnectorEnum.Operation.LoadFEPosDocument:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.ErrorPath, Constants.PTlOGSPOS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.ProcessDocument(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEPosDocumentType, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.GetFEPosDocumentResponse:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.operationData, Constants.PTlOGSPOS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.GetResponse(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEPosDocumentType, DocEnumProcess);
                        break;

                    case ConnectorEnum.Operation.LoadFEPosV4:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.ErrorPath, Constants.PTlOGSPOS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.ProcessDocument(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEPosTypeV4, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.GetFEResponsePosV4:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.operationData, Constants.PTlOGSPOS, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.GetResponse(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEPosTypeV4, DocEnumProcess);
                        break;
                    // Bill V4 logs under PTlogsFE, the same folder name as the XML and PDF loads,
                    // while the POS variants use PTlogsPOS.
                    case ConnectorEnum.Operation.LoadFEBillV4:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.ErrorPath, Constants.PTlOGSFE, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.ProcessDocument(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEBillTypeV4, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.GetFEResponseBillV4:
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, parameters.cufe, parameters.operationData, Constants.PTlOGSFE, securityModel, string.Concat(args));
                        resultModel = _jsonProcessService.GetResponse(parameters, securityModel.accessToken, ConnectorEnum.uploadTypeEnum.FEBillTypeV4, DocEnumProcess);
                        break;

                    // Event cases build the "<name>-<operation>" key like the XML loads but log
                    // under PTlogsEvents and pass ErrorPath unchanged.
                    case ConnectorEnum.Operation.EventSend:
                        cufe = Utils.GetNameWithoutExtension(parameters.operationData, Constants.EXTENSIONJSON);
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, string.Format("{0}-{1}", cufe, parameters.operation), parameters.ErrorPath, Constants.PTlOGSEVENTS, securityModel, string.Concat(args));
                        resultModel = _eventService.ProcessDocument(parameters, securityModel.accessToken, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.GetEventResponse:
                        // The extension is lowered to ".txt" here, whereas the other cases pass
                        // the upper-case constants as they are.
                        cufe = Utils.GetNameWithoutExtension(parameters.operationData, Constants.EXTENSIONTXT.ToLower());
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, string.Format("{0}-{1}", cufe, parameters.operation), parameters.ErrorPath, Constants.PTlOGSEVENTS, securityModel, string.Concat(args));
                        resultModel = _eventService.GetResponse(parameters, securityModel.accessToken, DocEnumProcess);
                        break;
                    case ConnectorEnum.Operation.CanModifyInvoice:
                        resultModel = _eventService.CanModifyInvoice(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.EnablePOS:
                        resultModel = GeneralService.EnablePOS(parameters.operationData, parameters.ErrorPath);
                        break;

                    // Two overloads of RevalidateDocument: this one identifies the document by the
                    // value in parameters.cufe, the next by ERP prefix plus consecutive.
                    case ConnectorEnum.Operation.RevalidateDocumentUuid:
                        resultModel = _revalidateDocumentsService.RevalidateDocument(securityModel.accessToken, parameters.operationData, parameters.cufe);
                        break;
                    case ConnectorEnum.Operation.RevalidateDocumentDocname:
                        resultModel = _revalidateDocumentsService.RevalidateDocument(securityModel.accessToken, parameters.operationData, parameters.ErpPrefix, parameters.Consecutive);
                        break;
                    case ConnectorEnum.Operation.LoadPosNames:
                        resultModel = GeneralService.UpdatePosNames(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.EntryTypesDianResolution:
                        resultModel = _dianResolutionService.SetEntryTypesDianResolution(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.GetPosStates:
                        resultModel = GeneralService.GetPosStates(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.GetStatusMailByCufe:
                        resultModel = EDocument.GetStatusMailByCufe(parameters, securityModel);
                        break;
                    case ConnectorEnum.Operation.PayrollGetTransactionId:
                        resultModel = _payrollService.GetResponse(parameters.cufe, parameters.operationData, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.GetThirdPartyData:
                        resultModel = _thirdPartyService.GetThirdPartyData(parameters.operationData, parameters.DocumentType, parameters.DocumentNumber);
                        break;
                    // Same logging steps as LoadPDF, but MainLoadPDFAsync receives only the
                    // parameters and DocEnumProcess, not securityModel.
                    case ConnectorEnum.Operation.LoadPDFAsync:
                        cufe = Utils.GetNameWithoutExtension(parameters.operationData, Constants.EXTENSIONPDF);
                        folderCufe = Utils.ReplaceNameToCreateFolder(parameters.ErrorPath);
                        _logservice.CreateFolderAndFileByProcess(ref DocEnumProcess, ref guid, string.Format("{0}-{1}", cufe, parameters.operation), folderCufe, Constants.PTlOGSFE, securityModel, string.Concat(args));
                        resultModel = _edocService.MainLoadPDFAsync(parameters, DocEnumProcess);
                        break;
                    // The V2 email operations go through the static EmailService rather than
                    // EDocument.
                    case ConnectorEnum.Operation.SendEmailV2:
                        resultModel = EmailService.MainSendEmail(parameters, securityModel);
                        break;
                    case ConnectorEnum.Operation.GetStatusMailByCufeV2:
                        resultModel = EmailService.GetStatusMailByCufe(parameters, securityModel);
                        break;
                    case ConnectorEnum.Operation.LoadAdditionalAttachmentsAsync:
                        resultModel = EmailService.LoadAdditionalAttachments(parameters, securityModel);
                        break;

                    // The RevalidatePayrollBy value tells the service which of the following
                    // identifiers it is given: Cune here, Key in the next case.
                    case ConnectorEnum.Operation.RevalidatePayrollCune:
                        resultModel = _revalidateDocumentsService.RevalidatePayroll(securityModel.accessToken, parameters.operationData, RevalidatePayrollBy.Cune, parameters.Cune);
                        break;
                    case ConnectorEnum.Operation.RevalidatePayrollKey:
                        resultModel = _revalidateDocumentsService.RevalidatePayroll(securityModel.accessToken, parameters.operationData, RevalidatePayrollBy.Key, parameters.Key);
                        break;
                    // The shopping-tray operations form a request, status and listing sequence
                    // across separate runs, each identified only through the parameters.
                    case ConnectorEnum.Operation.InitRequestDownloadFilesReceivedShoppingTray:
                        resultModel = _dianScrapingService.DownloadReceivedDocuments(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.GetStatusDownloadFilesShoppingTray:
                        resultModel = _dianScrapingService.GetStatusById(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.GetListDownloadDocumentsShoppingTray:
                        resultModel = _documentSearchService.FindDownloadedDocuments(parameters, securityModel.accessToken);
                        break;
                    case ConnectorEnum.Operation.DownloadXmlShoppingTray:
                        resultModel = _edocService.DownloadXmlTray(parameters);
                        break;
                    case ConnectorEnum.Operation.ExistsNit:
                        resultModel = _companyService.ExistsNit(parameters);
                        break;
                    case ConnectorEnum.Operation.GenerateIdentityValidationCode:
                        resultModel = _companyService.GenerateIdentityValidationCode(parameters);
                        break;
                    case ConnectorEnum.Operation.ValidateIdentityValidationCode:
                        resultModel = _companyService.ValidateIdentityValidationCode(parameters);
                        break;
                    case ConnectorEnum.Operation.UploadExcelShoppingTray:
                        resultModel = _dianScrapingService.UploadExcelFile(parameters, securityModel.accessToken);
                        break;
                    // The OperationCodeNotFound exit code reaches Environment.Exit below, so a
                    // caller can tell an unknown operation apart from a failed one.
                    default:
                        resultModel.Message = "Operación solicitada no valida";
                        resultModel.Success = false;
                        resultModel.ExitCode = ConnectorEnum.ExitCode.OperationCodeNotFound.GetHashCode();
                        break;
                }

                //Write Result
                if (parameters.ErrorPath != "")
                {
                    // The JSON is built by concatenation, with Message escaped. success is written
                    // as a quoted string, "true" or "false". The file name comes from
                    // resultModel.documentName, for example "result.txt" when it is empty.
                    _logservice.WriteFile("{\"success\":\"" + resultModel.Success.ToString().ToLower() + "\", \"resultMessage\":\"" + HttpUtility.JavaScriptStringEncode(resultModel.Message) + "\"}", Path.GetDirectoryName(parameters.ErrorPath), string.Format(ResultName, resultModel.documentName));
                    _logservice.ShowMsg(resultModel.Success ? "OK: " : "ERROR: " + resultModel.Message, ConnectorEnum.MessageType.Debug);
                }

                // Failures are registered even when ErrorPath is empty and no result file was
                // written.
                if (!resultModel.Success)
                {
                    GeneralService.RegisterLog(parameters.operationData, resultModel.Message, parameters.ErrorPath, resultModel.licenseExceptionV3, parameters.operation);
                }

                // Cases that never set ExitCode, such as TestToken or a successful
                // UpdateInitMenuState, exit with AppResponse's default value.
                Environment.Exit(resultModel.ExitCode);
            }
            catch (Exception ex)
            {
                // Starts empty, so with no ErrorPath the error file is written with an empty
                // folder argument.
                string folder = string.Empty;
                string resulError = "eConnectorError.txt";

                if (!string.IsNullOrEmpty(parameters.ErrorPath))
                {
                    // Since folder is still empty, this yields the directory plus a backslash:
                    // ErrorPath "C:\out\err.txt" gives "C:\out\".
                    folder = Path.GetDirectoryName(parameters.ErrorPath) + "\\" + folder;
                }

                // The name is fixed, so every caught exception in any operation targets the same
                // file in that folder.
                _logservice.WriteFile(ex.Message, folder, resulError);
                // No Environment.Exit follows here, so StartProcess returns normally after an
                // exception.
                _logservice.ShowMsg("ERROR:" + ex.Message, ConnectorEnum.MessageType.Debug);
            }
        }
    }
}
