using System.Net;
namespace com.hp.autopassn.core.license.host
{

    /// <summary>
    /// Base for one family of address; subclasses define ordering for range checks and which
    /// address types are excluded from license matching.
    /// </summary>
    abstract public class IPaddress
    {
        
        internal IPAddress ipAddress;

        /// <summary>Compares an IP address this IPaddress object is less than or equal to the Given IPaddress object or not</summary>
        /// <param name="anIPAddress1">IPaddress</param>
        /// <returns>boolean</returns>
        public abstract bool isLessThanEqual(IPaddress anIPAddress1);

        /// <summary>Compares an IP address this IPAdress object is greater then or equal to the given IPAdress  object or not</summary>
        /// <param name="anIPAddress1">IPaddress</param>
        /// <returns>boolean</returns>
        public abstract bool isGreaterThanEqual(IPaddress anIPAddress1);

        /// <summary>This method Checks for Unallowed IP address types</summary>
        public abstract bool checkUnAllowedIPAddressTypes();

        /// <summary>Gets the IPaddress</summary>
        /// <returns>inetAddress</returns>
        public virtual IPAddress getIPaddress()
        {
            return ipAddress;
        }

        /// <summary>Sets the IPaddress</summary>
        /// <param name="argIPaddress"> inetaddress</param>
        public virtual void setIPaddress(IPAddress argIPaddress)
        {
            ipAddress = argIPaddress;
        }
    }
}
