using briteTec.Enums;

namespace briteTec.Models
{
    /// <summary>
    /// Representa los datos de respuesta del resultado de la accion enviar un documento electronico
    /// </summary>
    public class UploadDocumentResponse
    {
        /// <summary>
        /// Obtiene o establece si la operacion fue exitosa
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Obtiene o establece un mensaje retornado por la operacion de envio
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Obtiene o establece los codigos disponibles del proceso y su resultado.
        /// </summary>
        public ConnectorEnum.ExitCode ExitCode { get; set; }

        /// <summary>
        /// ErrorCode stays 0 unless a caller sets it.
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Starts as failed with ExitCode OK, so success must be set explicitly.
        /// </summary>
        public UploadDocumentResponse()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = ConnectorEnum.ExitCode.OK;
            ErrorCode = 0;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase
        /// </summary>
        /// <param name="successValue">
        /// Valor que indica si la operacion fue exitosa
        /// </param>
        /// <param name="messageValue">
        /// Mensaje asociado al resultado de la operacion
        /// </param>
        /// <param name="exitCodeValue">
        /// Código de salida asociado a la operación
        /// </param>
        public UploadDocumentResponse(bool successValue, string messageValue, ConnectorEnum.ExitCode exitCodeValue, int ErrorCodeValue = 0)
        {
            Success = successValue;
            Message = messageValue;
            ExitCode = exitCodeValue;
            ErrorCode = ErrorCodeValue;
        }

        /// <summary>
        /// Nested JSON shape holding a message and an exit code.
        /// </summary>
        public class messageresult
        {
            public string message { get; set; }
            public ConnectorEnum.ExitCode exitcode { get; set; }
        }
    }

}
