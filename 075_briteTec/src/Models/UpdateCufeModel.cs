namespace briteTec.Models
{
    /// <summary>
    /// Modelo de respuesta de Invoice
    /// </summary>
    public class UpdateCufeModel
    {
        /// <summary>
        /// Cufe retornado por el método sendInvoice
        /// </summary>
        public string CUFE { get; set; }

        /// <summary>
        /// Nombre del documento transaccional en el ERP
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Id proporcionado por el ERP
        /// </summary>
        public string InsuingId { get; set; }

        /// <summary>
        /// Valor utilizado para actualizar el registro de auditoría en la base de datos del FAP
        /// </summary>
        public int Emitted { get; set; }
        /// <summary>
        /// Contiene la llave (Nit) de la empresa
        /// </summary>
        public string CompanyNr { get; set; }

        /// <summary>
        /// La ruta del documento a PDF sobre el tipo de documento Enviado
        /// </summary>
        public string ResultPath { get; set; }

        /// <summary>
        /// La ruta del documento declarando los posibles errores que se puedan presentar en el gererador de PDF al tipo de documento Enviado
        /// </summary>
        public string ErrorPath { get; set; }

        /// <summary>
        /// Saldo de la factura si es inferior a 1.00 se marca como pagada (positivo) si es negativo se marca como pendiente (negativa)
        /// </summary>
        public int Balance { get; set; }

        /// <summary>
        /// Fecha de validación ante la DIAN
        /// </summary>
        public string DateValidationString { get; set; }

        /// <summary>
        /// Fecha de expiración del certificado
        /// </summary>
        public string ExpirationDate { get; set; }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public UpdateCufeModel()
        {
            // Defaults give empty strings instead of null for the date fields.
            this.Balance = 0;
            this.DateValidationString = "";
            this.ExpirationDate = "";
        }
    }
}
