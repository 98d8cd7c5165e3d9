namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase que representa la respuesta generica de Enviame WS para los documentos
    /// electrónicos
    /// </summary>
    public class ResponseModel
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public long ReferenceCode { get; set; }

        public string QRData { get; set; }

        public int VoucherBalance { get; set; }

        public bool LicenseException { get; set; }

        public string InternalMessage { get; set; }

        public bool IsTestEntry { get; set; }

        public string Response { get; set; }

        public string PrivateUserName { get; set; }

        public string PrivateUserPass { get; set; }

        public ResponseModel()
        {
            // Entries are treated as non-test unless the reply says otherwise.
            IsTestEntry = false;
        }
    }

    /// <summary>
    /// Clase que representa la respuesta generica de Enviame WS para la licencia
    /// </summary>
    public class ResponseModelLicense
    {
        public bool success { get; set; }

        public string message { get; set; }

        public long referenceCode { get; set; }

        public string qrData { get; set; }

        public int voucherBalance { get; set; }

        public bool licenseException { get; set; }

        public string internalMessage { get; set; }

        public bool isTestEntry { get; set; }

        public string response { get; set; }

        public ResponseModelLicense()
        {
            isTestEntry = false;
        }
    }
}
