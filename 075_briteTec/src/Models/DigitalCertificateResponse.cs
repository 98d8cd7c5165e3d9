using System;

namespace briteTec.Models
{
    /// <summary>
    /// Model for save the getCertificateInfo response from service
    /// </summary>
    public class DigitalCertificateResponse
    {
        /// <summary>
        /// When false, the other fields may hold no meaningful values.
        /// </summary>
        public bool HasCertificate { get; set; }
        public int CertifiedType { get; set; }
        public int ExonerationLetterVersion { get; set; }
        public string NameExonerationLetter { get; set; }
        /// <summary>
        /// Nullable, so a missing expiration date stays apart from a real date.
        /// </summary>
        public DateTime? CertificateExpirationDate {get; set;}
    }
}
