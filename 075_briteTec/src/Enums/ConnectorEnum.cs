using System;
using System.Linq;

namespace briteTec.Enums
{
    /// <summary>
    /// Holds the shared enums, used as ConnectorEnum.ExitCode, ConnectorEnum.Operation and so on.
    /// Most values are written out or passed between processes, so existing numbers must not
    /// change. Add new members without shifting old ones.
    /// </summary>
    public class ConnectorEnum
    {
        /// <summary>
        /// Nothing is initialised here. Callers use the nested enum types, not instances.
        /// </summary>
        public ConnectorEnum()
        {

        }

        /// <summary>
        /// Exit codes of the connector that indicate the exit status of the program 
        /// </summary> 
        /// <remarks>
        /// <para>It also indicates to the calling process, the errors that occurred during the execution</para>
        /// <para>The exit codes are evaluated by the Connector engine to notify the sending of the emails </para>
        /// </remarks>
        public enum ExitCode : int
        {
            /// <summary>
            /// Process executed successfully
            /// </summary>
            OK = 0,

            /// <summary>
            /// Not enough parameters were given to complete the process
            /// </summary>
            NoEnoughParameters = 1,
            /// <summary>
            /// The user does not have authorization
            /// </summary>
            AuthorizationError = 2,
            /// <summary>
            /// The file indicated in the integration xml cannot be found
            /// </summary>
            FileNotFound = 3,
            /// <summary>
            /// It is an incorrect integration xml
            /// </summary>
            OperationCodeNotFound = 4,
            /// <summary>
            /// Error loading document
            /// </summary>
            LoadDocumentException = 5,
            /// <summary>
            /// The integration file is an empty file
            /// </summary>
            EmptyXMLFile = 6,
            /// <summary>
            /// The delivered pdf is incorrect
            /// </summary>
            FailedToLoadPDFFile = 7,
            /// <summary>
            /// Query failed
            /// </summary>
            QueryException = 8,
            /// <summary>
            /// Token generation failed
            /// </summary>
            TokenGenerationError = 9,
            /// <summary>
            /// Company is already registered on the eFensatix Connector
            /// </summary>
            CompanyAlreadyRegistered = 10,
            /// <summary>
            /// Provisioning of the company failed
            /// </summary>
            SupplyCompanyException = 11,
            /// <summary>
            /// A user is trying to create a company that already has another user
            /// </summary>
            UserAlreadyRegisteredWithAnotherPw = 12,
            /// <summary>
            /// The calling program compares exit codes by number, so every member has an explicit
            /// value. Reordering is harmless, but renumbering breaks the caller. Values 27 to 98
            /// are free, and Error keeps 99 even though it is declared last.
            /// </summary>
            AccessNotAllowed = 13,
            /// <summary>
            /// The credentials stored in the virtual drive are obsolete and must be overwritten with the software being downloaded
            /// </summary>
            UpdateRequired = 14,
            /// <summary>
            /// Failed to establish connection with living Cubo
            /// </summary>
            ConnectionRefused = 15,
            /// <summary>
            /// Failed to establish connection with living Cubo
            /// </summary>
            ConnectionFailed = 16,

            /// <summary>
            /// Error loading xml 
            /// </summary>
            XMLLoadFailed = 17,
            /// <summary>
            /// Timeout error loading document
            /// </summary>
            TimeOutError = 18,
            /// <summary>
            /// Error downloading the pdf
            /// </summary>
            DownloadPDF = 19,
            /// <summary>
            /// Error for not being able to validate the connector version. Remember to always keep the newest version to avoid bad practices
            /// </summary>
            UpdateConnector = 20,
            /// <summary>
            /// Error when there is no DIAN response
            /// </summary>
            NotResponseDIAN = 21,
            /// <summary>
            /// Error in the token generation URL
            /// </summary>
            LoadUrlException = 22,
            /// <summary>
            /// Registration error correctly established by Connector
            /// </summary>
            SpecialTestSucceded = 23,

            /// <summary>
            /// These three have no documentation, but their numbers are part of the same contract
            /// as the rest.
            /// </summary>
            DocumentNotFound = 24,
            EmailError = 25,
            ConflictError = 26,

