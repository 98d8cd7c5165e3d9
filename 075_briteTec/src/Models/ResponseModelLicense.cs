/*
 * Mirrors the first nine fields of ResponseModel, in the same order, with camel-case names such as
 * success and qrData. It has no private user or tenant fields, and isTestEntry starts false.
 */
namespace briteTec.Models
{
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
