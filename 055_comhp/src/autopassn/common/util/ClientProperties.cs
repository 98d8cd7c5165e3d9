/*
 * Collects this client's identity (host name, IP address, OS, user name, MAC address, device id)
 * into a six-slot Properties set at the fixed PROPERTY_*_INDEX positions, plus a two-entry set
 * holding a user context and a client id. Both constructors first capture the host name, then
 * build and store the two sets, which the getters hand back later; getProperties(Dictionary) and
 * the context getters build fresh sets from that stored state. A caller can override one of IP,
 * host or device id through a dictionary keyed by the IP_ADDRESS, HOST_ID and DEVICE_ID constants,
 * where a wildcard value means "use the detected value". IP addresses are cached in static fields
 * shared by every instance, filled lazily by getIPAddress or refreshed by performIPInitializers. A
 * static helper decides whether an address string refers to this machine.
 */
using System;
using System.Collections.Generic;
using System.Net;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.util
{
    /// <summary>
    /// <para>Title: ClientProperties</para>
    /// <para>Description: Provides system related information.</para>
    /// </summary>
    public sealed class ClientProperties
    {
        // constants
        public const int IP_ADDRESS = 1;

        /// <summary>
        /// These flag values serve as keys of the override dictionary read by getProperties and
        /// getDeviceId. IP_ADDRESS is also used directly as an array index, and that lands on the
        /// IP slot only because it equals PROPERTY_IPADDRESS_INDEX.
        /// </summary>
        public const int HOST_ID = 2;

        public const int DEVICE_ID = 4;
        
        public const int MAC_ADDRESS = 8;

        /// <summary>
        /// Slot positions in the six-element Property arrays; the builders and getEmptyProperties
        /// fill them in this order, and getProperties(Dictionary) copies them back by position.
        /// </summary>
        public const int PROPERTY_HOSTNAME_INDEX = 0;

        public const int PROPERTY_IPADDRESS_INDEX = 1;

        public const int PROPERTY_OS_INDEX = 2;

        public const int PROPERTY_USERNAME_INDEX = 3;
        public const int PROPERTY_MACADDRESS_INDEX = 4;
        public const int PROPERTY_DEVICEID_INDEX = 5;

        /// <summary>
        /// An override value equal to one of these wildcards keeps the detected value instead of
        /// replacing it. The host and device wildcards are both "any", so they are told apart only
        /// by the dictionary key they sit under.
        /// </summary>
        public const string WILD_CARD_HOST_ID = "any";

        public const string WILD_CARD_IP_ADDRESS = "*.*.*.*";

        public const string WILD_CARD_DEVICE_ID = "any";

        // const values 
        private const string LOCALHOST = "localhost";
        private long m_clientServerTimeDifference;
        /// <summary>
        /// Static, so it serialises performIPInitializers across all instances; getIPAddress does
        /// not take it.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Re-reads both addresses and overwrites the shared ip4 and ip6 caches even when they are
        /// already set, so a later getIPAddress call sees the refreshed values.
        /// </summary>
        public static void performIPInitializers()
        {
            lock (LockObject)
            {
                // Each lookup has its own try so a failing IPv4 lookup still lets IPv6 be
                // refreshed; a failure leaves that field at its previous value, possibly null.
                try
                {
                    ip4 = new PropertyImpl("client.ipaddress", new[] {SysInfo.getFirstInetAddresses(false)});
                }
                catch (Exception)
                {
                }
                try
                {
                    ip6 = new PropertyImpl("client.ipaddress", new[] {SysInfo.getFirstInetAddresses(true)});
                }
                catch (Exception)
                {
                }
            }
        }

        #region Populate Properties

        // private properties
        private interfaces.Properties properties;
        /// <summary>
        /// Holds the context property and the client id property, in that order, built by the
        /// private getContextCustomProperties.
        /// </summary>
        private interfaces.Properties contextCustomProperties;
        /// <summary>
        /// Captured once per instance; every later host name use reads this value, so a host rename
        /// after construction is not seen.
        /// </summary>
        private interfaces.Properties.Property m_hostName;

        private string argProperty;
        private string argContext;
        private string argDeviceId;
        private string ip6Version;
        private string argClientId;

        public string ArgProperty
        {
            get { return argProperty; }
            set { argProperty = value; }
        }

        public string ArgContext
        {
            get { return argContext; }
            set { argContext = value; }
        }

        public string ArgDeviceId
        {
            get { return argDeviceId; }
            set { argDeviceId = value; }
        }

        public string Ip6Version
        {
            get { return ip6Version; }
            set { ip6Version = value; }
        }

        public string ArgClientId
        {
            get
            {
                // A null or empty id is replaced by "" and written back, so this getter never
                // returns null. It does not fall back to the host name the way
                // getContextProperties does.
                if ((argClientId == null) || (argClientId.Length == 0))
                {
                    argClientId = "";
                }
                return argClientId;
            }
            set { argClientId = value; }
        }

        /// <summary>
        /// With all nulls the IPv4 address is used, no overrides apply, the device id is built from
        /// user and host, and the client id falls back to the host name.
        /// </summary>
        public ClientProperties()
        {
            // Must come before the two builders, since both read getHostName and would see null
            // otherwise.
            m_hostName = new PropertyImpl("client.hostname", new[] {SysInfo.getHostName()});
            getProperties(null, null, null);
            getContextCustomProperties(null, null, null);
        }

        /// <summary>
        /// Passes no overrides, so it returns a new set holding the same six Property objects as
        /// the stored set, or null if copying them throws.
        /// </summary>
        public interfaces.Properties getDefaultClientProperties()
        {
            return getProperties(null);
        }

        /// <summary>
        /// The arguments are stored in the Arg* and Ip6Version properties first, so later calls
        /// such as getProperties(Dictionary) and getContextCustomPropertiesWithClientId reuse them.
        /// </summary>
        public ClientProperties(string argDeviceId, string argClientId, Dictionary<int, List<string>> properties,
            string ip6Version, string argProperty, string argContext)
        {
            ArgContext = argContext;
            ArgDeviceId = argDeviceId;
            ArgProperty = argProperty;
            Ip6Version = ip6Version;
            ArgClientId = argClientId;
            m_hostName = new PropertyImpl("client.hostname", new[] {SysInfo.getHostName()});
            // Only the exact string "YES" for ip6Version selects IPv6; any other value, including
            // "yes" or null, selects IPv4.
            getProperties(argDeviceId, properties, ip6Version);
            getContextCustomProperties(argProperty, argContext, argClientId);
        }

        /// <summary>
        /// Builds a new set from the stored one without storing it. The IPv6 choice and a wildcard
        /// device id read the instance's ip6Version and argDeviceId fields, not any argument. Any
        /// exception is swallowed and yields null.
        /// </summary>
        public interfaces.Properties getProperties(Dictionary<int, List<string>> argProperties)
        {
            interfaces.Properties properties1 = null;
            try
            {
                var ipv6 = false;
                if (("YES".Equals(ip6Version)))
                {
                    ipv6 = true;
                }
                interfaces.Properties.Property[] properties = new interfaces.Properties.Property[6];
                interfaces.Properties.Property ipAdd =
                    getIPAddress(ipv6);

                // When the detected IP value is "" nothing is copied and all six slots stay null,
                // and no override is applied either.
                if (!"".Equals(ipAdd.Value[0]))
                {
                    properties[0] = this.properties.getProperty[0];
                    properties[1] = this.properties.getProperty[1];
                    properties[2] = this.properties.getProperty[2];
                    properties[3] = this.properties.getProperty[3];
                    properties[4] = this.properties.getProperty[4];
                    properties[5] = this.properties.getProperty[5];
                }
                // At most one override is applied, chosen in the order IP, then host, then device
                // id. For example, {1: ["*.*.*.*"], 2: ["build01"]} only rewrites the IP slot with
                // the detected address and leaves the host name untouched.
                if (argProperties != null && argProperties.Count > 0 && !"".Equals(ipAdd.Value[0]))
                {
                    List<string> ips = null;
                    argProperties.TryGetValue(IP_ADDRESS, out ips);
                    List<string> hosts = null;
                    argProperties.TryGetValue(HOST_ID, out hosts);
                    List<string> deviceIdProps = null;
                    argProperties.TryGetValue(DEVICE_ID, out deviceIdProps);
                    if (ips != null)
                    {
                        // Only the first list element is read; an empty list makes the index
                        // throw, and the catch below turns that into a null result.
                        if (ips[0].Equals(ClientProperties.WILD_CARD_IP_ADDRESS))
                        {
                            properties[IP_ADDRESS] = getProperty("client.ipaddress",
                                ipAdd.Value[0]);
                        }
                        else
                        {
                            properties[IP_ADDRESS] = getProperty("client.ipaddress",
                                ips[0]);
                        }
                    }
                    else if (hosts != null)
                    {
                        if (hosts[0].Equals(ClientProperties.WILD_CARD_HOST_ID))
                        {
                            properties[PROPERTY_HOSTNAME_INDEX] = getProperty("client.hostname",
                                getHostName().Value[0]);
                        }
                        else
                        {
                            properties[PROPERTY_HOSTNAME_INDEX] = getProperty("client.hostname",
                                hosts[0]);
                        }
                    }
                    else if (deviceIdProps != null)
                    {
                        if (deviceIdProps[0].Equals(ClientProperties.WILD_CARD_DEVICE_ID))
                        {
                            // A wildcard device id is rebuilt from argDeviceId and the same
                            // dictionary, so a HOST_ID entry there can still change the host part.
                            properties[PROPERTY_DEVICEID_INDEX] = getDeviceId(
                                argDeviceId, argProperties, ipv6);
                        }
                        else
                        {
                            properties[PROPERTY_DEVICEID_INDEX] = getProperty("client.device.id",
                                deviceIdProps[0]);
                        }
                    }
                }
                // Reached only when nothing above throws; otherwise the null set at the start is
                // returned.
                properties1 = new PropertiesImpl(properties);
            }
            catch (Exception )
            {
            }
            return properties1;
        }

        // go get properties
        private interfaces.Properties getProperties(string argDeviceId, Dictionary<int, List<string>> argProperties, string ip6Version)
        {
            // Builds the six-slot set from live lookups, applies the same single override rule as
            // the public variant, and stores the result as the instance's properties. Unlike the
            // public variant it catches nothing, so a failure here propagates out of the
            // constructor.
            bool ipv6 = false;
            if (("YES".Equals(ip6Version)))
            {
                ipv6 = true;
            }
            interfaces.Properties.Property[] properties = new interfaces.Properties.Property[6];

            interfaces.Properties.Property ipAdd = getIPAddress(ipv6);
            // An empty detected IP leaves every slot null, and that all-null set is still stored.
            if (!"".Equals(ipAdd.Value[0]))
            {
                properties[PROPERTY_HOSTNAME_INDEX] = getHostName();
                properties[PROPERTY_IPADDRESS_INDEX] = ipAdd;
                properties[PROPERTY_OS_INDEX] = getOS();
                properties[PROPERTY_USERNAME_INDEX] = getUserName();
                properties[PROPERTY_MACADDRESS_INDEX] = getMacAddress();
                // Computed before the overrides, so with no dictionary entries this is the only
                // device id value.
                properties[PROPERTY_DEVICEID_INDEX] = getDeviceId(argDeviceId, argProperties, ipv6);
            }

            if (argProperties != null && argProperties.Count > 0 && !"".Equals(ipAdd.Value[0]))
            {
                List<string> ips = null;
                argProperties.TryGetValue(IP_ADDRESS, out ips);
                List<string> hosts = null;
                argProperties.TryGetValue(HOST_ID, out hosts);
                List<string> deviceIdProps = null;
                argProperties.TryGetValue(DEVICE_ID, out deviceIdProps);
                // Same precedence as the public variant: an IP entry hides any host or device
                // entry. With {4: ["dev-7"]} alone, the device slot becomes "dev-7".
                if (ips != null)
                {
                    if (ips[0].Equals(WILD_CARD_IP_ADDRESS))
                    {
                        properties[IP_ADDRESS] = getProperty("client.ipaddress", ipAdd.Value[0]);
                    }
                    else
                    {
                        properties[IP_ADDRESS] = getProperty("client.ipaddress", ips[0]);
                    }
                }
                else if (hosts != null)
                {
                    if (hosts[0].Equals(WILD_CARD_HOST_ID))
                    {
                        properties[PROPERTY_HOSTNAME_INDEX] = getProperty("client.hostname",
                            getHostName().Value[0]);
                    }
                    else
                    {
                        properties[PROPERTY_HOSTNAME_INDEX] = getProperty("client.hostname", hosts[0]);
                    }
                }
                else if (deviceIdProps != null)
                {
                    if (deviceIdProps[0].Equals(WILD_CARD_DEVICE_ID))
                    {
                        properties[PROPERTY_DEVICEID_INDEX] = getDeviceId(argDeviceId, argProperties,
                            ipv6);
                    }
                    else
                    {
                        properties[PROPERTY_DEVICEID_INDEX] = getProperty("client.device.id", deviceIdProps[0]);
                    }
                }
            }
            var properties1 = new PropertiesImpl(properties);
            // The stored set is what getProperties() returns and what getProperties(Dictionary)
            // copies from.
            setProperties(properties1);
            return properties1;
        }

        // custom properties and client ids
        private interfaces.Properties getContextCustomProperties(string argProperty, string argContext, string clientId)
        {

            // Null and empty context are both stored as "", so the context value is never null.
            if ((argContext == null) || (argContext.Length == 0))
            {
                argContext = "";
            }
            string[] contextValue = {argContext};
            interfaces.Properties.Property contextProperty = new PropertyImpl(argProperty, contextValue);
            string[] clientIdVal = {clientId};
            // An empty or null client id is replaced by the host name. Index 0 is used here
            // because each value array has one element, not because of any host name slot.
            if ((clientId == null) || (clientId.Length == 0))
            {
                clientIdVal[PROPERTY_HOSTNAME_INDEX] = getHostName().Value[PROPERTY_HOSTNAME_INDEX];
            }
            interfaces.Properties.Property clientIdProperty = new PropertyImpl("client.unique.id", clientIdVal);
            interfaces.Properties.Property[] customProperties = {contextProperty, clientIdProperty};
            var properties = new PropertiesImpl(customProperties);
            // Stored so getContextCustomProperties() can return it later.
            setContextCustomProperties(properties);
            return properties;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="argProperty"></param>
        /// <param name="argContext"></param>
        /// <param name="clientId">This should be hostname of the client system on which the test automation tool
        /// is running</param>
        /// <returns></returns>
        public interfaces.Properties getContextProperties(string argProperty, string argContext, string clientId)
        {
            // Same rules as the private builder, but the result is returned without being stored
            // in contextCustomProperties.
            if ((argContext == null) || (argContext.Length == 0))
            {
                argContext = "";
            }
            string[] contextValue = {argContext};
            interfaces.Properties.Property contextProperty = new PropertyImpl(argProperty, contextValue);
            string[] clientIdVal = {clientId};
            if ((clientId == null) || (clientId.Length == 0))
            {
                clientIdVal[PROPERTY_HOSTNAME_INDEX] = getHostName().Value[PROPERTY_HOSTNAME_INDEX];
            }
            interfaces.Properties.Property clientIdProperty = new PropertyImpl("client.unique.id", clientIdVal);
            interfaces.Properties.Property[] customProperties = {contextProperty, clientIdProperty};
            interfaces.Properties properties = new PropertiesImpl(customProperties);
            return properties;
        }

        /** 
     * Call this method if you want to get context custom properties along with client Id,
     * both client id and context cannot be null or empty ( in case of agent context ),
     * the tools linking context with the client id tool, can pass the client id as as argument,
     * if there client id info is specified it would be used instead of the client id info
     * specified through set .. method. Use this specific method in case you are think the info is
     * shared across tools through a setter method would be too messy.
     */

        public interfaces.Properties getContextCustomPropertiesWithClientId()
        {
            // Reads the values given to the full constructor or set later, not method arguments.
            string argContext = ArgContext;
            if ((argContext == null) || (argContext.Length == 0))
            {
                argContext = "";
            }
            var contextValue = new[] {argContext};
            // The default key "autopassn.user.context" is written back into the field, so later
            // calls and ArgProperty also see it.
            if (argProperty == null)
            {
                argProperty = "autopassn.user.context";
            }
            else if (argProperty.Length == 0)
            {
                argProperty = "autopassn.user.context";
            }
            interfaces.Properties.Property contextProperty = new PropertyImpl(argProperty, contextValue);
            // ArgClientId yields "" for an unset id, so this set carries an empty client id where
            // getContextProperties would put the host name.
            string[] clientIdVal = {ArgClientId};
            interfaces.Properties.Property clientIdProperty = new PropertyImpl("client.unique.id", clientIdVal);
            interfaces.Properties.Property[] customProperties = {contextProperty, clientIdProperty};
            interfaces.Properties properties = new PropertiesImpl(customProperties);
            return properties;
        }

        // read system environment properties ..
        public interfaces.Properties.Property getHostName()
        {
            // Returns the same Property instance on every call, built in the constructor.
            return m_hostName;
        }

        /// <summary>
        /// Shared by all instances and filled at most once by getIPAddress; only
        /// performIPInitializers replaces a value already set.
        /// </summary>
        public static interfaces.Properties.Property ip4;
        public static interfaces.Properties.Property ip6;
        public interfaces.Properties.Property getIPAddress(bool ipV6)
        {
            // Each version is looked up on first use and then cached for the whole process; later
            // address changes are not seen without performIPInitializers.
            if (ipV6)
            {
                if (ip6 == null)
                {
                    string[] address = {SysInfo.getFirstInetAddresses(ipV6)};
                    ip6 = new PropertyImpl("client.ipaddress", address);
                }
                return ip6;
            }
            else
            {
                if (ip4 == null)
                {
                    string[] address = {SysInfo.getFirstInetAddresses(ipV6)};
                    ip4 = new PropertyImpl("client.ipaddress", address);
                }
                return ip4;
            }
        }

        public interfaces.Properties.Property getOS()
        {
            // Builds a new Property on every call from the current OS version string.
            string[] os = {PlatformUtils.OSVersion};
            return new PropertyImpl("client.os", os);
        }

        /// <summary>
        /// Wraps one value under the given key, as used for every override slot.
        /// </summary>
        public interfaces.Properties.Property getProperty(string key, string value)
        {
            string[] stringValue = {value};
            return new PropertyImpl(key, stringValue);
        }

        private static interfaces.Properties.Property getMacAddress()
        {
            // No lookup is done; the MAC slot always carries "".
            string[] macAddress = {""};
            return new PropertyImpl("client.mac.address", macAddress);
        }

        /// <summary>
        /// A non-empty argDeviceId is returned as given. Otherwise the id is the user name and host
        /// joined by "|", where the host comes from the first HOST_ID entry unless that is the
        /// wildcard.
        /// </summary>
        interfaces.Properties.Property getDeviceId(string argDeviceId, Dictionary<int, List<string>> argProperties, bool ipV6 )
        {
            List<string> hosts = null;
            // Null and empty are treated alike, so "" never becomes a device id by itself.
            if ((argDeviceId == null) || (argDeviceId.Length == 0))
            {
                string host = getHostName().Value[0];
                string ip = getIPAddress(ipV6).Value[0];
                if (argProperties != null)
                {
                    if (argProperties.Count > 0)
                    {
                        List<string> ips = null;
                        argProperties.TryGetValue(IP_ADDRESS, out ips);
                        argProperties.TryGetValue(HOST_ID, out hosts);
                        if (hosts != null)
                        {
                            // A host override such as "build01" replaces the detected host name;
                            // "any" keeps it.
                            if (!(hosts[0].Equals(WILD_CARD_HOST_ID)))
                            {
                                host = hosts[0];
                            }
                        }
                        if (ips != null)
                        {
                            if (!(ips[0].Equals(WILD_CARD_IP_ADDRESS)))
                            {
                                ip = ips[0];
                            }
                        }
                    }
                }
                // For user "DOMAIN/user1" on host "build01" this gives "DOMAIN/user1|build01".
                argDeviceId = (getUserName().Value[0]) + "|" + host;
            }

            string[] deviceId = {argDeviceId};
            return new PropertyImpl("client.device.id", deviceId);
        }

        private interfaces.Properties.Property getUserName()
        {
            String userName = PlatformUtils.UserName;
            // The domain prefix is added only on Windows and only when the domain is non-null, so
            // elsewhere the value is the bare user name despite the key name.
            if (PlatformUtils.Windows)
            {
                String userDomain = PlatformUtils.UserDomain;

                if (userDomain != null)
                {
                    // A forward slash joins domain and user, giving for example "DOMAIN/user1",
                    // which then becomes the first part of a generated device id.
                    userName = userDomain + @"/" + userName;
                }
            }
            string[] userNameArray = {userName};
            return new PropertyImpl("client.user.name.with.domain", userNameArray);
        }

        /// <summary>
        /// Method is false if the IP passed is not the IP assigned to any NIC in this client 
        /// bVal is set to true only if IP address with provided string is one of the IPv4 or IPv6 address in any NIC.
        /// This function performs a loose check it checks for IP4/IP6 ipaddress Assigned to NIC of this system.
        /// match given IP with client IP ( 
        /// this is useful in determining if client is determining if a test agent is in this machine or on a remote machine.
        /// we cannot do a loose check here, as simply checking string equivalence, wont do it coz, the
        /// agent can register with a hostMachine by specifying host name/device id, in which case the
        /// constants ClientProperties.WILD_CARD_HOST_ID, WILD_CARD_DEVICE_ID are used in IP_ADDRESS property. So
        /// a param with IP address as argument has been used in this method
        /// </summary>
        /// <param name="checkIp"></param>
        /// <returns></returns>
        public static bool sameIPInThisClientIPAddressString(String checkIp)
        {
            /*
             * loose check4, we will consider localhost to be
             *  same as client ip, cause when every one is
             *  using localhost, it has to mean current client ip
             */
            try
            {
                // "localhost" in any letter case counts as this machine without any lookup. A null
                // argument throws here, is caught, and goes on to the host name check.
                if (checkIp.Equals(LOCALHOST, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                /*
                 * try to get the IPAddress object from the provided ip address
                 */
                IPAddress checkIpInet = IPAddress.Parse(checkIp);

                /*
                 * Compare this IpAddress against all the possible ip address,
                 * if the method succeeds, if it does not require this method
                 * simply returns string compare
                 */
                List<IPAddress> InetAddresses = SysInfo.getInetAddresses();
                // Addresses are compared as parsed IPAddress values, not as strings, so a match
                // does not depend on how the address is written.
                foreach (IPAddress nicIp in InetAddresses)
                {
                    if (nicIp.Equals(checkIpInet))
                    {
                        return true;
                    }
                }
            }
            catch (Exception )
            {
                // in the event this call fails, we have to do a basic string check
            }

            // check host name
            if (SysInfo.getHostName().Equals(checkIp))
            {
                // Reached when parsing or lookup throws or no local address matched; a host name
                // such as "build01" fails to parse and still matches here when it equals SysInfo's
                // host name.
                return true;
            }
            //return false from here, it means, as far as this instance knows, the
            // client is not on this machine
            return false;
        }

        /// <summary>
        /// Returns the set stored by the constructor or by the last setProperties call, not a fresh
        /// lookup.
        /// </summary>
        public interfaces.Properties getProperties()
        {
            return properties;
        }

        /// <summary>
        /// Replaces the stored set that getProperties() returns and that getProperties(Dictionary)
        /// copies from.
        /// </summary>
        public void setProperties(interfaces.Properties argProperties)
        {
            properties = argProperties;
        }

        public void setContextCustomProperties(interfaces.Properties contextCustomProperties)
        {
            this.contextCustomProperties = contextCustomProperties;
        }

        public interfaces.Properties getContextCustomProperties()
        {
            return contextCustomProperties;
        }

        #endregion

        #region Messages Session Management

        /// <summary>
        /// Returns the same key used for the host name property.
        /// </summary>
        public static string getName()
        {
            return "client.hostname";
        }

        public long ClientServerTimeDifference
        {
            get { return m_clientServerTimeDifference; }
            set { m_clientServerTimeDifference = value; }
        }

        /// <summary>
        /// Returns a new array on every call, with all six slots in index order under the same keys
        /// the builders use and every value "".
        /// </summary>
        public static interfaces.Properties.Property[] getEmptyProperties()
        {
            interfaces.Properties.Property[] emptyProperties = new interfaces.Properties.Property[6];
            emptyProperties[PROPERTY_HOSTNAME_INDEX] = new PropertyImpl("client.hostname", new[] {""});
            emptyProperties[PROPERTY_IPADDRESS_INDEX] = new PropertyImpl("client.ipaddress",
                new[] {""});
            emptyProperties[PROPERTY_OS_INDEX] = new PropertyImpl(
                "client.os", new[] {""});
            emptyProperties[PROPERTY_USERNAME_INDEX] = new PropertyImpl("client.user.name.with.domain",
                new[] {""});
            emptyProperties[PROPERTY_MACADDRESS_INDEX] = new PropertyImpl("client.mac.address",
                new[] {""});
            emptyProperties[PROPERTY_DEVICEID_INDEX] = new PropertyImpl("client.device.id",
                new[] {""});
            return emptyProperties;
        }

        #endregion
    }
}
