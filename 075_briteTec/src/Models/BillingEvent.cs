/*
 * Request data for a billing event: the tenant codes, key, NIT, event prefix and number, product
 * and event type IDs and the CUFE of the related document, plus an IssuerParty that names the
 * person issuing the event.
 */
namespace briteTec.Models
{
    public class BillingEvent
    {
        public string CloudTenantCode { get; set; }
        public string FensatixCloudTenantCode { get; set; }
        public string Key { get; set; }
        public string Nit { get; set; }
        public string EventPrefix { get; set; }
        public long EventNumber { get; set; }
        public int ProductTypeID { get; set; }
        public string Cufe { get; set; }
        public int EventTypeID { get; set; }
        public IssuerParty IssuerParty { get; set; }
    }
    public class IssuerParty
    {
        public int IdentificationTypeID { get; set; }
        public string IdentificationNumber { get; set; }
        /// <summary>
        /// Held as an int, while SupplyCompanyModel keeps its verification digit as a string.
        /// </summary>
        public int CheckDigit { get; set; }
        public string Names { get; set; }
        public string LastNames { get; set; }
        public string JobTitle { get; set; }
        public string OrganizationDepartment { get; set; }
    }
}
