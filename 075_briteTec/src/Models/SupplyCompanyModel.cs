using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Modelo para abastecimiento del servicio
    /// </summary>
    public class SupplyCompanyModel
    {
        /// <summary>
        /// Nombre de la empresa (Localización)
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Razon social
        /// </summary>
        public string RegistrationName { get; set; }
        /// <summary>
        /// Serial del usuario
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// Tipo de identificación tributaria
        /// (Nit, cedula de ciudadanía, pasaporte).
        /// </summary>
        public string IdTypeCode { get; set; }
        /// <summary>
        /// Identificación de la empresa
        /// Numero
        /// </summary>
        public string NIT { get; set; }
        /// <summary>
        /// Digito de verificación de la empresa
        /// </summary>
        public string VerificationDigit { get; set; }
        /// <summary>
        /// Email de la empresa
        /// </summary>
        public string CompanyEmail { get; set; }
        /// <summary>
        /// Identificar si es una empresa o persona natural
        /// </summary>
        public string IsSocialReason { get; set; }
        /// <summary>
        /// Nombre de la persona que contacto a Fensatix
        /// </summary>
        public string ContactName { get; set; }
        /// <summary>
        /// Email de la persona que contacto a Fensatix
        /// </summary>
        public string ContactEmail { get; set; }
        /// <summary>
        /// Tipo de identificación de la persona que contacto a Fensatix
        /// </summary>
        public string ContactIdType { get; set; }
        /// <summary>
        /// Número de identificación de la persona que contacto a Fensatix
        /// </summary>
        public string ContactId { get; set; }
        /// <summary>
        /// Número de contacto con la empresa
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// Ciudad en la que se esta creando el usuario
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Codigo de la ciudad, este campo le permite a Fensatix identificar la ciudad y definir la moneda, no le permite al cliente hacer cambios en las sugerencias que Fensatix realizará a partir de lo indicado en la Ciudad
        /// </summary>
        public string CityCode { get; set; }
        /// <summary>
        /// Dirección de la empresa
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Codigo postal de la empresa
        /// </summary>
        public string PostalCode { get; set; }
        /// <summary>
        /// Codigo de responsabilidad fiscal de la empresa
        /// </summary>
        public string TaxLevelCode { get; set; }
        /// <summary>
        /// Responsabilidades fiscales de la empresa
        /// </summary>
        public List<string> PartyTax { get; set; }
        /// <summary>
        /// Responsabilidades fiscales de la empresa
        /// </summary>
        public List<string> FiscalResponsibilities { get; set; }
        /// <summary>
        /// Subtipo del usuario (ubicación en el momento de facturar).
        /// </summary>
        public int ProductSubType { get; set; }
        /// <summary>
        /// Representante legal de la empresa
        /// </summary>
        public LegalRepresentativeModel LegalRepresentative { get; set; }
        /// <summary>
        /// Tenant al que se abastecerá la información
        /// </summary>
        private string tenantId;
        /// <summary>
        /// The stored value comes back trimmed. Null and empty come back unchanged, so Trim never
        /// runs on null.
        /// </summary>
        public string TenantId
        {
            get
            {
                // Example: " abc " is read back as "abc".
                return string.IsNullOrEmpty(tenantId) ? this.tenantId : this.tenantId.Trim();
            }
            set
            {
                this.tenantId = value;
            }
        }

        /// <summary>
        /// Tenant Code que se envía de Fensatix directo para abastecer usuario
        /// </summary>
        public string CloudTenantCode { get; set; }

        /// <summary>
        /// Tenant Key que se envía de Fensatix directo para abastecer usuario
        /// </summary>
        public string CloudTenantCompanyKey { get; set; }

        /// <summary>
        /// Indica el numero de distribucion definido por la empresa
        /// </summary>
        public string DistributionNr { get; set; }
        /// <summary>
        /// Codigo que identifica la empresa
        /// </summary>
        public string CompanyNr { get; set; }
        /// <summary>
        /// Tipo de producto (emisor, contador, software).
        /// </summary>
        public int ProductType { get; set; }
        /// <summary>
        /// Correo con el que se autenticara el usuario
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Campo de la contraseña de la empresa
        /// </summary>
        public string Passwd { get; set; }

        /// <summary>
        /// Acuerdo especial FAP esiigo cloud
        /// </summary>
        public string SpecialAgreement { get; set; }

        /// <summary>
        /// Determina si el usuario es privado o no
        /// </summary>
        private const string PRIVATE_USER_DOMAIN = "@fensatix.esiigo.com";
        /// <summary>
        /// True when the user name ends with the private domain, ignoring case. Throws when
        /// UserName is null.
        /// </summary>
        public bool IsPrivateUser
        {
            get
            {
                // ToLower uses the current culture to compare against the lowercase constant.
                return this.UserName.ToLower().EndsWith(PRIVATE_USER_DOMAIN);
            }
        }
    }
}
