/*
 * Holds the result of validating an identity code: company key, user credentials, cloud tenant
 * code, email and a message.
 */
namespace briteTec.Models
{
    public class IdentityValidationValidateCodeResponse
    {
        public string CompanyKey { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string EsiigoCloudTenantCode { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }
}
