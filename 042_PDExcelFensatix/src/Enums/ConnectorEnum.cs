/*
 * Nests five enumerations in one class. Utils.ShowMsg and GetBoxType switch on MessageType to
 * choose a dialog's title and whether it is shown.
 */
namespace PDExcelFensatix.Enums
{
    class ConnectorEnum
    {
        public enum OperationEnum
        {
            LoadSerial1 = 1
        }

        public enum ParameterEnum
        {
            /// <summary>
            /// Because this member starts at zero, the following members are 1, 2 and 3, so each
            /// value can index a zero-based array.
            /// </summary>
            SerialCliente = 0,
            VersionSoftware,
            FolderRelease,
            FolderUpdate
        }

        public enum ExitCodeEnum
        {
            /// <summary>
            /// The members after OK count up from it, so NoEnoughParameters is 1 and SetupRunFailed
            /// is 18.
            /// </summary>
            OK = 0,
            NoEnoughParameters,
            InvalidArguments,
            AccessNotAllowed,
            ConnectionFailed,
            FormatHeadError,
            AddCommentError,
            RemoveSpecialCharactersError,
            FileExistsError,
            FolderExistsError,
            GetPlaneNameError,
            FileOpenError,
            CleanUpError,
            CreateHelpFilesError,
            UnknownError,
            FileNotFound,
            EmptyArray,
            NoSetupFound,
            SetupRunFailed,
        }


        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            Mandatory
        }

        public enum DocumentTypeEnum
        {
            None, UBL, XML, PDF, JSON
        }
    }
}
