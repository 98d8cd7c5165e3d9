using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.common.communicator;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.autoDiscover;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.cp;
using com.hp.autopassn.exception;
using com.hp.autopassn.net;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core
{

	/// <summary>
	/// This class provides APIs to get available and compatible servers and wrap appropriate 
	/// license server with the license API.
	/// 
	/// </summary>
	public class AutopassNServer
	{
		/// <summary>
		/// Name of the Remote Checkout file.
		/// </summary>
		private const string COMMUTER_FILE = "RemoteCheckout.txt";

		/// <summary>
		/// Name of the Remote Checkin file.  File contains cached capacity used/not-needed messagess to replay
		/// with the license server.
		/// </summary>
		private const string COMMUTER_CHECK_IN_FILE = "RemoteCheckIn.txt";

		/// <summary>
		/// Reference to the AutopassN instance that is using this class.
		/// </summary>
		protected internal AutopassN m_autopassJ;

		/// <summary>
		/// Handler and server manager are read once in the constructor. Later changes to the group
		/// configuration do not reach this instance.
		/// </summary>
		protected internal LicenseHandler m_licenseHandler;

		private static LicenseHandler s_licenseHandler = null;

		/// <summary>
		/// Package that this class belongs to.
		/// </summary>
		private static readonly Assembly PACKAGE = typeof(com.hp.autopassn.core.AutopassNServer).Assembly;

		/// <summary>
		/// Class name of this class.
		/// </summary>
		private static readonly string CLASS = typeof(com.hp.autopassn.core.AutopassNServer).FullName;

		/// <summary>
		/// Contains the messages from the message catalog.
		/// </summary>
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

		/// <summary>
		/// Logger object to log all the debugging and error conditions.
		/// </summary> 
		private static Logger LOG = Logger.getLogger(com.hp.autopassn.core.AutopassNServer.CLASS);

		protected LicenseServerManager m_licenseServerManager = null;

		/// <summary>
		/// Requires the group configuration to exist already. getConfiguration returning null here
		/// would throw before the object is built.
		/// </summary>
		public AutopassNServer(AutopassN argAutopassN)
		{
			m_autopassJ = argAutopassN;
			m_licenseHandler = ConfigurationManager.getConfiguration(argAutopassN.getAutopassGroup()).getLicenseHandler();
			m_licenseServerManager = ConfigurationManager.getConfiguration(argAutopassN.getAutopassGroup()).getLicenseServerManager();
		}

		public virtual LicenseServerManager LicenseServerManager
		{
			get
			{
				return m_licenseServerManager;
			}
		}

		/// 
		/// <summary>
		/// This method will read the properties set by the user in Configuration
		/// Manager(name, phone number and email address), create a message tuple
		/// and broadcast on the network. Once the broadcast has been done, it will
		/// wait for a  wait time and then return the receive buffer from the Listener.
		/// All the license servers will reply to this broadcast.
		/// </summary>
		/// <param name="argMessageListener"> instance of
		/// com.hp.autopassn.core.MessageListener </param>
		/// <seealso cref=     com.hp.autopassn.core.MessageListener </seealso>
		/// <seealso cref=     com.hp.autopassn.bean.LicenseServer </seealso>
		public virtual void discover(DiscoverListener argMessageListener)
		{
			m_licenseServerManager.discover(argMessageListener);
		}

		/// 
		/// <summary>
		/// This method will read the properties set by the user in Configuration
		/// Manager(name, phone number and email address), create a message tuple
		/// and broadcast on the network. Once the broadcast has been done, it will
		/// wait for a  wait time and then return the receive buffer from the Listener.
		/// All the license servers will reply to this broadcast.
		/// </summary>
		/// <param name="argMessageListener"> argMessageListener argMessageListener instance of com.hp.autopassn.core.MessageListener </param>
		/// <param name="argtimeOut"> time out argtimeOut for the response </param>
		/// <seealso cref=     com.hp.autopassn.core.MessageListener </seealso>
		/// <seealso cref=     com.hp.autopassn.bean.LicenseServer </seealso>
		public void discover(DiscoverListener argMessageListener, int argtimeOut)
		{
			m_licenseServerManager.discover(argMessageListener, argtimeOut);
		}

		/// 
		/// <summary>
		/// Get cached Available license servers. The method gets the servers that
		/// were discovered earlier. To be sure about the latest available license
		/// servers, it is suggested to call AutopassN.discover() before getLicenseServer
		/// call.
		/// Please note, different instance of AutopassN to same list of license servers.
		/// </summary>
		/// <returns> licenseServers List of license servers </returns>
		public List<LicenseServer> getLicenseServers()
		{
			return m_licenseServerManager.getLicenseServers();
		}

		public List<LicenseServer> setLicenseServers(List<LicenseServer> arglicenseServers, bool validate)
		{
			return m_licenseServerManager.setLicenseServers(arglicenseServers, validate);
		}

		public void removeLicenseServers(List<LicenseServer> arglicenseServers)
		{
			m_licenseServerManager.removeLicenseServer(arglicenseServers);
		}

		public void removeAllLicenseServer()
		{
			m_licenseServerManager.removeAllLicenseServers();
		}

		public void removeLicenseServer(LicenseServer arglicenseServer)
		{
			m_licenseServerManager.removeLicenseServer(arglicenseServer);
		}

		public void addLicenseServer(LicenseServer arglicenseServer, bool validate)
		{
			m_licenseServerManager.addLicenseServer(arglicenseServer, validate);
		}

		/// 
		/// <summary>
		/// Allows setting of Proxy server dynamically.
		/// </summary>
		/// <param name="argProxy"> Proxy server to be set. </param>
		public void setProxy(IWebProxy argProxy)
		{
			// A null proxy is rejected with error 9501, so there is no way to clear the proxy
			// through this method.
			if (argProxy != null)
			{
				// The proxy is set process-wide on HttpClient first, then stored in the group's
				// configuration. Every group therefore shares the last proxy set.
				HttpClient.GlobalProxy = argProxy;
				ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getConfigurationManager().setProxy(argProxy);
				LOG.debug("AutopassNServer.setProxy()", MESSAGES.getFormattedMessage("info.proxy.set.success", new object[] {"Connection found in other logs"}));
			}
			else
			{
				LOG.error("AutopassJServer.setProxy()", MESSAGES.getFormattedMessage("exception.invalid.proxy", null));
				throw new AutopassNException(9501, MESSAGES.getMessage("exception.invalid.proxy"));
			}
		}

		/// <summary>
		/// Reads the process-wide proxy, not the group's stored one, so it can show a proxy set by
		/// another group.
		/// </summary>
		public IWebProxy getProxy()
		{
			return HttpClient.GlobalProxy;
		}

        /// <summary>
        /// Sets the order that license servers are to be contacted
        /// </summary>
        /// <param name="argSequence">Enum of the Sequence to order servers</param>
        public void setSequence(System.Enum argSequence)
        {
            // The order is kept per group in its configuration manager and typed only as Enum, so
            // the concrete enum type is not checked here.
            ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getConfigurationManager().setFallbackOrder(argSequence);
        }

        public System.Enum getSequence()
        {
            return ConfigurationManager.getConfiguration(m_autopassJ.getAutopassGroup()).getConfigurationManager().getFallbackOrder();
        }
		

		/// <summary>
		/// Adds the license servers to the list of available license servers
		/// This method doesnt discover for any new license server 
		/// </summary>
		/// <param name="arglicenseServers">Servers to be added</param>
        /// <param name="validate">true if the license server is to be validated for communication, false otherwise</param>
        /// <returns>The list of license servers that were added or already existed.</returns>
		public List<LicenseServer> addLicenseServer(List<LicenseServer> arglicenseServers, bool validate)
		{
			return m_licenseServerManager.addLicenseServer(arglicenseServers, validate);
		}


		public bool isCompatibleWithLicenseServer(LicenseServer arglicenseServer)
		{
			return m_licenseServerManager.isCompatibleWithLicenseServer(arglicenseServer, m_autopassJ.getProductDefinitionPath());
		}

		/// 
		/// <summary>
		/// Adds notifier listener
		/// </summary>
		/// <param name="argLicenseServerNotify"> </param>
		public void registerLicenseServerStatusListener(LicenseServerStatusListener argLicenseServerNotify)
		{

			// Creates the group's status manager on first use, so registering works before any
			// manager exists.
			LicenseServerStatusManager licenseServerNotifier = getLicenseServerStatusManager(m_autopassJ.getAutopassGroup());

			// Null only when the group has no configuration, in which case the listener is
			// silently not registered.
			if (licenseServerNotifier != null)
			{
				licenseServerNotifier.registerLicenseServerListener(argLicenseServerNotify);
			}
		}

		/// <summary>
		/// Removes notifier listener
		/// </summary>
		/// <param name="argLicenseServerNotify"> </param>
		public void unregisterLicenseServerStatusListener(LicenseServerStatusListener argLicenseServerNotify)
		{
			// Creates a manager when none exists, even though there is nothing to unregister.
			LicenseServerStatusManager licenseServerNotifier = getLicenseServerStatusManager(m_autopassJ.getAutopassGroup());

			if (licenseServerNotifier != null)
			{
				licenseServerNotifier.unregisterLicenseServerListener(argLicenseServerNotify);
			}
		}

		/// <summary>
		/// Removes all notifiers
		/// </summary>
		public void unregisterAllLicenseServerStatusListener()
		{
			LicenseServerStatusManager licenseServerNotifier = getLicenseServerStatusManager(m_autopassJ.getAutopassGroup());

			if (licenseServerNotifier != null)
			{
				licenseServerNotifier.unregisterAllLicenseServerListener();
			}
		}

		/// <summary>
		/// Returns null if the group is unknown. Otherwise it returns the existing manager or a new
		/// one that is stored on the configuration. Two threads calling at the same time could each
		/// store their own.
		/// </summary>
		private LicenseServerStatusManager getLicenseServerStatusManager(string argGroupName)
		{
			LicenseServerStatusManager licenseServerNotifier = null;
			if (ConfigurationManager.getConfiguration(argGroupName) != null)
			{
				licenseServerNotifier = ConfigurationManager.getConfiguration(argGroupName).getLicenseServerStatusManager();
				if (licenseServerNotifier == null)
				{
					licenseServerNotifier = new LicenseServerStatusManager(argGroupName);
					ConfigurationManager.getConfiguration(argGroupName).setLicenseServerStatusManager(licenseServerNotifier);
				}
			}
			return licenseServerNotifier;
		}

		public List<LicenseServer> discover()
		{
			return m_licenseServerManager.discover();
		}

		public long ClientServerTimeDifference
		{
			get
			{
                // Stored statically on ConfigurationManager, so the value is shared by all
                // instances and groups, not held per server.
                return ConfigurationManager.ClientServerTimeDifference;
			}
			set
			{
				ConfigurationManager.ClientServerTimeDifference = value;
			}
		}
	}
}
