/*
 * Groups the enumerations the tool shares: trace message kinds, a parameter name, an operation
 * code, process exit codes and document types. Exit codes become integers through GetHashCode,
 * which for these int-backed enums gives the declared value, and that number goes into responses
 * and Environment.Exit.
 */
namespace UtiRegistro.Enums
{
    internal class ConnectorEnum
    {
        public ConnectorEnum()
        {
        }
        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            File,
            Mandatory,
        }
        public enum ParameterEnum
        {
            TipoProceso
        }
        public enum OperationEnum
        {
            LoadSerial1 = 1,
        }
        /// <summary>
        /// Values count up from OK = 0 in declaration order, so ErrorRegistering is 6,
        /// FileExistsError 9 and FolderExistsError 15.
        /// </summary>
        public enum ExitCodeEnum
        {
            OK = 0,
            NoEnoughParameters,
            AccessNotAllowed,
            NotIsAdministrator,
            UndefinedParameters,
            FensatixIsNotInstalled,
            ErrorRegistering,
            ConnectionFailed,
            RemoveSpecialCharactersError,
            FileExistsError,
            GetSymbolSeparatorError,
            GetPlaneNameError,
            LoadDocumentException,
            FileOpenError,
            CleanUpError,
            FolderExistsError,
            UnknownError,
        }
        public enum DocumentTypeEnum
        {
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }
    }
}
