using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Linq;
using System.Resources;
using System.Globalization;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.task.scheduler;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.autoDiscover;
using com.hp.autopassn.core.connector;
using com.hp.autopassn.core.external;
using com.hp.autopassn.core.config.scheduler;
using com.hp.autopassn.core.config.xml;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.license.server.renew;
using com.hp.autopassn.core.license.server.revoke;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.registry;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.timestopper;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.core.trackingstore.registry;
using com.hp.autopassn.core.autopassntracker;
using com.hp.autopassn.core.autopassntracker.inmemory;
using com.hp.autopassn.core.consumable;
using com.hp.autopassn.core.usage;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.vuh;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.config;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.exception.secretkey;
using com.hp.autopassn.net;
using com.hp.autopassn.persistence.sync.facilitator;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.xml;
using Version = com.hp.autopassn.common.util.Version;
using LicenseStore = com.hp.autopassn.core.license.LicenseStore;

/// <summary>
/// This class encapsulates all the configuration information required by autopass For example : data directory, log directory, pd
/// file information, host information and other security parameters like locale, encrypted password. This class acts like single point
/// across the application for getting the configured values and different setter methods are used for configuring
/// other dynamic values like proxy ,pd file path etc.
/// </summary>
namespace com.hp.autopassn.core.config
{
    public sealed class ConfigurationManager
    {
        /// <summary>
        /// variables added to support scheduler, feature capacity management *
        /// </summary>
        private LicenseStore s_licenseStore = null;
        private LicenseGlobalStore s_globalLicenses = null;
        private SecretKeyStore s_secretKeyStore = null;
        private LicenseDataSource s_callback = null;
        private LicenseDataSourceScheduler s_datasource_scheduler = null;
        private SecretKeyScheduler s_secretkey_scheduler = null;
        private SecretKeyDataSource secKey_callback = null;
        private VUDTrackingStore vudTrackingStore = null;
        private IVUHTrackingStore vuhTrackingStore = null;
        private TrackingStore consumableTrackingStore = null;
        private TrackingStore featureUsageTrackingStore = null;
        private TrackingStore lcTrackingStore = null;
        private static readonly Assembly PACKAGE;
        private static String CLASS;
        private static Logger LOG;
        private static MessageImpl MESSAGES;
        private static ProductDefinitionStore s_productDefinitionStore = null;
        private static ClientProperties s_ClientProperties = null;
        private HeartBeatManager m_heartBeatManager = null;
        private static Version m_version = null;
        private int m_heartBeatTimeOut = 120000;
        private Enum m_sequence = LicenseServer.Sequence.SEQUENCE;
        private LicenseRemovalAfterExpiry m_licenseRemovalAfterExpiry = null;
        private static IDictionary<String, ConfigurationBean> s_groupInformation = new Dictionary<String, ConfigurationBean>();
        private string m_autopassGroup = null;
        private string m_autopassCopyGroup = null;
        private IWebProxy m_proxy = null;
        private com.hp.autopassn.core.license.server.LicenseServerList licenseServerList = null;
        private EventAccessor eventAccessor = null;
        private AutoPassUsagePersistence autopassUsagePersistenceStore = null;
        private bool localDB = false;
        private int licenseModel = 1;

        private TimeStopperCallback m_timeStopperCallback = null;
        private List<LicenseServer> m_orderedLicenseServers = new List<LicenseServer>();
        private AutopassUsageReporter usageReporter;
        private bool m_isAutoDiscoverEnabled = false;

        private AutopassNConfigData m_autopassJConfigData = new AutopassNConfigData();

        private bool s_isAutoPassJConfigured = true;

        /// <summary>
        /// Variable added for connector implementation (base data gathering)
        /// </summary>
        private static volatile Boolean isConnectorConfigured = false;
        /// <summary>
        /// Access to the core client side implmentation class of the interface used by connector
        /// </summary>
        private static AutopassNCoreExternal connectorCoreClient = null;

        /// <summary>
        /// Variable for WA 4xSP1 (7.6.62). This will store any exception that occurs during the creation of the connector core client.
        /// This exception will then be thrown when the configureAutopassJ API is called.
        /// </summary>
        private static AutopassNException connectorInstantiationException = null;

        /// <summary>
        /// The list of events that the client side implementation class of the interface is interested in
        /// </summary>
        private static readonly List<EventType> connectorListeningProductFeatureDetectedEventList = new List<EventType>()
        {
            EventType.PRODUCT_DETECTED,
            EventType.FEATURE_DETECTED
        };

        /// <summary>
        /// The list of events that the implementation uses when specifying the events it's NOT interested in. 
        /// </summary>
        private static readonly List<EventType> connectorListeningEventList = new List<EventType>()
        {
            EventType.AUTOPASS_INST_INIT,
            EventType.AUTOPASS_INST_EXIT,
            EventType.AUTOPASS_EXIT,
            EventType.INSUFFICIENT_CAPACITY,
            EventType.USAGE_EVENT,
            EventType.OVERAGE_EVENT,
            EventType.VUD_CONSUMPTION,
            EventType.VUD_CYCLE_END,
            EventType.VUD_PEAK_CONSUMPTION,
            EventType.VUH_CONSUMPTION,
            EventType.VUH_CYCLE_END,
            EventType.VUH_PEAK_CONSUMPTION,
            EventType.CONSUMABLE_CONSUMPTION,
            EventType.TRACKER_CONSUMPTION,
            EventType.CUSTOM
        };

        /// <summary>
        /// Type of application deployment (OnPrem or OnCloud)
        /// The value is initialised based on the client code during configureAutopassJ call
        /// </summary>
        private static volatile Boolean connectorSwitch = false;

        /// <summary>
        /// A method is defined for accessing the value of connectorSwitch
        /// </summary>
        /// <returns></returns>
        public Boolean ConnectorSwitch
        {
            get { return connectorSwitch; }
            set { connectorSwitch = value; }
        }

        /// <summary>
        /// Getters for variables added to support scheduler, feature capacity management
        /// </summary>
        /// <returns></returns>
        public LicenseGlobalStore GlobalLicenses
        {
            get { return s_globalLicenses; }
        }

        public LicenseDataSource CallbackObject
        {
            get { return s_callback; }
        }

        public SecretKeyDataSource SecKeyCallbackObject
        {
            get { return secKey_callback; }
        }

        public LicenseDataSourceScheduler DatasourceSchedulerObject
        {
            get { return s_datasource_scheduler; }
        }

        public SecretKeyScheduler SecretKeySchedulerObject
        {
            get { return s_secretkey_scheduler; }
        }

        public static ProductDefinitionStore ProductDefinitionStore
        {
            get { return s_productDefinitionStore; }
        }

        public LicenseStore LicenseStore
        {
            get { return s_licenseStore; }
        }

        public VUDTrackingStore VUDTrackingStore
        {
            get { return vudTrackingStore; }
        }

        public IVUHTrackingStore VUHTrackingStore
        {
            get { return vuhTrackingStore; }
        }

        public TrackingStore ConsumableTrackingStore
        {
            get { return consumableTrackingStore; }
        }

        public TrackingStore TrackerTrackingStore
        {
            get { return lcTrackingStore; }
        }

        public static String DefaultProductDefinitionMode
        {
            get { return DefaultValues.DefaultProductDefinitionMode; }
        }

        public static String DefaultProductDefinitionCryptoType
        {
            get { return DefaultValues.DefaultProductDefinitionCryptoType; }
        }

        public static String DefaultSecretKeyDataSourceType
        {
            get { return DefaultValues.DefaultSecretKeyDataSourceType; }
        }

        public String DataDir
        {
            get { return m_autopassJConfigData.getValue("autopassn.data.dir"); }
        }

        public String LicenseFile
        {
            get { return m_autopassJConfigData.getValue("autopassn.license.file"); }
        }

        public String PdFile
        {
            get { return m_autopassJConfigData.getValue("autopassn.pd.file.path"); }
        }

        public String LogDir
        {
            get { return m_autopassJConfigData.getValue("autopassn.log.dir"); }
        }

        public String BackupFile
        {
            get { return m_autopassJConfigData.getValue("autopassn.backup.file"); }
        }

        public String HttpProxyFile
        {
            get { return m_autopassJConfigData.getValue("autopassn.http.proxy.file"); }
        }

        public String ClusterIP
        {
            get { return m_autopassJConfigData.getValue("autopassn.cluster.ip"); }
        }

        public static String AutopassJDefaultLanguageCode
        {
            get { return DefaultValues.DefaultLanguageCode; }
        }

        public static String AutopassJDefaultCountryCode
        {
            get { return DefaultValues.DefaultCountryCode; }
        }

        public static CultureInfo SystemLocale
        {
            get { return CultureInfo.CurrentCulture; }
        }

        public static String AutopassJDefaultLocale
        {
            get { return DefaultValues.AutopassJDefaultLocale; }
        }

        public String UserLocale
        {
            get { return m_autopassJConfigData.getUserDefinedLocale(); }
        }

        public String LicenseDataSourceType
        {
            get
            {
                String licenseType = m_autopassJConfigData.getValue("autopassn.license.datasource.type");
                if (StringUtils.isNullOrWhitespace(licenseType))
                {
                    licenseType = DefaultLicenseDataSourceType;
                }
                return licenseType;
            }
        }

        public String TrackingStoreSourceType
        {
            get
            {
                String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.tracking.store.datasource.type");
                if (StringUtils.isNullOrWhitespace(trackingsourcetype))
                {
                    trackingsourcetype = DefaultTrackingStoreSourceType;
                }
                return trackingsourcetype;
            }
        }

        public String VUDTrackingStoreSourceType
        {
            get
            {
                String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.vud.tracking.store.datasource.type");
                if (StringUtils.isNullOrWhitespace(trackingsourcetype))
                {
                    trackingsourcetype = DefaultTrackingStoreSourceType;
                }
                return trackingsourcetype;
            }
        }

        public String VUHTrackingStoreSourceType
        {
            get
            {
                String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.vuh.tracking.store.datasource.type");
                if (StringUtils.isNullOrWhitespace(trackingsourcetype))
                {
                    trackingsourcetype = DefaultTrackingStoreSourceType;
                }
                return trackingsourcetype;
            }
        }

        public String TrackerTrackingStoreSourceType
        {
            get
            {
                String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.tracker.tracking.store.datasource.type");
                if (StringUtils.isNullOrWhitespace(trackingsourcetype))
                {
                    trackingsourcetype = DefaultTrackerTrackingStoreSourceType;
                }
                return trackingsourcetype;
            }
        }

        public static String DefaultLicenseDataSourceType
        {
            get { return DefaultValues.DefaultLicenseDataSourceType; }
        }

        public static String DefaultTrackingStoreSourceType
        {
            get { return DefaultValues.DefaultTrackingStoreSourceType; }
        }

        public static String DefaultTrackerTrackingStoreSourceType
        {
            get { return DefaultValues.DefaultTrackerTrackingStoreSourceType; }
        }

        public String LicenseCryptoType
        {
            get
            {
                String cryptoType = m_autopassJConfigData.getValue("autopassn.license.crypto.type");
                if (StringUtils.isNullOrWhitespace(cryptoType))
                {
                    cryptoType = DefaultLicenseCryptoType;
                }
                return cryptoType;
            }
        }

        public static String DefaultLicenseCryptoType
        {
            get { return DefaultValues.DefaultLicenseCryptoType; }
        }

        public Boolean CallBackEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.callback.enable.flag"))); }
        }