            /// <summary>
            /// Error loading service used in nomina
            /// </summary>
            LoadPayrollException = 99000,
            /// <summary>
            /// File is missing or empty payroll parameters
            /// </summary>
            LoadPayrollParameterError = 99001,
            /// <summary>
            /// Error obtaining token of operation called by isClientCredential
            /// </summary>
            LoadPayrollAuthError = 99002,
            /// <summary>
            /// Auth API error getting tenant data
            /// </summary>
            LoadPayrollTenantError = 99003,
            /// <summary>
            /// Error in the Core API when validating whether or not the tenant has the necessary licences / packages / documents
            /// </summary>
            LoadPayrollLicenseCheckError = 99004,
            /// <summary>
            /// The tenant does not have the necessary licences / packages / documents to send the payroll
            /// </summary>
            LoadPayrollLicenseError = 99005,
            /// <summary>
            /// Error in the Json structure
            /// </summary>
            LoadPayrollJsonReaderError = 99006,
            /// <summary>
            /// Json does not satisfy the minimum parameters
            /// </summary>
            LoadPayrollJsonEmptyError = 99007,
            /// <summary>
            /// Error processing the response
            /// </summary>
            LoadPayrollResponseWriteError = 99008,

            /// <summary>
            /// Error validation payroll
            /// </summary>
            CheckPayrollException = 99020,
            /// <summary>
            /// Auth API error getting urls
            /// </summary>
            CheckPayrollAuthError = 99021,
            /// <summary>
            /// File without the parameters needed for validation URLs
            /// </summary>
            CheckPayrollParameterError = 99022,
            /// <summary>
            /// These continue the payroll series that starts at 99000, one number apart. A new
            /// payroll code should take the next free number after 99035.
            /// </summary>
            BuildUrlsParameterError = 99023,
            BuildUrlsAuthError = 99024,
            UpdateProfileError = 99025,
            StartIdentityValidationError = 99026,
            GetIdentityValidationStatusError = 99027,

            /// <summary>
            /// BranchKeyError through InactivePosInactiveSend share their names with
            /// EntryErrorsCodePayrroll but not their values. BranchKeyError is 99028 here and 10010
            /// there, so casting the integer from one enum to the other gives the wrong member or
            /// an unnamed value. Map by name instead.
            /// </summary>
            BranchKeyError = 99028,
            InvalidBranchKey = 99029,
            ActivePosInactiveSend = 99030,
            InactivePosActiveSend = 99031,
            InactivePosInactiveSend = 99032,
            PosNotFoundByTenant = 99033,

            /// <summary>
            /// Third-party lookup failures, numbered after the POS codes.
            /// </summary>
            ThirdPartyNotFound = 99034,
            ThirdPartyQueryError = 99035,

            /// <summary>
            /// Unhandled or unvalidated error
            /// </summary>
            Error = 99
        }

        /// <summary>
        /// Payroll entry error numbers in the 10000 range, separate from ExitCode. Values 10003 to
        /// 10009 are not assigned.
        /// </summary>
        public enum EntryErrorsCodePayrroll
        {
             RequiredNumberVouchers = 10002,
             BranchKeyError = 10010,
             InvalidBranchKey = 10011,
             ActivePosInactiveSend = 10012,
             InactivePosActiveSend = 10013,
             InactivePosInactiveSend = 10014,
        }
        /// <summary>
        /// The first three members take the implicit values 0, 1 and 2; FensatixNube is 3 and SCi
        /// is fixed at 4.
        /// </summary>
        public enum ProductType
        {
            /// <summary>
            /// Invoice pack by purchased resolution, cannot generate invoice with retroactive dates, daily invoice
            /// </summary>
            FensatixPyme,
            /// <summary>
            /// Invoice pack, unlimited resolution number, can generate invoice with retroactive dates, daily invoice
            /// </summary>
            FensatixCloud,
            /// <summary>
            /// Invoice pack, unlimited resolution number, can generate invoice with retroactive dates, DIAN W.S. invoicing, real-time invoice
            /// </summary>
            FensatixCloud501,
            /// <summary>
            /// Cloud invoicing product
            /// </summary>
            FensatixNube = 3,
            /// <summary>
            /// Corporate Mainframe - Obsolete
            /// </summary>
            SCi = 4,
            /// <summary>
            /// NetSuite is fixed at 5, right after SCi.
            /// </summary>
            NetSuite = 5,
        }

