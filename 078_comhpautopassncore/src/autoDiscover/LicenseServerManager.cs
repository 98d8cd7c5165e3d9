/*
 * Keeps the list of license servers for one configuration group, finds servers by multicast,
 * validates them in parallel and saves the list back to the group's configuration. The constructor
 * runs configureLs and then init. configureLs seeds m_licenseServesList from the comma-separated
 * server property and from an environment URL. init reads the discovery settings and builds up to
 * two multicast clients, one for IPv4 and one for IPv6. Adding, removing, replacing and clearing
 * servers all end in saveLicenseServers, which writes the property, fills missing timeout
 * properties, stores the list and reorders checkout. Validation runs a compatibility check on the
 * calling thread and sends heartbeat requests through the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.communicator;
using com.hp.autopassn.common.util;
using com.hp.autopassn.net;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.core.config;
namespace com.hp.autopassn.core.autoDiscover
{
    /**
      * Class to manage license servers. Manages (Add/Remove/Discover)
      * the License Servers information.  
      * @see LicenseServer
      * @see LicenseServerList
      * @see AutoDiscoverClient
      * @version 1.0
      * @since 1.0
      */
    public class LicenseServerManager
    {
        /// <summary>
        /// Separates server entries both when configureLs splits the server property and when
        /// saveLicenseServers joins it, so the two must use the same character.
        /// </summary>
        private static string COMMA = ",";
        private static string EMPTY_STRING = "";
        /// <summary>
        /// Longest wait in milliseconds for each unanswered server in validateLicenseServers. It is
        /// public, static and writable, so a change affects every instance.
        /// </summary>
        public static int TIME_OUT = 5000;
        private const string PROP_LICENSE_SERVER = "autopassn.ui.server";
        /// <summary>
        /// Name of an environment variable that holds one extra server URL, read in configureLs.
        /// </summary>
        private const string PERSONA_URL = "APLMS_DOMAIN_NAME";
        /// <summary>
        /// These four timeout keys are filled by saveLicenseServers when missing. The two heartbeat
        /// keys are read again by sendValidateServersRequest.
        /// </summary>
        private const string PROP_LICENSESERVER_CONNECTION_TIMEOUT = "autopassn.licenseserver.connection.timeout";
        private const string PROP_LICENSESERVER_READ_TIMEOUT = "autopassn.licenseserver.read.timeout";
        private const string PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT = "autopassn.licenseserver.heartbeat.con.timeout";
        private const string PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT = "autopassn.licenseserver.heartbeat.read_timeout";
        private static readonly System.Reflection.Assembly PACKAGE = typeof(com.hp.autopassn.core.autoDiscover.LicenseServerManager).Assembly;
        private static readonly string CLASS = typeof(com.hp.autopassn.core.autoDiscover.LicenseServerManager).FullName;
        private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
        private static com.hp.autopassn.services.logger.Logger LOG = com.hp.autopassn.services.logger.Logger.getLogger(com.hp.autopassn.core.autoDiscover.LicenseServerManager.CLASS);

        /// <summary>
        /// Group key passed to ConfigurationManager.getConfiguration on every access, so each
        /// instance works on one group's configuration only.
        /// </summary>
        private string m_autopassGroup;

        /// <summary>
        /// Fetched again by configureLs, readPropertyFile, validateLicenseServers and
        /// saveLicenseServers. Thread-pool workers in sendValidateServersRequest also read it.
        /// </summary>
        private com.hp.autopassn.core.config.AutopassNConfigData

    m_autopassJConfigData;
        /**
			 * License Server List 
		*/
        private List<LicenseServer> m_licenseServesList = null;        
        /**
			 * Timeout for discovering the Server.
		*/
        private int m_timeOut = 5000;
        /**
			 * number of times to send Multicast request 
		*/
        private int m_resendCount = 2;
        /**
			 * Discover request message.
		*/
        private string m_multicastMsg = "APC 8.0";
        /**
			 * Multicast IP address for IPV4 network. 
		*/
        private string m_ipv4_multicastIp = "224.1.2.3";
        /**
			 * Multicast Address for IPV6 network.
		*/
        private string m_ipv6_multicastIp = "ff02::1";
        /**
			 * Multicast client port .
		*/
        private int m_clientPort = 0;
        /**
			 * Multicast server port. 
		*/
        private int m_serverPort = 0;
        /// <summary>
        /// Each client stays null when the address check in init fails or its multicast address is
        /// null, and discover then skips that address family.
        /// </summary>
        private AutoDiscoverClient m_ipv4_client = null;
        private AutoDiscoverClient m_ipv6_client = null;


        
  
    /**
  * HeartBeat connection timeout. 
  */ 
   private int heartbeatTimeOut = (int)com.hp.autopassn.net.HeartBeat.DEFAULT_HEARTBEAT_TIMEOUT;

    /**
     * HeartBeat read timeout. 
     */ 
    private int heartbeatreadTimeOut = (int)com.hp.autopassn.net.HeartBeat.DEFAULT_HEARTBEAT_READ_TIMEOUT;

        internal AutoDiscoverClient m_client = null;
       
         /// <summary>
         /// The order matters: configureLs must fill the server list before init reads the
         /// discovery settings and creates the multicast clients. A parse error in readPropertyFile
         /// makes the constructor throw.
         /// </summary>
         public LicenseServerManager(string argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
            configureLs();
            init();
        }

        /// <summary>
        /// Rebuilds the cached server list only when the server property is non-empty; otherwise
        /// the earlier m_licenseServesList is kept. The environment URL is then added if it is not
        /// already present.
        /// </summary>
        public virtual void configureLs()
        {
            m_autopassJConfigData = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
            string Jserver = m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSE_SERVER);
            LicenseServer jLs = null;
            if (Jserver != null && !Jserver.Equals(""))
            {
                List<LicenseServer> newSelectedList = new List<LicenseServer>();
                // For example, "a,b" gives two entries. Each entry is parsed by
                // getInstanceFromString; an entry it rejects is logged at debug level and skipped,
                // and the Contains check drops duplicates using LicenseServer equality.
                string[] commaSeparatedArray = Jserver.Split(COMMA.ToCharArray());
                foreach (string str in commaSeparatedArray)
                {
                    try
                    {
                        jLs = LicenseServer.getInstanceFromString(str, true);
                    }
                    catch (InvalidLicenseServer exp)
                    {
                        LOG.debug(MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("debug.invalid.license.server", exp.Message));
                    }
                    if (jLs != null)
                    {
                        if (!newSelectedList.Contains(jLs))
                            newSelectedList.Add(jLs);
                    }
                }
                // Replaces the cached list as a whole, so entries from an earlier call are not
                // merged in.
                m_licenseServesList = newSelectedList;
            }
            /**
	         *  If the application is launched via launcher, it will set the property
	         *  using launcher param <application_launcher.exe> <licensing_url>
	         */
            string url = System.Environment.GetEnvironmentVariable(PERSONA_URL);
            if (!StringUtils.isNullOrWhitespace(url))
            {
                try
                {
                    // A malformed or relative URL throws here; the catch below logs it and leaves
                    // the list unchanged.
                    Uri uri = new Uri(url);
                    AutopassServer.Protocol protocol = uri.Scheme.Equals(AutopassServer.Protocol.HTTP.ToString().ToLower()) ? AutopassServer.Protocol.HTTP : AutopassServer.Protocol.HTTPS;
                    string hostName = uri.Host;
                    int port = uri.Port;
                    jLs = new LicenseServer(hostName, port, protocol.ToString());
                    if (jLs != null)
                    {
                        if (m_licenseServesList != null)
                        {

                            if (!m_licenseServesList.Contains(jLs))
                            {
                                m_licenseServesList.Add(jLs);
                            }
                        }
                        else
                        {
                            // No server came from the property, so the list is created holding
                            // only the URL's server.
                            m_licenseServesList = new List<LicenseServer>();
                            m_licenseServesList.Add(jLs);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Every failure from the URL is swallowed at debug level, so a bad environment
                    // value never stops construction.
                    LOG.debug("configureLs=>APLM URL Configuration for Floating Features", exp.Message);
                }
            }
        }

		/**
		 * Method to read the autopass properties and assign the
		 * settings used by AutoDiscover
		 */
		private void readPropertyFile(){
			
			// Each setting overrides its field default only when the key is present. int.Parse
			// throws on text that is not a number, and that exception leaves init and the
			// constructor. A port left at 0 means "not configured" to init.
			m_autopassJConfigData  =com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
			if(m_autopassJConfigData.getValue("autopassn.license.server.autodiscover.timeOut")!= null)
				m_timeOut = int.Parse(m_autopassJConfigData.getValue("autopassn.license.server.autodiscover.timeOut"));
			if(m_autopassJConfigData.getValue("autopassn.license.server.discove.ipv4.multicastAddress") != null)
				m_ipv4_multicastIp = m_autopassJConfigData.getValue("autopassn.license.server.discove.ipv4.multicastAddress");
			if(m_autopassJConfigData.getValue("autopassn.license.server.discove.ipv6.multicastAddress") != null)
				m_ipv6_multicastIp = m_autopassJConfigData.getValue("autopassn.license.server.discove.ipv6.multicastAddress");
			if(m_autopassJConfigData.getValue("autopassn.license.server.discove.clientport") != null)
				m_clientPort = int.Parse(m_autopassJConfigData.getValue("autopassn.license.server.discove.clientport"));
			if(m_autopassJConfigData.getValue("autopassn.license.server.discove.serverport") != null)
				m_serverPort = int.Parse(m_autopassJConfigData.getValue("autopassn.license.server.discove.serverport"));
			if(m_autopassJConfigData.getValue("autopassn.license.server.discove.resendCount") != null)
				m_resendCount = int.Parse(m_autopassJConfigData.getValue("autopassn.license.server.discove.resendCount"));

            LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "--->", MESSAGES.getMessage("debug.properties.initialized.for.ls.client"));
			
		}
        /**
        * Method to initialize AutoDiscover client.
        */
        private void init()
        {
            readPropertyFile();
            // getIPAddress(false) is checked before the IPv4 client is built and
            // getIPAddress(true) before the IPv6 client. A null first element skips that family.
            if (com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties().getIPAddress(false).Value[0] != null)
            {
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.system.supports.ipv4"));
                // Picks the fullest client constructor the settings allow. With serverport 5000
                // and clientport 0 the two-argument form is used. A client port set without a
                // server port falls to the address-only form, so the client port is ignored.
                if (m_ipv4_multicastIp != null && m_serverPort != 0 && m_clientPort != 0)
                {
                    m_ipv4_client = new AutoDiscoverClient(m_ipv4_multicastIp, m_serverPort, m_clientPort);
                }
                else if (m_ipv4_multicastIp != null && m_serverPort != 0)
                {
                    m_ipv4_client = new AutoDiscoverClient(m_ipv4_multicastIp, m_serverPort);
                }
                else if (m_ipv4_multicastIp != null)
                {
                    m_ipv4_client = new AutoDiscoverClient(m_ipv4_multicastIp);
                }
            }

            if (com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties().getIPAddress(true).Value[0] != null)
            {
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.system.supports.ipv6"));
                // The same three-way choice as for IPv4, using the same two ports and the IPv6
                // multicast address.
                if (m_ipv6_multicastIp != null && m_serverPort != 0 && m_clientPort != 0)
                {
                    m_ipv6_client = new AutoDiscoverClient(m_ipv6_multicastIp, m_serverPort, m_clientPort);
                }
                else if (m_ipv6_multicastIp != null && m_serverPort != 0)
                {
                    m_ipv6_client = new AutoDiscoverClient(m_ipv6_multicastIp, m_serverPort);
                }
                else if (m_ipv6_multicastIp != null)
                {
                    m_ipv6_client = new AutoDiscoverClient(m_ipv6_multicastIp);
                }
            }

        }

        /**
         *  method to Discover 
         *  @param argDiscoverer the listener which has to be registered for receiving 
         *  the discovered object. 
         *  @see DiscoverListener
         */
        public void discover(DiscoverListener argDiscoverListenerImpl)
        {
            // The same listener is registered on both clients, so servers found over IPv4 and IPv6
            // are reported to one place. Each client multicasts m_multicastMsg with the configured
            // timeout and resend count.
            if (m_ipv4_client != null)
            {
                m_ipv4_client.register(argDiscoverListenerImpl);
                m_ipv4_client.discover(m_multicastMsg, m_timeOut, m_resendCount);
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.ipv4.multicasting"));
            }

            if (m_ipv6_client != null)
            {
                    m_ipv6_client.register(argDiscoverListenerImpl);
                m_ipv6_client.discover(m_multicastMsg, m_timeOut, m_resendCount);
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.ipv6.multicasting"));
            }

        }

        /// <summary>
        /// Uses the caller's timeOut for this call only and leaves m_timeOut unchanged. Unlike the
        /// other overload, it logs before sending.
        /// </summary>
        public void discover(DiscoverListener argDiscoverListenerImpl, int timeOut)
        {
            if (m_ipv4_client != null)
            {
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.ipv4.multicasting"));
                m_ipv4_client.register(argDiscoverListenerImpl);
                m_ipv4_client.discover(m_multicastMsg, timeOut, m_resendCount);
            }

            if (m_ipv6_client != null)
            {
                LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.ipv6.multicasting"));
                m_ipv6_client.register(argDiscoverListenerImpl);
                m_ipv6_client.discover(m_multicastMsg, timeOut, m_resendCount);
            }
        }

		/**
		 *  method to remove License Server 
		 *  @param argLicenseServersList List of license server objects to be removed.
		 *  @see LicenseServerList#remove(LicenseServer)
		 */
		public void removeLicenseServer(List<LicenseServer> argLicenseServersList)
        {
            // Removal is all-or-nothing for saving: saveLicenseServers is reached only when every
            // requested server is found in the current list. Otherwise error 10115 naming the
            // missing host is thrown first.
            try
            {
				List<LicenseServer> licenseServerList =  getLicenseServers();
                foreach (LicenseServer argLicenseServer in argLicenseServersList)
                {
                    // The Contains and Remove calls use LicenseServer equality, so a server with
                    // the same identity but a different object still matches.
                    if(argLicenseServer!=null && licenseServerList.Contains(argLicenseServer))
						licenseServerList.Remove(argLicenseServer);
                    else {
						throw new AutopassNException(10115, MESSAGES.getFormattedMessage("Invalid.License.Server.errorMessage",argLicenseServer.HostName));
					}
                }
                saveLicenseServers(licenseServerList);
               
            }
            catch (AutopassNException exp)
            {
                // An AutopassNException passes through unchanged. Any other exception, such as one
                // raised while building the message for a null entry, ends below as a generic
                // 10115 with no host name.
                throw exp;
            }
            catch (Exception ex)
            {
                throw new AutopassNException(10115, MESSAGES.getMessage("Invalid.License.Server.errorMessage"));
            }
        } // end method removeLicenseServer()

        /*
         *  Validate the servers if validate= true and add those servers
         *  to autopass.properties in place of already existing LSs
         * */
        public List<LicenseServer> setLicenseServers(List<LicenseServer> argLicenseServersList, bool validate)
        {
            // Replaces the whole stored list rather than merging. For example, with validate set
            // and arguments [a,b,c] where only b is VALID, [b] is saved and [a,c] is returned. If
            // none are valid nothing is saved and the old list stays.
            List<LicenseServer> argValidServers = new List<LicenseServer>();
            List<LicenseServer> argInValidServers = new List<LicenseServer>();
            if (validate)
            {
                argValidServers = getValidLicenseServers(argLicenseServersList);
                if (argValidServers.Count != 0)
                {
                    saveLicenseServers(argValidServers);
                }
                /*Calculating invalidLs = which is argument - validatedLs */
                foreach (var argLicenseServer in argLicenseServersList)
                {
                    if (!argValidServers.Contains(argLicenseServer))
                        argInValidServers.Add(argLicenseServer);
                }
            }
            else
            {
                // Without validation every given server is saved as is, and the returned invalid
                // list stays empty.
                saveLicenseServers(argLicenseServersList);

            }
            return argInValidServers;
           
        }

        /// <summary>
        /// Wraps a single server in a list, so it fails in the same way as the list version.
        /// </summary>
        public void removeLicenseServer(LicenseServer argLicenseServer)
        {
            List<LicenseServer> licenseServerList = new List<LicenseServer>();
            licenseServerList.Add(argLicenseServer);
            removeLicenseServer(licenseServerList);
        }

        /// <summary>
        /// Keeps only entries whose status is VALID. Servers marked NOT_A_LICENSE_SERVER, left
        /// unanswered or given any other status are dropped.
        /// </summary>
        private List<LicenseServer> getValidLicenseServers(List<LicenseServer> argServers)
        {
            List<LicenseServer> validatedLS = new List<LicenseServer>();
            List<LicenseServer> validateServerStatus = validateLicenseServers(argServers);
            foreach (var ls in validateServerStatus)
            {
                if (ls.status.Equals(AutopassServer.Status.VALID))
                    validatedLS.Add(ls);
            }
            return validatedLS;
        }
        /**
         *  Method to validate License Server
         *  @param argLicenseServerList License Server Array to be validated.
         *  @throw AutopassNException 
         *  @see ValidateServers 
         **/
        public List<LicenseServer> validateLicenseServers(List<LicenseServer> argLicenseServerList)
        {
			// The lock on this makes validation calls on one instance run one at a time. Inside, a
			// compatibility check runs on this thread for each server, compatible servers go to
			// the thread pool, and the results are gathered from a dictionary keyed by argument
			// index.
			lock (this)
			{
				Dictionary<int, LicenseServer> validatedServers = new Dictionary<int, LicenseServer>();
                m_autopassJConfigData = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
                // The product file path is only passed to the compatibility check, which uses it
                // to ask a server for its version.
                string argProductContext = m_autopassJConfigData.getAutopassJProperties().getProperty("autopassn.pd.file.path");

				// With an empty argument list no events are made and no work is queued. The empty
				// dictionary then makes the method return an empty list.
				int numOfObj = argLicenseServerList.Count;
				ManualResetEvent[] validateServersresetEvents = new ManualResetEvent[numOfObj];
				
				for (int licIndex = 0; licIndex < numOfObj; ++licIndex)
				{
					validateServersresetEvents[licIndex] = new ManualResetEvent(false);
					LicenseServer licenseServer = argLicenseServerList[licIndex];
					LOG.debug(GetType().Name + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("info.validating.license.server", com.hp.autopassn.bean.LicenseServer.getServerurl(licenseServer)));
					// A failed version check counts as compatible, so the server still gets a
					// heartbeat validation instead of being rejected outright.
					bool isCompatible = false;
					try {
							isCompatible = isCompatibleWithLicenseServer(licenseServer, argProductContext);
					}
					catch (com.hp.autopassn.exception.AutopassNException autopassException) {
						LOG.debug("validateLicenseServers()", autopassException.Message);
						isCompatible= true;
					}
					if(isCompatible) {
                    
                        // Each work item carries its own index plus references to the shared
                        // dictionary and event array. That index later tells the waiter which
                        // event to wait on.
                        ValidateServerData validateServerData = new ValidateServerData(licenseServer, licIndex, validatedServers, validateServersresetEvents);
                        
					    ThreadPool.QueueUserWorkItem(new WaitCallback(sendValidateServersRequest), validateServerData);
            
                    } else {
						// An incompatible server never enters the dictionary. Its event is set at
						// once so the waiting loop does not block on it.
						licenseServer.status = com.hp.autopassn.bean.LicenseServer.Status.NOT_A_LICENSE_SERVER;
                    	validateServersresetEvents[licIndex].Set();
                    }
				}
				// wait until all validation threads give a response or time out

				if (!(validatedServers.Count == numOfObj))
				{
					for (int id = 0; id < numOfObj; id++)
					{
						if (validatedServers.ContainsKey(id))
						{
							continue;
						}
						else
							validateServersresetEvents[id].WaitOne(TIME_OUT);
                    }

				}

				// Answered servers come back in the dictionary's enumeration order, which need not
				// match the argument order.
				Dictionary<int, LicenseServer>.ValueCollection values = validatedServers.Values;
				IEnumerator<LicenseServer> myEnum = values.GetEnumerator();

                List<com.hp.autopassn.bean.LicenseServer> tempServersList = new List<com.hp.autopassn.bean.LicenseServer>();
                List<com.hp.autopassn.bean.LicenseServer> restOfServersList = new List<com.hp.autopassn.bean.LicenseServer>();
				
				
				while (myEnum.MoveNext())
				{
					tempServersList.Add(myEnum.Current);
				}

				// If no worker answered, the argument list is returned as given, with statuses as
				// they were set, for example NOT_A_LICENSE_SERVER for incompatible servers.
				if (tempServersList.Count == 0)
				{
					tempServersList.AddRange(argLicenseServerList);
				}
				else if (!(tempServersList.Count == argLicenseServerList.Count))
				{
					
					foreach (var _argLicenseServer in argLicenseServerList)
					{
						bool isValidated = false;
						foreach (var _validatedServer in tempServersList)
						{
                            if (_validatedServer.HostName.Equals(_argLicenseServer.HostName, StringComparison.InvariantCultureIgnoreCase))
								isValidated = true;

						}
						if (!isValidated)
							restOfServersList.Add(_argLicenseServer);
					}

				}
				// restOfServersList is non-empty only in the partial-answer case, so in the other
				// cases this line adds nothing.
				tempServersList.AddRange(restOfServersList);
				return tempServersList;
			}
        } // end method validateLicenseServers()

		/// <summary>
		/// Builds the stored string from each server's ToString, with its secondaries each prefixed
		/// by '#', and a comma after every entry; the last comma is cut off. For example, A with
		/// secondary B, then C, gives "A#B,C". Entries that are null, have a null host or whose
		/// host is the text "null" are skipped.
		/// </summary>
		private void saveLicenseServers(List<LicenseServer> argLicenseServers){
			m_autopassJConfigData = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
			StringBuilder sBuffer = new StringBuilder();
            try
            {
                foreach (LicenseServer argLicenseServer in argLicenseServers)
                {
                    if (argLicenseServer != null &&
                        argLicenseServer.HostName != null &&
                        !argLicenseServer.HostName.Trim().Equals("null", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sBuffer.Append(argLicenseServer.ToString());
                        foreach (LicenseServer secondary in argLicenseServer.getSecondaryList())
                        {
                            if (secondary != null && secondary.HostName != null &&
                                !"null".Equals(secondary.HostName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                sBuffer.Append('#');
                                sBuffer.Append(secondary.ToString());
                            }
                        }
                        sBuffer.Append(COMMA);


                    }
                }
            // Timeout properties are filled only when at least one server is written; an empty
            // list only clears the server property.
            if (sBuffer.Length > 0)
            {
                    string servers = sBuffer.ToString();
                    /*Save License servers*/
                    m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSE_SERVER,servers.Substring(0, servers.Length - 1));
                    /*Persist timeout properties if not existing in system properties*/
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT))
                        && m_autopassJConfigData.getValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT) != null)
                    {
                        // A value is copied from getValue only when the stored property is blank.
                        // The Convert round trip keeps it numeric, for example "3000" stays
                        // "3000". Text that is not a number throws and ends as error 10115 below.
                        m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT, Convert.ToString(Convert.ToInt32(m_autopassJConfigData.getValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT))));
                    }
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_READ_TIMEOUT))
                        && m_autopassJConfigData.getValue(PROP_LICENSESERVER_READ_TIMEOUT) != null)
                    {
                        m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_READ_TIMEOUT, Convert.ToString(Convert.ToInt32(m_autopassJConfigData.getValue(PROP_LICENSESERVER_READ_TIMEOUT))));
                    }
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT))
                        && m_autopassJConfigData.getValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT) != null)
                    {
                        m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT, Convert.ToString(Convert.ToInt32(m_autopassJConfigData.getValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT))));
                    }
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT))
                        && m_autopassJConfigData.getValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT) != null)
                    {
                        m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT, Convert.ToString(Convert.ToInt32(m_autopassJConfigData.getValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT))));
                    }
                    /*Set to hard coded values if system/config properties file does'nt provide it*/
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT))) m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_CONNECTION_TIMEOUT, Convert.ToString(HttpClient.DEFAULT_CONNECTION_TIMEOUT));
                    // After the copying step, any timeout property still blank gets the HttpClient
                    // or HeartBeat default, so all four keys are set once servers are saved.
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_READ_TIMEOUT))) m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_READ_TIMEOUT, Convert.ToString(HttpClient.DEFAULT_READ_TIMEOUT));
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT))) m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT, Convert.ToString(HeartBeat.DEFAULT_HEARTBEAT_TIMEOUT));
                    if (StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT))) m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT, Convert.ToString(HeartBeat.DEFAULT_HEARTBEAT_READ_TIMEOUT));


                }
                else
                {
                    // An empty list, as sent by removeAllLicenseServers, writes an empty server
                    // property and leaves the timeout properties as they are.
                    m_autopassJConfigData.setAutopassPropertyValue(PROP_LICENSE_SERVER,EMPTY_STRING);
                }

				/* Store license server information to the property file */
                m_autopassJConfigData.saveAutopassProperty();
                // The cache holds the caller's list object itself, including any entries that were
                // skipped when writing.
                m_licenseServesList = argLicenseServers;
				// Checkout ordering receives the same list, so it follows the order in which the
				// servers were saved.
				com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().orderLicenseServersToCheckOut(argLicenseServers);
            }
            catch (Exception exp)
            {
                // Every failure here, including an AutopassNException, is replaced by error 10115
                // with the invalid-server messages, and the original exception is not kept.
                throw new AutopassNException(new ErrorDetails()
                {
                    ErrorCode = 
					10115,
                    ErrorMessage = MESSAGES.getMessage("Invalid.License.Server.errorMessage"),
                    CustomMessage = MESSAGES.getMessage("Invalid.License.Server")
                });
            }	
		}
        /**
         * Method to retrieve or get License Servers list 
         * @return List of License Server.
         * @see LicenseServerList
         */
        public List<LicenseServer> getLicenseServers()
        {
            // Creates and registers the group's LicenseServerList the first time it is needed. The
            // result comes from getUpdatedServerList applied to the cached list, which may still
            // be null if nothing was configured.
            LicenseServerList licServerM_List = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerList();
            if (licServerM_List == null)
            {
                licServerM_List = new LicenseServerList(m_autopassGroup);
                com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).setLicenseServerList(licServerM_List);
            }
            return com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerList().getUpdatedServerList(m_licenseServesList);
        }

        /**
         * Method to Add License Servers to the List.
         * @param argLicenseServersList List of License Server to be added to the List
         * @see LicenseServerList#add(LicenseServer)
         */
        public List<LicenseServer> addLicenseServer(List<LicenseServer> argLicenseServersList, bool validate)
        {
            // Merges servers into the current list instead of replacing it. It returns the servers
            // that were rejected, which is always empty when validate is false.
            List<LicenseServer> licenseServerList;
            List<LicenseServer> validatedLicenseServers = new List<LicenseServer>();
            List<LicenseServer> invalidatedLicenseServers = new List<LicenseServer>();
            if (validate)
            {
                validatedLicenseServers = getValidLicenseServers(argLicenseServersList);
                foreach (var argLicenseServer in argLicenseServersList)
                {
                    var licenseServer = argLicenseServer;
                    if (!validatedLicenseServers.Contains(licenseServer))
                    {
                        invalidatedLicenseServers.Add(licenseServer);
                    }
                }
                // When every argument is rejected nothing is saved. This includes an empty
                // argument list with validate set, where 0 equals 0.
                if (invalidatedLicenseServers.Count == argLicenseServersList.Count)
                    return invalidatedLicenseServers;
            }
            else
            {
                validatedLicenseServers = argLicenseServersList;
            }
            try
            {
                licenseServerList = getLicenseServers();
                foreach(var validServer in validatedLicenseServers)
                {
                    var licenseServer = validServer;
                    // An equal server already present is removed and the new object appended, so
                    // its port and protocol take effect and it moves to the end. For example,
                    // [a,b] plus [b',c] gives [a,b',c].
                    if (!licenseServerList.Contains(licenseServer))
                    {
                        licenseServerList.Add(licenseServer);
                    }
                    else
                    {
                        //remove and add the port and protocol together.
                        licenseServerList.Remove(licenseServer);
                        licenseServerList.Add(licenseServer);
                    }
                }

                saveLicenseServers(licenseServerList);

            }
            catch (AutopassNException maxEx)
            {
                // An AutopassNException, such as one from saveLicenseServers, passes through; any
                // other exception becomes error 10115.
                throw maxEx;
            }
            catch (Exception ex)
            {
                throw new AutopassNException(10115, MESSAGES.getMessage("Invalid.License.Server.errorMessage"));
            }
            return invalidatedLicenseServers;
        }

        /// <summary>
        /// The list overload's result is discarded, so a caller of this overload cannot tell that
        /// its server was rejected during validation.
        /// </summary>
        public void addLicenseServer(LicenseServer argLicenseServer, bool validate)
        {
            List<LicenseServer> licenseServerList = new List<LicenseServer>();
            licenseServerList.Add(argLicenseServer);
            addLicenseServer(licenseServerList, validate);
        }

        /// <summary>
        /// Saving an empty list clears the stored property, and the cache becomes that empty list.
        /// </summary>
        public void removeAllLicenseServers()
        {
            List<LicenseServer> removeAllLicenseServers = new List<LicenseServer>();
            saveLicenseServers(removeAllLicenseServers);
        }
        /**
         * Method to discover the License and return the List of LicenseServer
         * @return List of LicenseServer
         * @see DiscoverListenerImpl
         */
        public List<LicenseServer> discover()
        {
            // Uses a new listener for each call, so only servers found during this call are
            // returned.
            DiscoverListenerImpl discoverer = new DiscoverListenerImpl();
            discover(discoverer);
            int timeOut = m_timeOut;
            // A timeout of zero or less would make the sleep useless, so 5000 ms is used instead.
            // For example, m_timeOut 0 gives a 5000 ms sleep.
            if (timeOut <= 0)
            {
                timeOut = 5000;
            }
            // Blocks the calling thread for the whole timeout and then reads whatever the listener
            // collected by then.
            Thread.Sleep(timeOut);
			
            return discoverer.getDiscoverList();
        } // end method discover()

		 /// <summary>
		 /// Runs on a thread-pool thread for one compatible server. Configured heartbeat timeouts
		 /// overwrite the instance fields shared by all workers, and blank values leave the
		 /// HeartBeat defaults.
		 /// </summary>
		 private void sendValidateServersRequest(object o){
			ValidateServerData data = (ValidateServerData) o;
			LicenseServer _licenseServer = data.m_ls;
			if (!StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT)))
			{
				heartbeatTimeOut = Convert.ToInt32(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_CON_TIMEOUT));
			}
			if (!StringUtils.isNullOrWhitespace(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT)))
			{
				heartbeatreadTimeOut = Convert.ToInt32(m_autopassJConfigData.getAutopassPropertyValue(PROP_LICENSESERVER_HEARTBEAT_READ_TIMEOUT));
			}
            System.Net.IWebProxy aplmProxy = m_autopassJConfigData.AutoPassProxy;
            ValidateServers validateServers = new ValidateServers(_licenseServer, heartbeatTimeOut, heartbeatreadTimeOut, aplmProxy);
			// Adding under the dictionary lock lets several workers write at once. The event is
			// set after the add, so the waiter in validateLicenseServers finds the result once the
			// event is set.
			lock(data.m_validatedServers){
				data.m_validatedServers.Add(data.m_threadID,validateServers.call());
				data.m_validateServersresetEvents[data.m_threadID].Set();
               
            }
        } // end method sendValidateServersRequest()

       
       /// <summary>
       /// With no configured minimum version and a non-null server, the result is true without
       /// contacting the server. Otherwise the server's version is fetched and compared against the
       /// minimum.
       /// </summary>
       public bool isCompatibleWithLicenseServer(LicenseServer argLicenseServer, System.String argProductContext)
		{

            string compatibleApls = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CompatibleAplsVersion;
            System.Version thatVersion;
            if (argLicenseServer != null && System.String.IsNullOrWhiteSpace(compatibleApls))
            {
                return true;
            }
            string aplsVersion = null;
            try
            {
                aplsVersion = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler().getAutopassLicenseServerVersion(argProductContext, argLicenseServer);
                LOG.debug("LicenseServerManager.isCompatibleWithLicenseServer()", "fetched license server version : " + aplsVersion);
            }
            catch (com.hp.autopassn.exception.AutopassNException invEx)
            {
                // Error 11003 with "Resource not found." means the version endpoint is missing, so
                // the server is treated as incompatible. Any other AutopassNException is thrown
                // on, and validateLicenseServers then treats it as compatible.
                if (invEx.AutopassNErrorDetails.ErrorCode == 11003 &&
                    invEx.AutopassNErrorDetails.ErrorMessage.Contains("Resource not found."))
                {
                    LOG.debug("LicenseServerManager.isCompatibleWithLicenseServer()", "The end point for fetching the APLS version is not available.");
                    return false;
                }
                throw invEx;
            }

            if (!System.String.IsNullOrWhiteSpace(aplsVersion) && System.String.IsNullOrWhiteSpace(compatibleApls))
            {
                return true;
            }
            else if (!System.String.IsNullOrWhiteSpace(aplsVersion) && !System.String.IsNullOrWhiteSpace(compatibleApls))
            {
                // Text after the first '-' is dropped. For example, "2.1.0-123" becomes "2.1.0",
                // which compares at least equal to a minimum of "2.0". Version treats missing
                // parts as lower, so "2.1" is less than "2.1.0", and non-numeric text throws.
                string[] aplsVersionInfo = aplsVersion.Split('-');
                aplsVersion = aplsVersionInfo[0];
                System.Version thisVersion = new System.Version(aplsVersion);
                thatVersion = new System.Version(compatibleApls);
                int compareValue = thisVersion.CompareTo(thatVersion);
                if (compareValue >= 0)
                    return true;
            }
            // Reached when the fetched version is blank or lower than the minimum.
            return false;
		}
        
        /**
		 * Worker for all the threads, responsible for holding the server object.
		 */
		private class ValidateServerData {
			/// <summary>
			/// Holds one server's work: the index is both its dictionary key and its slot in the
			/// shared event array. The dictionary and array are the ones created in
			/// validateLicenseServers.
			/// </summary>
			public int m_threadID;
			public LicenseServer m_ls;
			public Dictionary<int, LicenseServer> m_validatedServers;
			public ManualResetEvent[] m_validateServersresetEvents;

			public ValidateServerData(LicenseServer lsObject, int argThreadID, Dictionary<int,LicenseServer> validatedServers,
							ManualResetEvent[] validateServersresetEvents) {
				m_ls = lsObject;
				m_threadID = argThreadID;
				m_validatedServers = validatedServers;
				m_validateServersresetEvents = validateServersresetEvents;
			}
		} // end class ValidateServerData
    }// end class LicenseServerManager
}
