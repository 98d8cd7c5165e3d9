namespace TorleRio.Models
{
    /// <summary>
    /// Clase cascara para el registro de errores
    /// </summary>
    public class ErrorRegisterLogModel
    {
        /// <summary>
        /// Número de documento
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Descripción del error
        /// </summary>        
        public string ErrorDetail { get; set; }

        /// <summary>
        /// Solución sugerida del error
        /// </summary>             
        public string ErrorSolution { get; set; }

        /// <summary>
        /// Data a registrar
        /// </summary>   
        public string Data { get; set; }

        /// <summary>
        /// Aplicativo que llama a registrar
        /// </summary>   
        public string Origin { get; set; }
    }
}
