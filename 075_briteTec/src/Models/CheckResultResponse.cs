using briteTec.Enums;


namespace briteTec.Models
{

    /// <summary>
    /// Contiene la estructura del rsultado
    /// </summary>
    public class CheckResultResponse
    {
        /// <summary>
        /// Indica si la operación fue exitosa , si fue exitosa querier decir que el test fue exitosa
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// Mensaje de la operación exitosa o mensaje de error enviado por la DIAN
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Indica si se puede mostrar al usuario el botón que le permitirá avanzar en el paso
        /// </summary>
        public ConnectorEnum.ExitCode ExitCode { get; set; }

        /// <summary>
        /// cosntructor por defecto
        /// </summary>
        public CheckResultResponse()
        {
            // Unlike UploadDocumentResponse, this one starts as successful with an empty message.
            Success = true;
            Message = string.Empty;
            ExitCode = ConnectorEnum.ExitCode.OK;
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
        public CheckResultResponse(bool successValue, string messageValue, ConnectorEnum.ExitCode exitCodeValue)
        {
            Success = successValue;
            Message = messageValue;
            ExitCode = exitCodeValue;
        }
    }
}
