namespace QualeTra.Enums
{
    class ConnectorEnum
    {
        /// <summary>
        /// Parametros que puede recibir el Dp
        /// </summary>
        public enum OperationEnum
        {
            LoadSerial1 = 1
        }

        public enum ParameterEnum
        {
            /// <summary>
            /// Serial del cliente del sistema
            /// </summary>
            SerialCliente,
            VersionSoftware,
            FolderRelease,
            FolderUpdate
        }

        /// <summary>
        /// Tipos de documento
        /// </summary>
        public enum DocumentTypeEnum
        {
            /// <summary>
            /// Indeterminado
            /// </summary>
            None = 0,

            /// <summary>
            /// Documento UBL
            /// </summary>
            UBL = 1,

            /// <summary>
            /// Documento XML
            /// </summary>
            XML = 2,

            /// <summary>
            /// Documento PDF
            /// </summary>
            PDF = 3,

            /// <summary>
            /// Documento JSON
            /// </summary>
            JSON = 4
        }

        /// <summary>
        /// Tipos de retorno para la ejecucion de la aplicacion
        /// </summary>
        public enum ExitCodeEnum
        {
            /// <summary>
            ///Non-error state.
            /// </summary>
            OK = 0,

            /// <summary>
            ///No enough parameters.
            /// </summary>
            NoEnoughParameters = 1,

            /// <summary>
            ///invalid command arguments.
            /// </summary>
            InvalidArguments = 2,

            /// <summary>
            ///access is not allowed.
            /// </summary>
            AccessNotAllowed = 3,

            /// <summary>
            ///connection to endpoint failed.
            /// </summary>
            ConnectionFailed = 4,

            /// <summary>
            ///Format head error.
            /// </summary>
            FormatHeadError = 5,

            /// <summary>
            ///Add comment error.
            /// </summary>
            AddCommentError = 6,

            /// <summary>
            ///Remove special characters error.
            /// </summary>
            RemoveSpecialCharactersError = 7,

            /// <summary>
            ///File exists error.
            /// </summary>
            FileExistsError = 8,

            /// <summary>
            ///Folder exists error.
            /// </summary>
            FolderExistsError = 9,

            /// <summary>
            ///Get plane name error.
            /// </summary>
            GetPlaneNameError = 10,

            /// <summary>
            ///File open error.
            /// </summary>
            FileOpenError = 11,

            /// <summary>
            ///Clean up error.
            /// </summary>
            CleanUpError = 12,

            /// <summary>
            ///Create helpfiles error.
            /// </summary>
            CreateHelpFilesError = 13,

            /// <summary>
            ///Unknown error.
            /// </summary>
            UnknownError = 14,

            /// <summary>
            /// File not found.
            /// </summary>
            FileNotFound = 15,

            /// <summary>
            /// Empty array.
            /// </summary>
            EmptyArray = 16,

            /// <summary>
            ///FensatixReleaseSetup no encontrado.
            /// </summary>
            NoSetupFound = 17,

            /// <summary>
            ///Fallo ejecución del setup(/VERYSILENT).
            /// </summary>
            SetupRunFailed = 18
        }


        /// <summary>
        /// Tipo mensaje para Cajas de mensaje
        /// </summary>
        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            Mandatory
        }
    }
}
