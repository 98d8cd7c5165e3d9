using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Modelo para actualizar la empresa
    /// </summary>
    public class UpdateCompanyModel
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
        public byte VerificationDigit { get; set; }
        /// <summary>
        /// Identificar si es una empresa o persona natural
        /// </summary>
        public bool? IsSocialReason { get; set; }

        /// <summary>
        /// Dirección de la empresa
        /// </summary>
        public string CompanyAddress { get; set; }

        /// <summary>
        /// Email de la empresa
        /// </summary>
        public string CompanyEmail { get; set; }

        /// <summary>
        /// Email registrado para las notificaciones de la DIAN
        /// </summary>
        public string DianRegisteredEmail { get; set; }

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
        /// Representante legal de la empresa
        /// </summary>
        public LegalRepresentativeModel LegalRepresentative { get; set; }

        /// <summary>
        /// Tipo de documento que solicita la cámara de comercio para matrícula mercantil o registro único de comerciantes y administradores del sistema de LA CIT.
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// Activity codes of the company.
        /// </summary>
        public List<string> EconomicActivities { get; set; }

        /// <summary>
        /// Codigo del país de la empresa
        /// </summary>
        public string CountryCode { get; set; }


        /// <summary>
        /// These flat fields sit beside the LegalRepresentative object; the type does not keep the
        /// two in step.
        /// </summary>
        public string LegalRepressentativeFirstName { get; set; }

        public string LegalRepressentativeLastName { get; set; }

        public string LegalRepressentativeDocumentType { get; set; }

        public string LegalRepressentativeDocumentNumber { get; set; }

        public string LegalRepressentativePhone { get; set; }

        public string LegalRepressentativeCityCodeDocument { get; set; }

        public string LegalRepressentativeCountryCodeDocument { get; set; }

        public string LegalRepressentativeCityCode { get; set; }

        public string LegalRepressentativeCountryCode { get; set; }

    }
}
