/*
 * Models a license server endpoint: host, port and protocol from the AutopassServer base, plus
 * version, status, order, poll and active times, a credential and a list of secondary servers. It
 * also converts that endpoint to and from '~'-delimited text. getInstanceFromString splits the
 * input on '#'. The first segment becomes the primary server and each non-blank later segment
 * becomes a secondary, each read field by field in getInstance. ToString writes the same eleven
 * fields back in the same order, while toSecureString, display and secureDisplay drop the password
 * or use ':' separators. Equality and hashing use only the host name, ignoring case, and the port.
 */
namespace com.hp.autopassn.bean
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text;
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.common.util;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.exception.core;
    using com.hp.autopassn.services.logger;
    using Version = com.hp.autopassn.common.util.Version;

    /// <summary>
    /// Object represents LicenseServer information. It contains host name, port, protocol use to communicate, ,redundent servers if they are configured.
    /// It also has operations to convert LicenseServer object from String and vice versa.
    /// </summary>
    [Serializable()]
    public class LicenseServer
        : AutopassServer, ICloneable
    {
        #region DEFINES
        private static readonly System.Reflection.Assembly PACKAGE = typeof(LicenseServer).Assembly;
        private static readonly String CLASS = typeof(LicenseServer).FullName;
        private static Logger LOG = Logger.getLogger(CLASS);
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        /// <summary>
        /// Port used by the host-only constructor and kept by getInstance when the port field is
        /// empty.
        /// </summary>
        private static int LS_DEFAULT_PORT = 5814;
        private static String DEFAULT_PROTOCOL = Protocol.HTTPS.ToString();
        private Uri m_url;
        /// <summary>
        /// Replaced as a whole by setSecondaryList, so after that call it is the caller's list
        /// object, not a copy.
        /// </summary>
        private List<LicenseServer> m_secondaryList = new List<LicenseServer>();
        private Status m_previousStatus = Status.UNKNOWN;
        /// <summary>
        /// -1 marks a poll time that was never set; getInstance keeps it when field 6 is blank.
        /// </summary>
        private long m_lastPollTime = -1;
        /// <summary>
        /// Each instance starts with its own 10.0 Version, which getInstance replaces only when
        /// field 3 is non-blank.
        /// </summary>
        private Version m_version = new Version("10.0");
        /// <summary>
        /// Stays null until the Credential getter first runs and fills in a default.
        /// </summary>
        private Credential wsCredential = null;
        private int m_order = 1;    //Primary(0); Seconday(1)
        private long m_lastActiveTime = -1;
        /// <summary>
        /// Separates the fields of one server in the text form; '#' separates whole servers.
        /// </summary>
        public static char LICENSE_SERVER_DELIMITER = '~';

        /// <summary>
        /// Static and volatile, so one setting applies to every instance and thread. It decides
        /// which stored default password isDefaultCredentialUsed compares against, and whether
        /// getInstance decrypts a password after Base64-decoding it.
        /// </summary>
        public volatile static bool aplsSecurePassPhrase = false;
        #endregion DEFINES

        #region Constructors
        public LicenseServer() { }
        /// <summary>
        /// Constructor chain: a host alone gets port 5814, and a host with a port gets the HTTPS
        /// protocol.
        /// </summary>
        public LicenseServer(String argHostName) : this(argHostName, LS_DEFAULT_PORT) { }
        public LicenseServer(String argHostName, int argPort) : this(argHostName, argPort, DEFAULT_PROTOCOL) { }
        public LicenseServer(String argHostName, int argPort, String argProtocol) : base(argHostName, argPort, argProtocol) { }
        /// <summary>
        /// Each redundant entry is used whole as a host name with default port and protocol; its
        /// text is not split on '~'.
        /// </summary>
        public LicenseServer(String argPrimary, List<String> argRedundantServersList) : this(argPrimary) { init(argRedundantServersList); }
        #endregion

        #region helper method
        /// <summary>
        /// Skips null and whitespace entries, so for example ["ls2", "", " "] adds only one
        /// secondary.
        /// </summary>
        private void init(List<String> argRedundantServersList)
        {
            LicenseServer lserver = null;
            foreach (String server in argRedundantServersList)
            {
                if (!StringUtils.isNullOrWhitespace(server))
                {
                    lserver = new LicenseServer(server);
                    m_secondaryList.Add(lserver);
                }
            }
        }
        #endregion

        #region Properties
        public virtual long LastActiveTime
        {
            get
            {
                return m_lastActiveTime;
            }
            set
            {
                m_lastActiveTime = value;
            }

        }

        public virtual long LastPollTime
        {
            get
            {
                return m_lastPollTime;
            }
            set
            {
                m_lastPollTime = value;
            }
        }
        /// <summary>
        /// The getter creates a default credential on first read, and again whenever null was set,
        /// so reading it never yields null.
        /// </summary>
        public Credential Credential
        {
            set
            {
                wsCredential = value;
            }
            get
            {
                if (wsCredential == null)
                {
                    wsCredential = new Credential("aplsUser", "password");
                }
                return wsCredential;
            }
        }
        /// <summary>
        /// Reading Credential here may create the default credential. The answer is true only when
        /// both the user name and the password match the defaults for the current
        /// aplsSecurePassPhrase mode.
        /// </summary>
        public bool isDefaultCredentialUsed()
        {
            Credential cred = Credential;
            if (aplsSecurePassPhrase)
            {
                return cred.UserName.Equals("aplsUser")
                    && cred.Password.Equals("MHvVtYxuUJOAH3bchVvJAoG6SQ8gex45");
            }

            return cred.UserName.Equals("aplsUser")
            && cred.Password.Equals("cGFzc3dvcmQ=");
        }

        public virtual Version Version
        {
            get
            {
                return m_version;
            }
            set
            {
                m_version = value;
            }
        }
        public virtual int Order
        {
            get
            {
                return m_order;
            }
            set
            {
                m_order = value;
            }
        }

        public virtual Uri URL
        {
            get
            {
                StringBuilder urlString = new StringBuilder();
                urlString.Append(protocol);
                urlString.Append("://");
                urlString.Append(this.HostName.Trim());
                urlString.Append(":");
                urlString.Append(this.Port);
                urlString.Append("/autopass/cs/clientrequest");
                return new Uri(urlString.ToString());
            }
        }
        #endregion Properties

        #region getter and setter methods

        public List<LicenseServer> getSecondaryList()
        {
            return m_secondaryList;
        }
        public void setSecondaryList(List<LicenseServer> argSecondaryList)
        {
            m_secondaryList = argSecondaryList;
        }
        public Status getPreviousStatus()
        {
            return m_previousStatus;
        }
        public void setPreviousStatus(Status m_previousStatus)
        {
            this.m_previousStatus = m_previousStatus;
        }
        #endregion

        /// <summary>
        /// Example: "ls1~5814~HTTPS#ls2~8080#" gives primary ls1:5814 over HTTPS and one secondary
        /// ls2:8080 with the constructor's HTTPS default; the empty trailing segment is skipped. A
        /// null input throws at Trim. An empty primary segment splits to [""], and getInstance
        /// rejects that as an invalid host name.
        /// </summary>
        public static LicenseServer getInstanceFromString(String argLicenseServer, bool isLSConfigured = false)
        {
            LicenseServer pserver = new LicenseServer();

            String[] tempServerDetails = null;
            String[] serverDetails = null;

            String primaryServerDetailsString = argLicenseServer.Trim();
            tempServerDetails = primaryServerDetailsString.Split('#');


            List<LicenseServer> secondaryServers = new List<LicenseServer>();
            String server = primaryServerDetailsString = tempServerDetails[0];
            serverDetails = server.Split(LICENSE_SERVER_DELIMITER);
            // isLSConfigured is passed to every server so each password field is decoded the same
            // way.
            pserver = getInstance(serverDetails, isLSConfigured);

            LicenseServer ls = null;

            for (int i = 1; i < tempServerDetails.Length; i++)
            {
                if (!StringUtils.isNullOrWhitespace(tempServerDetails[i]))
                {
                    String secondaryServerDetailsString = tempServerDetails[i];
                    serverDetails = secondaryServerDetailsString.Split(LICENSE_SERVER_DELIMITER);
                    ls = getInstance(serverDetails, isLSConfigured);
                    secondaryServers.Add(ls);
                }
            }

            if (pserver != null)
            {
                // Replaces the primary's list, so the secondaries parsed here are the only ones it
                // keeps.
                pserver.setSecondaryList(secondaryServers);
            }
            return pserver;
        }
        /// <summary>
        /// LS configuration needs exporting configuration 
        /// when license servers details are encrypted. 
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // Writes
            // host~port~protocol~version~status~order~lastPoll~lastActive~(empty)~user~password,
            // which are the eleven positions getInstance reads as indices 0 to 10. Index 8 is
            // written empty, so CommunicationProtocolVersion does not survive a round trip through
            // this text.
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(Port);
            sb.Append(LICENSE_SERVER_DELIMITER);
            // protocol is upper-cased before Enum.Parse, which throws ArgumentException if the
            // text names no Protocol member. ChangeType to the enum's own type code appends the
            // underlying number, which getInstance accepts at index 2 by comparing it with
            // Convert.ToInt32(Protocol.HTTPS).
            Protocol p1 = (Protocol)Enum.Parse(typeof(Protocol), protocol.ToUpper());
            sb.Append(Convert.ChangeType(p1, p1.GetTypeCode()));
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_version.ToString());
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(status);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_order);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_lastPollTime);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_lastActiveTime);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append("");//placeholder for version FS-14857
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(this.Credential.UserName);
            sb.Append(LICENSE_SERVER_DELIMITER);
            // The password is written as currently held. getInstance Base64-decodes it again only
            // when isLSConfigured is true.
            sb.Append(this.Credential.Password);

            return sb.ToString();
        }

        public String toSecureString()
        {
            // Same layout as ToString but stops after the user name. Parsing it gives ten fields,
            // so the password stays at the default credential's value.
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(Port);
            sb.Append(LICENSE_SERVER_DELIMITER);
            Protocol p1 = (Protocol)Enum.Parse(typeof(Protocol), protocol.ToUpper());
            sb.Append(Convert.ChangeType(p1, p1.GetTypeCode()));
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_version.ToString());
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(status);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_order);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_lastPollTime);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(m_lastActiveTime);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append("");//placeholder for version FS-14857
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(this.Credential.UserName);
            return sb.ToString();
        }

        public bool equals(LicenseServer argServer)
        {

            // Protocol, version, status and credential are ignored, and a null argServer throws
            // NullReferenceException.
            if (String.Equals(argServer.HostName, this.HostName, StringComparison.InvariantCultureIgnoreCase)
                && argServer.Port == this.Port)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the secondary list, Version and
        /// Credential objects with the original. Changing one of those through the clone changes
        /// the original too.
        /// </summary>
        public virtual Object Clone()
        {
            return this.MemberwiseClone();
        }
        public override bool Equals(Object argLicenseServer)
        {
            // A null argument is not a LicenseServer, so it returns false here instead of reaching
            // equals.
            if (!(argLicenseServer is LicenseServer))
            {
                return false;
            }
            return this.equals((LicenseServer)argLicenseServer);
        }

        /// <summary>
        /// Unlike URL, this adds no path and does not trim the host name.
        /// </summary>
        public static String getServerurl(LicenseServer argServer)
        {
            return argServer.protocol + "://" + argServer.HostName + ":" + argServer.Port;
        }
        /// <summary>
        /// Return license server instance who's information get from given array.
        /// </summary>
        /// <param name="argLicenseServerDetails"> Array contains licese server information eg: host, port, protocol</param>
        /// <returns>License server instance</returns>
        private static LicenseServer getInstance(String[] argLicenseServerDetails, bool isLSConfigured)
        {
            LicenseServer pServer = null;
            // The one error code 10115 is used for every parse failure, with the message text
            // telling them apart.
            if (argLicenseServerDetails == null || argLicenseServerDetails.Length == 0)
            {
                throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.incorrect.data"));
            }
            if (argLicenseServerDetails[0] == null || argLicenseServerDetails[0].Length == 0)
            {
                throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.hostname"));
            }
            // The constructor sets the trimmed host, port 5814 and HTTPS, and the fields below
            // override those only when present.
            pServer = new LicenseServer(argLicenseServerDetails[0].Trim());
            /*
            * Port has Default value of 5814 if ot provided or if empty string.
            */
            if (argLicenseServerDetails.Length > 1)
            {
                // An empty field keeps 5814. Whitespace-only text has non-zero length, trims to
                // "", and fails Convert.ToInt32, so it is reported as an invalid port.
                int port = LS_DEFAULT_PORT;
                try
                {
                    if (argLicenseServerDetails[1].Length != 0)
                    {
                        port = Convert.ToInt32(argLicenseServerDetails[1].Trim());
                    }
                }
                catch (Exception)
                {
                    throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.port") + argLicenseServerDetails[1]);
                }
                // Zero and negative ports are rejected. Values outside the int range have already
                // failed in Convert.ToInt32 and been reported by the catch above.
                if (port > 0)
                {
                    pServer.Port = port;

                }
                else
                {
                    throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.port") + argLicenseServerDetails[1]);
                }
            }
            /*
             * Protocol has default value of 1 if not presrcibd or NULL value.
             */
            if (argLicenseServerDetails.Length > 2)
            {
                if (argLicenseServerDetails[2] != null && argLicenseServerDetails[2].Length != 0)
                {
                    // HTTPS is chosen for the numeric value of HTTPS or the name "https" in any
                    // case. Any other non-empty text, such as "http" or "xyz", gives HTTP, and an
                    // empty field gives HTTPS.
                    if (argLicenseServerDetails[2].Trim().Equals(Convert.ToInt32(Protocol.HTTPS).ToString(), StringComparison.InvariantCultureIgnoreCase)
                        || argLicenseServerDetails[2].Trim().Trim().Equals(Protocol.HTTPS.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        pServer.protocol = Protocol.HTTPS.ToString();
                    else
                        pServer.protocol = Protocol.HTTP.ToString();
                }
                else
                    pServer.protocol = Protocol.HTTPS.ToString();
            }
            /*
             * Version of LS has default value of 10.0 if not provided.
             */
            if (argLicenseServerDetails.Length > 3)
            {
                if (argLicenseServerDetails[3] != null && argLicenseServerDetails[3].Trim().Length != 0)
                {
                    pServer.Version = new Version(argLicenseServerDetails[3].Trim());
                }
            }
            if (argLicenseServerDetails.Length > 4)
            {
                if (argLicenseServerDetails[4] != null && argLicenseServerDetails[4].Trim().Length != 0)
                {
                    try
                    {
                        // Enum.Parse is case-sensitive here, and it also accepts a numeric string
                        // even when no Status member has that value.
                        pServer.status = (Status)Enum.Parse(typeof(Status), argLicenseServerDetails[4].Trim());
                    }
                    catch (Exception e)
                    {
                        throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.status") + argLicenseServerDetails[4] + e.Message);

                    }
                }
            }
            /*
             * Order of LS has default value of 1 if not provided.
             */
            if (argLicenseServerDetails.Length > 5)
            {
                if (argLicenseServerDetails[5] != null && argLicenseServerDetails[5].Trim().Length != 0)
                {
                    try
                    {
                        pServer.Order = Convert.ToInt32(argLicenseServerDetails[5].Trim());
                    }
                    catch (Exception e)
                    {
                        throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.order") + argLicenseServerDetails[5] + e.Message);

                    }
                }
            }
            /*
             * Last poll time of LS has default value of -1 if not provided.
             */
            if (argLicenseServerDetails.Length > 6)
            {
                if (argLicenseServerDetails[6] != null && argLicenseServerDetails[6].Trim().Length != 0)
                {
                    try
                    {
                        pServer.LastPollTime = Convert.ToInt64(argLicenseServerDetails[6].Trim());
                    }
                    catch (Exception e)
                    {
                        throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.last.poll.time") + argLicenseServerDetails[6] + e.Message);
                    }
                }
            }
            /*
             * Last active time of LS has default value of -1 if not provided.
             */
            if (argLicenseServerDetails.Length > 7)
            {
                if (argLicenseServerDetails[7] != null && argLicenseServerDetails[7].Trim().Length != 0)
                {
                    try
                    {
                        pServer.LastActiveTime = Convert.ToInt64(argLicenseServerDetails[7].Trim());
                    }
                    catch (Exception e)
                    {
                        throw new InvalidLicenseServer(10115, MESSAGES.getMessage("error.invalid.last.active.time") + argLicenseServerDetails[7] + e.Message);
                    }
                }
            }

            if (argLicenseServerDetails.Length > 8)
            {
                if (argLicenseServerDetails[8] != null && argLicenseServerDetails[8].Trim().Length != 0)
                {
                    // Sets a property on the Version already held, which is the instance's own
                    // default or the one just parsed from field 3.
                    pServer.Version.CommunicationProtocolVersion = Convert.ToString(argLicenseServerDetails[8]).Trim();
                }
            }

            if (argLicenseServerDetails.Length > 9)
            {
                if (argLicenseServerDetails[9] != null && argLicenseServerDetails[9].Trim().Length != 0)
                {
                    // Reading Credential first creates the default credential, so only its user
                    // name changes and the password keeps the default unless field 10 is set.
                    pServer.Credential.UserName = argLicenseServerDetails[9].Trim();
                }
            }
            if (argLicenseServerDetails.Length > 10)
            {
                if (argLicenseServerDetails[10] != null && argLicenseServerDetails[10].Trim().Length != 0)
                {
                    String password = argLicenseServerDetails[10].Trim();

                    // For configured servers the field holds Base64 text, and when
                    // aplsSecurePassPhrase is set the decoded text is also decrypted. If decoding
                    // or decryption throws, the failure is only logged and the raw trimmed text is
                    // used as the password.
                    if (isLSConfigured)
                    {
                        try
                        {
                            if (aplsSecurePassPhrase)
                            {
                                password = Utilities.getDecryptedString(Encoding.UTF8.GetString(Convert.FromBase64String(password)), "SECRETKEY");
                            }
                            else
                            {
                                password = Encoding.UTF8.GetString(Convert.FromBase64String(password));
                            }
                        }
                        catch (Exception ex)
                        {
                            LOG.debug(MethodBase.GetCurrentMethod().Name, ex.Message);
                        }

                    }
                    try
                    {
                        // An AutopassNException from the setter is logged, and the password keeps
                        // its previous value.
                        pServer.Credential.Password = password;
                    }
                    catch (AutopassNException ex)
                    {
                        LOG.debug(MethodBase.GetCurrentMethod().Name, ex.Message);

                    }
                }
            }
            return pServer;
        }


        public String display()
        {
            // Like ToString but with ':' separators and without the empty field, so this text
            // cannot be fed back to getInstanceFromString.
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append(":");
            sb.Append(Port);
            sb.Append(":");
            Protocol p1 = (Protocol)Enum.Parse(typeof(Protocol), protocol.ToUpper());
            sb.Append(Convert.ChangeType(p1, p1.GetTypeCode()));
            sb.Append(":");
            sb.Append(m_version.ToString());
            sb.Append(":");
            sb.Append(status);
            sb.Append(":");
            sb.Append(m_order);
            sb.Append(":");
            sb.Append(m_lastPollTime);
            sb.Append(":");
            sb.Append(m_lastActiveTime);
            sb.Append(":");
            sb.Append(this.Credential.UserName);
            sb.Append(":");
            sb.Append(this.Credential.Password);

            return sb.ToString();
        }

        public String secureDisplay()
        {
            // Same as display but without the password.
            StringBuilder sb = new StringBuilder();
            sb.Append(HostName);
            sb.Append(":");
            sb.Append(Port);
            sb.Append(":");
            Protocol p1 = (Protocol)Enum.Parse(typeof(Protocol), protocol.ToUpper());
            sb.Append(Convert.ChangeType(p1, p1.GetTypeCode()));
            sb.Append(":");
            sb.Append(m_version.ToString());
            sb.Append(":");
            sb.Append(status);
            sb.Append(":");
            sb.Append(m_order);
            sb.Append(":");
            sb.Append(m_lastPollTime);
            sb.Append(":");
            sb.Append(m_lastActiveTime);
            sb.Append(":");
            sb.Append(this.Credential.UserName);

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(protocol);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(HostName);
            sb.Append(LICENSE_SERVER_DELIMITER);
            sb.Append(Port);

            // Uses the same case-insensitive comparer and the same two values as equals, so
            // servers that are equal get equal hash codes.
            return (HostName == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(HostName)) ^ Port.GetHashCode();

        }

        public enum Sequence
        {
            PRIMARY,
            SECONDARY,
            SEQUENCE,
            PARALLEL
        }
    }
}
