/*
 * Holds the transaction id and message returned when an identity validation code is generated.
 */
namespace briteTec.Models
{
    public class IdentityValidationGenerateCodeResponse
    {
        public string TransactionID { get; set; }
        public string Message { get; set; }
    }
}
