/*
 * Carries the result of a tenant lookup: TenantsByNitResponse wraps a list of TenantsbyNit
 * records, each with CloudTenantID, Nit, Serial and a one-byte ProductType, plus a success flag
 * and a message.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System.Collections.Generic;

namespace briteTec.Processes
{
    public class TenantsByNitResponse
    {
        public List<TenantsbyNit> lstTenantsbyNit { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }

    }

    public class TenantsbyNit
    {
        public string CloudTenantID { get; set; }
        public string Nit { get; set; }

        public string Serial { get; set; }
        public byte ProductType { get; set; }

    }

}
