namespace briteTec.Models
{
    /// <summary>
    /// Modelo para abastecimiento del servicio
    /// </summary>
    public class ActivateUserModel
    {
        /// <summary>
        /// Código inicial del Tenant de eFensatix.
        /// </summary>
        public string CloudTenantCode { get; set; }
        /// <summary>
        /// Fields used to activate a user of a tenant.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        public int ProductSubType { get; set; }
        /// <summary>
        /// Serial del usuario
        /// </summary>
        public string Serial { get; set; }
        public int ProductType { get; set; }
    }
}