        /// <summary>
        /// Mandatory = 4 is written out, but it matches the implicit sequence: Confirmation 0,
        /// Warning 1, Error 2, Debug 3.
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// Information output
            /// </summary>
            Confirmation,
            /// <summary>
            /// Warning output
            /// </summary>
            Warning,
            /// <summary>
            /// Error output
            /// </summary>
            Error,
            /// <summary>
            /// Debug output
            /// </summary>
            Debug,
            /// <summary>
            /// Obligatory output
            /// </summary>
            Mandatory = 4
        }

        /// <summary>
        /// Options to be performed by the Connector in the DIAN
        /// </summary>
        /// <remarks>Enum comes from the connector source code</remarks>
        public enum Operation
        {
            /// <summary>
            /// Load document
            /// </summary>
            LoadDocument = 1,
            /// <summary>
            /// Upload PDF
            /// </summary>
            LoadPDF = 2,
            /// <summary>
            /// PDF download
            /// </summary>
            DownloadPDF,
            /// <summary>
            /// Download Resolution
            /// </summary>
            DownloadResolution,
            /// <summary>
            /// CUFE download
            /// </summary>
            DownloadCUFE,
            /// <summary>
            /// Email shipment
            /// </summary>
            SendEmail,
            /// <summary>
            /// Get Balance
            /// </summary>
            GetBalance,
            /// <summary>
            /// Create company
            /// </summary>
            CreateCompany,
            /// <summary>
            /// Members without a value count up from the previous one, so LoadPDF = 2 makes
            /// DownloadPDF 3 and CreateCompany 8. Value 9 has no member, which is why
            /// LoadDocumentTest sets 10.
            /// </summary>
            LoadDocumentTest = 10,
            /// <summary>
            /// Upload all file documents in a directory
            /// </summary>
            LoadDocumentDirectory = 11,
            /// <summary>
            /// Email Notification Test
            /// </summary>
            TestNotification = 12,
            /// <summary>
            /// Registration Test Token
            /// </summary>
            TestToken = 13,
            /// <summary>
            /// Obtaining eFensatix urls
            /// </summary>
            GetEFensatixURL,
            /// <summary>
            /// Provisioning
            /// </summary>
            GetSupplyPrice,
            /// <summary>
            /// Sets initial test set Id values
            /// </summary>
            UpdateSetTestID,
            /// <summary>
            /// Obtaining documents with error
            /// </summary>
            GetIncorrectDocuments,
            /// <summary>
            /// Get resolutions by synchronization user
            /// </summary>
            GetDianResolutionList,
            /// <summary>
            /// Update InitMenu status to briteTec
            /// </summary>
            UpdateInitMenuState,
            /// <summary>
            /// Create the private user in the case that briteTec already has another user registered for the company.
            /// </summary>
            CreatePrivateUser,

            /// <summary>
            /// Payroll operations are fixed at 21 to 23, right after CreatePrivateUser takes 20 by
            /// counting from TestToken = 13.
            /// </summary>
            PayrollLoadDocument = 21,
            PayrollCheckDocumentStatus = 22,
            PayrollGetURLs = 23,
            /// <summary>
            /// Everything from here on takes its value by position: UpdateCompany is 24,
            /// LoadSupportDocument 30, EventSend 32, LoadFEPosDocument 35 and
            /// UploadExcelShoppingTray 67. Inserting a member in the middle renumbers every later
            /// operation. Append new ones just before DefaultOperation, which keeps 99, and stay
            /// below 99.
            /// </summary>
            UpdateCompany,
            EnableElectronicService,
            GetActiveUsers,
            ValidateTenantByNit,
            GetIdentityValidationStatus,
            GetMaxConsecutiveByPrefix,

            LoadSupportDocument,
            GetSupportDocumentResponse,

            EventSend,
            GetEventResponse,

            CanModifyInvoice,

            LoadFEPosDocument,
            GetFEPosDocumentResponse,

