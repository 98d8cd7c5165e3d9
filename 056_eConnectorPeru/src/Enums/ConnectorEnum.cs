/*
 * Declares the connector's sets of status, parameter, exit and state codes as enums nested inside
 * ConnectorEnum, so callers write ConnectorEnum.SyncReturnEnum and so on. Most members carry
 * explicit numbers, and those integers are what a cast to int yields, so renumbering a member
 * changes its meaning wherever the integer is kept or passed on. ParameterEnum, EncodeTypeEnum and
 * the first four members of DocumentClassEnum take implicit values from declaration order instead.
 * The class holds no state and no logic.
 */
using eConnectorPeru.Language;

namespace eConnectorPeru.Enums
{
    /// <summary>
    /// Contiene información de variables enumeradas.
    /// </summary>
    public class ConnectorEnum
    {
        #region Tipos Enumerados

        #region ConnectorEnum
        /// <summary>
        /// The constructor does nothing, and the nested enums are types that need no instance of
        /// this class.
        /// </summary>
        public ConnectorEnum() { }


        /// <summary>
        /// Success is 0, so an unassigned SyncReturnEnum reads as Success. General codes run
        /// without gaps from 0 to 39, so a new one fits at 40.
        /// </summary>
        public enum SyncReturnEnum
        {
            Success = 0,
            NotAccessSite = 1,
            UserNotExist = 2,
            IncorrectPassword = 3,
            InactiveUser = 4,
            WrongFormatXML = 5,
            WrongTagInfo = 6,
            WrongTagProduct = 7,
            SaveError = 8,
            SaveFileError = 9,
            IncorrectFormatParamsType = 10,
            IncorrectMissingParams = 11,
            IncorrectFormatParamsDate = 12,
            IncorrectFormatParamsNumberOfProof = 13,
            IncorrectFormaParamstTaskNumber = 14,
            SearchDontGenerateLogs = 15,
            ImportVoucherProcessError = 16,
            UserLiteNotIntegrationPermissions = 17,
            IPNotValid = 18,
            IPUnregistered = 19,
            UserDoesNotHavePermission = 20,
            ServerPriorityIncorrect = 21,
            CustomerIncomplete = 22,
            InvalidEmail = 23,
            BlockedMail = 24,
            PendingSend = 25,
            NotAllowedSyncWithiFensatixERP = 26,
            IncompleteSync = 27,
            CredentialsRequired = 28,
            QuotationUpdateRequired = 29,
            SeresError = 30,
            DocumentAlreadyLoad = 31,
            JavaServerNotFound = 32,
            UpgradeRequired = 33,
            CompanyCloudPlanInactive = 34,
            UserNotAllowed = 35,
            UserTypeNotAllowed = 36,
            ModuleDisabled = 37,
            ConfigFileNotFound = 38,
            AuthorizationFailureOnIssuer = 39,
            /// <summary>
            /// File and folder codes jump to the 601–607 range, kept apart from the general codes
            /// below 40.
            /// </summary>
            FileXMLInProcess = 601,
            FileXMLPending = 602,
            FileXMLFinished = 603,
            FileXMLNoFinished = 604,
            FileXMLNoPending = 605,
            FileNotFound = 606,
            FolderNotFound = 607
        }

        /// <summary>
        /// Parametros obligatorios del conector.
        /// </summary>
        public enum ParameterEnum
        {
            /// <summary>
            /// No explicit values, so these are 0 to 5 in declaration order; inserting or
            /// reordering a member shifts the number of every member after it.
            /// </summary>
            TypeOperationX,
            ProcessX,
            UserX,
            PasswdX,
            FilePathXMLX,
            CarpetaFensatixX
        }

        /// <summary>
        /// Códigos de retorno del conector, a la aplicación externa.
        /// </summary>
        public enum ExitCodeEnum
        {
            /// <summary>
            /// OK is 0, so a default ExitCodeEnum is OK; the other codes run from 1 to 23 without
            /// gaps.
            /// </summary>
            OK = 0,
            NoEnoughParameters = 1,
            AuthorizationError = 2,
            FileNotFound = 3,
            OperationCodeNotFound = 4,
            LoadDocumentException = 5,
            EmptyXMLFile = 6,
            FailedToLoadPDFFile = 7,
            QueryException = 8,
            TokenGenerationError = 9,
            CompanyAlreadyRegistered = 10,
            SupplyCompanyException = 11,
            UserAlreadyRegisteredWithAnotherPw = 12,
            AccessNotAllowed = 13,
            UpdateRequired = 14,
            ConnectionRefused = 15,
            ConnectionFailed = 16,
            XMLLoadFailed = 17,
            TimeOutError = 18,
            DownloadPDF = 19,
            UpdateConnector = 20,
            NotResponseDIAN = 21,
            LoadUrlException = 22,
            SpecialTestSucceded = 23
        }

        /// <summary>
        /// Implicit values: Default 0, Numeric 1, Text 2.
        /// </summary>
        public enum EncodeTypeEnum
        {
            Default,
            Numeric,
            Text
        }

        public enum SignatureResultEnum
        {
            /// <summary>
            /// Values run from 500 to 512 with no members at 508 and 511; casting either number
            /// gives a value that Enum.IsDefined reports as undefined.
            /// </summary>
            LoadOK = 500,
            MissingParams = 501,
            WrongDataType = 502,
            IncorrectUserName = 503,
            ProcessError = 504,
            LoadException = 505,
            IncorrectFolderSetup = 506,
            DownloadOK = 507,
            DownloadException = 509,
            QueryOK = 510,
            QueryException = 512
        }

        public enum DocumentClassEnum
        {
            /// <summary>
            /// Invoice through DebitNote are 0 to 3 by order, while None is fixed at 10, so
            /// default(DocumentClassEnum) is Invoice rather than None.
            /// </summary>
            Invoice,
            EmergencyInvoice,
            CreditNote,
            DebitNote,
            None = 10
        }

        public enum DocumentTypeEnum
        {
            /// <summary>
            /// None is 0, so an unassigned DocumentTypeEnum is None.
            /// </summary>
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }

        public enum SignatureStateEnum
        {
            LoadFromPyme = 0,
            SendToSign = 1,
            Signed = 2,
            SignatureError = 3,
            DownloadError = 4,
            DocumentNotFound = 5,
            PendingAuthorization = 6,
            NotAuthorized = 7,
            Authorized = 8
        }

        /// <summary>
        /// Éste enumerado establece los códigos válidos de la llave de acceso
        /// a FacturaEppFull.
        /// </summary>
        public enum CountryCodEnum
        {
            /// <summary>
            /// Numbering starts at 1, so default(CountryCodEnum) is 0 and matches no member.
            /// </summary>
            COL = 1,
            ECU = 2,
            URY = 3,
            MEX = 4,
            CHL = 5,
            PAN = 6
        }

        public enum MessageType
        {
            Confirmation = 0,
            Warning = 1,
            Error = 2,
            Debug = 3,
            Mandatory = 4
        }


        #endregion

        #endregion
    }
}
