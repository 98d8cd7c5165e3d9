namespace briteTec.Models
{

    /// <summary>
    /// Data sent to check a tenant's identity by NIT.
    /// </summary>
    public class IdentityValidation
    {
        public string nit { get; set; }
        public string fensatixCloudTenantCode { get; set; }
        public string fensatixCloudSerial { get; set; }
        public int ProductSubType { get; set; }
        public int ProductType { get; set; }
    }

    /// <summary>
    /// Request ValidateIdentityByERP
    /// </summary>
    public class IdentityValidationByERP
    {
        /// <summary>
        /// Indica si la validación fué exitosa .
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// Mensaje asociado al resultado de la operación.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Tenant Code. 
        /// Es el identificador único asignado a la empresa emisora en Fensatix.
        /// </summary>
        public string CloudTenantCode { get; set; }
        /// <summary>
        /// Identificador del Tenant.
        /// Es el identificador único de la empresa emisora en Fensatix para abastecer eFensatix. 
        /// </summary>
        public string TenantID { get; set; }
        /// <summary>
        /// Common Key.
        /// Identificador único de la aplicación eFensatix asignado a la empresa emisora en Fensatix.
        /// </summary>
        public string CompanyKey { get; set; }
        /// <summary>
        /// Credentials returned after a successful validation.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        public string Nit { get; set; }
        public Enums.ConnectorEnum.ServiceIdentityValidationState IdentityValidationStatus { get; set; }
    }
}