            EnablePOS,
            GetDianResolutionListMS,
            GetLastConsecutiveResolutionMS,
            EntryTypeDianResolution,

            DisassociateResolution,
            RevalidateDocumentUuid,
            RevalidateDocumentDocname,

            LoadPosNames,
            EntryTypesDianResolution,
            GetPosStates,
            GetStatusMailByCufe,
            PayrollGetTransactionId,
            GetThirdPartyData,
            LoadPDFAsync,
            SendEmailV2,
            GetStatusMailByCufeV2,

            LoadAdditionalAttachmentsAsync,
            RevalidatePayrollCune,
            RevalidatePayrollKey,
            LoadFEPosV4,
            GetFEResponsePosV4,
            InitRequestDownloadFilesReceivedShoppingTray,
            GetStatusDownloadFilesShoppingTray,
            GetListDownloadDocumentsShoppingTray,
            DownloadXmlShoppingTray,
            LoadFEBillV4,
            GetFEResponseBillV4,
            ExistsNit,
            GenerateIdentityValidationCode,
            ValidateIdentityValidationCode,
            UploadExcelShoppingTray,

            DefaultOperation = 99

        }
        /// <summary>
        /// Parameters to be used for Connector processes
        /// </summary>
        /// <remarks>Enum comes from the connector source code</remarks>
        public enum Parameter
        {
            /// <summary>
            /// Data used for the operation to be performed
            /// </summary>
            OperationData,
            /// <summary>
            /// Company ID defined by the user
            /// </summary>
            CompanyNr,
            /// <summary>
            /// Operation to be performed
            /// </summary>
            Operation,
            /// <summary>
            /// ESIIGO UserName
            /// </summary>
            UserName,
            /// <summary>
            /// ESIIGO Password
            /// </summary>
            Password,
            /// <summary>
            /// Route where the errors will be stored
            /// </summary>
            ErrorPath,
            /// <summary>
            /// indicates if the sending process should be performed
            /// TRUE | FALSE
            /// </summary>
            SendMail,
            /// <summary>
            /// Client mail recipient, in case you want to send an email to someone else than the user who created the document in the ERP
            /// </summary>
            Contact,
            /// <summary>
            /// Client email recipient, in case you want to send an email to someone else than the user who created the document in the ERP
            /// </summary>
            ContactMail,
            /// <summary>
            /// Tenant Code
            /// </summary>
            TenantCode,
            /// <summary>
            /// Additional attachments and must be comma separated
            /// </summary>
            Attachments,
            /// <summary>
            /// EntryType
            /// </summary>
            EntryType,
            /// <summary>
            /// Members have no explicit values, so Cufe is 12 and Key is 20 by position after
            /// EntryType at 11. Inserting a member earlier shifts the numbers of all later ones.
            /// </summary>
            Cufe,
            ResolutionNumber,
            ErpPrefix,
            Consecutive,
            DocumentType,
            DocumentNumber,
            Nit,
            Cune,
            Key
        }

        /// <summary>
        /// Process states of a document to be loaded. Used for CreateLogFile
        /// </summary>
        /// <remarks>Enum comes from the connector source code</remarks>
        public enum ProcessStateFlow
        {
            /// <summary>
            /// Start of the process
            /// </summary>
            StarFlow,
            /// <summary>
            /// ERP Transformation process
            /// </summary>
            ERPTransformation,
            /// <summary>
            /// Validation of Rules process 
            /// </summary>
            RulesValidatorService,
            /// <summary>
            /// Transformation of UBL process
            /// </summary>
            UBLTransformation,
            /// <summary>
            /// Digital signature process
            /// </summary>
            FunctionSigned,
            /// <summary>
            /// XML Validation process
            /// </summary>
            ValidatedXmlSigned,
            /// <summary>
            /// DIAN sending process
            /// </summary>
            SendDIAN,
            /// <summary>
            /// StarFlow through SendDIAN are 0 to 6. The storage steps restart at 20, so
            /// SaveStorageAzure is 21, LoadBlobAzure 22, SaveDocument 23 and SizeMessage 24.
            /// </summary>
            SaveAzureTable = 20,
            SaveStorageAzure,
            LoadBlobAzure,
            /// <summary>
            /// Notarization of the document
            /// </summary>
            SaveDocument,
            SizeMessage
        }

