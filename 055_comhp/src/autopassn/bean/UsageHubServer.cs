/*
 * Models a usage hub endpoint and its secondary list, parses it from '~'-delimited text and writes
 * it back. getInstanceFromString reads only the first '#' segment and gives the result a new,
 * empty secondary list, so no secondaries come from the text. getInstance removes blank fields
 * before reading by position, so an empty field moves every later field one place left. Equality
 * and hashing use the host name, ignoring case, and the port.
 */
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Version = com.hp.autopassn.common.util.Version;

namespace com.hp.autopassn.bean
{
    [Serializable()]
    public class UsageHUBServer : AutopassServer
    {
        private static readonly Assembly PACKAGE = typeof(UsageHUBServer).Assembly;
        private static readonly String CLASS = typeof(UsageHUBServer).FullName;
        /// <summary>
        /// Messages come from this assembly's source, unlike LicenseServer, which uses the default
        /// source.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource(PACKAGE);

        private List<UsageHUBServer> m_secondaryList = new List<UsageHUBServer>();
        private Uri url;
        public UsageHUBServer() { }
        /// <summary>
        /// A host given alone gets port 443 and HTTPS.
        /// </summary>
        public UsageHUBServer(String argHostName) : this(argHostName, 443) { }
        public UsageHUBServer(String argHostName, int argPort) : this(argHostName, argPort, Protocol.HTTPS.ToString()) { }
        public UsageHUBServer(String argHostName, int argPort, String argProtocol) : base(argHostName, argPort, argProtocol) { }
       
        #region getters and setters 
        public List<UsageHUBServer> SecondaryList
        {
            get
            {
                return m_secondaryList;
            }
            set
            {
                m_secondaryList = value;
            }
        }
        #endregion

        public static UsageHUBServer getInstanceFromString(String argmessage)
        {
            UsageHUBServer pserver = new UsageHUBServer();

            List<UsageHUBServer> secondaryServers = new List<UsageHUBServer>();
            String[] tempServerDetails = null;

            String primaryServerDetailsString = argmessage.Trim();
            tempServerDetails = primaryServerDetailsString.Split('#');

            String primaryServer = tempServerDetails[0];
            // Any segments after the first '#' are dropped here.
            pserver = getInstance(primaryServer.Split('~'));

            if (pserver != null)
            {
                pserver.SecondaryList = secondaryServers;
            }
            return pserver;
        }
        private static UsageHUBServer getInstance(String[] argUsageHubServerDetails)
        {
            // Blank fields are removed, so "hub~~HTTP~2.0" becomes [hub, HTTP, 2.0]. "HTTP" is
            // then read as the port, fails Int32.Parse, and is reported as an invalid port.
            argUsageHubServerDetails = argUsageHubServerDetails.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();


            UsageHUBServer pServer = null;
            if (argUsageHubServerDetails == null || argUsageHubServerDetails.Length == 0)
            {
                throw new InvalidUsageHubServer(10120, MESSAGES.getMessage("error.incorrect.data"));
            }
            if (argUsageHubServerDetails[0] == null || argUsageHubServerDetails[0].Length == 0)
            {
                throw new InvalidUsageHubServer(10120, MESSAGES.getMessage("error.invalid.hostname"));
            }
            pServer = new UsageHUBServer(argUsageHubServerDetails[0].Trim());

            if (argUsageHubServerDetails.Length > 1)
            {
                // DEFAULT_PORT comes from the AutopassServer base.
                int port = DEFAULT_PORT;
                try
                {
                    if (argUsageHubServerDetails[1].Trim().Length > 0)
                    {
                        port = Int32.Parse(argUsageHubServerDetails[1].Trim());
                    }
                }
                catch (Exception)
                {
                    throw new InvalidUsageHubServer(10120, MESSAGES.getMessage("error.invalid.port") + argUsageHubServerDetails[1]);
                }
                // Zero and negative ports are rejected. Non-numeric or out-of-range text has
                // already been reported by the catch above.
                if (port > 0)
                {
                    pServer.Port = port;
                }
                else
                {
                    throw new InvalidUsageHubServer(10120, MESSAGES.getMessage("error.invalid.port") + argUsageHubServerDetails[1]);
                }
            }

            if (argUsageHubServerDetails.Length > 2)
            {
                if (argUsageHubServerDetails[2] != null && argUsageHubServerDetails[2].Length > 0)
                {

                    // Only the literal "1" or "https" in any case gives HTTPS. Any other value,
                    // such as "0", gives HTTP, matching what toString writes.
                    if (argUsageHubServerDetails[2].Trim().Equals(1.ToString(), System.StringComparison.InvariantCultureIgnoreCase) || argUsageHubServerDetails[2].Trim().Equals(Protocol.HTTPS.ToString(), System.StringComparison.InvariantCultureIgnoreCase))
                        pServer.protocol = Protocol.HTTPS.ToString();
                    else
                        pServer.protocol = Protocol.HTTP.ToString();

                }
                else
                    pServer.protocol = Protocol.HTTP.ToString();
            }

            if (argUsageHubServerDetails.Length > 3)
            {
                if (argUsageHubServerDetails[3] != null && argUsageHubServerDetails[3].Trim().Length > 0)
                {
                    pServer.Version = new Version(argUsageHubServerDetails[3].Trim());
                }
            }

            return pServer;
        }

        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append('~');
            sb.Append(Port);

            // Hashes "host~port" with the case-insensitive comparer. Case-variant hosts with the
            // same port are equal and also hash alike.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(sb.ToString());

        }
        public override bool Equals(object obj)
        {
            // Same-reference check first; a null or wrong-typed argument returns false.
            if (this == obj)
            {
                return true;
            }
            else if (obj == null || !(obj is UsageHUBServer))
            {
                return false;
            }
            else
                return this.equals((UsageHUBServer)obj);
        }

        public bool equals(UsageHUBServer argusageHubServer)
        {
            // Throws NullReferenceException if this HostName or the argument is null.
            if (this.HostName.Equals(argusageHubServer.HostName, System.StringComparison.InvariantCultureIgnoreCase)
                && this.Port == argusageHubServer.Port)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Named in lowercase, so it does not override Object.ToString. It writes
        /// host~port~1|0~version~status, where 1 means HTTPS. getInstance reads back only the first
        /// four fields and ignores status.
        /// </summary>
        public String toString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append('~');
            sb.Append(Port);
            sb.Append('~');
            if (protocol.Equals(Protocol.HTTPS.ToString(), System.StringComparison.InvariantCultureIgnoreCase))
                sb.Append(1);
            else
                sb.Append(0);
            sb.Append('~');
            sb.Append(this.Version.ToString());
            sb.Append('~');
            sb.Append(status);
            return sb.ToString();
        }

        public String display()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append(":");
            sb.Append(Port);
            sb.Append(":");
            // Any protocol other than HTTPS, in any case, is shown as HTTP.
            if (protocol.Equals(Protocol.HTTPS.ToString(), System.StringComparison.InvariantCultureIgnoreCase))
                sb.Append(Protocol.HTTPS.ToString());
            else
                sb.Append(Protocol.HTTP.ToString());
            sb.Append(":");
            sb.Append(Version.ToString());
            sb.Append(":");
            sb.Append(status);
            return sb.ToString();
        }

    }
}
