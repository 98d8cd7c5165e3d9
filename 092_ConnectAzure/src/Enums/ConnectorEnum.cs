/*
 * Holds the enumerations the connector shares: the names of the three run parameters, an operation
 * code, document types, the message kinds passed to ShowMsg, and the process exit codes. The outer
 * class only groups them, and callers reach the enums through it or through a using static import.
 */
namespace ConnectAzure.Enums
{
    class ConnectorEnum
        {
            public ConnectorEnum() { }
            public enum ParameterEnum
            {
                contenedorName,
                folderUnzipped,
                folderDownload
            }
            

            public enum OperationEnum
            {
                LoadSerial1 = 1
            }

              

            public enum DocumentTypeEnum
            {
                None = 0,
                UBL = 1,
                XML = 2,
                PDF = 3,
                JSON = 4
            }

            public enum MessageType
            {
                Confirmation,
                Warning,
                Error,
                Debug,
                Mandatory
            }

            /// <summary>
            /// Values rise by one from OK = 0, so ConnectionFailed is 3, FileExistsError is 7,
            /// FolderExistsError is 8 and UnknownError is 13. These numbers become the process exit
            /// code.
            /// </summary>
            public enum ExitCodeEnum
            {
                OK = 0,
                NoEnoughParameters,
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
                EmptyArray
            }
        }
}