        /// <summary>
        /// Every value is explicit and the gaps are deliberate, so a new option needs its own
        /// explicit, unused number.
        /// </summary>
        public enum UrlOption
        {
            BuyPackage = 14,
            PurchaseResume = 15,
            ClientReport = 16,
            DianReport = 17,
            BlockedEmails = 18,
            TestTracking = 19,
            SupplyPackagePurchase = 20,
            DianResolutionSync = 26,
            DigitalCertPurchase = 31,
            DigitalCertificateLending = 32,
            CertificateNewPurchase = 33,
            PayrollOnboardingMenu = 50,
            PayrollTestTracking = 51,
            PayrollReport = 52,
            ValidateIdentity = 53,
            PayrollPublicity = 54,
            SupportDocumentDigitalCertificate = 56,
            SupportDocumentDianResolution = 57,
            SupportDocumentReport = 58,
            ValidateIdentityV2 = 59
        }
        /// <summary>
        /// SupportDocument 5 and SettingNoteSupportDocument 95 match DocumentClass.SupportDocument
        /// and DocumentClass.AdjustmentNote. FEPosDocument = 1 does not match
        /// DocumentClass.InvoicePos, which is 6, because 1 there is EmergencyInvoice. Do not cast
        /// between the two enums.
        /// </summary>
        public enum InvoiceTypeEnum
        {
            SupportDocument = 5,
            SettingNoteSupportDocument = 95,
            FEPosDocument = 1,
        }

        /// <summary>
        /// Event types are numbered 30 to 34. Spellings such as BillAcepted are member names, and
        /// renaming them changes any name-based serialization.
        /// </summary>
        public enum EventTypeEnum
        {
            BillReceived = 30,
            BillClaimed = 31,
            MerchandiseReceived = 32,
            BillAcepted = 33,
            TacitAcepted = 34
        }

        /// <summary>
        /// Values are explicit. An uninitialised field reads as NoCertified (0).
        /// </summary>
        public enum CertificateState
        {
            /// <summary>Condition in which the digital certificate has not been created</summary>
            NoCertified = 0,
            /// <summary>Digital certificate being created</summary>
            InProcess = 1,
            /// <summary>When the status is deleted or labeled as ErrorAthorization</summary>
            WithoutDocuments = 2,
            /// <summary>Certificate created having the PIN at the Company level (which is an attribute of the table of certificates)</summary>
            Accepted = 3,
            /// <summary>A new certificate is created by rejecting the certificate</summary>
            Rejected = 4,
            /// <summary>Certificate has been used by the switchboard</summary>
            Completed = 5,
            /// <summary>Certificate has expired and needs renewal</summary>
            Expired = 6,
            /// <summary>
            /// PendingPayment is the highest state at 7.
            /// </summary>
            PendingPayment = 7
        }

        /// <summary>
        /// NoPending is 0, so it is the value an uninitialised field holds.
        /// </summary>
        public enum IdentityValidationState
        {
            NoPending = 0,
            ValidationPending = 1,
            ValidationFinished = 2
        }
        /// <summary>
        /// Here pending is 0. In IdentityValidationState, 0 means nothing is pending, so the two
        /// numbers cannot be compared directly.
        /// </summary>
        public enum ServiceIdentityValidationState
        {
            ServiceValidationPending = 0,
            ServiceValidationFinished = 1,
            ServiceValidationCanceled = 2
        }
        /// <summary>
        /// Main steps are spaced by 10, and the resolution sub-steps take 41 to 43 under step 40.
        /// The gaps leave room for more sub-steps without renumbering.
        /// </summary>
        public enum StepOnboarding
        {
            // Without token
            NoInit = 0,
            // Brings all the status from the company and the user
            BecomeElectronicinvoicing = 10,
            ActivateDigitalCertificate = 20,
            MakeTestSet = 30,
            SynchronizeInvoiceResolution = 40,
            // GetPortalListFromProvider
            SynchronizeInvoiceResolutionRequestDIAN = 41,
            // CreateAndJoinPrefix
            SynchronizeInvoiceResolutionJoinPrefix = 42,
            SynchronizeInvoiceResolutionSynchronizeDIAN = 43,
            SetUpElecronicSalesInvoice = 50,
            StartElectronicInvoicing = 60
        }

