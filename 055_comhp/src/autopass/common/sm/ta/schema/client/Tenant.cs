/*
 * Client-side tenant record that pairs an id with a display name. Both properties store and return
 * the raw string, so either one can be null.
 */
namespace com.hp.autopass.common.sm.ta.schema.client
{
    public class Tenant
    {
        protected string tenantId;
        protected string tenantName;

        public string TenantId
        {
            get
            {
                return tenantId;
            }

            set
            {
                this.tenantId = value;
            }
        }

        public string TenantName
        {
            get
            {
                return tenantName;
            }

            set
            {
                this.tenantName = value;
            }
        }
    }
}
