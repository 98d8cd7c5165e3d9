/*
 * Holds data describing a client machine: its name, its operating system text and an IPAddresses
 * object. Each value has a get/set property with no validation.
 */
namespace com.hp.autopass.common.sm.ta.schema.client
{
    public class SystemInfo
    {
        protected string clientName;
        protected string os;
        /// <summary>
        /// This getter does not create a default, unlike the list wrappers in this namespace, so
        /// IPAddresses stays null until it is assigned.
        /// </summary>
        protected IPAddresses ipAddresses;

        public string ClientName
        {
            get
            {
                return clientName;
            }

            set
            {
                this.clientName = value;
            }
        }

        public string OS
        {
            get
            {
                return os;
            }

            set
            {
                this.os = value;
            }
        }

        public IPAddresses IPAddresses
        {
            get
            {
                return ipAddresses;
            }

            set
            {
                this.ipAddresses = value;
            }
        }
    }
}
