using briteTec.Enums;

namespace briteTec.Models
{
    /// <summary>
    /// Modelo asociado al resultado de la acción de verificar protocolo TLS
    /// </summary>
    public class TlsValidationAction
    {
        /// <summary>
        /// Esiigo Tenant Id
        /// </summary>
        public string CloudTenant { get; set; }

        /// <summary>
        /// Indica si la operacion fue exitosa
        /// </summary>
        public bool isValid { get; set; }

        /// <summary>
        /// Almacena el objeto JSON que retorna en la validación del protocolo TLS
        /// </summary>
        public string TlsJSON { get; set; }

        /// <summary>
        /// constructor default
        /// </summary>
        public TlsValidationAction()
        {

        }

        /// <summary>
        /// Constructor con Cloud Tenant, Valor de Verión
        /// </summary>
        public TlsValidationAction(string CloudTenant, bool isValid, string TlsJSON)
        {
            // The parameters shadow the properties, so this. is needed to assign them.
            this.CloudTenant = CloudTenant;
            this.isValid = isValid;
            this.TlsJSON = TlsJSON;
        }
    }

    /// <summary>
    /// Modelo asociado al resultado de la acción de verificar versión de sistema operativo
    /// </summary>
    public class OSInformation
    {
        /// <summary>
        /// Esiigo Tenant Id
        /// </summary>
        public string CloudTenant { get; set; }

        /// <summary>
        /// Machine facts sent with the operating system check; IsValid holds the result.
        /// </summary>
        public bool Is64BitOperatingSystem { get; set; }

        public bool Is64BitProcess { get; set; }

        public string MachineName { get; set; }

        public string UserName { get; set; }

        public string ServicePack { get; set; }

        public string OSVersion { get; set; }

        public string OSVersionDesc { get; set; }

        public bool IsValid { get; set; }
    }

    /// <summary>
    /// Modelo de la respuesta del proceso de validación del certificado TLS
    /// </summary>
    public class TlsValidationResponse
    {
        /// <summary>
        /// Device Request Success
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Device Web Exception Code
        /// </summary>
        public int WebExceptionCode { get; set; }

        /// <summary>
        /// Device Response Message
        /// </summary>
        public string Message { get; set; }
    }
}