        /// <summary>
        /// Value 2 has no member. ExpiredDocumentPackage is 0, so a default value reads as an
        /// expired package.
        /// </summary>
        public enum VoucherBalanceStatus
        {
            ExpiredDocumentPackage = 0,
            DocumentPackageNotPurchased = 1,
            VoucherBalanceError = 3
        }

        /// <summary>
        /// Upload types run 0 to 5 in declaration order, with PayrollType at 0 as the default.
        /// </summary>
        public enum uploadTypeEnum
        {
            PayrollType = 0,
            SupportDocumentType = 1,
            Events = 2,
            FEPosDocumentType = 3,
            FEPosTypeV4 = 4,
            FEBillTypeV4 = 5,
        }
        /// <summary>
        /// Steps are spaced by 10, like StepOnboarding, but the first step is named NoStart rather
        /// than NoInit.
        /// </summary>
        public enum StepPayrollOnboarding
        {
            // Without token
            NoStart = 0,
            CompanyPerfil = 10,
            DigitalCertificate = 20,
            MakeTestSet = 30,
            FinishStep = 40
        }

        /// <summary>
        /// None is 0, so a default DocumentType means no type was set.
        /// </summary>
        public enum DocumentType
        {
            None,
            UBL,
            XML,
            PDF,
            JSON
        }

        /// <summary>
        /// Processing is 0, so an uninitialised status reads as still processing.
        /// </summary>
        public enum DocumentStatus
        {
            Processing,
            Failed,
            Accepted,
            Rejected
        }
        /// <summary>
        /// Value 4 has no member. None is 10, not 0, so default(DocumentClass) is Invoice. A
        /// missing class cannot be told apart from an invoice unless None is assigned explicitly.
        /// </summary>
        public enum DocumentClass
        {
            /// <summary>
            /// Invoice
            /// </summary>
            Invoice = 0,
            /// <summary>
            /// Emergency Invoice
            /// </summary>
            EmergencyInvoice = 1,
            /// <summary>
            /// Credit Note
            /// </summary>
            CreditNote = 2,
            /// <summary>
            /// Debit Note
            /// </summary>
            DebitNote = 3,
            /// <summary>
            /// Support document
            /// </summary>
            SupportDocument = 5,
            /// <summary>
            /// Invoice Pos
            /// </summary>
            InvoicePos = 6,
            /// <summary>
            /// Credit Note Pos
            /// </summary>
            CreditNotePos = 7,
            /// <summary>
            /// AdjustmentNote 95 lines up with InvoiceTypeEnum.SettingNoteSupportDocument.
            /// </summary>
            None = 10,
            AdjustmentNote = 95
        }

        /// <summary>
        /// Email sending states
        /// </summary>
        public enum StatusEmailEnum
        {
            /// <summary>
            /// SendingSuccessful is 0, so an unset status reads as successful. The numbers jump
            /// from 12 to 37 and from 38 to 97, and the general failures sit at 97 to 99.
            /// </summary>
            SendingSuccessful = 0,
            SendingNotConfirmed = 1,
            BlockedEMail = 2,
            Read = 7,
            SendingFailedIncompleteInfo = 8,
            InProcess = 9,
            FailedForAttachments = 10,
            FailedForService = 11,
            NotSend = 12,
            FailedForPDF = 37,
            FailedForXML = 38,
            GeneralAttachmentError = 97,
            GeneralPdfError = 98,
            GeneralError = 99
        }
        /// <summary>
        /// The underlying type is byte, so values must stay within 0 to 255. No member is 0, yet
        /// default(ProductSubTypeEnum) is 0, which matches no named member.
        /// </summary>
        public enum ProductSubTypeEnum : Byte
        { ElectronicInvoice = 1, ElectronicPayroll = 2, SupportDocument = 3, ElectronicInvoicePos = 4, UniversalPackage = 5 }
    }
}
