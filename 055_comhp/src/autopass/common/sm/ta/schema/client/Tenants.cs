/*
 * Wraps a list of client Tenant records. Its getter creates an empty list when needed, so callers
 * can add to Tenant without a null check.
 */
using com.hp.autopass.common.sm.ta.schema.client;
using System.Collections.Generic;

namespace com.hp.autopass.common.sm.ta.schema.client
{
    public class Tenants
    {
        protected List<Tenant> tenant;

        public List<Tenant> Tenant
        {
            get
            {
                if (tenant == null)
                {
                    tenant = new List<Tenant>();
                }
                return tenant;
            }

            // Assigning null is allowed, and the next read replaces it with a fresh empty list.
            set
            {
                this.tenant = value;
            }

        }
    }
}
