/*
 * Request and reply for comparing a point-of-sale code. The request carries the API key, NIT,
 * branch, product type and subtype, IP address, serial and name; the reply returns credentials,
 * tenant, company and branch keys, whether the API key passed and an id/name error code.
 */
using briteTec.Enums;

namespace briteTec.Models
{
    public class PosCodeCompare
    {
        public string ApiKey { get; set; }
        public string Nit { get; set; }
        public string BranchKey { get; set; }
        public int ProductType { get; set; }
        public int ProductSubType { get; set; }
        public string IPAddress { get; set; }
        public string Serial { get; set; }
        public string Name { get; set; }
    }

    public class PosCodeCompareResponse
    {
        public string Nit { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string EsiigoCloudTenantCode { get; set; }
        public string CompanyKey { get; set; }
        public string BranchKey { get; set; }
        public bool ApiKeyValidation { get; set; }
        public ErrorValidation ErrorCode { get; set; }
    }

    public class ErrorValidation
    {
        public int id { get; set; }
        public string name { get; set; }
    }

}