        public Boolean SecKeyCallBackEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.seckey.callback.enable.flag"))); }
        }

        public String LicenseServerURLName
        {
            get
            {
                String serverName = m_autopassJConfigData.getValue("autopassn.license.server.url");
                if (StringUtils.isNullOrWhitespace(serverName))
                {
                    serverName = DefaultLicenseServerURLName;
                }
                return serverName;
            }
        }

        public static String DefaultLicenseServerURLName
        {
            get { return DefaultValues.DefaultLicenseServerURLName; }
        }

        public static String DefaultSecretKeyCryptoType
        {
            get { return DefaultValues.DefaultLicenseCryptoType; }
        }

        public Boolean LicenseStoreSchedulerEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.enable.license.store.scheduler.flag"))); }
        }

        public Boolean SecretKeySchedulerEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.enable.secret.key.store.scheduler.flag"))); }
        }

        public Boolean VUDTrackingStoreEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.vud.tracking.store"))); }
        }

        public Boolean ConsumableTrackingStoreEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.consumable.tracking.store"))); }
        }

        public Boolean LCTrackingStoreEnabled
        {
            get { return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.tracker.tracking.store"))); }
        }

        public long LicenseStoreSchedulerDelay
        {
            get
            {
                long sec = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.license.store.scheduler.delay.second"));
                if (sec == -1 || sec < DefaultValues.LicenseStoreSchedulerDefaultDelay)
                {
                    sec = DefaultValues.LicenseStoreSchedulerDefaultDelay;
                }
                return sec;
            }
        }

        public long SecretKeyStoreSchedulerDelay
        {
            get
            {
                long sec = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.secret.key.store.scheduler.delay.second"));
                if (sec <= 0 || sec >= 86400) //1day (1*24*60*60  seconds)
                {
                    sec = DefaultValues.SecretKeyStoreSchedulerDefaultDelay;
                }
                return sec;
            }
        }

        public long FileLockSize
        {
            get
            {
                long lockSize = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.file.lock.size"));
                if (!(lockSize > 0))
                {
                    lockSize = DefaultValues.DefaultFileLockSize;
                }
                return lockSize;
            }
        }

        /// <summary>
        /// associated with products that have explicit licenses
        /// </summary>
        /// <param Name="LicenseModel"></param>

        public int LicenseModel
        {
            get { return licenseModel; }
            set { licenseModel = value; }
        }

        static ConfigurationManager()
        {
            PACKAGE = typeof(ConfigurationManager).Assembly;
            CLASS = typeof(ConfigurationManager).FullName;
            LOG = Logger.getLogger(CLASS);
            MESSAGES = MessageFactory.getMessageSource();
        }

        /// <summary>
        /// Gets the configuration bean specific to the group
        /// </summary>
        /// <param Name="argGroupName">
        /// A <code>String</code>, name of the group that we need to get the configuration of
        /// </param>
        /// <returns>
        /// A <code>Object</code>, configuration bean specific to the group else null if 
        /// no group matching the specified name is found
        /// </returns>
        public static ConfigurationBean getConfiguration(String argGroupName)
        {
            if (argGroupName == null || argGroupName.Equals("") || argGroupName.Length == 0)
            {
                return null;
            }

            if (s_groupInformation.ContainsKey(argGroupName))
            {
                return (ConfigurationBean)s_groupInformation[argGroupName];
            }
            else
            {
                return null;
            }
        }

        public static IDictionary<String, ConfigurationBean> getGroupInformation()
        {
            return s_groupInformation;
        }

        /// <summary>
        /// Creates a new entry or overwrites an existing entry for the specified group
        /// </summary>
        /// <param Name="argGroupName">
        /// A <code>String</code>, name of the group to which the configuration needs to be associated
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        public static void setConfiguration(String argGroupName, ConfigurationBean argConfigurationBean)
        {
            s_groupInformation[argGroupName] = argConfigurationBean;
        }

        /// <summary>
        /// Marks the configuration as not configured and exits the license store.
        /// </summary>        
        public void setAutoPassExitProperties()
        {
            setAutoPassJConfigured(false);
            if (s_licenseStore != null)
                s_licenseStore.exit();
        }

        /// <summary>
        /// This method does the following:
        /// 1) Initializes the config params and holds them in memory
        /// 2) During the initialization the product definition, lock store and license stores are initialized
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. Encap exceptions are:
        /// 1) InvalidLockRecordException
        /// 2) FileAuthenticationFailedException
        /// 3) XMLStreamErrorException
        /// 4) InvalidDocTypeException
        /// 5) ProductDefinitionParsingFailedException
        /// 6) InvalidProductDefinitionException
        /// 7) DownloadFailedException
        /// 8) ProductDefinitionNotFoundException
        /// 9) ValueAlteredException
        /// 10) VersionCompatibilityException
        /// 11) SubversionParseException
        /// </exception>
        public void configureAutopassJ(com.hp.autopassn.common.util.Properties argAutopassJProperties,
                            LicenseDataSource argCallback,
                            LicenseDataSourceScheduler argDatasourceScheduler,
                            SecretKeyScheduler argSecretKeyScheduler,
                            SecretKeyDataSource argsecKeyDataSource)
        {
            configureAutopassJ(argAutopassJProperties, argCallback, 
                            argDatasourceScheduler, argSecretKeyScheduler, 
                            argsecKeyDataSource, null);
        }

        public List<LicenseServer> getOrderedLicenseServers()
        {
            return m_orderedLicenseServers;
        }

        public Boolean isAutoDiscoverEnabled()
        {
            return m_isAutoDiscoverEnabled;
        }

        public String getSubscriptionLicenseFile()
        {
            return m_autopassJConfigData.getValue("autopassn.subscription.license.file");
        }

        /// <summary>
        /// [ordering]This method is to change the order of the license servers to be used
        /// for license requests.
        /// </summary>
        /// <param name="argLicenseServers">
        /// The list of license servers to be ordered.
        /// </param>
        public void orderLicenseServersToCheckOut(List<LicenseServer> argLicenseServers)
        {
            m_orderedLicenseServers.Clear();
            for (int i = 0; i < argLicenseServers.Count; i++)
            {
                m_orderedLicenseServers.Add(argLicenseServers[i]);
                if (m_sequence.Equals(LicenseServer.Sequence.SEQUENCE))
                {
                    foreach (LicenseServer licenseServer in argLicenseServers[i].getSecondaryList())
                    {
                        LicenseServer secondaryLicenseServer = licenseServer;
                        if (secondaryLicenseServer.HostName != null && !secondaryLicenseServer.HostName.ToLower().Equals("null")
                            && secondaryLicenseServer.HostName.Length != 0)
                        {
                            m_orderedLicenseServers.Add(secondaryLicenseServer);
                        }
                    }
                }
            }

            if (m_sequence.Equals(LicenseServer.Sequence.PARALLEL))
            {
                for (int j = 0; j < argLicenseServers.Count; j++)
                {
                    foreach (LicenseServer secondaryServer in argLicenseServers[j].getSecondaryList())
                    {
                        LicenseServer secondaryLicenseServer = secondaryServer;
                        if (secondaryLicenseServer.HostName != null && !secondaryLicenseServer.HostName.ToLower().Equals("null")
                            && secondaryLicenseServer.HostName.Length != 0)
                        {
                            m_orderedLicenseServers.Add(secondaryLicenseServer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method does the following:
        /// 1) Initializes the config params and holds them in memory
        /// 2) During the initialization the product definition, lock store and license stores are initialized
        /// 3) Sets the extra param product def path is generate product detection event
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. Encap exceptions are:
        /// 1) InvalidLockRecordException
        /// 2) FileAuthenticationFailedException
        /// 3) XMLStreamErrorException
        /// 4) InvalidDocTypeException
        /// 5) ProductDefinitionParsingFailedException
        /// 6) InvalidProductDefinitionException
        /// 7) DownloadFailedException
        /// 8) ProductDefinitionNotFoundException
        /// 9) ValueAlteredException
        /// 10) VersionCompatibilityException
        /// 11) SubversionParseException
        /// </exception>
        public void configureAutopassJ(com.hp.autopassn.common.util.Properties argAutopassJProperties,
                            LicenseDataSource argCallback,
                            LicenseDataSourceScheduler argDatasourceScheduler,
                            SecretKeyScheduler argSecretKeyScheduler,
                            SecretKeyDataSource argsecKeyDataSource,
                            String productDefinitionPath)
        {
            LOG.debug("ConfigurationManager", "Inside configureAutopassJ");
            ConfigurationBean configBean = null;
            m_autopassGroup = argAutopassJProperties.getProperty("autopassn.group");

            // An empty or missing group name maps every caller onto one shared default group.
            if (m_autopassGroup == null || m_autopassGroup.Length == 0)
            {
                m_autopassGroup = "AUTOPASS_DEFAULT_GROUP";
            }

            try
            {
                // Both initializers start background threads and return at once, so configuration
                // continues while they run; their failures are only logged.
                perormIPInitializers();
                perormJaxBInitializers();
                m_autopassJConfigData.loadProperties(argAutopassJProperties);
                LOG.debug("ConfigurationManager", "loadProperties success");
                licenseServerList = new LicenseServerList(m_autopassGroup);
                if (getConfiguration(m_autopassGroup) != null
                && getConfiguration(m_autopassGroup).getLicenseStore() != null)
                {
                    configBean = getConfiguration(m_autopassGroup);
                }

                // A present but empty copy group falls back to the default group; a missing one
                // stays null and disables every copy-group lookup below.
                m_autopassCopyGroup = m_autopassJConfigData.getValue("autopassn.copy.group");
                if (m_autopassCopyGroup != null && m_autopassCopyGroup.Length == 0)
                {
                    m_autopassCopyGroup = "AUTOPASS_DEFAULT_GROUP";
                }

                LOG.debug("configureAutopassJ", MESSAGES.getMessage("info.init.pdf.store"));
                // The product definition store is a process-wide instance held in a static field,
                // so every group shares it.
                s_productDefinitionStore = ProductDefinitionStore.Instance;

                // Each product-definition setting is taken first from this group's properties,
                // then from the copy group's stored configuration, and only then from the built-in
                // default.
                String productDefinitionMode = m_autopassJConfigData.getValue("autopassn.pd.datasource.type");
                if (StringUtils.isNullOrWhitespace(productDefinitionMode))
                {
                    if (getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassJConfigData() != null)
                    {
                        productDefinitionMode = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().getValue("autopassn.pd.datasource.type");
                    }
                    else
                    {
                        productDefinitionMode = getDefaultProductDefinitionMode();
                    }
                }
                // The path has no built-in default; when neither this group nor the copy group
                // sets it, it stays null.
                String prodPath = m_autopassJConfigData.getValue("autopassn.pd.file.path");
                if (StringUtils.isNullOrWhitespace(prodPath))
                {
                    if (getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassJConfigData() != null)
                    {
                        prodPath = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().getValue("autopassn.pd.file.path");
                    }
                }
                String crptoType = m_autopassJConfigData.getValue("autopassn.pd.crypto.type");
                if (StringUtils.isNullOrWhitespace(crptoType))
                {
                    if (getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassJConfigData() != null)
                    {
                        crptoType = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().getValue("autopassn.pd.crypto.type");
                    }
                    else
                    {
                        crptoType = getDefaultProductDefinitionCryptoType();
                    }
                }

                LOG.debug("ConfigurationManager", "Inside configurationBean");

                ConfigurationBean configBeantemp = getConfiguration(m_autopassGroup);

                ClockTamper tamper = new ClockTamper(m_autopassGroup);

                // getConfiguration returns null for an unknown group, so the group must already
                // have a bean registered before configureAutopassJ is called; otherwise this line
                // throws a NullReferenceException rather than an AutopassNException.
                configBeantemp.setClockTampering(tamper);

                LOG.debug("ConfigurationManager", "After clockTampering");

                setProductContext(productDefinitionMode, prodPath, crptoType);

                //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
                bool overWrite = false;

                if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
                {
                    // bool.Parse accepts only "true" or "false" in any case; any other non-null
                    // value throws FormatException, which the AutopassNException handler below
                    // does not catch.
                    overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
                }

                LOG.debug("ConfigurationManager", "overWrite" + overWrite);

                // Indexing the dictionary directly throws KeyNotFoundException for an unregistered
                // group. The body runs only the first time a group is configured, or again when
                // autopassn.overwrite.group is "true".
                if (s_groupInformation[m_autopassGroup].getConfigurationManager() == null || overWrite)
                {

                    LicenseDataSource tmpCallback = null;
                    String tmpCallbackName = null;

                    LOG.debug("ConfigurationManager", "Inside overWrite");

                    /////// Data source scheduler
                    LOG.debug("ConfigurationManager", "Before Data source scheduler");

                    // When no scheduler is passed and none is held yet, the copy group's scheduler
                    // is reused and the enable flag is written to match, so the flag always
                    // reflects whether a scheduler is in effect.
                    if (argDatasourceScheduler == null && s_datasource_scheduler == null)
                    {
                        // Scheduler is not enabled in the current config bean, but scheduler might already
                        // be enabled in an existing config bean (e.g. cloned config bean)
                        if (m_autopassCopyGroup != null
                                && getConfiguration(m_autopassCopyGroup) != null
                                && getConfiguration(m_autopassCopyGroup).getConfigurationManager().getDatasourceSchedulerObject() != null)
                        {
                            s_datasource_scheduler = getConfiguration(m_autopassCopyGroup).getConfigurationManager().getDatasourceSchedulerObject();
                            m_autopassJConfigData.setValue("autopassn.enable.license.store.scheduler.flag", "true");
                        }
                        else
                        {
                            m_autopassJConfigData.setValue("autopassn.enable.license.store.scheduler.flag", "false");
                        }
                    }
                    else
                    {
                        // This branch also runs when argDatasourceScheduler is null but a
                        // scheduler is already held; the delay read from it would then throw a
                        // NullReferenceException.
                        m_autopassJConfigData.setValue("autopassn.enable.license.store.scheduler.flag", "true");

                        m_autopassJConfigData.setValue("autopassn.license.store.scheduler.delay.second", "" + argDatasourceScheduler.LicenseSchedulerDelay);

                        // The first scheduler stored wins; a later call that passes a different
                        // scheduler still sets the flag and delay but keeps the earlier instance.
                        if (null == s_datasource_scheduler)
                        {
                            lock (typeof(ConfigurationManager))
                            {
                                if (null == s_datasource_scheduler) // Double-lock to guarantee thread-safety
                                {
                                    s_datasource_scheduler = argDatasourceScheduler;
                                }
                            }
                        }
                    }

                    ////////////////// Secret KEY scheduler
                    LOG.debug("ConfigurationManager", "Before SecretKey Schedular");

                    if (argSecretKeyScheduler == null && s_secretkey_scheduler == null)
                    {
                        // Scheduler is not enabled in the current config bean, but scheduler might already
                        // be enabled in an existing config bean (e.g. cloned config bean)
                        if (m_autopassCopyGroup != null
                                && getConfiguration(m_autopassCopyGroup) != null
                                && getConfiguration(m_autopassCopyGroup).getConfigurationManager().getSecretKeySchedulerObject() != null)
                        {
                            // Unlike the license-store branch, the copied secret-key scheduler
                            // goes into the argument, not the field, so s_secretkey_scheduler
                            // stays null on this path.
                            argSecretKeyScheduler = getConfiguration(m_autopassCopyGroup).getConfigurationManager().getSecretKeySchedulerObject();
                            m_autopassJConfigData.setValue("autopassn.enable.secret.key.store.scheduler.flag", "true");
                        }
                        else
                        {
                            m_autopassJConfigData.setValue("autopassn.enable.secret.key.store.scheduler.flag", "false");
                        }
                    }
                    else
                    {
                        m_autopassJConfigData.setValue("autopassn.enable.secret.key.store.scheduler.flag", "true");

                        m_autopassJConfigData.setValue("autopassn.secret.key.store.scheduler.delay.second", "" + argSecretKeyScheduler.SecretKeySchedulerDelay);

                        if (null == s_secretkey_scheduler)
                        {
                            lock (typeof(ConfigurationManager))
                            {
                                if (null == s_secretkey_scheduler) // Double-lock to guarantee thread-safety
                                {
                                    s_secretkey_scheduler = argSecretKeyScheduler;
                                }
                            }
                        }
                    }

                    // The bean is linked to this manager before the stores are built, so later
                    // steps that look the group up can already reach its configuration data and
                    // manager.
                    configBeantemp.setAutopassJConfigData(m_autopassJConfigData);
                    configBeantemp.setConfigurationManager(this);

                    LOG.debug("ConfigurationManager", "Before Secret key data source");

                    // getSecretKeyDataSource returns null when the copy group already has
                    // configuration data, so the else-branch below then reuses the copy group's
                    // secret-key store.
                    if (argsecKeyDataSource == null)
                    {
                        secKey_callback = getSecretKeyDataSource();
                    }
                    else
                    {
                        secKey_callback = argsecKeyDataSource;
                    }

                    if (secKey_callback != null)
                    {
                        SecretKeyStore secretKeyStore = new SecretKeyStore(secKey_callback, m_autopassGroup);
                        configBeantemp.setSecretKeyStore(secretKeyStore);
                    }
                    else
                    {
                        configBeantemp.setSecretKeyStore(getConfiguration(m_autopassCopyGroup).getSecretKeyStore());
                    }

                    LOG.debug("ConfigurationManager", "Before autoDetect");

                    // Cloud initialisation is tried only when com.hp.autopass.auto.detect is "Y";
                    // if it fails, the library logs that it is on premise and carries on.
                    if (this.autoDetect())
                    {
                        try
                        {
                            com.hp.autopassn.common.cloud.CloudFactory.initializeCloud(getCloudProperties(argAutopassJProperties));
                        }
                        catch (AutopassNException)
                        {
                            LOG.info("configureAutopassJ", MESSAGES.getMessage("info.autopassj.not.on.cloud"));
                            LOG.info("configureAutopassJ", MESSAGES.getMessage("info.autopassj.deployment.type.on.premise"));
                        }
                    }
                    else
                    {
                        LOG.info("configureAutopassJ", MESSAGES.getMessage("info.autopassj.not.on.cloud"));
                        LOG.info("configureAutopassJ", MESSAGES.getMessage("info.autopassj.deployment.type.on.premise"));
                    }

                    LOG.debug("ConfigurationManager", "Before VUD merging");

                    MESSAGES = MessageFactory.getMessageSource();

                    // The version is set to a fixed "9.01" on every first or overwriting
                    // configuration, replacing any value set through setVersion.
                    m_version = new Version("9.01");

                    licenseServerList = new LicenseServerList(m_autopassGroup);

                    configBeantemp.setLicenseServerList(licenseServerList);

                    //getLicenseDataSourceType for enabling autodiscover
                    String licensetype = m_autopassJConfigData.getValue("autopassn.license.server.autodiscover");

                    // Autodiscover is switched on only by "ON" in any case; any other explicit
                    // value leaves it at its current value, and only a missing key inherits the
                    // copy group's setting.
                    if (licensetype != null)
                    {
                        if (licensetype.ToUpper().Equals("ON"))
                        {
                            m_isAutoDiscoverEnabled = true;
                        }
                    }
                    else
                    {
                        if (m_autopassCopyGroup != null
                                && getConfiguration(m_autopassCopyGroup) != null
                                && getConfiguration(m_autopassCopyGroup).getConfigurationManager() != null)
                        {
                            m_isAutoDiscoverEnabled = getConfiguration(m_autopassCopyGroup).getConfigurationManager().isAutoDiscoverEnabled();
                        }
                    }

                    LOG.debug("ConfigurationManager", "BeforeNewly added during MDS");

                    // Client properties are created once per process (see
                    // configureClientProperties), and only when a product definition path is
                    // supplied.
                    if (productDefinitionPath != null)
                    {
                        ProductDefinition productDefinition = getProductDefinitionStore().getProductDefinition(productDefinitionPath);
                        configureClientProperties(productDefinition);
                    }

                    LOG.debug("ConfigurationManager", "After Newly added during MDS");

                    LOG.debug("ConfigurationManager", "Before licenseServermanager");
                    var licenseServerManage = new LicenseServerManager(m_autopassGroup);
                    configBeantemp.setLicenseServerManager(licenseServerManage);
                    // Server order depends on m_sequence, so a fallback order set after this call
                    // does not reorder the list already built.
                    orderLicenseServersToCheckOut(licenseServerManage.getLicenseServers());
                    if (m_autopassCopyGroup != null
                            && getConfiguration(m_autopassCopyGroup) != null
                            && getConfiguration(m_autopassCopyGroup).getSchedulerStarter() != null)
                    {
                        //use schedulerstarter assigned to copygroup
                        configBeantemp.setSchedulerStarter(getConfiguration(m_autopassCopyGroup).getSchedulerStarter());
                    }
                    else
                    {
                        //new instance of schedulerstarter
                        var schedulerStarter = SchedulerStarter.getInstance();
                        configBeantemp.setSchedulerStarter(schedulerStarter);
                    }
                    // The event manager must exist before the connector, product-detected event
                    // and feature-detected events below, all of which look it up by pd path.
                    performAutopassEventRelatedConfiguration(prodPath, configBeantemp);

                    this.performConnectorRelatedConfiguration(argAutopassJProperties, configBeantemp, prodPath);

                    generateProductDetectedEvent(configBeantemp, prodPath);

                    /////feature detection need event manager as well as license store we should call
                    // after performAutopassEventRelatedConfiguration and creation of license store//////////
                    String globalLicenseFileName = constructLicenseFileName(getProductDefinitionStore()
                    .getProductDefinition(productDefinitionPath));

                    // Example: a product family of "My Prod" with version "2.0" gives the global
                    // license file "MyProd_2.0.xml".
                    s_globalLicenses = new LicenseGlobalStore(globalLicenseFileName, DefaultValues.getDefaultFileLockSize());
                    configBeantemp.GlobalLicenses = s_globalLicenses;
                    LOG.debug("Value for callback","s_callback or argCallback" + s_callback + argCallback);
                    // The license store source is chosen in order: a callback passed in or already
                    // held, then a class named by autopassn.datasource.impl, then the copy group's
                    // store when no license file is set, then a data source class named after the
                    // datasource type.
                    if (argCallback == null && s_callback == null)
                    {
                        LOG.debug("ConfigurationManager", "Inside license store");
                        m_autopassJConfigData.setValue("autopassn.callback.enable.flag", "false");
                        tmpCallbackName = m_autopassJConfigData.getValue("autopassn.datasource.impl");

                        if (tmpCallbackName != null && tmpCallbackName.Length != 0)
                        {
                            try
                            {
                                tmpCallback = (LicenseDataSource)Activator.CreateInstance(Type.GetType(tmpCallbackName));
                                s_licenseStore = new LicenseStore(tmpCallback, m_autopassGroup);
                            }
                            catch (System.Exception e)
                            {
                                throw new LicenseStoreException(5805,
                                    MESSAGES.getFormattedMessage("exception.license.datasource.notfound", tmpCallbackName));
                            }
                        }
                        else
                        {
                            LOG.debug("ConfigurationManager", "Inside else license store");

                            String licenseDatasourceType = m_autopassJConfigData.getValue("autopassn.license.datasource.type");

                            if (licenseDatasourceType == null || licenseDatasourceType.Length == 0)
                            {
                                licenseDatasourceType = DefaultValues.getDefaultLicenseDataSourceType();
                            }

                            // Example: with type "File" this names LicenseFileDataSource in the
                            // LicenseStore namespace. Type.GetType without an assembly name
                            // resolves only in the calling assembly or mscorlib.
                            tmpCallbackName = typeof(LicenseStore).Namespace + ".License" + licenseDatasourceType + "DataSource";

                            if (StringUtils.isNullOrWhitespace(getLicenseFile()))
                            {
                                if (m_autopassCopyGroup != null && getConfiguration(m_autopassCopyGroup) != null
                                    && getConfiguration(m_autopassCopyGroup).getLicenseStore() != null)
                                {
                                    s_licenseStore = getConfiguration(m_autopassCopyGroup).getLicenseStore();
                                }
                                else
                                {
                                    try
                                    {
                                        tmpCallback = (LicenseDataSource)Activator.CreateInstance(Type.GetType(tmpCallbackName));
                                        s_licenseStore = new LicenseStore(tmpCallback, m_autopassGroup);
                                    }
                                    catch (System.Exception e)
                                    {
                                        throw new LicenseStoreException(5805,
                                            MESSAGES.getFormattedMessage("exception.license.datasource.notfound", tmpCallbackName));
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    // With a license file configured, the data source is built
                                    // with the file and the default lock size instead of the
                                    // configured autopassn.file.lock.size.
                                    tmpCallback = (LicenseDataSource)Activator.CreateInstance(Type.GetType(tmpCallbackName),
                                    new Object[] { LicenseFile, DefaultValues.getDefaultFileLockSize() }); //Updated for adding file lock change
                                    s_licenseStore = new com.hp.autopassn.core.license.LicenseStore(tmpCallback, m_autopassGroup);
                                }
                                catch (XXEDocTypeFoundException e)
                                {
                                    throw e;
                                }
                                catch (com.hp.autopassn.exception.license.LicenseStoreException e)
                                {
                                    throw e;
                                }
                                catch (System.Exception e)
                                {
                                    throw new LicenseStoreException(5805,
                                        MESSAGES.getFormattedMessage("exception.license.datasource.notfound", tmpCallbackName));
                                }
                            }
                        }
                    }
                    else
                    {
                        m_autopassJConfigData.setValue("autopassn.callback.enable.flag", "true");
                        LOG.debug("configureAutopassJ", "Inside LS else block" + s_licenseStore);
                        // A failure here is only logged, so s_licenseStore may remain null or keep
                        // an earlier store, and the feature-detected call below then fails and is
                        // logged as a warning.
                        try
                        {
                            s_licenseStore = new LicenseStore(argCallback, m_autopassGroup);
                        }
                        catch (System.Exception e)
                        {
                            LOG.debug("configureAutopassJ", "Inside LS exception");
                            LOG.debug("configureAutopassJ - StackTrace", e.StackTrace);
                        }
                        LOG.debug("configureAutopassJ", "Inside else block" + s_licenseStore);
                    }
                    try
                    {
                        this.s_licenseStore.generateFeatureDetectedEvents(productDefinitionPath);
                    }
                    catch (System.Exception e)
                    {
                        LOG.warn("configureAutopassJ=>generateFeatureDetectedEvents", e.Message);
                    }
                    LOG.debug("configureAutopassJ", "Value for license store" + s_licenseStore);
                    configBeantemp.setLicenseStore(this.s_licenseStore);

                    /////tracker store for time stopper/////
                    if (argAutopassJProperties.properties.ContainsKey("ds_timestopper"))
                    {
                        TimeStopperCallReference tsCallBackReference = new TimeStopperCallReference(m_autopassGroup);
                        tsCallBackReference.TheTimeStopperCallback = m_timeStopperCallback;
                        SchedulerStarter starter = getConfiguration(m_autopassGroup).getSchedulerStarter();
                        starter.addTask(tsCallBackReference);
                    }
                }

                // These per-feature steps run on every call, including when the group was already
                // configured and overwrite is off; each checks its own existing manager before
                // replacing it.
                performVUDRelatedConfiguration(argAutopassJProperties, configBeantemp);

                performVUHRelatedConfiguration(argAutopassJProperties, configBeantemp);

                performTrackerRelatedConfiguration(argAutopassJProperties, configBeantemp);

                performConsumableRelatedConfiguration(argAutopassJProperties, configBeantemp);

                performConnectorListeningEventListConfiguration(configBeantemp, prodPath);

                ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();

                ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(productDefinitionPath);

                configureScheduler(argAutopassJProperties, configBeantemp, productDefinitionCache);

                this.performAutopassUsageRelatedConfiguration(argAutopassJProperties, configBeantemp, prodPath);

                // The copy group's properties form the base and this group's values overwrite them
                // key by key; the copy group's Properties object itself is changed and then
                // shared.
                if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassJConfigData() != null)
                {
                    //override with config file properties
                    com.hp.autopassn.common.util.Properties properties = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().getAutopassJProperties();
                    Dictionary<String, String> inputProperties = m_autopassJConfigData.getAutopassJProperties().properties;
                    foreach (var inputProperty in inputProperties)
                    {
                        properties.put(inputProperty.Key, inputProperty.Value);
                    }
                    m_autopassJConfigData.setAutopassJProperties(properties);
                }
                // The group entry is replaced only after every per-feature store and manager has
                // been built, so a failure earlier leaves the previous bean (or no entry) in place
                // through the catch below.
                s_groupInformation[m_autopassGroup] = configBeantemp;
                // Runs after the group entry is stored so the commuter key handling sees the final
                // merged configuration.
                m_autopassJConfigData.commuterSecretKey();
                performFeatureUsageRelatedConfiguration(argAutopassJProperties, configBeantemp);

                performCommuterRelatedConfiguration(argAutopassJProperties, configBeantemp);
            }
            catch (AutopassNException autopassException)
            {
                // On failure the group is restored to the bean it held before this call when that
                // bean already had a license store; otherwise the partly built entry is removed so
                // later lookups of the group return null.
                if (configBean != null)
                {
                    setConfiguration(m_autopassGroup, configBean);
                }
                else
                {
                    s_groupInformation.Remove(m_autopassGroup);
                }
                throw autopassException;
            }
        }

        /// <summary>
        /// Warms up the XML serializers for the license types on a separate thread so the first
        /// license parse does not pay that cost.
        /// </summary>
        public void perormJaxBInitializers()
        {
            new System.Threading.Thread(PerormJaxBInitializers).Start();
        }

        /// <summary>
        /// Runs the client IP initialisers on a separate thread; errors are logged, not thrown.
        /// </summary>
        public void perormIPInitializers()
        {
            new System.Threading.Thread(PerormIPInitializers).Start();
        }

        private void PerormJaxBInitializers()
        {
            try
            {
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(hplicense.LicenseList));
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(APLicenseType));
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(HPLicenseType));
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(RawLicenseType));
            }
            catch (System.Exception e)
            {
                LOG.error("configureAutopassJ=>PerormJaxBInitializers", e.Message);
            }
        }

        private void PerormIPInitializers()
        {
            try
            {
                ClientProperties.performIPInitializers();
            }
            catch (System.Exception e)
            {
                LOG.error("configureAutopassJ=>PerormIPInitializers", e.Message);
            }
        }

        /// <summary>
        /// Configures the Safekeys properties
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performSafeKeyConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                // Convert.ToBoolean is used here while other steps use bool.Parse; both accept
                // only "true" or "false", ignoring case and surrounding spaces.
                overWrite = Convert.ToBoolean(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            // When a copy group exists its keys and certificate are always copied across, whatever
            // overwrite is set to.
            if (m_autopassCopyGroup != null && getConfiguration(m_autopassCopyGroup) != null)
            {
                if (getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().CommonName != null)
                {
                    argConfigurationBean.getAutopassJConfigData().CommonName = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().CommonName;
                }
                if (getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().PublicCertificate != null)
                {
                    argConfigurationBean.getAutopassJConfigData().PublicCertificate = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().PublicCertificate;
                    String commonName = HPCrypto.addPublicKey(getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().PublicCertificate, argConfigurationBean.getAutopassJConfigData().CommonName);
                    argConfigurationBean.getAutopassJConfigData().CommonName = commonName;
                }
                if (getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().SymmetricKey != null)
                {
                    HPCrypto.addSecretkey(getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().SymmetricKey);
                    argConfigurationBean.getAutopassJConfigData().SymmetricKey = getConfiguration(m_autopassCopyGroup).getAutopassJConfigData().SymmetricKey;
                }
            }
            else
            {
                String symmetricKeyValue = argAutopassJProperties.getProperty("autopassn.symmetric.key");
                String publicCertPath = argAutopassJProperties.getProperty("autopassn.public.certificate.path");
                String commonName = argAutopassJProperties.getProperty("autopassn.public.certificate.path");

                if (!StringUtils.isNullOrWhitespace(symmetricKeyValue))
                {
                    // An existing symmetric key is replaced only when overwrite is set.
                    if (StringUtils.isNullOrWhitespace(argConfigurationBean.getAutopassJConfigData().SymmetricKey) || overWrite)
                    {
                        HPCrypto.addSecretkey(symmetricKeyValue);
                        argConfigurationBean.getAutopassJConfigData().SymmetricKey = symmetricKeyValue;
                    }
                }

                if (!StringUtils.isNullOrWhitespace(commonName))
                {
                    if (StringUtils.isNullOrWhitespace(argConfigurationBean.getAutopassJConfigData().CommonName))
                    {
                        argConfigurationBean.getAutopassJConfigData().CommonName = commonName;
                    }
                }

                if (!StringUtils.isNullOrWhitespace(publicCertPath))
                {
                    // The certificate is loaded only once per bean; the opened stream is kept on
                    // the bean and not closed here.
                    if (argConfigurationBean.getAutopassJConfigData().PublicCertificate == null)
                    {
                        if (!FileUtils.checkIfFileExists(publicCertPath))
                        {
                            throw new PathConfigureFailedException(8023, MESSAGES.getFormattedMessage("exception.public.certificate.path.missing", publicCertPath));
                        }

                        FileStream publicCertFileStream = null;
                        try
                        {
                            publicCertFileStream = new FileStream(publicCertPath, FileMode.Open);
                            commonName = HPCrypto.addPublicKey(publicCertFileStream, commonName);
                        }
                        catch (FileNotFoundException ex)
                        {
                            throw new PathConfigureFailedException(8023, ex.Message);
                        }
                        argConfigurationBean.getAutopassJConfigData().PublicCertificate = publicCertFileStream;
                        argConfigurationBean.getAutopassJConfigData().CommonName = commonName;
                    }
                }
            }
        }

        /// <summary>
        /// Configures the Commuter Files
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performCommuterRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(argAutopassJProperties.getProperty("autopassn.pd.file.path"));

            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            List<Feature> floatingFeatures = productDefinitionCache.getFloatingFeatures();

            List<Feature> nonconcurrentfeatures = productDefinitionCache.getTrackerFeatures();

            // Only the exact value "Y" marks a server instance; such a product gets commuter and
            // tracker stores even with no floating or tracker features.
            Int32 isserverinstance = (getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance") != null
                && getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y")) ? 1 : 0;//products with commuted license and no floating features 
            bool bConfigCommuter = (isserverinstance != 0);

            // The floating and explicit-implicit stores are needed for floating or tracker
            // features, or for a server instance; the copy group's stores are shared when present.
            if ((floatingFeatures != null && floatingFeatures.Count > 0) || (nonconcurrentfeatures != null && nonconcurrentfeatures.Count > 0) || bConfigCommuter)
            {
                if ((m_autopassCopyGroup != null) && (getConfiguration(m_autopassCopyGroup) != null) && (getConfiguration(m_autopassCopyGroup).getFloatingLicenseStore() != null))
                {
                    //Real floating and Calculated floating case both.
                    argConfigurationBean.setFloatingLicenseStore(getConfiguration(m_autopassCopyGroup).getFloatingLicenseStore());
                    argConfigurationBean.setExplicitImplicitStore(getConfiguration(m_autopassCopyGroup).getExplicitImplicitStore());
                }
                else
                {
                    //Real floating and Calculated floating case both.
                    if (argConfigurationBean.getFloatingLicenseStore() == null || overWrite)
                    {
                        com.hp.autopassn.core.license.server.LicenseStore lsHolder = new FloatingLicenseStore(m_autopassGroup);
                        ExplicitImplicitStore lsHolder2 = new ExplicitImplicitStoreImpl();
                        lsHolder2.init(m_autopassGroup);
                        argConfigurationBean.setFloatingLicenseStore(lsHolder);
                        argConfigurationBean.setExplicitImplicitStore(lsHolder2);
                    }
                }
            }

            // The commuter store, heartbeat and expiry scheduler apply only to floating features
            // or server instances, not to tracker-only products.
            if ((floatingFeatures != null && floatingFeatures.Count > 0) || bConfigCommuter)//products with commuted license and no floating features 
            {
                if (argConfigurationBean.getCommuterLicenseStore() == null || overWrite)
                {
                    configureCommuterStore(argConfigurationBean);
                }
                //Bug fix KXUS00036845 // try catch added for to generate EXCEPTION_Events during SAAS Initialization
                try
                {
                    CommuterLicenseStore commuterLicenseStore = getConfiguration(m_autopassGroup).getCommuterLicenseStore();
                    // Reading all licenses first prepares the implicit data that feature detection
                    // depends on.
                    commuterLicenseStore.getAllLicenses();//  So that all implicit data is prepared from lic file for further access
                    String productDefinitionPath = argAutopassJProperties.getProperty("autopassn.pd.file.path");
                    LOG.debug("performCommuterRelatedConfiguration", "Start Feature Detected Events for PD "+ productDefinitionPath);
                    if (commuterLicenseStore != null)
                    {
                        commuterLicenseStore.generateFeatureDetectedEvents(productDefinitionPath);
                    }
                    LOG.debug("performCommuterRelatedConfiguration", "End Feature Detected Events for PD " + productDefinitionPath);
                }
                catch (Exception e)
                {
                    // Any failure here, including a null commuter store, is wrapped as error
                    // 10781.
                    throw new com.hp.autopassn.exception.AutopassNException(10781, e.Message);
                }

                // When the copy group owns the floating store, its heartbeat and schedulers are
                // reused, so none are started for this group.
                if (((m_autopassCopyGroup) != null) && (getConfiguration(m_autopassCopyGroup) != null) && (getConfiguration(m_autopassCopyGroup).getFloatingLicenseStore() != null))
                {
                    ;//Do nothing.
                }
                else
                {
                    //m_heartBeatManager must be set as a listener to non-autopassn-daemon-commuted Revoke and Renew if it is not done yet.
                    if (m_heartBeatManager == null)
                    {
                        configureHeartBeat();
                    }
                    else
                    {
                        bool bNewListener = false;
                        // New listener objects are compared with Contains, so they are added only
                        // if AutoRenew and Revoke define equality by group; otherwise they are
                        // added on every call.
                        AutoRenew autoRenewHolder = new AutoRenew(m_autopassGroup);
                        Revoke revokeHolder = new Revoke(m_autopassGroup);
                        if (m_heartBeatManager.getHeartBeatListeners() != null &&
                                    (!m_heartBeatManager.getHeartBeatListeners().Contains(autoRenewHolder)))
                        {
                            m_heartBeatManager.addHeartBeatListener(autoRenewHolder);
                            bNewListener = true;
                        }
                        if (m_heartBeatManager.getHeartBeatListeners() != null &&
                                    (!m_heartBeatManager.getHeartBeatListeners().Contains(revokeHolder)))
                        {
                            m_heartBeatManager.addHeartBeatListener(revokeHolder);
                            bNewListener = true;
                        }
                        // The heartbeat is stopped and restarted only when a listener was actually
                        // added, so the new listeners take effect.
                        if (bNewListener)
                        {
                            // stop also ends a timer that has not ticked yet, so start does not
                            // leave a second timer running.
                            m_heartBeatManager.stop();
                            m_heartBeatManager.start();
                        }
                    }
                    LOG.debug("ConfigurationManager", "After configureHeartBeat");

                    SchedulerStarter starter = getConfiguration(m_autopassGroup).getSchedulerStarter();
                    if (starter != null)
                    {
                        // m_licenseRemovalAfterExpiry is never assigned in this class, so
                        // configureSchedulers runs on every pass through here.
                        if (m_licenseRemovalAfterExpiry == null)
                        {
                            configureSchedulers();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures the Consumable Tracking Store and Consumable Manager
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>

        public void performConsumableRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(argAutopassJProperties.getProperty("autopassn.pd.file.path"));

            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            List<Feature> nonConsumablefeatures = productDefinitionCache.getConsumableFeatures();

            // A consumable store class is loaded only when the pd has consumable features and the
            // datasource type key is present, even as an empty value.
            if (nonConsumablefeatures != null && nonConsumablefeatures.Count > 0

                && argAutopassJProperties.getProperty("autopassn.tracking.store.datasource.type") != null)
            {
                if (!isConsumableTrackingStoreEnabled() || overWrite)
                {
                    performConsumableConfiguration(argAutopassJProperties);
                }
            }

            // Without a configured store, configureConsumableManager falls back to the copy
            // group's manager or a registry-backed store.
            if (nonConsumablefeatures != null && nonConsumablefeatures.Count > 0 && (argConfigurationBean.getConsumableManager() == null || overWrite))
            {
                configureConsumableManager(argConfigurationBean);
            }
        }

        /// <summary>
        /// Configures the Feature Usage Tracking Store and Feature Usage Manager
        /// </summary>
        /// <param name="argAutopassNProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performFeatureUsageRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassNProperties, ConfigurationBean argConfigurationBean)
        {
            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = Convert.ToBoolean(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            if (argAutopassNProperties.getProperty("autopassn.feature.usage.tracking.store.datasource.type") != null)
            {
                if (!isFeatureUsageTrackingStoreEnabled() || overWrite)
                {
                    performFeatureUsageConfiguration(argAutopassNProperties);
                }
            }

            // Unlike the other stores, the feature usage manager is always set up, whether or not
            // the pd has any features.
            if (argConfigurationBean.FeatureUsageManager == null || overWrite)
            {
                configureFeatureUsageManager(argConfigurationBean);
            }
        }

        /// <summary>
        /// Configures the LC and Tracker Tracking Store and its Manager
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performTrackerRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(argAutopassJProperties.getProperty("autopassn.pd.file.path"));

            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            List<Feature> nonConcurrentfeatures = productDefinitionCache.getTrackerFeatures();

            List<Feature> floatingFeatures = productDefinitionCache.getFloatingFeatures();

            if (nonConcurrentfeatures != null && nonConcurrentfeatures.Count > 0

                && argAutopassJProperties.getProperty("autopassn.tracker.tracking.store.datasource.type") != null)
            {
                if (!isLCTrackingStoreEnabled() || overWrite)
                {
                    performTrackerConfiguration(argAutopassJProperties);
                }
            }

            // Tracker features and floating features both need the tracking manager; the second
            // check skips once the first has set it, unless overwrite is on.
            if (nonConcurrentfeatures != null && nonConcurrentfeatures.Count > 0 && (argConfigurationBean.getTrackingManager() == null || overWrite))
            {
                configureTrackingManager(argConfigurationBean);
            }

            if (floatingFeatures != null && floatingFeatures.Count > 0 && (argConfigurationBean.getTrackingManager() == null || overWrite))
            {
                configureTrackingManager(argConfigurationBean);
            }

            Int32 isserverinstance = (getConfiguration(m_autopassGroup).
                getAutopassJConfigData().getValue("autopassn.server.instance") != null
                && getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.server.instance").Equals("Y")) ? 1 : 0;

            bool bConfigTracker = (isserverinstance != 0);

            //products with commuted license and no floating features 
            if (bConfigTracker)
            {
                performTrackerConfiguration(argAutopassJProperties);
                configureTrackingManager(argConfigurationBean);
            }
        }
        /// <summary>
        /// Configures the VUD Tracking Store and VUD Manager
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performVUDRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(argAutopassJProperties.getProperty("autopassn.pd.file.path"));
            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            List<Feature> vudFeatures = productDefinitionCache.getVUDFeatures();

            // The VUD store is loaded only when the pd has VUD features and the datasource type
            // key is present.
            if (vudFeatures != null && vudFeatures.Count > 0

                && argAutopassJProperties.getProperty("autopassn.vud.tracking.store.datasource.type") != null)
            {
                if (!isVUDTrackingStoreEnabled() || overWrite)
                {
                    performVUDConfiguration(argAutopassJProperties);
                }
            }

            if (vudFeatures != null && vudFeatures.Count > 0 && (argConfigurationBean.getVUDManager() == null || overWrite))
            {
                configureVUDManager(argConfigurationBean);
            }
        }

        /// <summary>
        /// Configures the VUH Tracking Store and its Manager
        /// </summary>
        /// <param name="argAutopassNProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performVUHRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassNProperties, ConfigurationBean argConfigurationBean)
        {
            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(argAutopassNProperties.getProperty("autopassn.pd.file.path"));
            //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
            bool overWrite = false;

            if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
            {
                overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
            }

            List<Feature> vuhFeatures = productDefinitionCache.getVUHFeatures();

            if (vuhFeatures != null && vuhFeatures.Count > 0

                && argAutopassNProperties.getProperty("autopassn.vuh.tracking.store.datasource.type") != null)
            {
                if (!isVUHTrackingStoreEnabled() || overWrite)
                {
                    performVUHConfiguration(argAutopassNProperties);
                }
            }

            // The VUH manager falls back to the copy group or a registry store when no VUH store
            // class was loaded.
            if (vuhFeatures != null && vuhFeatures.Count > 0 && (argConfigurationBean.VUHManager == null || overWrite))
            {
                configureVUHManager(argConfigurationBean);
            }
        }

        /// <summary>
        /// Configures Autopass usage persistence, Event Manager
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        /// <param name="pdfPath">
        /// A <code>String</code>, pd file path
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performAutopassUsageRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean, String pdfPath)
        {
            // A new event accessor and usage reporter are created on every call, replacing those
            // already on the bean.
            this.eventAccessor = new EventAccessor(m_autopassGroup, pdfPath, argConfigurationBean.getAutopassEventManager(pdfPath));
            argConfigurationBean.setEventAccessor(pdfPath, this.eventAccessor);
            usageReporter = new AutopassUsageReporter(m_autopassGroup);
            argConfigurationBean.AutopassUsageReporter = usageReporter;
            // The XML product configuration must be built before usage persistence, which reads
            // the external usage class from it.
            if (this.m_autopassJConfigData.UsageDbPersistanceStoreEnabled)
            {
                performXMLProductConfiguration(argAutopassJProperties, argConfigurationBean);
                performUsagePersistenceConfiguration(argAutopassJProperties, argConfigurationBean);
            }
        }

        /// <summary>
        /// This method performs the process of configuring the AutopassEventManager.
        /// </summary>
        /// <param name="argProductDefinitionPath">
        /// A <code>String</code>, the product definition file path.
        /// </param>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        public void performAutopassEventRelatedConfiguration(String argProductDefinitionPath, ConfigurationBean argConfigurationBean)
        {
            LOG.debug("performAutopassEventRelatedConfiguration", "Inside performAutopassEventRelatedConfiguration");
            // With a copy group that has an event manager for this pd, both the manager and its
            // accessor are shared rather than created.
            if (m_autopassCopyGroup != null && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassEventManager(argProductDefinitionPath) != null)
            {
                argConfigurationBean.setAutopassEventManager(getConfiguration(m_autopassCopyGroup).getAutopassEventManager(argProductDefinitionPath), argProductDefinitionPath);
                argConfigurationBean.setEventAccessor(argProductDefinitionPath, getConfiguration(m_autopassCopyGroup).getEventAccessor(argProductDefinitionPath));
            }
            else
            {
                LOG.debug("performAutopassEventRelatedConfiguration", "Inside else performAutopassEventRelatedConfiguration");

                Boolean overWrite = false;

                if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
                {
                    overWrite = Boolean.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
                }

                if (argConfigurationBean.getAutopassEventManager(argProductDefinitionPath) == null || overWrite)
                {
                    AutopassEventManager currAutopassEventManager = new AutopassEventManager(argProductDefinitionPath, m_autopassGroup);
                    argConfigurationBean.setAutopassEventManager(currAutopassEventManager, argProductDefinitionPath);
                }
            }
            LOG.debug("performAutopassEventRelatedConfiguration", "Outside setAutopassEventManager");
        }

        /// <summary>
        /// Configures the VUD Manager
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureVUDManager(ConfigurationBean argConfigurationBean)
        {
            VUDManager manager = null;

            // Three sources in order: a loaded VUD store, the copy group's manager, then a
            // registry-backed store under fixed key paths.
            if (isVUDTrackingStoreEnabled())
            {
                manager = new VUDManager(getVUDTrackingStore(), m_autopassGroup);
            }
            else if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getVUDManager() != null)
            {
                // This path sets the bean directly and leaves manager null, so the final
                // assignment is skipped.
                argConfigurationBean.setVUDManager(getConfiguration(m_autopassCopyGroup).getVUDManager());
            }
            else
            {
                manager = new VUDManager(
                    new RegistryVUDTrackingStoreFactory(m_autopassGroup).createVUDTrackingStore(
                        "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\f769af97f94ecafcf10b3edf3cc569f5e3f42023",
                        "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\j768b0d9825470f23f0974e742b014825b1f8330 "), m_autopassGroup);
            }

            if (manager != null)
            {
                argConfigurationBean.setVUDManager(manager);
            }
        }

        /// <summary>
        /// Configures the VUH Manager
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureVUHManager(ConfigurationBean argConfigurationBean)
        {
            VUHManager manager = null;

            if (isVUHTrackingStoreEnabled())
            {
                manager = new VUHManager(VUHTrackingStore, m_autopassGroup);
            }
            else if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).VUHManager != null)
            {
                argConfigurationBean.VUHManager = getConfiguration(m_autopassCopyGroup).VUHManager;
            }
            else
            {
                manager = new VUHManager(
                    new RegistryVUHTrackingStoreFactory(m_autopassGroup).createVUHTrackingStore(
                        "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\dc7904d9782b86a969e95790e96783fefb4477e6",
                        "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\f63686665f019caa9f0812a891c135f67618c908"), m_autopassGroup);
            }

            if (manager != null)
            {
                argConfigurationBean.VUHManager = manager;
            }
        }

        /// <summary>
        /// Configures the Consumable Manager
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureConsumableManager(ConfigurationBean argConfigurationBean)
        {
            TrackingStore trackingStore = null;
            Boolean isTrackingStoreEnabled = isConsumableTrackingStoreEnabled();
            if (isTrackingStoreEnabled)
            {
                trackingStore = getConsumableTrackingStore();
            }
            else if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getConsumableManager() != null)
            {
                argConfigurationBean.setConsumableManager(getConfiguration(m_autopassCopyGroup).getConsumableManager());
            }
            else
            {
                TrackingStoreFactory factory = new RegistryTrackingStoreFactory(m_autopassGroup);
                trackingStore = factory.createTrackingStore("SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\g7a4de83be6f04d384101c96dd38ac9759dd2c6c",
                    "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\k14ed4222fe329998b1a58475b96015f1457e764", "ConsumableStore",
                    2, "RegistryConsumableTrackingStore",
                    HPCrypto.EncryptionMode.XOR_TYPE2);
                ConsumableManager manager = new ConsumableManager(trackingStore, m_autopassGroup);
                argConfigurationBean.setConsumableManager(manager);
                // Clearing the local stops the code below from building a second manager over the
                // registry store.
                trackingStore = null;
            }
            if (trackingStore != null)
            {
                ConsumableManager argConsumableManager =
                new ConsumableManager(trackingStore, m_autopassGroup);
                argConfigurationBean.setConsumableManager(argConsumableManager);
            }
        }

        /// <summary>
        /// Configures the Feature Usage Manager
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureFeatureUsageManager(ConfigurationBean argConfigurationBean)
        {
            TrackingStore trackingStore = null;
            Boolean isTrackingStoreEnabled = isFeatureUsageTrackingStoreEnabled();
            if (isTrackingStoreEnabled)
            {
                trackingStore = getFeatureUsageTrackingStore();
            }
            else if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).FeatureUsageManager != null)
            {
                argConfigurationBean.FeatureUsageManager = getConfiguration(m_autopassCopyGroup).FeatureUsageManager;
            }
            else
            {
                TrackingStoreFactory factory = new RegistryTrackingStoreFactory(m_autopassGroup);
                trackingStore = factory.createTrackingStore("SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\5e8254f6777f7efde67850462e6a60bbf3c83606",
                    "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\9e454de7ba16958f4a74782d13c5407fd49098d0", "", 1,
                    "", HPCrypto.EncryptionMode.RC4_WITH_IV);
                FeatureUsageManager manager = new FeatureUsageManager(trackingStore, m_autopassGroup);
                argConfigurationBean.FeatureUsageManager = manager;
                // Cleared for the same reason as in configureConsumableManager, so only one
                // manager is built.
                trackingStore = null;
            }
            if (trackingStore != null)
            {
                FeatureUsageManager argFeatureUsageManager =
                new FeatureUsageManager(trackingStore, m_autopassGroup);
                argConfigurationBean.FeatureUsageManager = argFeatureUsageManager;
            }
        }

        /// <summary>
        /// Configures the LC and NonConcurrent Tracking Store and Manager
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureTrackingManager(ConfigurationBean argConfigurationBean)
        {
            TrackerManager lcManager = null;
            Boolean isLCTrackingStoreEnabled = this.isLCTrackingStoreEnabled();
            if (isLCTrackingStoreEnabled)
            {
                lcManager = new TrackerManager(getLCTrackingStore(), m_autopassGroup);
            }
            else if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getTrackingManager() != null)
            {
                argConfigurationBean.setTrackingManager(getConfiguration(m_autopassCopyGroup).getTrackingManager());
            }
            else
            {
                // With no store and no copy group, tracking data is kept in memory only and is
                // lost when the process ends.
                InMemoryTrackingStoreFactory factory = new InMemoryTrackingStoreFactory(m_autopassGroup);
                lcManager = new TrackerManager(factory.createTrackingStore("SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\g7a4de83be6f04d384101c96dd38ac9759dd2c6c",
                        "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\k14ed4222fe329998b1a58475b96015f1457e764", "", 1,
                        "", HPCrypto.EncryptionMode.NONE), m_autopassGroup);
            }
            if (lcManager != null)
            {
                argConfigurationBean.setTrackingManager(lcManager);
            }
        }

        /// <summary>
        /// Configures the Commuter License Store
        /// </summary>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception.
        /// </exception>
        private void configureCommuterStore(ConfigurationBean argConfigurationBean)
        {
            String commuterDSClass = "com.hp.autopassn.core.license.commuter.CommuterTextDataSource";
            String secretKeyClazz = "com.hp.autopassn.core.registry.LicenseTracking";

            CommuterDataSource commuterDataSource = null;
            CommuterSecretKey secretKeyImpl = null;

            try
            {
                // A configured data source class is built with no arguments; the built-in text
                // data source is used only when a commuter license file is set, and gets that
                // file.
                if (null != m_autopassJConfigData.getValue("autopassn.concurrent.license.commuter.datasource.impl"))
                {
                    commuterDSClass = m_autopassJConfigData.getValue("autopassn.concurrent.license.commuter.datasource.impl");

                    commuterDataSource = (CommuterDataSource)Activator.CreateInstance(Type.GetType(commuterDSClass));
                }
                else if (null != getCommuterLicenseFile())
                {
                    commuterDataSource = (CommuterDataSource)Activator.CreateInstance(Type.GetType(commuterDSClass), new object[] { getCommuterLicenseFile() });
                }

                if (null != m_autopassJConfigData.getValue("autopassn.concurrent.license.commuter.secret.key.impl"))
                    secretKeyClazz = m_autopassJConfigData.getValue("autopassn.concurrent.license.commuter.secret.key.impl");

                // With no data source, the copy group's store and key handler are shared; if no
                // copy group is registered this throws and is wrapped as error 10781.
                if (null != commuterDataSource)
                {
                    secretKeyImpl = (CommuterSecretKey)Activator.CreateInstance(Type.GetType(secretKeyClazz));

                    argConfigurationBean.setCommuterLicenseStore(new com.hp.autopassn.core.license.commuter.CommuterLicenseStore(commuterDataSource, secretKeyImpl, m_autopassGroup));
                    argConfigurationBean.setCommuterSecretKeyHandler(secretKeyImpl);
                }
                else
                {
                    argConfigurationBean.setCommuterLicenseStore(getConfiguration(m_autopassCopyGroup).getCommuterLicenseStore());
                    argConfigurationBean.setCommuterSecretKeyHandler(getConfiguration(m_autopassCopyGroup).getCommuterSecretKeyHandler());
                }
            }
            catch (System.Exception e)
            {
                throw new AutopassNException(10781, e.Message);
            }
        }

        /// <summary>
        /// Auxiliary method to instantiate the secret key datasource
        /// </summary>
        /// <returns>A <code>SecretKeyDataSource</code>, handles the secret key associated with AP </returns>
        private SecretKeyDataSource getSecretKeyDataSource()
        {
            String tmpCallbackName = m_autopassJConfigData.getValue("autopassn.secret.key.datasource.impl");
            // With no configured class and a copy group present, null is returned so the caller
            // shares the copy group's secret-key store.
            if (tmpCallbackName == null || tmpCallbackName.Equals(""))
            {
                if (!StringUtils.isNullOrWhitespace(m_autopassCopyGroup) && getConfiguration(m_autopassCopyGroup) != null
                    && getConfiguration(m_autopassCopyGroup).getAutopassJConfigData() != null)
                {
                    return null;
                }
                // Example: with default type "File" this resolves SecretKeyFileDataSource in the
                // SecretKeyAccessor namespace, built with lock size and group.
                tmpCallbackName = typeof(SecretKeyAccessor).Namespace + ".SecretKey"
                        + getDefaultSecretKeyDataSourceType() + "DataSource";
                try
                {
                    return (SecretKeyDataSource)Activator.CreateInstance(Type.GetType(tmpCallbackName), new object[] { getFileLockSize(), m_autopassGroup });
                }
                catch (System.Exception e)
                {
                    throw new SecretKeyStoreException(7019,
                        MESSAGES.getFormattedMessage("exception.seckey.datasource.notfound", tmpCallbackName));
                }
            }
            else
            {
                try
                {
                    return (SecretKeyDataSource)Activator.CreateInstance(Type.GetType(tmpCallbackName));
                }
                catch (System.Exception e)
                {
                    throw new SecretKeyStoreException(7019,
                        MESSAGES.getFormattedMessage("exception.seckey.datasource.notfound", tmpCallbackName));
                }
            }
        }

        /// <summary>
        /// Configures the HeartBeat threads
        /// </summary>
        private void configureHeartBeat()
        {
            if (isHeartBeatEnabled())
            {
                if (m_heartBeatManager == null)
                {
                    // The lock is on the type, not the instance, so all groups serialise here even
                    // though each manager holds its own heartbeat.
                    lock (typeof(ConfigurationManager))
                    {
                        if (m_heartBeatManager == null) // Double-lock to guarantee thread-safety
                        {
                            String heartbeat = m_autopassJConfigData.getValue("autopassn.license.server.heartbeat.frequency");
                            long frequency = StringUtils.getLongValue(heartbeat);
                            System.Net.IWebProxy holder = getConfiguration(m_autopassGroup).getAutopassJConfigData().AutoPassProxy;
                            // A frequency outside 15000 to 300000 (15 seconds to 5 minutes, in
                            // milliseconds) or not set makes the manager use its own default.
                            if (frequency == -1 || frequency < 15000L || frequency > 300000L)
                            {
                                LOG.debug(MethodInfo.GetCurrentMethod().Name, MESSAGES.getMessage("info.heartbeat.frequency.incorrect"));
                                m_heartBeatManager = new HeartBeatManager(licenseServerList, holder, m_autopassGroup);
                            }
                            else
                            {
                                m_heartBeatManager = new HeartBeatManager(licenseServerList, frequency, holder, m_autopassGroup);
                            }
                            // Both listeners are added before start so the first beat already
                            // renews and revokes.
                            m_heartBeatManager.addHeartBeatListener(new AutoRenew(m_autopassGroup));
                            m_heartBeatManager.addHeartBeatListener(new Revoke(m_autopassGroup));
                            m_heartBeatManager.start();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures the required schedulers like LicenseRemovalAfterExpiry
        /// </summary>
        private void configureSchedulers()
        {
            // This takes the process-wide scheduler, not the one stored for the group.
            SchedulerStarter starter = SchedulerStarter.getInstance();
            if (isLicenseRemovalAfterExpiryEnabled())
            {
                LicenseRemovalAfterExpiry licenseRemovalAfterExpiry = new LicenseRemovalAfterExpiry(m_autopassGroup);
                starter.addTask(licenseRemovalAfterExpiry);
            }
        }

        /// <summary>
        /// Configures the client properties
        /// </summary>
        private void configureClientProperties(ProductDefinition productDefinition)
        {
            // Client properties are static, so the first group to configure sets the device and
            // client ids for every group.
            if (s_ClientProperties == null)
            {
                lock (typeof(ConfigurationManager))
                {
                    if (s_ClientProperties == null) // Double-lock to guarantee thread-safety
                    {
                        Dictionary<int, List<String>> properties = new Dictionary<int, List<String>>(); //Added as part of top level commons changes.
                        String ClientContext = m_autopassJConfigData.getValue("autopassn.user.context");

                        String ClientPropertiesTxt = "autopassn.user.context";

                        s_ClientProperties = new ClientProperties(m_autopassJConfigData.getValue("client.device.id"),
                                                                m_autopassJConfigData.getValue("client.unique.id"),
                                                                properties,
                                                                m_autopassJConfigData.getValue("autopassn.client.ip.ipv6"),
                                                                ClientPropertiesTxt,
                                                                ClientContext);
                    }
                }
            }

        }

        /// <summary>
        /// This method does the following:
        /// 1) Loads the product definition
        /// 2) Creates the clock tampering keys when the product definition has clock tampering enabled
        /// </summary>
        /// <param Name="argProductDefinitionMode">
        /// A <code>String</code>, product definition mode registry/file
        /// </param>
        /// <param Name="argProductDefinitionPath">
        /// A <code>String</code>, pd file path
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an enca exception. Encap exceptions are:
        /// 1) InvalidLockRecordException
        /// 2) FileAuthenticationFailedException
        /// 3) XMLStreamErrorException
        /// 4) InvalidDocTypeException
        /// 5) ProductDefinitionParsingFailedException
        /// 6) InvalidProductDefinitionException
        /// 7) DownloadFailedException
        /// 8) ProductDefinitionNotFoundException
        /// 9) ValueAlteredException
        /// 10) VersionCompatibilityException
        /// 11) SubversionParseException
        /// </exception>
        public void setProductContext(String argProductDefinitionMode, String argProductDefinitionPath, String argProductDefinitionCryptoType)
        {
            // The product definition must be added before clock tampering is checked, since the
            // check reads it back from the store.
            s_productDefinitionStore.addProductDefinition(argProductDefinitionMode, argProductDefinitionPath,
                    argProductDefinitionCryptoType, getFileLockSize(), m_autopassJConfigData.getEnableAutoPassCryptoType());
            ClockTamper tamper = getConfiguration(m_autopassGroup).getClockTampering();
            if (tamper.isClockTamperingEanabled(s_productDefinitionStore.getProductDefinition(argProductDefinitionPath)))
            {
                tamper.createClockTamperingKeys();
                LOG.debug("LicenseStore", MESSAGES.getMessage("info.clockTampering.store.created.as.PD.file.used.is.ClockTampering.enabled"));
            }
            else
            {
                LOG.debug("LicenseStore", MESSAGES.getMessage("info.clockTampering.store.not.created.as.PD.file.used.dont.have.ClockTampering.enabled."));
            }
        }

        /// <summary>
        /// This method returns the LicenseDataSource object if LicenseStore is created using LicenseDataSource interface c
        /// called back functionality of AutopassN.
        /// </summary>
        /// <returns>
        /// A <code>LicenseDataSource</code> interface, if LicenseStore is instantiated using LicenseDataSource interface else
        /// returns null.
        /// </returns>
        public LicenseDataSource getCallbackObject()
        {
            return s_callback;
        }

        /// <summary>
        /// Returns the secret key data source.
        /// </summary>
        /// <returns></returns>
        public SecretKeyDataSource getSecKeyCallbackObject()
        {
            return secKey_callback;
        }

        /// <summary>
        /// Returns the license data source scheduler.
        /// </summary>
        /// <returns></returns>
        public LicenseDataSourceScheduler getDatasourceSchedulerObject()
        {
            return s_datasource_scheduler;
        }

        /// <summary>
        /// Returns the secret key scheduler.
        /// </summary>
        /// <returns></returns>
        public SecretKeyScheduler getSecretKeySchedulerObject()
        {
            return s_secretkey_scheduler;
        }

        /// <summary>
        /// This method returns the instance of ProductDefinitionStore class.
        /// </summary>
        /// <returns>
        /// A <code>ProductDefinitionStore</code>, reference to the ProductDefinitionStore class
        /// </returns>
        public static ProductDefinitionStore getProductDefinitionStore()
        {
            return s_productDefinitionStore;
        }

        /// <summary>
        /// This method returns the instance of LicenseStore class.
        /// </summary>
        /// <returns>
        /// A <code>LicenseStore</code>, reference to the LicenseStore class
        /// </returns>
        public LicenseStore getLicenseStore()
        {
            LOG.debug("Inside ConfigurationManeger getLicenseStore","Inside getLicenseStore" + s_licenseStore);
            return s_licenseStore;
        }

        /// <summary>
        /// This method returns the instance of SecretKeyStore class.
        /// </summary>
        /// <returns>
        /// A <code>SecretKeyStore</code>, reference to the SecretKeyStore class
        /// </returns>
        public SecretKeyStore getSecretKeyStore()
        {
            return s_secretKeyStore;
        }

        /// <summary>
        /// This method returns the default product store mode.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, Default product store mode.
        /// </returns>
        public static String getDefaultProductDefinitionMode()
        {
            return DefaultValues.getDefaultProductDefinitionMode();
        }

        /// <summary>
        /// This method returns the default product store Ceypto Type.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, Default product store Ceypto Type.
        /// </returns>
        public static String getDefaultProductDefinitionCryptoType()
        {
            return DefaultValues.getDefaultProductDefinitionCryptoType();
        }

        /// <summary>
        /// This method returns the default secret key datasource file type - (XML/SQL/LDAP)
        /// </summary>
        /// <returns>
        /// A <code>String</code>, Default secret key store file type
        /// </returns>        
        public String getDefaultSecretKeyDataSourceType()
        {
            return DefaultValues.getDefaultSecretKeyDataSourceType();
        }

        /// <summary>
        /// This method returns the value DATA_DIR property which specify the working directory for the application.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, working directory
        /// </returns>
        public String getDataDir()
        {
            return m_autopassJConfigData.getValue("autopassn.data.dir");
        }

        /// <summary>
        /// This method returns the value of the product definition file path property.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, product definition file path
        /// </returns>
        public String getPdFile()
        {
            return m_autopassJConfigData.getValue("autopassn.pd.file.path");
        }

        /// <summary>
        /// This method returns the value of LICENSE_FILE property which specifies the file name for the license store.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, license file name.
        /// </returns>
        public String getLicenseFile()
        {
            return m_autopassJConfigData.getValue("autopassn.license.file");
        }

        /// <summary>
        /// Method to get default client type.
        /// </summary>
        /// <returns></returns>
        public String getDefaultClientType()
        {
            return DefaultValues.getDefaultClientType();
        }

        /// <summary>
        /// Method to get the client type.
        /// </summary>
        /// <returns></returns>
        public String getClientType()
        {
            return m_autopassJConfigData.getValue("autopassn.client.type");
        }

        /// <summary>
        /// Method to check whether it is client or AP
        /// </summary>
        /// <returns></returns>
        public Boolean isClient()
        {
            String argClientType = getClientType();
            Boolean isClient = true;
            // A missing client type, or one equal to the default ignoring case, means this is not
            // a client.
            if (StringUtils.isNullOrWhitespace(argClientType)
                        || argClientType.ToLower().Equals(getDefaultClientType().ToLower()))
            {
                isClient = false;
            }

            return isClient;
        }

        /// <summary>
        /// This method returns "Y" or "N" depending on whether the 'allow.apsc.license.key' property is set
        /// in autopass_j.properties.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, represents whether the allow.apsc.license.key property is set or not
        /// </returns>
        public Boolean allowAPSCLickeys()
        {
            String allowAPSCLicKeys = m_autopassJConfigData.getValue("autopassn.allow.apsc.license.key");
            bool license = false;

            // Only "Y" in any case enables the keys; anything else, including a missing value,
            // disables them.
            if (allowAPSCLicKeys == null || allowAPSCLicKeys.ToUpper().Equals("N"))
            {
                license = false;
            }
            else if (allowAPSCLicKeys.ToUpper().Equals("Y"))
            {
                license = true;
            }
            return license;
        }

        /// <summary>
        /// This method returns "Y" or "N" depending on whether the 'com.hp.autopass.auto.detect' property is set
        /// in autopass_j.properties.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, represents whether the com.hp.autopass.auto.detect property is set or not
        /// </returns>
        public Boolean autoDetect()
        {
            String autoDetectFlag = m_autopassJConfigData.getValue("com.hp.autopass.auto.detect");

            return (autoDetectFlag != null && autoDetectFlag.ToUpper().Equals("Y"));
        }

        /// <summary>
        /// This method returns the cloud specific properties.
        /// </summary>
        /// <returns>
        /// A <code>Properties </code>, Cloud properties set in autopass_j.properties with
        /// Cloud specific prefix "com.hp.autopass.cloud"
        /// </returns>
        public static com.hp.autopassn.common.util.Properties getCloudProperties(com.hp.autopassn.common.util.Properties argProperties)
        {
            com.hp.autopassn.common.util.Properties cloudProps = new com.hp.autopassn.common.util.Properties();
            List<String> propList = argProperties.propertiesName();
            if (propList != null && propList.Count > 0)
            {
                foreach (String key in propList)
                {
                    if (key.StartsWith("com.hp.autopass.cloud"))
                    {
                        cloudProps.put(key, argProperties.getProperty(key));
                    }
                }
            }
            return cloudProps;
        }

        /// <summary>
        /// Returns the bill on line license file.
        /// </summary>
        /// <returns>returns the bill on line lisense file </returns>
        public String getBLLicenseFile()
        {
            return m_autopassJConfigData.getValue("autopassn.license.bl.file");
        }

        /// <summary>
        /// This method returns the value of the LOG_DIR property that specifies the directory where the log file is created.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, Log directory path
        /// </returns>
        public String getLogDir()
        {
            return m_autopassJConfigData.getValue("autopassn.log.dir");
        }

        /// <summary>
        /// This method returns the value of the autopass_j.properties that gets overrided by values in config file({AUTOPASS_DIR}/sinfo/config/autopass_j.properties).
        /// </summary>
        /// <returns>
        /// A <code>Properties</code>, consolidated configuration
        /// </returns>
        public com.hp.autopassn.common.util.Properties getAutopassJProperties()
        {
            return m_autopassJConfigData.getAutopassJProperties();
        }

        /// <summary>
        /// Returns the commuter license file.
        /// </summary>
        /// <returns></returns>
        public String getCommuterLicenseFile()
        {
            return m_autopassJConfigData.getValue("autopassn.commuter.license.file");
        }

        /// <summary>
        /// This method returns the value of ENABLE_AUTO_RENEW property in autopass_j.properties.
        /// ENABLE_AUTO_RENEW indicates whether NextLicensedPoints can be auto renewed. If value is "ON"
        /// auto renewing is enabled else disabled.
        /// </summary>
        /// <returns>
        /// A <code>bool</code> represents whether autor renewing is enabled or not.
        /// </returns> 
        public Boolean isAutoRenewEnabled()
        {
            string autorenew = m_autopassJConfigData.getValue("autopassn.concurrent.license.auto.renew");
            Boolean license = false;

            // Only "ON" in any case enables auto renew; unknown values count as off.
            if ((autorenew == null) || autorenew.ToUpper().Equals("OFF"))
            {
                license = false;
            }
            else if (autorenew.ToUpper().Equals("ON"))
            {
                license = true;
            }
            return license;
        }

        /// <summary>
        /// This method returns the value of LICENSE_REMOVAL_AFTER_EXPIRY in autopass_j.properties.
        /// LICENSE_REMOVAL_AFTER_EXPIRY indicates whether the LOCKINFO has to be deleted once it is
        /// license and the further features are implicitly consumed. If the value is "OFF", this
        /// delection will not happen else it will.
        /// </summary>
        /// <returns>
        /// A <code>boolean</code>, represents whether LOCKINFO can be deleted once it is expired.
        /// </returns> 
        public Boolean isLicenseRemovalAfterExpiryEnabled()
        {
            string licenseremoveafterexpiry = m_autopassJConfigData.getValue("autopassn.license.client.licenseremovalafterexpiry");
            Boolean license = true;
            // Removal is on unless the value is exactly "OFF" in any case.
            if (licenseremoveafterexpiry == null)
            {
                license = true;
            }
            else if (licenseremoveafterexpiry.ToUpper().Equals("OFF"))
            {
                license = false;
            }
            return license;
        }

        /// <summary>
        /// This method returns the value of ENABLE_HEARTBEAT property in autopass_j.properties.
        /// The heartbeat is enabled when the value is missing or "ON".
        /// </summary>
        /// <returns>
        /// A <code>boolean</code> represents whether heart beat flag is enabled or not.
        /// </returns>
        public Boolean isHeartBeatEnabled()
        {
            string heartbeat = m_autopassJConfigData.getValue("autopassn.concurrent.license.heartbeat");
            Boolean license = false;

            // The heartbeat runs when the key is missing or "ON"; any other value disables it.
            if (heartbeat == null)
            {
                license = true;
            }
            else if (heartbeat.ToUpper().Equals("ON"))
            {
                license = true;
            }
            return license;
        }

        /// <summary>
        /// This method returns the integer value of RENEW_TIME property in autopass_j.properties.
        /// RENEW_TIME indicates how frequently the renew thread should run to check for NextLicensedPoints to be
        /// renewed. The value of the property represents the number of days.
        /// </summary>
        /// <returns>
        /// A <code>int</code>, represents how frequently the renew thread should run
        /// </returns>
        ///
        public int getAutoRenewalTime()
        {
            return StringUtils.getIntegerValue(m_autopassJConfigData.getValue("autopassn.concurrent.license.auto.renew.time"));
        }

        /// <summary>
        /// This method returns the version for the properties and pd files.
        /// </summary>
        /// <returns>
        /// A <code>Version</code> the dot seperated version value
        /// </returns>
        public static Version getVersion()
        {
            return m_version;
        }

        /// <summary>
        /// This method sets the version.
        /// </summary>
        /// <param Name="version">
        /// A <code> Version </code>, the dot seperated version value
        /// </param>
        public static void setVersion(Version version)
        {
            m_version = version;
        }

        /// <summary>
        /// This method returns the HeartBeatManager
        /// </summary>
        /// <returns>
        /// A <code>HeartBeatManager </code>
        /// </returns>
        public HeartBeatManager getHeartBeatManager()
        {
            return m_heartBeatManager;
        }

        /// <summary>
        /// Returns the client props. that will be used for client licensing
        /// </summary>
        /// <returns>
        /// A <code> Properties </code>, properties for client
        /// </returns>
        public ClientProperties getClientProperties()
        {
            return s_ClientProperties;
        }

        /// <summary>
        /// Returns the client props. that will be used for client licensing
        /// </summary>
        /// <returns>
        /// A <code> Properties </code>, properties for client
        /// </returns>
        public com.hp.autopassn.common.interfaces.Properties getClientProperties(Dictionary<int, List<String>> properties)
        {
            return s_ClientProperties.getProperties(properties);
        }

        /// <summary>
        /// Returns the client props. that will be used for client licensing
        /// </summary>
        /// <returns>
        /// A <code> Properties </code>, properties for client
        /// </returns>
        public com.hp.autopassn.common.interfaces.Properties getContextCustomProperties()
        {
            return s_ClientProperties.getContextCustomPropertiesWithClientId();
        }
        /// <summary>
        /// This method stops the scheduler and clears the stores associated with AP. Should be called on app exit
        /// </summary>
        public void shutdown()
        {
            // The copy group's scheduler is preferred; getConfiguration returns null for an
            // unregistered copy group, which would throw here.
            if (m_autopassCopyGroup != null && m_autopassCopyGroup.Length != 0
                        && getConfiguration(m_autopassCopyGroup).getSchedulerStarter() != null)
            {
                //use schedulerstarter assigned to copygroup
                getConfiguration(m_autopassCopyGroup).getSchedulerStarter().shutdown();
            }
            else if (getConfiguration(m_autopassGroup).getSchedulerStarter() != null)
            {
                getConfiguration(m_autopassGroup).getSchedulerStarter().shutdown();
            }
            // The event queue is shut down for the whole process, and the connector flag is
            // cleared so a later configure can set it up again.
            EventQueueManager.shutDown();
			//[LCConnector]Reset related parameters.
            isConnectorConfigured = false;
        }

        /// <summary>
        /// This method used to set license server fallback order Parallel or Sequence.
        /// </summary>
        /// <param Name="argSequence">
        /// A <code>Enum</code>, license server fallback order
        /// </param>
        public void setFallbackOrder(Enum argSequence)
        {
            m_sequence = argSequence;
        }

        /// <summary>
        /// This method returns the value of fallbackorder
        /// </summary>
        /// <returns>
        /// A <code>Enum</code>, license server fallback order
        /// </returns>
        public Enum getFallbackOrder()
        {
            return m_sequence;
        }

        /// <summary>
        /// Gets the backup file path
        /// </summary>
        /// <returns>
        /// A <code>String</code>, file path within the _atl log pth where the base data files are copied.
        /// </returns>
        public String getBackupFile()
        {
            return m_autopassJConfigData.getValue("autopassn.backup.file");
        }

        /// <summary>
        /// Gets the http proxy file
        /// </summary>
        /// <returns>
        /// A <code>String</code>, file path within the _atl log pth where the http proxy details in the form (host=direct/proxyhost:port)
        /// </returns>
        public String getHttpProxyFile()
        {
            return m_autopassJConfigData.getValue("autopassn.http.proxy.file");
        }

        /// <summary>
        /// Gets the cluster ip
        /// </summary>
        /// <returns>
        /// A <code>String</code>, 
        /// </returns>
        public String getClusterIP()
        {
            return m_autopassJConfigData.getValue("autopassn.cluster.ip");
        }

        /// <summary>
        /// Gets the default language code.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, 
        /// </returns>
        public String getAutopassJDefaultLanguageCode()
        {
            return DefaultValues.DefaultLanguageCode;
        }

        /// <summary>
        /// Gets the default country code
        /// </summary>
        /// <returns>
        /// A <code>String</code>, 
        /// </returns>
        public String getAutopassJDefaultCountryCode()
        {
            return DefaultValues.DefaultCountryCode;
        }

        /// <summary>
        /// Returns the current culture.
        /// </summary>
        public CultureInfo getSystemLocale()
        {
            return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Gets the default locale
        /// </summary>
        /// <returns>
        /// A <code>String</code>, 
        /// </returns>
        public String getAutopassJDefaultLocale()
        {
            return DefaultValues.AutopassJDefaultLocale;
        }

        /// <summary>
        /// Gets the user configured locale
        /// </summary>
        /// <returns>
        /// A <code>String</code>, 
        /// </returns>        
        public String getUserLocale()
        {
            return m_autopassJConfigData.getUserDefinedLocale();
        }

        /// <summary>
        /// This method returns the value of PROP_AUTOPASS_LS_DATASOURCE_TYPE property which sepcifies the default
        /// license store mode "file" or "registry" or "sql"
        /// </summary>
        /// <returns>
        /// A <code>String</code>, registry or file mode
        /// </returns>
        public String getLicenseDataSourceType()
        {
            String licenseType = m_autopassJConfigData.getValue("autopassn.license.datasource.type");
            if (StringUtils.isNullOrWhitespace(licenseType))
            {
                licenseType = getDefaultLicenseDataSourceType();
            }
            return licenseType;
        }

        /// <summary>
        /// Gets the default LS Datasource type set in DefaultValues
        /// </summary>        
        /// <returns>
        /// A <code>String</code>, default LS data source type
        /// </returns>
        public static String getDefaultLicenseDataSourceType()
        {
            return DefaultValues.getDefaultLicenseDataSourceType();
        }

        /// <summary>
        /// Gets the configured license crypto type, or the default one when it is not configured.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, license crypto type
        /// </returns>
        public String getLicenseCryptoType()
        {
            String cryptoType = m_autopassJConfigData.getValue("autopassn.license.crypto.type");
            if (StringUtils.isNullOrWhitespace(cryptoType))
            {
                cryptoType = getDefaultLicenseCryptoType();
            }
            return cryptoType;
        }

        /// <summary>
        /// Gets the default license crypto type set in DefaultValues
        /// </summary>
        /// <returns>
        /// A <code>String</code>, default license crypto type
        /// </returns>
        public String getDefaultLicenseCryptoType()
        {
            return DefaultValues.getDefaultLicenseCryptoType();
        }

        /// <summary>
        /// Gets the default TrackingStore Datasource type set in DefaultValues
        /// </summary>        
        /// <returns>
        /// A <code>String</code>, default tracking store data source type
        /// </returns>
        public String getDefaultTrackingStoreSourceType()
        {
            return DefaultValues.getDefaultTrackingStoreSourceType();
        }

        /// <summary>
        /// Gets the default floating store Datasource type set in DefaultValues
        /// </summary>        
        /// <returns>
        /// A <code>String</code>, default floating store data source type
        /// </returns>
        public static String getDefaultFloatingStoreSourceType()
        {
            return DefaultValues.getDefaultFloatingStoreSourceType();
        }

        /// <summary>
        /// Gets the default LC tracking store Datasource type set in DefaultValues
        /// </summary>
        /// <returns>
        /// A <code>String</code>, default LC tracking store data source type
        /// </returns>
        public String getDefaultLCTrackingStoreSourceType()
        {
            String lcTrackerType = DefaultValues.getDefaultLCTrackingStoreSourceType();
            return lcTrackerType;
        }

        /// <summary>
        /// This method returns the value of CALLBACK property specifying that the callback has been set to either true or false
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>               
        public Boolean isCallBackEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.callback.enable.flag")));
        }

        /// <summary>
        /// This method returns the value of SECKEY_CALLBACK property specifying that the seckey callback has been set to either true or false
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>               
        public Boolean isSecKeyCallBackEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.seckey.callback.enable.flag")));
        }

        /// <summary>
        /// This method returns the License Server URL.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, License Server URL
        /// </returns>
        public String getLicenseServerURLName()
        {
            String serverName = m_autopassJConfigData.getValue("autopassn.license.server.url");
            if (StringUtils.isNullOrWhitespace(serverName))
            {
                serverName = getDefaultLicenseServerURLName();
            }

            return serverName;
        }

        /// <summary>
        /// This method returns the default License Server URL. 
        /// </summary>
        /// <returns>
        /// A <code>String</code>, the Default License Server URL
        /// </returns>
        public String getDefaultLicenseServerURLName()
        {
            return DefaultValues.getDefaultLicenseServerURLName();
        }

        /// <summary>
        /// Gets the crypto type being used for storing Secret Keys
        /// </summary>
        /// <returns>
        /// A <code>String</code>, the secret key crypto type
        /// </returns>
        public String getDefaultSecretKeyCryptoType()
        {
            return DefaultValues.getDefaultLicenseCryptoType();
        }

        /// <summary>
        /// This method returns true if the LICENSE_STORE_SCHEDULER property setting is true else false.
        /// </summary>
        /// <returns>
        /// A <code> bool </code> value true or false
        /// </returns>
        public Boolean isLicenseStoreSchedulerEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.enable.license.store.scheduler.flag")));
        }
        /// <summary>
        /// This method returns true if the SECRET_KEY_SCHEDULER property setting is true else false.
        /// </summary>
        /// <returns>
        /// A <code> bool </code> value true or false
        /// </returns>
        public Boolean isSecretKeySchedulerEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.enable.secret.key.store.scheduler.flag")));
        }
        /// <summary>
        /// This method returns true if the ENABLE_VUD_TRACKING_STORE flag in autopass_j.properties
        /// is set to true, else false.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>       
        public Boolean isVUDTrackingStoreEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.vud.tracking.store")));
        }

        /// <summary>
        /// This method returns true if the VUH tracking store flag is set to true, else false.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>
        public Boolean isVUHTrackingStoreEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.vuh.tracking.store")));
        }

        /// <summary>
        /// This method returns true if the ENABLE_CONSUMABLE_TRACKING_STORE flag in autopass_j.properties
        /// is set to true, else false.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>
        public Boolean isConsumableTrackingStoreEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.consumable.tracking.store")));
        }

        /// <summary>
        /// This method returns true if the feature usage tracking store flag is set to true, else false.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>
        public Boolean isFeatureUsageTrackingStoreEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.feature.usage.tracking.store")));
        }

        /// <summary>
        /// This method returns true if the ENABLE_LC_TRACKING_STORE flag in autopass_j.properties
        /// is set to true, else false.
        /// </summary>
        /// <returns>
        /// A <code>bool</code>, true or false
        /// </returns>
        public Boolean isLCTrackingStoreEnabled()
        {
            return (StringUtils.getBoolean(m_autopassJConfigData.getValue("autopassn.tracker.tracking.store")));
        }

        /// <summary>
        /// This method returns the license store scheduler time value in seconds. If the configured value is
        /// missing or below the default, the default delay is used.
        /// </summary>
        /// <returns>
        /// A <code>long</code>, license store scheduler value in seconds
        /// </returns>
        public long getLicenseStoreSchedulerDelay()
        {
            long sec = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.license.store.scheduler.delay.second"));
            // A value of -1 (unset or unparsable) or below the default is raised to the default,
            // so the default is the minimum delay.
            if (sec == -1 || sec < DefaultValues.getLicenseStoreSchedulerDefaultDelay())
            {
                sec = DefaultValues.getLicenseStoreSchedulerDefaultDelay();
            }
            return sec;
        }

        /// <summary>
        /// This method returns the secret key store scheduler time value in seconds. If the configured value is
        /// not between zero and one day, the default delay is used.
        /// </summary>
        /// <returns>
        /// A <code>long</code>, secret key store scheduler value in seconds
        /// </returns>
        public long getSecretKeyStoreSchedulerDelay()
        {
            long sec = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.secret.key.store.scheduler.delay.second"));
            // Only 1 to 86399 seconds is kept; zero, negatives and a full day or more fall back to
            // the default.
            if (sec <= 0 || sec >= 86400) //1day (1*24*60*60  seconds)
            {
                sec = DefaultValues.getSecretKeyStoreSchedulerDefaultDelay();
            }
            return sec;
        }

        public long getFileLockSize()
        {
            long lockSize = StringUtils.getLongValue(m_autopassJConfigData.getValue("autopassn.file.lock.size"));
            // Zero, negative or unparsable sizes fall back to the default.
            if (!(lockSize > 0))
            {
                lockSize = DefaultValues.getDefaultFileLockSize();
            }
            return lockSize;
        }

        /// <summary>
        /// This method returns the value of the tracking store datasource type property, or the default
        /// </summary>
        /// <returns>
        /// A <code>String</code>, registry or file mode
        /// </returns>
        public String getTrackingStoreSourceType()
        {
            String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.tracking.store.datasource.type");
            if (StringUtils.isNullOrWhitespace(trackingsourcetype))
            {
                trackingsourcetype = getDefaultTrackingStoreSourceType();
            }
            return trackingsourcetype;
        }

        /// <summary>
        /// This method returns the value of the tracking store datasource type property, or the default
        /// </summary>
        /// <returns>
        /// A <code>String</code>, registry or file mode
        /// </returns>
        public String getFloatingStoreSourceType()
        {
            String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.tracking.store.datasource.type");
            if (StringUtils.isNullOrWhitespace(trackingsourcetype))
            {
                trackingsourcetype = getDefaultTrackingStoreSourceType();
            }
            return trackingsourcetype;
        }

        /// <summary>
        /// This method returns the value of PROP_AUTOPASS_VUD_TRACKINGSTORE_TYPE property which sepcifies the default
        /// license store mode "file" or "registry" or "sql"
        /// </summary>
        /// <returns>
        /// A <code>String</code>, registry or file mode
        /// </returns>
        public String getVUDTrackingStoreSourceType()
        {
            String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.vud.tracking.store.datasource.type");
            if (StringUtils.isNullOrWhitespace(trackingsourcetype))
            {
                trackingsourcetype = getDefaultTrackingStoreSourceType();
            }
            return trackingsourcetype;
        }

        /// <summary>
        /// This method returns the value of PROP_AUTOPASS_LC_TRACKING_STORE_TYPE property which sepcifies the default
        /// license store mode "file" or "registry" or "sql"
        /// </summary>
        /// <returns>
        /// A <code>String</code>, registry or file mode
        /// </returns>
        public String getLCTrackingStoreSourceType()
        {
            String trackingsourcetype = m_autopassJConfigData.getValue("autopassn.tracker.tracking.store.datasource.type");
            if (StringUtils.isNullOrWhitespace(trackingsourcetype))
            {
                trackingsourcetype = getDefaultLCTrackingStoreSourceType();
            }
            return trackingsourcetype;
        }

        /// <summary>
        /// Gets the configured VUD tracking store.
        /// </summary>
        /// <returns>
        /// A <code>VUDTrackingStore</code>, the VUD tracking store
        /// </returns>
        public VUDTrackingStore getVUDTrackingStore()
        {
            return vudTrackingStore;
        }

        /// <summary>
        /// Gets the configured consumable tracking store.
        /// </summary>
        /// <returns>
        /// A <code>TrackingStore</code>, the consumable tracking store
        /// </returns>
        public TrackingStore getConsumableTrackingStore()
        {
            return consumableTrackingStore;
        }

        public TrackingStore getFeatureUsageTrackingStore()
        {
            return featureUsageTrackingStore;
        }

        /// <summary>
        /// Gets the configured LC tracking store.
        /// </summary>
        /// <returns>
        /// A <code>TrackingStore</code>, the LC tracking store
        /// </returns>
        public TrackingStore getLCTrackingStore()
        {
            return lcTrackingStore;
        }

        /// <summary>
        /// This method loads the configured consumable tracking store class dynamically using reflection.
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code> Properties </code>, which will hold autopass configuration data
        /// </param>
        private void performConsumableConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            String trackingStoreClassName = argAutopassJProperties.getProperty("autopassn.tracking.store.datasource.type");
            if (trackingStoreClassName != null)
            {
                Type trackingStoreClass = null;
                try
                {
                    // Type.GetType returns null for an unknown name rather than throwing, so the
                    // null check below handles the common case.
                    trackingStoreClass = Type.GetType(trackingStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.consumable.tracking.store.access", e.Message, trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                if (trackingStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.consumable.tracking.store.not.found", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                // GetInterface matches by simple name, so any interface called TrackingStore
                // passes, whatever its namespace.
                Type cls = (Type)trackingStoreClass.GetInterface("TrackingStore");
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.consumable.tracking.store.interface.not.implemented", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                else
                {
                    try
                    {
                        consumableTrackingStore = (TrackingStore)Activator.CreateInstance(trackingStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.consumable.tracking.store.instance.creation.error", e.Message, trackingStoreClassName);
                        LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                        throw new AutopassNException(5812, exceptionMessage);
                    }
                }
                // The enable flag is written only after the store was built, so callers that read
                // it know the field is set.
                m_autopassJConfigData.setValue("autopassn.consumable.tracking.store", "true");
            }
            else
            {
                m_autopassJConfigData.setValue("autopassn.consumable.tracking.store", "false");
            }
        }

        /// <summary>
        /// This method loads the configured feature usage tracking store class dynamically using reflection.
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code> Properties </code>, which will hold autopass configuration data
        /// </param>
        private void performFeatureUsageConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            String trackingStoreClassName = argAutopassJProperties.getProperty("autopassn.feature.usage.tracking.store.datasource.type");
            if (trackingStoreClassName != null)
            {
                Type trackingStoreClass = null;
                try
                {
                    trackingStoreClass = Type.GetType(trackingStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.feature.usage.tracking.store.access", e.Message, trackingStoreClassName);
                    LOG.error("ConfigurationManager.performFeatureUsageConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                if (trackingStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.feature.usage.tracking.store.not.found", trackingStoreClassName);
                    LOG.error("ConfigurationManager.performFeatureUsageConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                Type cls = (Type)trackingStoreClass.GetInterface("TrackingStore");
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.feature.usage.tracking.store.interface.not.implemented", trackingStoreClassName);
                    LOG.error("ConfigurationManager.performFeatureUsageConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(5812, exceptionMessage);
                }
                else
                {
                    try
                    {
                        featureUsageTrackingStore = (TrackingStore)Activator.CreateInstance(trackingStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.feature.usage.tracking.store.instance.creation.error", e.Message, trackingStoreClassName);
                        LOG.error("ConfigurationManager.performFeatureUsageConfiguration(...)", exceptionMessage);
                        throw new AutopassNException(5812, exceptionMessage);
                    }
                }
                m_autopassJConfigData.setValue("autopassn.feature.usage.tracking.store", "true");
            }
            else
            {
                m_autopassJConfigData.setValue("autopassn.feature.usage.tracking.store", "false");
            }
        }

        /// <summary>
        /// This method loads the configured VUD tracking store class dynamically using reflection.
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code> Properties </code>, which will hold autopass configuration data
        /// </param>
        private void performVUDConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            String trackingStoreClassName = argAutopassJProperties.getProperty("autopassn.vud.tracking.store.datasource.type");
            if (trackingStoreClassName != null)
            {
                Type trackingStoreClass = null;
                try
                {
                    trackingStoreClass = Type.GetType(trackingStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.vud.tracking.store.access", e.Message, trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5811, exceptionMessage);
                }
                if (trackingStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.vud.tracking.store.not.found", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5811, exceptionMessage);
                }
                Type cls = (Type)trackingStoreClass.GetInterface("VUDTrackingStore");
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.vud.tracking.store.interface.not.implemented", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5811, exceptionMessage);
                }
                else
                {
                    try
                    {
                        vudTrackingStore = (VUDTrackingStore)Activator.CreateInstance(trackingStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.vud.tracking.store.instance.creation.error", e.Message, trackingStoreClassName);
                        LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                        throw new AutopassNException(5811, exceptionMessage);
                    }
                }
                m_autopassJConfigData.setValue("autopassn.vud.tracking.store", "true");
            }
            else
            {
                m_autopassJConfigData.setValue("autopassn.vud.tracking.store", "false");
            }
        }

        /// <summary>
        /// This method loads the configured VUH tracking store class dynamically using reflection.
        /// </summary>
        /// <param Name="argAutopassNProperties">
        /// A <code> Properties </code>, which will hold autopass configuration data
        /// </param>
        private void performVUHConfiguration(com.hp.autopassn.common.util.Properties argAutopassNProperties)
        {
            String trackingStoreClassName = argAutopassNProperties.getProperty("autopassn.vuh.tracking.store.datasource.type");
            if (trackingStoreClassName != null)
            {
                Type trackingStoreClass = null;
                try
                {
                    trackingStoreClass = Type.GetType(trackingStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                        "exception.config.vuh.tracking.store.access", e.Message, trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5815, exceptionMessage);
                }
                if (trackingStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                        "exception.config.vuh.tracking.store.not.found", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5815, exceptionMessage);
                }
                Type cls = (Type)trackingStoreClass.GetInterface("IVUHTrackingStore");
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                        "exception.config.vuh.tracking.store.interface.not.implemented", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5815, exceptionMessage);
                }
                else
                {
                    try
                    {
                        vuhTrackingStore = (IVUHTrackingStore)Activator.CreateInstance(trackingStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.vuh.tracking.store.instance.creation.error", e.Message, trackingStoreClassName);
                        LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                        throw new AutopassNException(5815, exceptionMessage);
                    }
                }
                m_autopassJConfigData.setValue("autopassn.vuh.tracking.store", "true");
            }
            else
            {
                m_autopassJConfigData.setValue("autopassn.vuh.tracking.store", "false");
            }
        }

        /// <summary>
        /// This method loads the configured tracker tracking store class dynamically using reflection.
        /// </summary>
        /// <param Name="argAutopassJProperties">
        /// A <code> Properties </code>, which will hold autopass configuration data
        /// </param>
        private void performTrackerConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            String trackingStoreClassName = argAutopassJProperties.getProperty("autopassn.tracker.tracking.store.datasource.type");
            if (trackingStoreClassName != null)
            {
                Type trackingStoreClass = null;
                try
                {
                    trackingStoreClass = Type.GetType(trackingStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.tracker.tracking.store.access", e.Message, trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5814, exceptionMessage);
                }
                if (trackingStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.tracker.tracking.store.not.found", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5814, exceptionMessage);
                }
                Type cls = (Type)trackingStoreClass.GetInterface("TrackingStore");
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.tracker.tracking.store.interface.not.implemented", trackingStoreClassName);
                    LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                    throw new AutopassNException(5814, exceptionMessage);
                }
                else
                {
                    try
                    {
                        lcTrackingStore = (TrackingStore)Activator.CreateInstance(trackingStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.tracker.tracking.store.instance.creation.error", e.Message, trackingStoreClassName);
                        LOG.error(CLASS + "." + MethodBase.GetCurrentMethod().Name, exceptionMessage);
                        throw new AutopassNException(5814, exceptionMessage);
                    }
                }
                m_autopassJConfigData.setValue("autopassn.tracker.tracking.store", "true");
            }
            else
            {
                m_autopassJConfigData.setValue("autopassn.tracker.tracking.store", "false");
            }
        }

        /// <summary>
        /// The getter for the HTTP proxy where the entries are in the form "autopass.proxy.host=defined/direct".
        /// </summary>
        /// <returns>
        /// A <code>IWebProxy</code>,  access to the HTTP proxy
        /// </returns>
        public IWebProxy getProxy()
        {
            return m_proxy;
        }

        /// <summary>
        /// The setter for the HTTP proxy where the entries are in the form "autopass.proxy.host=direct/definedhost".
        /// </summary>
        /// <returns>
        /// None
        /// </returns>
        /// <param Name="argProxy">
        /// A <code>IWebProxy </code>, which will hold proxy entries
        /// </param>
        public void setProxy(IWebProxy argProxy)
        {
            m_proxy = argProxy;
            if (m_heartBeatManager != null)
            {
                m_heartBeatManager.setProxy(m_proxy);
            }
        }

        /// <summary>
        /// This method performs the process of configuring the Autopass XML Product Definition Store.
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        private void performXMLProductConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getXMLProductConfigurationManager() != null)
            {
                argConfigurationBean.setXMLProductConfigurationManager(getConfiguration(m_autopassCopyGroup).getXMLProductConfigurationManager());
            }
            else
            {
                //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
                bool overWrite = false;

                if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
                {
                    overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
                }

                if (argConfigurationBean.getXMLProductConfigurationManager() == null || overWrite)
                {
                    XMLProductConfiguration xmlProductStore = computeXMLProductConfigurationStore(argAutopassJProperties);
                    XMLProductConfigurationManager xmlProductConfigurationManager = new XMLProductConfigurationManager(xmlProductStore, m_autopassGroup);
                    argConfigurationBean.setXMLProductConfigurationManager(xmlProductConfigurationManager);
                }
            }
        }

        /// <summary>
        /// This method performs the process that determines the xml product configuration store.
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        private XMLProductConfiguration computeXMLProductConfigurationStore(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            XMLProductConfiguration xmlProductStore = null;
            String xmlProductConfigurationStoreClassName = argAutopassJProperties.getProperty("autopassn.xml.product.configuration.datasource.type");
            if (xmlProductConfigurationStoreClassName != null)
            {
                Type xmlProductConfigurationStoreClass = null;
                try
                {
                    xmlProductConfigurationStoreClass = Type.GetType(xmlProductConfigurationStoreClassName);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.xml.product.configuration.store.access", e.Message, xmlProductConfigurationStoreClassName);
                    LOG.error("ConfigurationManager.performXMLProductConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(14506, exceptionMessage);
                }
                if (xmlProductConfigurationStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.xml.product.configuration.store.not.found", xmlProductConfigurationStoreClassName);
                    LOG.error("ConfigurationManager.performXMLProductConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(14506, exceptionMessage);
                }

                Type[] interfaces = xmlProductConfigurationStoreClass.GetInterfaces();
                Type cls = null;
                foreach (Type ifaces in interfaces)
                {
                    // The interface is matched by simple name only.
                    if (ifaces.Name.Equals("XMLProductConfiguration"))
                    {
                        cls = ifaces;
                    }
                }

                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.xml.product.configuration.store.interface.not.implemented", xmlProductConfigurationStoreClass);
                    LOG.error("ConfigurationManager.performXMLProductConfiguration(...)", exceptionMessage);
                    throw new AutopassNException(14506, exceptionMessage);
                }
                else
                {
                    try
                    {
                        xmlProductStore = (XMLProductConfiguration)Activator.CreateInstance(xmlProductConfigurationStoreClass);
                    }
                    catch (System.Exception e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                           "exception.config.xml.product.configuration.store.instance.creation.error", e.Message, xmlProductConfigurationStoreClass);
                        LOG.error("ConfigurationManager.performXMLProductConfiguration(...)", exceptionMessage);
                        throw new AutopassNException(14506, exceptionMessage);
                    }
                }
                m_autopassJConfigData.setValue("autopassn.xml.product.configuration.store", "true");
            }
            else
            {
                String xmlFilePath = argAutopassJProperties.getProperty("autopassn.xml.product.configuration.file.path");
                if (xmlFilePath == null)
                {
                    // Example: data dir "C:\data" gives "C:\data//" followed by the default file
                    // name.
                    String defaultXMLFilePath = getDataDir() + "//" + DefaultValues.getDefaultXMLProductConfigurationFileName();
                    xmlProductStore = new XMLFileProductConfiguration(defaultXMLFilePath);
                }
                else
                {
                    xmlProductStore = new XMLFileProductConfiguration(xmlFilePath);
                }
                m_autopassJConfigData.setValue("autopassn.xml.product.configuration.store", "false");
            }

            return xmlProductStore;
        }

        /// <summary>
        /// This method performs the process of configuring the usage persistance store
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        private void performUsagePersistenceConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            if (m_autopassCopyGroup != null
                        && getConfiguration(m_autopassCopyGroup) != null
                        && getConfiguration(m_autopassCopyGroup).getAutopassUsagePersistence() != null)
            {
                argConfigurationBean.setAutopassUsagePersistence(getConfiguration(m_autopassCopyGroup).getAutopassUsagePersistence());
            }
            else
            {
                //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
                bool overWrite = false;

                if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
                {
                    overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
                }

                if (argConfigurationBean.getAutopassUsagePersistence() == null || overWrite)
                {
                    String usagePersistenceDSClass = "";
                    String usagePersistenceDSString = argAutopassJProperties.getProperty("autopassn.usage.persistence.datasource.type");
                    if (usagePersistenceDSString != null && usagePersistenceDSString.Length != 0)
                    {
                        //If this is not null, then it should specify the class name that implements AutoPassUsagePersistanceServiceStore
                        usagePersistenceDSClass = getAutopassUsagePersistenceDataSourceTypeName(usagePersistenceDSString, true);
                    }

                    else
                    {
                        XMLProductConfigurationManager productCM = argConfigurationBean.getXMLProductConfigurationManager();
                        usagePersistenceDSString = productCM.getExternalUsageImpl();
                        // With no external class configured, the local database store is used and
                        // localDB set so later lookup failures are logged at lower levels.
                        if (StringUtils.isNullOrWhitespace(usagePersistenceDSString))
                        {
                            usagePersistenceDSString = "com.hp.autopassn.core.usage.localdb.AutopassUsagePersistenceLocalService, AutopassNUsageStore";
                            this.localDB = true;
                        }
                        usagePersistenceDSClass = getAutopassUsagePersistenceDataSourceTypeName(usagePersistenceDSString, false);
                    }

                    if (usagePersistenceDSClass != null && usagePersistenceDSClass.Length != 0)
                    {
                        //If we have a Autopass Persistence datasource then we also have a synch mechanism
                        SychronizePersistenceListener listenerToSynch
                        = computeUsageSynchronizationEventListener(argAutopassJProperties, argConfigurationBean);
                        UsagePersistanceHandler UsagePersistanceHandlerHolder =
                            new UsagePersistanceHandler(usagePersistenceDSClass, m_autopassGroup, argAutopassJProperties);
                        UsagePersistanceHandlerHolder.setListnerToSynchronize(listenerToSynch);

                        UsagePersistanceHandlerHolder.setLocalDB(this.localDB);
                        UsagePersistanceHandlerHolder.performUsageRelatedConfiguration();
                        UsageStoreManager usageStoreManager = new UsageStoreManager(UsagePersistanceHandlerHolder);
                        eventAccessor.setUsageStoreManager(usageStoreManager);
                    }
                    else
                    {
                        // An empty class name means the type could not be resolved, since lookup
                        // errors were not thrown for the fallback path.
                        throw new AutopassNException(13008, MESSAGES.getMessage("exception.usagetracking.binary.not.found"));
                    }
                }
            }
        }

        /// <summary>
        /// This method returns the packageName for the Autopass Usage Persistence Service in order to load this class dynamically using reflection.
        /// </summary>
        /// <returns>
        /// A <code>String</code>, namespace along with class name
        /// </returns>
        /// <param Name="autopassUsagePersistenceDataSourceType">
        /// A <code> Properties </code>, which will hold autopass usage persistence data source type name.
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        private String getAutopassUsagePersistenceDataSourceTypeName(String autopassUsagePersistenceDataSourceType, bool throwException)
        {
            String usagePersistenceStoreClassName = "";
            if (autopassUsagePersistenceDataSourceType != null)
            {
                Type usagePersistenceStoreClass = null;
                try
                {
                    usagePersistenceStoreClass = Type.GetType(autopassUsagePersistenceDataSourceType);
                }
                catch (System.Exception e)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.autopass.usage.persistence.store.access", e.Message, autopassUsagePersistenceDataSourceType);
                    if (this.localDB)
                    {
                        LOG.debug("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                    }
                    else
                    {
                        LOG.error("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                    }
                    // Errors from resolving the type are thrown only for an explicitly configured
                    // class; the fallback continues and returns an empty name.
                    if (throwException)
                    {
                        throw new AutopassNException(14521, exceptionMessage);
                    }
                }
                if (usagePersistenceStoreClass == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.autopass.usage.persistence.store.not.found", autopassUsagePersistenceDataSourceType);
                    if (this.localDB)
                    {
                        LOG.debug("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                    }
                    else
                    {
                        LOG.error("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                    }
                    if (throwException)
                    {
                        throw new AutopassNException(14521, exceptionMessage);
                    }
                }
                else
                {
                    Type[] interfaces = usagePersistenceStoreClass.GetInterfaces();
                    Type cls = null;
                    foreach (Type ifaces in interfaces)
                    {
                        if (ifaces.Name.Equals("AutoPassUsagePersistanceServiceStore"))
                        {
                            cls = ifaces;
                        }
                    }
                    if (cls == null)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                                "exception.config.autopass.usage.persistence.interface.not.implemented", autopassUsagePersistenceDataSourceType);
                        if (this.localDB)
                        {
                            LOG.info("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                        }
                        else
                        {
                            LOG.error("ConfigurationManager.getAutopassUsagePersistenceDataSourceTypeName(...)", exceptionMessage);
                        }
                        // An existing type that lacks the interface is always an error, even on
                        // the fallback path.
                        throw new AutopassNException(14521, exceptionMessage);
                    }
                    else
                    {
                        usagePersistenceStoreClassName = usagePersistenceStoreClass.AssemblyQualifiedName;
                    }
                }
            }
            return usagePersistenceStoreClassName;
        }

        /// <summary>
        /// This method performs the process of configuring the SAAS  Scheduler.
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <param Name="productDefinitionCache">
        /// A <code>ProductDefintionCache</code>, which holds config settings for features
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        private void configureScheduler(
            com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean,
            ProductDefinitionCache productDefinitionCache)
        {
            if (m_autopassCopyGroup != null
                    && getConfiguration(m_autopassCopyGroup) != null
                    && getConfiguration(m_autopassCopyGroup).getAutoPassScheduler() != null)
            {
                argConfigurationBean.setAutoPassScheduler(getConfiguration(m_autopassCopyGroup).getAutoPassScheduler());
            }
            else
            {
                //Bug fix KXUS00035099 // overWrite variable for SAAS Initialization
                bool overWrite = false;

                if (m_autopassJConfigData.getValue("autopassn.overwrite.group") != null)
                {
                    overWrite = bool.Parse(m_autopassJConfigData.getValue("autopassn.overwrite.group"));
                }

                if (argConfigurationBean.getAutoPassScheduler() == null || overWrite)
                {
                    startSaasScheduler(argAutopassJProperties, argConfigurationBean, productDefinitionCache);
                }
            }
        }

        /// <summary>
        /// This method performs the process of starting the SAAS Scheduler.
        /// </summary>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <param Name="productDefinitionCache">
        /// A <code>ProductDefintionCache</code>, which holds config settings for features
        /// </param>
        private void startSaasScheduler(com.hp.autopassn.common.util.Properties argAutopassJProperties, 
            ConfigurationBean argConfigurationBean, 
            ProductDefinitionCache productDefinitionCache)
        {
            String schedulerClass = "com.hp.autopass.scheduler.ConfigurationFileWatcherScheduler";

            Type schClassRef = null;
            try
            {
                // With no assembly name, Type.GetType finds this scheduler only in the calling
                // assembly or mscorlib; if it is absent, no SaaS scheduler is started.
                schClassRef = Type.GetType(schedulerClass);
            }
            catch (System.Exception)
            {
            }
            if (schClassRef == null)
            {
            }//no saas scheduler-class file-name is provided so quit

            else
            {
                Type[] interfaces = schClassRef.GetInterfaces();
                Type cls = null;
                foreach (Type ifaces in interfaces)
                {
                    if (ifaces.Name.Equals("AutoPassScheduler"))
                    {
                        cls = ifaces;
                    }
                }
                if (cls == null)
                {
                    String exceptionMessage = MESSAGES.getFormattedMessage("exception.saas.sch.class.no.impl", schedulerClass);
                    LOG.error("ConfigurationManager.startSaasScheduler", exceptionMessage);
                }

                if (cls != null)
                {
                    SychronizePersistenceListener listenerToSynch
                    = configureUsageSynchronizeEventListner(argAutopassJProperties, argConfigurationBean);

                    // The task resolves the scheduler with Type.GetType, which needs the
                    // assembly-qualified name; the bare class name resolves to nothing.
                    SchedulerPersistenceHandler schedulerPersistanceHandler =
                        new SchedulerPersistenceHandler(schClassRef.AssemblyQualifiedName, m_autopassGroup, argAutopassJProperties);
                    schedulerPersistanceHandler.setListnerToSynchronize(listenerToSynch);

                    schedulerPersistanceHandler.performSchedulerRelatedConfiguration();
                }
            }
        }

        /// <summary>
        /// This method performs the process of configuring the SychronizePersistenceListener and adding events it wants to listen
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param> 
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>   
        private SychronizePersistenceListener configureUsageSynchronizeEventListner(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            SychronizePersistenceListener synchronizationEventListener = null;
            EventListenerRegistrar eventManager = null;

            List<String> eventTypeStrList = new List<string>();

            eventTypeStrList.Add("ALL");

            //Process the stored event type strings into their corresponding EventType objects in a HashSet.
            HashSet<EventType> eventTypeSet = getEventTypeSet(eventTypeStrList);

            //we remove events of Type FEATURE_CAPACITY_CHANGED from eventTypeSet
            List<EventType> natureEvents = new List<EventType>();

            // usageList is empty here, so the Contains check never excludes anything and all
            // events except capacity changes are registered.
            List<EventType> usageList = new List<EventType>();

            foreach (EventType eventType in eventTypeSet)
            {
                if (!usageList.Contains(eventType)
                        && !eventType.Equals(EventType.FEATURE_CAPACITY_CHANGED))
                {
                    natureEvents.Add(eventType);
                }
            }

            usageList.AddRange(natureEvents);

            synchronizationEventListener =
                new SychronizePersistenceListener();

            eventManager = argConfigurationBean.getAutopassEventManager(argAutopassJProperties.getProperty("autopassn.pd.file.path"));
            try
            {
                eventManager.registerEventListeners(synchronizationEventListener, usageList);
            }
            catch (AutopassNException e)
            {
                String exceptionMessage = MESSAGES.getFormattedMessage(
        "exception.config.autopass.usage.event.type.store.instance.creation.error", e.Message, eventManager);
                throw new AutopassNException(14523, exceptionMessage);
            }

            ProductDefinitionCacheFactory factory = ProductDefinitionCacheFactory.getInstance();
            ProductDefinitionCache productDefinitionCache = factory.getProductDefinitionCache(m_autopassJConfigData.getValue("autopassn.pd.file.path"));
            List<Feature> features = new List<Feature>();
            features.AddRange(productDefinitionCache.getExplicitFeatures());
            features.AddRange(productDefinitionCache.getImplicitFeatures());

            if (features != null && features.Count > 0)
            {
                List<FeatureCapacityEventParameter> featureCapacityEventParameter = new List<FeatureCapacityEventParameter>();
                foreach (Feature feature in features)
                {
                    // Every explicit and implicit feature is registered with a 100 percent change
                    // threshold.
                    int percentChange = 100;
                    FeatureCapacityEventParameter featureCapacityEventParameterHolder = new FeatureCapacityEventParameter();
                    featureCapacityEventParameterHolder.featureId = feature.FeatureID;
                    featureCapacityEventParameterHolder.featureVersion = feature.FeatureVersion;
                    featureCapacityEventParameterHolder.percentChange = percentChange;
                    featureCapacityEventParameter.Add(featureCapacityEventParameterHolder);
                }
                argConfigurationBean.setFeatureCapacityEventParametersLst(getFeatureCapacityEventParameters(featureCapacityEventParameter));
                eventManager.registerFeatureCapacityChangeEventListener(synchronizationEventListener, getFeatureCapacityEventParameters(featureCapacityEventParameter));
            }

            return synchronizationEventListener;
        }

        /// <summary>
        /// This method returns the set of EventType values matching the provided event type strings.
        /// The special flag "ALL" adds every event type except FEATURE_CAPACITY_CHANGED.
        /// If the list is null, null is returned.
        /// </summary>
        /// <param Name="argEventTypeStrList">
        /// A <code>List<String></code>, the list of strings that represent the event types to register listeners for.
        /// </param>
        /// <returns>
        /// A <code>HashSet<EventType></code> the instance that houses EventType objects.
        /// </returns>
        public static HashSet<EventType> getEventTypeSet(List<String> argEventTypeStrList)
    {
            HashSet<EventType> eventTypeSet = null;
            if (argEventTypeStrList != null)
            {
                eventTypeSet = new HashSet<EventType>();

                object ob;

                foreach (String eventTypeStr in argEventTypeStrList)
                {
                    // If we have the special flag "ALL" configured
                    // indicating we want all event types.
                    if ((!string.IsNullOrEmpty(eventTypeStr)) && (eventTypeStr.Equals("ALL")))
                    {
                        EventType[] eventValues = (EventType[])Enum.GetValues(typeof(EventType));
                        foreach (EventType eValue in eventValues)
                        {
                            eventTypeSet.Add(eValue);
                        }

                        //Never add FEATURE CHANGE events
                        eventTypeSet.Remove(EventType.FEATURE_CAPACITY_CHANGED);
                    }
                    else
                    {
                        try
                        {
                            if (eventTypeStr != null && !eventTypeStr.Equals(""))
                            {
                                ob = Enum.Parse(typeof(EventType), eventTypeStr);
                                eventTypeSet.Add((EventType)ob);
                            }
                        }
                        catch (ArgumentException ae)
                        {
                            StringBuilder buf = new StringBuilder("Bad EventType string, \"");
                            buf.Append(eventTypeStr);
                            buf.Append("\", specified!");
                            // An unknown event name stops the whole conversion with an
                            // ArgumentException.
                            throw new ArgumentException(buf.ToString());
                        }
                    }
                }
            }
            return eventTypeSet;
        }

        public static List<FeatureCapacityEventParameters> getFeatureCapacityEventParameters(List<FeatureCapacityEventParameter> argFeatureCapacityEventParameter)
        {
            List<FeatureCapacityEventParameters> featureCapacityEventParameters = null;
            if (argFeatureCapacityEventParameter != null)
            {
                featureCapacityEventParameters = new List<FeatureCapacityEventParameters>(argFeatureCapacityEventParameter.Count);
                FeatureCapacityEventParameters inputCapacityEventParameters;
                String exceptionMessage;
                foreach (FeatureCapacityEventParameter capacityEventParameter in argFeatureCapacityEventParameter)
                {
                    try
                    {
                        inputCapacityEventParameters = new FeatureCapacityEventParameters(capacityEventParameter.featureId,
                                capacityEventParameter.featureVersion,
                                capacityEventParameter.percentChange);
                        featureCapacityEventParameters.Add(inputCapacityEventParameters);
                    }
                    catch (AutopassNException ae)
                    {
                        exceptionMessage = MESSAGES.getFormattedMessage(
                                "exception.config.autopass.usage.feature.capacity.event.parameters",
                                ae.Message);
                        LOG.debug("ConfigurationManager.getFeatureCapacityEventParameters", exceptionMessage);
                    }
                }
            }
            return featureCapacityEventParameters;
        }

        public static List<EventType> eventListDetails(HashSet<EventType> eventTypeSet)
        {
            List<EventType> usageList = new List<EventType>();
            foreach (EventType eventType in eventTypeSet)
            {
                usageList.Add(eventType);
            }
            return usageList;
        }

        private SychronizePersistenceListener getSynchronizationEventListener(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            SychronizePersistenceListener synchronizationEventListener =
                new SychronizePersistenceListener();
            return synchronizationEventListener;
        }

        /// <summary>
        /// This method performs the process of computing the usage synchronization event listeners
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>                                
        private SychronizePersistenceListener computeUsageSynchronizationEventListener(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean)
        {
            SychronizePersistenceListener synchronizationEventListener = null;

            EventListenerRegistrar eventManager = null;
            List<FeatureCapacityEventParameters> mainFeatureCapacityEventParameters =
                new List<FeatureCapacityEventParameters>();

            XMLProductConfigurationManager productConfigMgr = argConfigurationBean.getXMLProductConfigurationManager();

            if (productConfigMgr != null)
            {
                Events eventList = productConfigMgr.getEventList();
                //Get the actual AutopassNEventManager based upon our PD definition.
                eventManager = argConfigurationBean.getAutopassEventManager(argAutopassJProperties.getProperty("autopassn.pd.file.path"));

                if (productConfigMgr.getFeatureCapacityEventParameterList() != null)
                {
                    if (productConfigMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter() != null
                            && productConfigMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter().Count > 0)
                    {
                        mainFeatureCapacityEventParameters = getFeatureCapacityEventParameters(
                                productConfigMgr.getFeatureCapacityEventParameterList().getFeatureCapacityEventParameter());
                    }
                }

                //Next lets assemble a list of the event type names
                List<String> eventTypeList = new List<string>();

                if (eventList != null)
                {
                    //Step 2.  Add the Events to the events list
                    foreach (string evName in eventList.getEvent())
                    {
                        eventTypeList.Add(evName);
                    }

                    //Process the stored event type strings into their corresponding EventType objects in a HashSet.
                    HashSet<EventType> eventTypeSet = getEventTypeSet(eventTypeList);

                    // The listener is created only when the product configuration has an event
                    // list; otherwise null is passed for capacity registration below.
                    synchronizationEventListener = getSynchronizationEventListener(argAutopassJProperties);

                    try
                    {
                        eventManager.registerEventListeners(synchronizationEventListener, eventListDetails(eventTypeSet));
                    }
                    catch (AutopassNException e)
                    {
                        String exceptionMessage = MESSAGES.getFormattedMessage(
                            "exception.config.autopass.usage.event.type.store.instance.creation.error", e.Message, eventManager);
                        throw new AutopassNException(14525, exceptionMessage);
                    }
                }
                
                eventManager.registerFeatureCapacityChangeEventListener(synchronizationEventListener, mainFeatureCapacityEventParameters);
            }
            return synchronizationEventListener;
        }

        /// <summary>
        /// This method creates the usage persistence event listener.
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>                                
        private AutopassEventListener computeEventTypeListStore(com.hp.autopassn.common.util.Properties argAutopassJProperties)
        {
            AutopassEventListener autopassUsageEventListener =
                new UsagePersistenceListener(autopassUsagePersistenceStore);
            return autopassUsageEventListener;
        }

        public void createProductDefinitionStore()
        {
            if (!isAutoPassJConfigured())
            {
                s_productDefinitionStore = ProductDefinitionStore.Instance;
            }
        }

        public void setClientId(String argClientId)
        {
            s_ClientProperties.ArgClientId = argClientId;
        }

        public static Int64 ClientServerTimeDifference
        {
            get
            {
                return s_ClientProperties.ClientServerTimeDifference;
            }
            set
            {
                s_ClientProperties.ClientServerTimeDifference = value;
            }
        }

        public String getClientId()
        {
            return s_ClientProperties.ArgClientId;
        }

        public void setClientServerTimeDifference(long argClientServerTimeDifference)
        {
            s_ClientProperties.ClientServerTimeDifference = argClientServerTimeDifference;
        }

        public long getClientServerTimeDifference()
        {
            return s_ClientProperties.ClientServerTimeDifference;
        }

        public bool isAutoPassJConfigured()
        {
            return s_isAutoPassJConfigured;
        }

        public bool setAutoPassJConfigured(bool argConfigured)
        {
            s_isAutoPassJConfigured = argConfigured;
            return s_isAutoPassJConfigured;
        }

        /// <summary>
        /// This method performs the process of configuring the Connector (AutoPassN Invoker).
        /// It starts the AutoPassN Core client side implementation class. 
        /// </summary>
        /// <param name="argAutopassJProperties">
        /// A <code>Properties</code>, properties object that encapsulates all the
        /// configuration settings
        /// </param>
        /// <param Name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>
        /// <exception cref="AutopassNException">
        /// Thrown in case of an encap exception. 
        /// </exception>
        public void performConnectorRelatedConfiguration(com.hp.autopassn.common.util.Properties argAutopassJProperties, ConfigurationBean argConfigurationBean, String argPdfPath)
        {
            // The connector is set up once per process; the flag is reset only by shutdown.
            if (!isConnectorConfigured)
            {
                lock (typeof(ConfigurationManager))
                {
                    if (!isConnectorConfigured) // Double-lock to guarantee thread-safety
                    {

                        if ((argAutopassJProperties.getProperty("autopassn.connector.switch.flag") != null)
                                && (argAutopassJProperties.getProperty("autopassn.connector.switch.flag").
                                Trim().Equals("true", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            LOG.debug("performConnectorRelatedConfiguration", "Inside performConnectorRelatedConfiguration...");
                            initConnectorCoreClient(); //initializes connectorCoreClient

                            //WA 4xSP1 (7.6.62) Added a condition that checks whether initConnectorCoreClient threw an exception in which case
                            //a request for connector (using LCC4D/3PP/IACC) will result in an exception.
                            if (connectorInstantiationException != null)
                            {
                                throw connectorInstantiationException;
                            }

                            ConnectorSwitch = true;

                            //Bug 207011 
                            connectorCoreClient.init(argAutopassJProperties);
                            // The flag is set only after init succeeds, so a failed init is
                            // retried on the next configure.
                            isConnectorConfigured = true;

                            AutopassEventManager currAutopassEventManager = argConfigurationBean.getAutopassEventManager(argPdfPath);
                            currAutopassEventManager.registerEventListeners(getConnectorCoreClient(), connectorListeningProductFeatureDetectedEventList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method registers the list of connectorListeningEventList to autopassNEventmanager. 
        /// </summary>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group
        /// </param>        
        public void performConnectorListeningEventListConfiguration(ConfigurationBean argConfigurationBean, String argPdfPath)
        {
            // Connector listeners are added on every configure call once the switch is on, for
            // each pd path.
            if (ConnectorSwitch)
            {
                AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
                eventMgr.registerEventListeners(getConnectorCoreClient(), connectorListeningEventList);
            }
        }

        /// <summary>
        /// This method is used to initialize the variable in the configuration manager that holds the core
        /// client that implements the specified interface of the connector (AutpassNCoreExternal). The implementation 
        /// class is specified in DefaultValues.
        /// 
        /// WA 4xSP1 (7.6.62) Added try-catch so that the exception that occurs in creating the connector core client can be thrown
        /// when the configureAutopasJ method is called. Earlier, the exception was swallowed and not allowed to propagate further.
        /// </summary>
        public static void initConnectorCoreClient()
        {
            try
            {
                connectorCoreClient = (AutopassNCoreExternal)Activator.CreateInstance(Type.GetType(DefaultValues.getDefaultConnectorCoreClient()));
            }
            catch (System.Exception e)
            {

                ErrorDetails errDetails = new ErrorDetails();
                errDetails.ErrorCode = 13009;
                errDetails.ExceptionSource = CLASS;
                String errorMessage = MESSAGES.getFormattedMessage("exception.config.connector.core.client.instantiation.error",
                    DefaultValues.getDefaultConnectorCoreClient(),
                    e.ToString());
                LOG.error(CLASS, errorMessage);
                errDetails.ErrorMessage = errorMessage;
                errDetails.CustomMessage = errorMessage;

                // The exception is saved rather than thrown so the static initialiser path can
                // report it later through configureAutopassJ.
                connectorInstantiationException = new AutopassNException(errDetails);
            }
        }

        /// <summary>
        /// This method is used to get the AutopassNEventListener object that will be used to register Event Listeners.
        /// At present, it retrieves the value stored in variable that holds the connector core client. We are type casting 
        /// the object to the AutopassNEventListener interface (to make the API type-safe).
        /// </summary>
        /// <returns></returns>
        private static AutopassEventListener getConnectorCoreClient()
        {
            return (AutopassEventListener)connectorCoreClient;
        }

        /// <summary>
        /// This method is used to get the AutopassNCoreConnector object that will be used to obtaining license. The client
        /// can use this object to request license processing.
        /// </summary>
        /// <returns></returns>
        public static AutopassNCoreConnector getConnector()
        {
            return (AutopassNCoreConnector)connectorCoreClient;
        }

        /// <summary>
        /// This method is used to get the AutopassNCoreExternal object.
        /// </summary>
        /// <returns></returns>
        public static AutopassNCoreExternal getConnectorExternal()
        {
            return connectorCoreClient;
        }

        /// <summary>
        /// This method is used to generate the productDetectedEvent and register the listener to the event.
        /// It is called from configureAutopassJ method.
        /// </summary>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="argPdfPath">
        /// A <code>argPdfPath</code>, pd file path
        /// </param>
        public void generateProductDetectedEvent(ConfigurationBean argConfigurationBean, String argPdfPath)
        {
            try
            {
                AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
                if (eventMgr != null && eventMgr.isListeningTo(EventType.PRODUCT_DETECTED))
                {
                    ProductDefinition pd = s_productDefinitionStore.getProductDefinition(argPdfPath);
                    ProductEvent pdevent = new ProductEvent(EventType.PRODUCT_DETECTED, m_autopassGroup, pd.ProductCode, pd.ProductVersion, pd.ProductDescription, pd);

                    // fire the productDetectedEvent
                    eventMgr.queueEvent(pdevent);
                }
            }
            catch (System.Exception e)
            {
                // Failures in firing this event are printed and swallowed so configuration carries
                // on.
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to generate the productDetectedEvent (with attributes) and register the listener to the event.
        /// </summary>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="argPdfPath">
        /// A <code>argPdfPath</code>, pd file path
        /// </param>
        /// <param name="argAttributeList">
        /// A <code>AttributeType[]</code>, attributes attached to the event
        /// </param>
        public void generateProductDetectedEvent(ConfigurationBean argConfigurationBean, String argPdfPath,
            AttributeType[] argAttributeList)
        {
            try
            {
                AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
                if (eventMgr != null && eventMgr.isListeningTo(EventType.PRODUCT_DETECTED))
                {
                    ProductDefinition pd = s_productDefinitionStore.getProductDefinition(argPdfPath);
                    ProductEvent pdevent = new ProductEvent(EventType.PRODUCT_DETECTED, m_autopassGroup, pd.ProductCode, pd.ProductVersion, pd.ProductDescription, pd, argAttributeList);

                    // fire the productDetectedEvent
                    eventMgr.queueEvent(pdevent);
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// This method fires the instanceInitEvent to be captured by listeners.
        /// </summary>
        /// <param name="argAutopassN">
        /// A <code>AutopassN</code>, autopassN instance.
        /// </param>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="argPdfPath">
        /// A <code>argPdfPath</code>, pd file path
        /// </param>
        public void generateAutopassInstanceInitEvent(AutopassN argAutopassN, ConfigurationBean argConfigurationBean, String argPdfPath)
        {
            AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
            if (eventMgr != null && eventMgr.isListeningTo(EventType.AUTOPASS_INST_INIT))
            {
                ProductDefinition pd = s_productDefinitionStore.getProductDefinition(argPdfPath);
                LifeCycleEvent lcEvent = new LifeCycleEvent(EventType.AUTOPASS_INST_INIT, m_autopassGroup, pd.ProductCode, pd.ProductVersion, pd.ProductDescription, argAutopassN);

                // fire the instance_init_event
                eventMgr.queueEvent(lcEvent);
            }
        }

        /// <summary>
        /// This method fires the instanceExistEvent to be captured by listeners.
        /// </summary>
        /// <param name="argAutopassN">
        /// A <code>AutopassN</code>, autopassN instance.
        /// </param>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="argPdfPath">
        /// A <code>argPdfPath</code>, pd file path
        /// </param>
        public void generateAutopassInstanceExitEvent(AutopassN argAutopassN, ConfigurationBean argConfigurationBean, String argPdfPath)
        {
            AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
            if (eventMgr != null && eventMgr.isListeningTo(EventType.AUTOPASS_INST_EXIT))
            {
                ProductDefinition pd = s_productDefinitionStore.getProductDefinition(argPdfPath);
                LifeCycleEvent lcEvent = new LifeCycleEvent(EventType.AUTOPASS_INST_EXIT, m_autopassGroup, pd.ProductCode, pd.ProductVersion, pd.ProductDescription, argAutopassN);

                //fire the instance_exit_event
                eventMgr.queueEvent(lcEvent);
            }
        }

        /// <summary>
        /// This method fires the autopassExitEvent to be captured by listeners.
        /// </summary>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="autopassGroup">
        /// A <code>String</code>, which holds config settings specific to the group.
        /// </param>
        public void generateAutopassExitEvent(ConfigurationBean argConfigurationBean, String autopassGroup)
        {
            Dictionary<String, AutopassEventManager> map = argConfigurationBean.getPdfEventManagerMap();
            if (map != null)
            {
                foreach (KeyValuePair<String, AutopassEventManager> entry in map)
                {
                    String pdPath = entry.Key;
                    AutopassEventManager eventMgr = entry.Value;
                    if (eventMgr.isListeningTo(EventType.AUTOPASS_EXIT))
                    {
                        ProductDefinition pd = ProductDefinitionStore.Instance.getProductDefinition(pdPath);
                        // Product definitions that cannot be found are skipped and no exit event
                        // is sent for them.
                        if (pd != null)
                        {
                            String productCode = pd.ProductCode;
                            String productVersion = pd.ProductVersion;
                            String productDescription = pd.ProductDescription;
                            LifeCycleEvent autopassExitEvent = new LifeCycleEvent(EventType.AUTOPASS_EXIT, autopassGroup, productCode, productVersion, productDescription, null);
                            eventMgr.queueEvent(autopassExitEvent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method fires the lockDetectedEvent to be captured by listeners.
        /// </summary>
        /// <param name="argAutopassN">
        /// A <code>AutopassN</code>, autopassN instance.
        /// </param>
        /// <param name="argConfigurationBean">
        /// A <code>ConfigurationBean</code>, which holds config settings specific to the group.
        /// </param>
        /// <param name="argPdfPath">
        /// A <code>argPdfPath</code>, pd file path
        /// </param>
        /// <param name="argLock">
        /// A <code>Lock</code>, AutopassNCore Lock object
        /// </param>
        public void generateLockDetectedEvent(AutopassN argAutopassN, ConfigurationBean argConfigurationBean, String argPdfPath, Lock argLock)
        {
            AutopassEventManager eventMgr = argConfigurationBean.getAutopassEventManager(argPdfPath);
            if (eventMgr != null && eventMgr.isListeningTo(EventType.LOCK_DETECTED))
            {
                ProductDefinition pd = s_productDefinitionStore.getProductDefinition(argPdfPath);
                LockEvent lkEvent = new LockEvent(EventType.LOCK_DETECTED, m_autopassGroup, pd.ProductCode, pd.ProductVersion, pd.ProductDescription, argAutopassN, argLock);

                //fire the lock_detected_event
                eventMgr.queueEvent(lkEvent);
            }
        }

        /// <summary>
        /// This method constructs the license file name which is created during global license store initialization.
        /// The product family and family version are used, or the product code and current version when either is missing.
        /// </summary>
        /// <param name="argProductDefinition">
        /// A <code>argProductDefinition</code>, product definition file object
        /// </param>
        public static String constructLicenseFileName(ProductDefinition argProductDefinition)
        {
            StringBuilder buf = new StringBuilder();

            String productIdentifier = argProductDefinition.ProductFamily;
            String productVersionIdentifier = argProductDefinition.ProductFamilyVersion;
            // When family or family version is missing, both parts come from the product code and
            // current version so they always match.
            if ((productIdentifier == null) || (productVersionIdentifier == null))
            {
                productIdentifier = argProductDefinition.ProductCode;
                productVersionIdentifier = argProductDefinition.ProductCurrentVersionStr;
            }
            String globalLicenseFileName = buf.Append(StringUtils.removeSpace(productIdentifier))
                    .Append("_").Append(productVersionIdentifier)
                    .Append(".xml").ToString();
            return globalLicenseFileName;
        }


    }

}
