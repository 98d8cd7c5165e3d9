using System.Text;

namespace LannoNex.Enums
{
    /// <summary>
    /// Holds the nested enums only; their numeric values form the contract with callers and must
    /// not be renumbered.
    /// </summary>
    class ConnectorEnum
    {

        #region Arguments of console here

        /// <summary>
        /// Parámetros enviados por consola
        /// </summary>
        public enum ParameterEnum
        {
            /// <summary>
            /// Parámetro con el tipo de operación a realizar
            /// </summary>
            TipoOperacion = 0,
            /// <summary>
            /// Parámetro con el dato con el que va a realizar la consulta
            /// </summary>
            DatoConsulta = 1,
            /// <summary>
            /// Parámetro con la ruta del archivo de respuesta
            /// </summary>
            FileRespPath = 2,
            /// <summary>
            /// Nit del cliente a consultar el monto de saldos
            /// </summary>
            NitCliente = 3,
            /// <summary>
            /// Parámetro opcional donde se indica la ruta de un archivo de datos
            /// </summary>
            ArchivoDatos = 4

        }

        #endregion //Arguments of console here

        #region Exit code error numbers here



        /// <summary>
        /// Valores de salida del conector
        /// 0 a 9 Son de uso interno del conector
        /// 10 a 99 Son de proceso general de inicialización de Fensatix Dian
        /// 100 en adelante son de operación, pantallas o mensajes al usuario
        /// </summary>
        public enum ExitCodeEnum
        {
            /// <summary>
            /// These values are returned as process exit codes, so callers compare against the
            /// numbers; existing entries must keep their values.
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
            /// <summary>
            /// From 10 on the codes fall in the initialization range described above; new operation
            /// or user-message codes belong at 100 and above.
            /// </summary>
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
        }

        #endregion //Exit code error numbers here

        #region Operations

        /// <summary>
        /// Operaciones que puede hacer el conector
        /// </summary>
        public enum OperationEnum
        {
            /// <summary>
            /// Values start at 1, so an operation argument of 0 matches no member.
            /// </summary>
            LoadSerial1 = 1,
            LoadSerial2 = 2
        }

        #endregion

        #region MessageTypes
        /// <summary>
        /// Cada línea de la respuesta producida por el conector requiere de un valor TipoMensajeConector que permite saber que tan importante es el respectivo mensaje que envía el conector para poder reaccionar ante tales mensajes y además conocer la verdadera condición de éxito o fracaso de la operación de conexión
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// Mensaje informativo positivo
            /// </summary>
            Confirmation = 0,
            /// <summary>
            /// Mensaje de alerta o advertencia
            /// </summary>
            Warning = 1,
            /// <summary>
            /// Mensaje de falla o error
            /// </summary>
            Error = 2,
            /// <summary>
            /// Mensaje informativo no crítico de la operación
            /// </summary>
            Debug = 3,
            /// <summary>
            /// Mensaje a mostrar al usuario siempre
            /// </summary>
            Mandatory = 4
        }
        #endregion //MessageTypes

        #region Document Types
        /// <summary>
        /// Formato de documento a consultar contra DIAN
        /// </summary>
        public enum DocumentTypeEnum
        {
            /// <summary>
            /// None takes 0 so a default-initialised field means no format chosen, rather than UBL.
            /// </summary>
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4,
        }
        #endregion //Document Types

        #region Encoding Types

        /// <summary>
        /// Formatos de codificación de código QR aceptados
        /// </summary>
        public enum EncodeTypeEnum
        {
            /// <summary>
            /// Codificación por defecto de la Resolución
            /// </summary>
            Default = 0,
            /// <summary>
            /// Codificación numérica
            /// </summary>
            Numeric = 1,
            /// <summary>
            /// Codificación texto
            /// </summary>
            Text = 2
        }
        #endregion //Encoding Types
    }
}
