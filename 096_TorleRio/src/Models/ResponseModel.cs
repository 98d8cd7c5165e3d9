/*
 * Plain result holder with an outcome, messages, reference and QR data, and several flags; the
 * constructor sets IsTestEntry to false, the same as its default value.
 */
namespace TorleRio.Models {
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

        public ResponseModel()
        {
            IsTestEntry = false;
        }
    }
}
