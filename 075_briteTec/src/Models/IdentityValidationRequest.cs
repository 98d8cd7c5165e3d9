/*
 * Carries request data for identity validation. The base type holds the nit, ERP key and serial,
 * cloud tenant code, product, user and IP. The derived type adds a product subtype and an integer
 * code.
 */
namespace briteTec.Models
{
    public class IdentityValidationRequestBase
    {
        public string Nit { get; set; }
        public string ERPCompanyKey { get; set; }
        public string ERPSerial { get; set; }
        public string ERPCloudTenantCode { get; set; }
        public string ProductType { get; set; }
        public string User { get; set; }
        public string Ip { get; set; }
    }
    public class IdentityValidationRequest: IdentityValidationRequestBase
    {
        public string ProductSubtype { get; set; }
        public int Code { get; set; }
    }
}
