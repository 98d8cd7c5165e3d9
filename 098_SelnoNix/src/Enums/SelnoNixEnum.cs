/*
 * Collects the program's enums in one holder class: where the operation name sits among the
 * arguments, message kinds, process exit codes, document formats and encodings. Connector turns
 * members into numbers with GetHashCode, which returns the underlying int value for these enums.
 * This makes TipoOperacion index field 0 and turns exit codes into process return values.
 */
namespace SelnoNix.Enums
{
    class SelnoNixEnum
    {
        public enum ParameterEnum
        {
            TipoOperacion = 0
        }



        public enum MessageType
        {
            Confirmation = 0,
            Warning = 1,
            Error = 2,
            Debug = 3,
            Mandatory = 4
        }

        /// <summary>
        /// Each member is a distinct exit code, and only OK is 0, so any nonzero code marks a
        /// failure.
        /// </summary>
        public enum ExitCodeEnum
        {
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
            UpdateConnector = 20
        }
        
        public enum DocumentTypeEnum
        {
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }

        public enum EncodeTypeEnum
        {
            Default = 0,
            Numeric = 1,
            Text = 2
        }
    }
}
