/*
 * Models for service replies. AccessTokenModel holds an access token with its expiry, type and
 * refresh token. ResponseModel holds a status, reference code, QR data, voucher balance, license
 * flags and a raw response. ResponseModelLicense repeats most of those fields with
 * lowercase-initial names.
 */
namespace EnvioMail.Models
{
    public class AccessTokenModel
    {
        public string Access_token { get; set; }
        public long Expires_in { get; set; }
        public string Token_type { get; set; }
        public string Refresh_token { get; set; }
    }
    public class ResponseModel
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public long ReferenceCode { get; set; }
        public string QRData { get; set; }
        public int VoucherBalance { get; set; }
        public bool LicenseException { get; set; }
        public string InternalMessage { get; set; }
        public bool IsTestEntry { get; set; } = false;
        public string Response { get; set; }
        /// <summary>
        /// The private credentials default to null and are the only members that
        /// ResponseModelLicense lacks.
        /// </summary>
        public string PrivateUserName { get; set; } = null;
        public string PrivateUserPass { get; set; } = null;
    }

    /// <summary>
    /// Serializing this class writes its property names as they are spelled, starting lowercase,
    /// unlike ResponseModel.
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
        public bool isTestEntry { get; set; } = false;
        public string response { get; set; }
    }


}
