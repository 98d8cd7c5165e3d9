namespace eConnectorPeru.Models
{
    /// <summary>
    /// Error register log model
    /// </summary>
    public class ErrorRegisterLogModel
    {
        /// <summary>
        /// Defines a value of the document number
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Defines a value of the error detail
        /// </summary>
        public string ErrorDetail { get; set; }

        /// <summary>
        /// Defines a value of the error solution
        /// </summary>
        public string ErrorSolution { get; set; }

        /// <summary>
        /// Defines a value of the data
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Defines a value of the origin
        /// </summary>
        public string Origin { get; set; }
    }
}
