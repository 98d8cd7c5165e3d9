/*
 * Serves as a general response with success, message, reference code, QR data, voucher balance,
 * license exception, internal message and test-entry flag. It also holds raw response text,
 * private user credentials and a cloud tenant code. The constructor only sets IsTestEntry to
 * false, which is already the bool default.
 */
namespace briteTec.Models
{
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

        public string CloudTenantCode { get; set; }

        public ResponseModel()
        {
            this.IsTestEntry = false;
        }
    }
}
