using System;
using System.Collections.Generic;
using System.Linq;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.cloud;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.config.xml;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.productDefinition;
using com.hp.autopassn.core.config;
using com.hp.autopassn.exception;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.blacklist.license;
using com.hp.autopassn.core.pdf.helper;
using System.Threading;
using com.hp.autopassn.core.events;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.core.vuh;
using com.hp.autopassn.core.usage;
using System.Security.Cryptography.X509Certificates;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.net;
using com.hp.autopassn.audit;
using Properties = com.hp.autopassn.common.util.Properties;
using InterfaceProperties = com.hp.autopassn.common.interfaces.Properties;
using ProductFeature = com.hp.autopassn.core.license.ProductFeature;

namespace com.hp.autopassn.core
{

    public class AutopassN
    {

        public const string DS_SECRET_KEY = "ds_secretkey";
	    public const string DS_LICENSE = "ds_license";
	    public const string SCH_SECRET_KEY = "sch_secretkey";
	    public const string SCH_LICENSE = "sch_license";

		/// <summary>
		/// represents the group name under which this autopass instance validates the licenses. Its the name of the group which is defined by the user in the autopassN properties file.
		/// </summary>
		/// <returns>returns the autopass group name of the AutoPass instance.</returns>
		public string getAutopassGroup()
        {
            return m_autopassGroup;
        }

		private string m_autopassGroup;
       internal LicenseHandler m_licenseHandler = null;
        private Properties m_properties = null;
        private LicenseDataSource m_callback = null;
        private SecretKeyDataSource m_seckeycallback = null;
        private LicenseDataSourceScheduler m_datasource_scheduler = null;
        private SecretKeyScheduler m_secretkey_scheduler = null;
        private readonly static Assembly PACKAGE = typeof(AutopassN).Assembly;
        private readonly  static String CLASS = typeof(AutopassN).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);
        private static volatile bool isNotified = false;
        private LicenseFactory m_licenseFactory = null;
        private BlackListFilter m_blackList = null;
        private BlackListSignCallBack m_blackListCallback = null;
        ProductDefinition prod_definition = null;
        private static String s_listener = "com.hp.autopassn.webui.client.StartupListener";
        string m_pdfPath = null;
        AutopassNTracker m_AutopassNTracker = null;
        AutopassNVUD m_autopassNVUD = null;
        AutopassNVUH m_autopassNVUH = null;
        AutopassNConsumable m_autopassNConsumable = null;
        BlackListFilterStore m_blackListFilterStore = null;

        private readonly Int32 FLOATING_FEATURES_PRESENCE_NOT_CHECKED = -1;
        private readonly Int32 FLOATING_FEATURES_NOT_PRESENT = 0;
        private readonly Int32 FLOATING_FEATURES_PRESENT = 1;
        private Int32 floatingFeaturesPresence = -1;

        private Dictionary<string, AttributeType[]> m_featureAttributeHashMap = new Dictionary<string , AttributeType[]>();
        private Dictionary<string, AttributeType[]> m_featureUsageAttributeHashMap = new Dictionary<string, AttributeType[]>();

        private bool overwriteGroup = false;

		/// <summary>
		/// creates a new instance of AutopassN, initializing it with the given properties.
		/// <para>
		/// AutopassN reads the pdf present in the argAutopassNProperties and if a license file is specified in the argAutopassNProperties then it reads the licenses in the file.
		/// This condstructor will use the files provided to it through properties, or if these are not provided will use the default settings of the system to access these files - this behaviour happens implicitly. The methods provided in the customer interface will return the licenses for the features present in the PDF.
		/// </para>
		/// <para>
		/// <b>AutopassN Properties</b>
		/// </para>
		/// <example>
		/// The argAutopassNProperties is an instance of the class com.hp.autopassn.common.util.Properties. The properties need to be loaded either as a part of code or in a properties file (which is also the mechanism for adminisration) with appropriate values.
		/// The various values for properties are specified below
		/// <para>
		/// </para>
		/// <list type="bullet">
		/// <item>property.id <description> com.hp.autopassn.core.constant.ApplicationProperties.PROPERTY_KEY The key existing as the label in this properties object</description></item>
		/// <item>thresholdValue <description> com.hp.autopassn.core.constant.ApplicationProperties.THRESHOLD_VALUE The lead time in days for crossing license expiration, to get notified. </description></item>
		/// <item>incrementThreshold <description> com.hp.autopassn.core.constant.ApplicationProperties.INCREMENT_THRESHOLD The incremental lead time to be notified again, if the notification fails for the existing threshold </description></item>
		/// <item>autopassn.pd.file.path <description> com.hp.autopassn.core.constant.ApplicationProperties.AUTOPASSN_PD_FILE_PATH The path of the license file whioch has to be loaded into AutopassN. In various cases, the license file path needs to be specified. If AutopassN is instantiated in LocalStore mode (refer AutopassN.setProductContext) also with a LicenseDataSource object which has the parameter ds_license_present set to Y, then the license file path is expected to be specified. In all other cases in LocalStore mode, if license file path is not specified, then default path is taken (depending on the package in which AutopassN library is used) </description></item>
		/// <item>autopassn.retrieve.licenses.once <description> com.hp.autopassn.core.constant.ApplicationProperties.AUTOPASSN_RETRIEVE_LICENSE_ONCE The licenses can be retrieved only once whenever AutopassN is instantiated if this property is set to Y. No other values are acceptable. If this parameter is not specified though then licenses can be retrieved multiple times (reports new licenses will be notified if feature is retrieved second time whereas for other scenarios also as applicable for normal functionalities of AutopassN) Use this property in special cases, in claims issues, where in second retrieval needs to be skipped. </description></item>
		/// <item>autopassn.connector.filename <description> com.hp.autopassn.core.constant.ApplicationProperties.AUTOPASSN_CONNECTOR_FILE The connector file will contain a values for all the License Servers that will appear in connector page </description></item>
		/// <item>autopassn.fnc.level.logging <description> com.hp.autopassn.core.constant.AutopassNProperty.AUTOPASSN_FNC_LEVEL_LOGGING This properly when set to Y and if autopassn logs are enabled also, autopassn logs all the entry and exit level logs. If autopassn logs are not enabled (see loggin section), then this property has no effect in logging, as autopassN does not log these logs </description></item>
		/// <item>autopassn.logging.location <description> com.hp.autopassn.core.constant.ApplicationProperties.AUTOPASSN_LOGGING_LOCATION The directory where wanst to store logs is needed, if logging is enabled, otherwise default location will be used, depending on environment. </description></item>
		/// <item>autopassn.logging.level <description> com.hp.autopassn.core.constant.ApplicationProperties.AUTOPASSN_LOGGING_LEVEL Takes 1 as a value, for exception based logging, takes any other positive value for info logging. </description></item>
		/// <item>autopassn.combined.pdf.file.path  <description> com.hp.autopassn.core.constant.AutopassNProperty.AUTOPASSN_COMBINED_PDF_FILE_PATH  This property enables AUTOPASS LMS to host both NodeLocked and Floating/Concurrent in the same group. This property being optional, incase if it is not provided, AUTOPASS LMS treats it as all features defined in the Group PDF(s) are Node Locked. </description></item>
		/// <item>autopassn.enableAutopassNotification <description> com.hp.autopassn.core.constant.ApplicationProperties.ENABLE_AUTOPASS_NOTIFICATION AutoPass has to notify presence of a new license in threshold periods, when the license threshold is less than equal to UTC time.  If this property is set to Y/y, AutoPass notifications are enabled, notofication about a license threshold reached is notified to the user the next time the getLicenseStatus is called and a license on the next time the features are retrieved. If antyhing other than Y/y, no notofications are notified. </description></item>
		/// <item>ds_license_present <description> com.hp.autopassn.core.constant.AutopassNProperty.DS_LICENSE_PRESENT If this  parameter is already populated and only the other properties are set through another overload of the constructor, then antoher parameter DS_LICENSE_PRESENT needs to be set to Y in argAutopassNProperties </description></item>
		/// </list>
		/// </example>
		/// </summary>
		/// <param name="argAutopassNProperties">The argument <c>argAutopassNProperties</c> is the properties required for instantiating autopassN</param>
        public AutopassN(Properties argAutopassNProperties)
        {
            // Every constructor runs initAutopassJ before anything else it needs. Callbacks and
            // schedulers are stored before that call because init() passes them to
            // LicenseHandler.init; if they were assigned afterwards, they would not reach a newly
            // built handler.
            initAutopassJ(argAutopassNProperties);
            // initAutopassJ has already made this local-host IP check, so a host without the
            // address fails before this line is reached.
            InterfaceProperties wrap = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (wrap.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        /// <summary>
        ///  This method obtains license model that has been configured in AutoPass.
        /// </summary>
        /// <returns> An Integer value representing the configured license model, 1 if none is configured.</returns>
        public int getLicenseModel() 
        {
            Int32 licenseModel =  ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel;
            if (licenseModel.CompareTo(null) == 0)
            {
                licenseModel = 1;
            }
            return licenseModel;
        }
        /// <summary>
        /// Initializes the autopass environment with the specified properties. This method is package private
        /// </summary>
        /// <param name="argAutopassNProperties">The <c> argAutopassNProperties</c> parameter to the method specifies the configuration for the AutopassN instance.This object is generally an instance of com.hp.autopassn.common.util.Properties, which represents the properties (configuration that is applied to the current instance of AutopassN)</param> 
        private void initAutopassJ(Properties argAutopassNProperties)
        {
            LOG.debug("AutoPassJ", "Inside initAutopassJ method");

            //Signal the notification that AutoPass is available
            EventQueueManager.AutoEvent.Set();
            // A null or empty property set is rejected with error 36396 before any group state is
            // touched. Nothing is registered for a call that fails here.
            if ((argAutopassNProperties == null) || (argAutopassNProperties.Count() == 0))
            {
				throw new AutopassNException(36396, MESSAGES.getMessage("exception.autopassN.configuration.not.valid"));
            }

            // m_properties must be set first, because init() reads the group name and the product
            // definition path from it.
            m_properties = argAutopassNProperties;
            // init() either builds a new LicenseHandler or reuses the group's one. setLicenseModel
            // and createPDStore below both depend on the group configuration and handler that
            // init() leaves behind.
            init();
            // Every instance starts in model 1. That is the only model allowed when the product
            // definition has no explicit floating features.
            setLicenseModel(1);
            createPDStore();
            // Blacklist handling is set up only when a product definition path is given. Without
            // one, m_blackList stays null, getAllBlackListedLicenseKeys returns an empty list and
            // isBlackListFileTampered returns false.
            if ((argAutopassNProperties.getProperty("autopassn.pd.file.path") != null) && !argAutopassNProperties.getProperty("autopassn.pd.file.path").Equals(""))
            {
                m_licenseFactory = new LicenseFactory();
                // The filter store is registered on the group configuration so the static
                // clearBlackListStore and unRegisterBlackListFilter can reach it without this
                // instance.
                m_blackListFilterStore = new BlackListFilterStore(m_autopassGroup);
                ConfigurationManager.getConfiguration(m_autopassGroup).setBlackListFilterStore(m_blackListFilterStore);
                AutopassNConfigData autoPassConfigData = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData();
                m_blackList = m_blackListFilterStore.createBlackListFilter(m_licenseFactory, autoPassConfigData.getValue("autopassn.pd.file.path"), m_blackListCallback);
                LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getLicenseStore();
                // Existing licenses are replayed to the new filter at once, so keys loaded before
                // this instance existed are checked against the blacklist too.
                licenseStore.notifyListenersForExistingLicenses(m_blackList);
            }
            // The path is read after init(). On the reuse branch, setProductContext may have
            // written a resolved path back into m_properties.
            m_pdfPath = getProductDefinitionPath();
            prod_definition = new ProductDefinition(m_pdfPath);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
            ConfigurationBean configuration = ConfigurationManager.getConfiguration(m_autopassGroup);
            // The instance-init event is raised last, after the product definition and IP check
            // have succeeded, so listeners never see an instance that failed to construct.
            configuration.getConfigurationManager().generateAutopassInstanceInitEvent(this, configuration, m_pdfPath);
			LOG.debug("AutoPassJ", "Outside initAutopassJ method");
        }

		/// <summary>
		///  creates a new instance of AutopassN, initializing it with the given properties and also setting up a LicenseDataSource.
		///  <para>
		///  The instance of license data source would serve as a callback to AutopassN wherein, at specific triggers, AutopassN would call in the license data source to retrieve the licenses that are to be loaded.
		///  The LicenseDataSource also needs to specify a parameter in the properties as specified in the properties section of this document.
		///  Refer AutopassN.setProductContext also to decide in what scenarios teh product definition and the licene can be read from file, from database or from override in this constructor.
		///  </para>
		///  <para>
		///  This constructor will make use of the default PDF specified at defaults and if a license file is specified in the properties will then use those licenses specified in the file, in addition to those returned through the call back.
		///  The methods provided in the customer interface will return the licenses for the features present in the PDF.
		///  </para> 		
		/// </summary>
		/// <param name="argAutopassNProperties">The <c>argAutopassNProperties</c>  are the properties required for instantiating autopassN</param>
		/// <param name="argCallbackObject">The <c>argCallbackObject</c> is the implementation of the call back interface, declared as an instance of type LicenseDataSource. This object is the implementation of the LicenseDataSource interface and provides the actual license data to AutopassN</param>
        public AutopassN(Properties argAutopassNProperties, LicenseDataSource argCallbackObject)
        {
            if (argCallbackObject != null)
            {
                m_callback = argCallbackObject;
            }
            // This writes into the caller's Properties object, so the flag stays set on that
            // object after construction. It must be set before initAutopassJ so the handler sees a
            // license data source is present.
            argAutopassNProperties.setProperty("ds_license_present", "Y");
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null) 
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties and also setting up a LicenseDataSourceScheduler.  
        /// <para>
        /// The LicenseDataSourceScheduler, also maintains the license datasource, which would serve as a callback to AutopassN wherein, at specific triggers, AutopassN would call in the license data source to retrieve the licenses that are to be loaded.
        /// This parameter is similar to the DS_LICENSE parameter. However only one of those two parameters can be used.
        /// </para>
        /// <example>
        /// The argSchedulerObject is an implementation of LicenseDataSourceScheduler interface which is the callback that determines when the callback for license data source need to be called.
        /// </example>
        /// <para>
        /// This constructor will make use of the default PDF specified at defaults and if a license file is specified in the properties will then use those licenses specified in the file, in addition to those returned through the call back.
        /// The methods provided in the customer interface will return the licenses for the features present in the PDF. The License Data Source Callee would be used only in the event specified through the LicenseDataSourceScheduler. 
        /// </para>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c>argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argSchedulerObject">The <c>argSchedulerObject</c> is the LicenseDataSourceScheduler, which performs the schedule operation of AutopassN </param> 
        public AutopassN(Properties argAutopassNProperties, LicenseDataSourceScheduler argSchedulerObject) {
            if (argSchedulerObject != null)
            {
                m_datasource_scheduler = argSchedulerObject;
            }
            initAutopassJ(argAutopassNProperties);  
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null) {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties and also setting up a SecretKeyDataSourceScheduler.
        /// <para>
        /// The SecretKeyDataSourceScheduler, also maintains the SecretKeyDataSource, which would serve as a callback to AutopassN wherein, at specific triggers, AutopassN would call in the SecretKeyDataSource to retrieve the SecretKeys that are used.
        /// This parameter is similar to the DS_SECRET_KEY parameter. However only one of those two parameters can be used.
        /// </para>
        /// <para>
        /// This constructor will make use of the default PDF specified at defaults and if a license file is specified in the properties will then use the licenses and secret keys specified in the file, in addition to those returned through the call back.
        /// The methods provided in the customer interface will return the licenses for the features present in the PDF. The SecretKey Data Source Callee would be used only in the event specified through the SecretKeyDataSourceScheduler. 
        /// </para>
        /// <example>
        /// The argSecretKeyScheduler is the SecretKey schedulle, that determines when the call back for secret key would be invoked. 
        /// </example>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c>argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argSecretKeyScheduler">The <c>argSecretKeyScheduler</c> is the SecretKeyDataSourceScheduler, which performs the schedule operations for the SecretKeyDataSource callback callee. </param> 
        public AutopassN(Properties argAutopassNProperties, SecretKeyScheduler argSecretKeyScheduler)
        {
            if (argSecretKeyScheduler != null)
            {
                m_secretkey_scheduler = argSecretKeyScheduler;
            }
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties, setting up a license data source and a license datasource scheduler.
        /// <para>
        /// This constructor would make use of the default PDF specified at defaults and if a license file is specified in the puroperties will us ethe licenses specified in the file, in addition to those specified through the call back.
        /// However the call back would be used only in the event specified through the LicenseDataSourceScheduler. 
        /// </para>
        /// <example>
        /// The argCallbackObject is an implementation of the callback interface to License Data Source, the argSchedulerObject is an implementation of LiceenseDataSourceCallbackScheduler - specifying the shedule at which the license data source calback is to be called.
        /// </example>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c>argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argCallbackObject">The <c> argCallbackObject</c> is an implementation of the callback interface to License Data Source</param>
        /// <param name="argSchedulerObject">The <c> argSchedulerObject</c> is an implementation of LiceenseDataSourceCallbackScheduler - specifying the schedule at which the license data source calback is to be called.</param>
        public AutopassN(Properties argAutopassNProperties, LicenseDataSource argCallbackObject, LicenseDataSourceScheduler argSchedulerObject)
        {
            if (argCallbackObject != null)
            {
                m_callback = argCallbackObject;
            }
            if (argSchedulerObject != null)
            {
                m_datasource_scheduler = argSchedulerObject;
            }
            argAutopassNProperties.setProperty("ds_license_present", "Y");
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties, setting up a license data source and a secret Key data source.
        /// <para>
        ///  This constructor would make use of the default PDF specified at defaults and if a license file is specified in the properties, which would then get loaded along with those licenses retireved from the call back.
        /// The LicenseDataSource also needs to specify a parameter in the properties as specified in the properties section of this document.
        /// </para>
        /// <example> The argSecretKeyScheduler has to be implementation of the SecretKeyDataSourceScheduler, which defines the schedule at which the secret key call back needs to happen.  </example>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c> argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argCallbackObject">The <c> argCallbackObject</c> is the implementation of the call back interface, declared as an instance of type LicenseDataSource. This object is the implementation of the LicenseDataSource interface and provides the actual license data to AutopassN</param> 
        /// <param name="argSecretKeyScheduler">The <c> argSecretKeyScheduler</c> is the shcedule on which the call back for Secret Key Data Source needs to happen. </param> 
        public AutopassN(Properties argAutopassNProperties, LicenseDataSource argCallbackObject, SecretKeyScheduler argSecretKeyScheduler)
        {
            if (argCallbackObject != null)
            {
                m_callback = argCallbackObject;
            }
            if (argSecretKeyScheduler != null)
            {
                m_secretkey_scheduler = argSecretKeyScheduler;
            }

            argAutopassNProperties.setProperty("ds_license_present", "Y");
            initAutopassJ(argAutopassNProperties); 
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties, setting up a licence datasource scheduler and a secret key datasource scheduler.
        /// <para>
        /// This constructor would make use of the default PDF specified at defaults and if a license file is specified in the properties, which would then get loaded along with those licenses retireved from the call back.
        /// However the secret key data source callback would be call-ed only in the event specified through the SecretKeyDataSourceScheduler. 
        /// </para>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c> argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argSchedulerObject">The <c> argSchedulerObject</c> is an implementation of LiceenseDataSourceCallbackScheduler - specifying the schedule at which the license data source calback is to be called.</param>
        /// <param name="argSecretKeyScheduler">The <c> argSecretKeyScheduler</c> is the shcedule on which the call back for Secret Key Data Source needs to happen. </param>
        public AutopassN(Properties argAutopassNProperties, LicenseDataSourceScheduler argSchedulerObject, SecretKeyScheduler argSecretKeyScheduler)
        {
            if (argSchedulerObject != null)
            {
                m_datasource_scheduler = argSchedulerObject;
            }
            if (argSecretKeyScheduler != null)
            {
                m_secretkey_scheduler = argSecretKeyScheduler;
            }
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties, setting up a license datasource, scheduler and a secret key scheduler.
        ///  <para>
        ///  This constructor would make use of the default PDF specified at defaults and if a license file is specified in the properties, which would then get loaded along with those licenses retireved from the call back.
        ///  However the call back would be used only in the event specified through the LicenseDataSourceScheduler. 
        ///  </para>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c> argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
        /// <param name="argCallbackObject">The <c> argCallbackObject</c> is the implementation of the call back interface, declared as an instance of type LicenseDataSource. This object is the implementation of the LicenseDataSource interface and provides the actual license data to AutopassN</param> 
        /// <param name="argSchedulerObject">The <c> argSchedulerObject</c> is an implementation of LiceenseDataSourceCallbackScheduler - specifying the schedule at which the license data source calback is to be called.</param>
        /// <param name="argSecretKeyScheduler">The <c> argSecretKeyScheduler</c> is the shcedule on which the call back for Secret Key Data Source needs to happen. </param>
        public AutopassN(Properties argAutopassNProperties, LicenseDataSource argCallbackObject, LicenseDataSourceScheduler argSchedulerObject, SecretKeyScheduler argSecretKeyScheduler)
        {
            if (argCallbackObject != null)
            {
                m_callback = argCallbackObject;
            }
            if (argSchedulerObject != null)
            {
                m_datasource_scheduler = argSchedulerObject;
            }
            if (argSecretKeyScheduler != null)
            {
                m_secretkey_scheduler = argSecretKeyScheduler;
            }
            argAutopassNProperties.setProperty("ds_license_present", "Y");
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
        }


		/// <summary>
		///  Creates a new instance of AutopassN, initializing it with the given properties.This constructor will make use of the default PDF files specified and will invoke the BlackListSignCallBack object
		/// </summary>
		/// <param name="argAutopassNProperties">The <c> argAutopassNProperties</c> are the properties required for instantiating autopassN</param>
		/// <param name="argBlackListSign">The <c> argBlackListSign</c> is the callback to Blacklist file </param>
        public AutopassN(Properties argAutopassNProperties, BlackListSignCallBack argBlackListSign)
        {
            // This constructor stores only the blacklist signature callback. It is used in
            // initAutopassJ when the blacklist filter is created.
            m_blackListCallback = argBlackListSign;
            initAutopassJ(argAutopassNProperties);
        }
        
        /// <summary>
        /// creates a new instance of AutopassN, initializing it with the given properties and any parameters that are needed as a dictionary instance.
        /// <para>
        /// This constructor is a generic constructor that can support the existing paramers, as specified in other constructors for AutopassN.
        /// </para>
        /// <para>
        /// Following parameters should be added to the Dictionary with the specified key
        /// <list type="bullet">
        /// <item> DS_SECRET_KEY <description> Secret Key Data source which is an implementation of the Callback Interface to Secret Keys (SecretKeyDataSource).</description></item>
        /// <item> DS_LICENSE <description> License Data Source which is an implementation of the Callback Interface to License (LicenseDataSource). </description></item>
        /// <item> SCH_SECRET_KEY <description> Secret Key Call back Scheduler which is a specification as to when the call back onto the SecretKeyCallback implementation is to be raised  </description></item>
        /// <item> SCH_LICENSE <description> License Callback Scheduler which is a specification as to when the call back onto the LicenseCallback implementation is to be raised </description></item>
        /// <item> ds_blacklist <description> BlacklistdataSource which is an implementation of the Callback Interface to blacklist licenses (BlackListSignCallBack).  </description></item>
        /// </list>
        /// </para>
        /// </summary>
        /// <param name="argAutopassNProperties">The <c>argAutopassNProperties</c> specifies the properties required for instantiating autopassN</param>
        /// <param name="argAutopassNParams">The <c>argAutopassNParams</c> specifies the various options to instantiate autopassN</param> 
        public AutopassN(Properties argAutopassNProperties, Dictionary<string, object> argAutopassNParams) {
            // Each entry is optional. A value of the wrong type under a known key makes the cast
            // throw InvalidCastException before any initialisation runs.
            if (argAutopassNParams.ContainsKey(DS_SECRET_KEY)) {
                m_seckeycallback = (SecretKeyDataSource) argAutopassNParams[DS_SECRET_KEY];
            }
            if (argAutopassNParams.ContainsKey(DS_LICENSE)) {
                m_callback = (LicenseDataSource) argAutopassNParams[DS_LICENSE];
                // The ds_license_present flag is set only when a license data source is supplied,
                // matching the constructors that take a LicenseDataSource directly.
                argAutopassNProperties.setProperty("ds_license_present", "Y");
            }
            if (argAutopassNParams.ContainsKey(SCH_SECRET_KEY)) {
                m_secretkey_scheduler =(SecretKeyScheduler) argAutopassNParams[SCH_SECRET_KEY];
            }
            if (argAutopassNParams.ContainsKey(SCH_LICENSE)) {
                m_datasource_scheduler = (LicenseDataSourceScheduler) argAutopassNParams[SCH_LICENSE];
            }
            if(argAutopassNParams.ContainsKey("ds_blacklist"))
            {
                m_blackListCallback=(BlackListSignCallBack) argAutopassNParams["ds_blacklist"];
            }
            initAutopassJ(argAutopassNProperties);
            InterfaceProperties result = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getClientProperties(null);
            if (result.getProperty[(int)WrapperType.LOCALHOST_IP] == null)
            {
                throw new AutopassNException(MESSAGES.getMessage("info.System.dont.have.IP6.Version.Please.configure.for.non.IPV6"));
            }
         }


		/// <summary>
		/// Returns the licenses which have not been reported for any given autopass group.These licenses are stored in a collection seperated by a key of type UnreportedLicensetype.The key specifies the type of the license.
		/// </summary>
		/// <param name="unReportedLicenseType"> The <c> UnReportedLicenseType</c> is the type of the license. It can be BAD_LICENSES, OLD_LICENSES, BETTER_LICENSES or NEW_LICENSES </param>
		/// <returns> Collection of License types, with their corresponding category of license type as key </returns>
        public Dictionary<UnReportedLicenseType,List<License>> getUnReportedLicenses(UnReportedLicenseType unReportedLicenseType)
        {
            return m_licenseHandler.getUnReportedLicenses(unReportedLicenseType);
        }
        /// <summary>
        /// Retruns AutopassNTracker, used to track the instances of AutoPassN running.
        /// </summary>
        /// <returns> AutopassNTracker instance </returns>
        public AutopassNTracker getAutopassNTracker()
        {
            // When the group configuration holds no tracker, each call builds and returns a new
            // AutopassNTracker, and this method does not register it on the configuration.
            if (ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassNTracker() == null)
            {
                m_AutopassNTracker = new AutopassNTracker(this);
                return m_AutopassNTracker;
            } else
            {
                return ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassNTracker();
            }
        }
        /// <summary>
        /// Returns AutopassNVUD, an instance used to create/remove/update node locked licenses
        /// </summary>
        /// <param name="clearVUDCache"> If true for AutopassN instance, the Vud cached licenses are cleared</param>
        /// <returns> Returns AutopassNVUD instance </returns>
        public AutopassNVUD getAutopassNVUD(bool clearVUDCache)
        {
            // The VUD helper is created once per instance and reused afterwards.
            if(m_autopassNVUD == null)
            {
                m_autopassNVUD = new AutopassNVUD(this);
            }
            // The shared VUD cache is cleared on every call made with true, not only on the first
            // call.
            if(clearVUDCache)
            {
                LicenseHandlerInstance.clearVUDCache();
            }
            return m_autopassNVUD;
        }
        /// <summary>
        /// Retruns AutopassNVUH, used to fetch information on individual node locked licenses.
        /// </summary>
        /// <param name="clearVUHCache">If set to true for this instance of AutopassN, the cache used to hold the VUH licenses is cleared,</param>
        /// <returns> The AutopassNVUH instance </returns>
        public AutopassNVUH getAutopassNVUH(bool clearVUHCache)
        {
            // The VUH helper is created lazily once per instance. The cache flag below is honoured
            // on every call, as in getAutopassNVUD.
            if (m_autopassNVUH == null)
            {
                m_autopassNVUH = new AutopassNVUH(this);
            }
            if (clearVUHCache)
            {
                LicenseHandlerInstance.clearVUHCache();
            }
            return m_autopassNVUH;
        }

        

        /// <summary>
        /// Retruns AutopassNConsumable, used to track watermark for consumable licenses.
        /// </summary>
        /// <returns> Returns the AutpassNConsumable instance. </returns>
        public AutopassNConsumable getAutopassNConsumable()
        {
            if (m_autopassNConsumable == null)
            {
                m_autopassNConsumable = new AutopassNConsumable(this);
            }
            return m_autopassNConsumable;
        }
        /// <summary>
        /// This API performs the validation of the license for consumable features against licenses reported from the RTU and returns a license that consists of features.
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <returns> License along with the consumable features for which the licenses have been successfully validated </returns>
        public virtual License getLicenseStatus(Lock argLock)
        {
            // Each public query raises a lock-detected event for the given lock before it
            // delegates to the handler, so listeners see every lock used for validation.
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getLicenseStatus(ProductDefinitionPath, argLock);
        }

		/// <summary>
		/// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
		/// <param name="argFeatureID"> The <c>argFeatureID</c>  is the featureId for the license to be validated </param>
		/// <param name="argFeatureVersion"> The <c>argFeatureVersion</c> is the featureversion corresponding to the featureId</param>
		/// <returns> Collection of Licenses successfully validated </returns>
        public List<License> getLicenseDetail(Lock argLock, Int32 argFeatureID, String argFeatureVersion)
        {
            // This placeholder is passed by ref and may be overwritten by the handler. Callers of
            // this overload never see the value.
            DateTime ExpDate = DateTime.UtcNow;
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getLicenseDetail(ProductDefinitionPath, argLock, argFeatureID, argFeatureVersion,
                    ref ExpDate);
        }

		/// <summary>
		/// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
		/// <param name="argFeatureID"> The <c>argFeatureID</c>  is the featureId for the license to be validated </param>
		/// <param name="argFeatureVersion"> The <c>argFeatureVersion</c> is the featureversion corresponding to the featureId</param>
		/// <param name="ExpDate"> This date paramater is returned to the caller in order for the caller to understand what is the ExpDate of the license retrieved. If this parameter has a billingRecordExpDate for all the licenses retrieved, then this parameter will have this billingRecordExpDate. Otherwise its the earliestExpDate of all licenses listed in the result</param>
		/// <returns> Collection of Licenses successfully validated </returns>
        public List<License> getLicenseDetail(Lock argLock, Int32 argFeatureID, String argFeatureVersion, ref DateTime ExpDate) {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getLicenseDetail(ProductDefinitionPath, argLock, argFeatureID, argFeatureVersion,
                    ref ExpDate);
        }

		/// <summary>
		/// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
		/// <param name="argFeatureDetailsList"> The <c>argFeatureDetailsList</c>  contains a list of FeatureDetails. FeatureDetails refers to those features, which are not yet reported </param> 
		/// <returns> returns a list of the result, where a result identifies a pair of Feature and a collection of associated licenses </returns>
		public List<Result> getLicenseDetail(Lock argLock, List<FeatureDetails> argFeatureDetailsList) {
			// The list overloads default to not binding the lock into licenses and to no custom
			// properties.
			bool isLockToLicenseFlag = false;
			return getLicenseDetail(argLock, argFeatureDetailsList, isLockToLicenseFlag, null);
		}

        /// <summary>
        /// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <param name="argFeatureDetailsList"> The argFeatureDetailsList contains a list of FeatureDetails. FeatureDetails refers to those features, which are not yet reported </param>
        /// <param name="customProperties"> Used to set API user defined properties. User can specify "autopassn.lic.max.retry.count" Desired Max Retry Attempt (Default value is 2). once reached, exception will be thrown. This performs retries for REST services only. There is no retry for SOAP </param>
        /// <returns> returns a list of the result, where  a result identifies a pair of Feature and a collection of associated licenses </returns>
        public List<Result> getLicenseDetail(Lock argLock, List<FeatureDetails> argFeatureDetailsList, InterfaceProperties customProperties) {
            bool isLockToLicenseFlag = false;
            return getLicenseDetail(argLock, argFeatureDetailsList, isLockToLicenseFlag, customProperties);
        }

		/// <summary>
		/// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
		/// <param name="isLockToLicenseFlag"> updated lock with lktolcs property. The API binds lock into licenses, which will retrieve floating licenses from localstore if those are already not bound or if at least one license is not bound. If this flag is false then lock is used to return license as is.This parameters can be overridden by user defined properties. User needs to set "autopassn.getLicenseStatus.isLockToLicenseFlag" to true to override this flag. </param>
		/// <param name="argFeatureDetailsList"> The <c>argFeatureDetailsList</c>  contains a list of FeatureDetails. FeatureDetails refers to those features, which are not yet reported</param>
		/// <returns> returns a list of the result, where a result identifies a pair of Feature and a collection of associated licenses </returns>
		public List<Result> getLicenseDetail(Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isLockToLicenseFlag) {
			return getLicenseDetail(argLock, argFeatureDetailsList, isLockToLicenseFlag, null);
		}

        /// <summary>
        /// This API performs the validation of the license for the feature against the licenses reported from the RTU and returns the the licenses for which the perform validation successfully
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <param name="isLockToLicenseFlag"> updated lock with lktolcs property. The API binds lock into licenses, which will retrieve floating licenses from localstore if those are already not bound or if atleast one license is not bound. If this flag is false then lock is used to return license as is.This parameters can be overridden by user deifned properties. User need to set "autopassn.getLicenseStatus.isLockToLicenseFlag" to true to override this flag.</param>
        /// <param name="argFeatureDetailsList"> The <c>argFeatureDetailsList</c>  contains a list of FeatureDetails. FeatureDetails refers to those features, which are not yet reported</param>
        /// <param name="customProperties"> Used to set API user deifned properties. User can specify "autopassn.lic.max.retry.count" Desired Max Retry Attempt (Default value is 2). once reached, exception will be thrown. This performs retries for REST services only. There is no retry for SOAP</param>
        /// <returns> returns a list of the result, where a result identifies a pair of Feature and a collection of associated licenses </returns>
        public List<Result> getLicenseDetail(Lock argLock, List<FeatureDetails> argFeatureDetailsList, Boolean isLockToLicenseFlag, InterfaceProperties customProperties) {
            generateLockDetectedEvent(argLock);
            // The validation time is taken as the current UTC time when the call is made.
            return m_licenseHandler.getLicenseDetail(getProductDefinitionPath(), argLock, DateTime.UtcNow,
                    argFeatureDetailsList, isLockToLicenseFlag, customProperties);
        }
        /// <summary>
        ///This API performs the validation of all the license against all the licenses reported from the stores or from the RTU ( overlapping ) and returns all successfully validated licenses
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <param name="argExplicit"> The <c>argExplicit</c> flag to indicate whether to include or exclude explicit features</param>
        /// <returns> Collection of Licenses successfully validated as a list of licenses </returns>
        public List<License> getLicenseDetailSet(Lock argLock, Boolean argExplicit) {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getLicenseDetailSet(ProductDefinitionPath, argLock, argExplicit);
        }

        /// <summary>
        ///This API performs the validation of all the license against all the licenses reported from the stores or from the RTU ( overlapping ) and returns all successfully validated licenses
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <param name="argIncludeExpiredPasswords"> The <c>argIncludeExpiredPasswords</c> flag to indicate whether or not to include expired licenses</param>
        /// <param name="argFetaureID"> The <c>argFetaureID</c> Report the licenses only for Feature Id that has been passed.</param>
        /// <param name="argFeatureVersion"> The <c>argFeatureVersion</c> Report the licenses only for Feature version that has been passed.</param>
        /// <returns> Collection of Licenses successfully validated as a list of licenses </returns>
        public List<License> reportLicense(Lock argLock, Boolean argIncludeExpiredPasswords, Int32 argFetaureID, String argFeatureVersion)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicense(ProductDefinitionPath, argLock, argIncludeExpiredPasswords, argFetaureID, argFeatureVersion);
        }

        /// <summary>
        ///This API performs the validation of all the license against all the licenses reported from the stores or from the RTU ( overlapping ) and returns all successfully validated licenses
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutopassN validates against to determine the license </param>
        /// <param name="argIncludeExpiredPasswords"> The <c>argIncludeExpiredPasswords</c> flag to indicate whether or not to include expired licenses</param>
        /// <returns> Collection of Licenses successfully validated as a list of licenses </returns>
        public List<License> reportLicenseSet(Lock argLock, Boolean argIncludeExpiredPasswords)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.reportLicenseSet(ProductDefinitionPath, argLock, argIncludeExpiredPasswords);
        }

        /// <summary>
        /// This API performs the installation of the Instant On Licenses which are specifically meant for complying with RTU issues related to underserved licenses in active dates.
        /// If the resource needs to fetch all the Instant On licenses, this API has to be called. This will then result in installation of the new licenses into the License Stores.
        /// To identify the Instant On licenses, the API {@link #getAllInstantOnPasswords()} needs to be called. 
        /// </summary>
        public virtual void installInstantOnLicense()
        {
            m_licenseHandler.installInstantOnLicense(ProductDefinitionPath);
        }

        /// <summary>
        /// This API performs the installation of the Instant On Licenses which are specifically meant for complying with RTU issues related to underserved
        /// licenses in active dates.
        /// If the resource needs to fetch a particular Instant On license for a featureId and featureVersion,
        /// this API has to be called. This will then result in installation of the new licenses into the License Stores.
        /// To identify the Instant On licenses, the API {@link #getAllInstantOnPasswords()} needs to be called. 
        /// </summary>
        public virtual void installInstantOnLicense(Int32 argFeatureID, String argFeatureVersion)
        {
            m_licenseHandler.installInstantOnLicense(ProductDefinitionPath, argFeatureID, argFeatureVersion);
        }

        /// <summary>
        /// This API performs the extraction of the Instant On Licenses which are specifically meant for complying with RTU issues related to underserved
        /// licenses in active dates. 
        /// In case if the resource needs to identify the Instant On licenses for all features. This will way of rendering all the Instant On licenses.
        /// This API will not perform the installation of the licenses into the License Stores.
        /// </summary>
        public virtual List<License> getAllInstantOnPasswords()
        {
            return m_licenseHandler.getAllInstantOnPassword(ProductDefinitionPath);
        }
        /// <summary>
        /// Gets non-bundle features (Explicit)
        /// </summary>
        /// <returns> Explicit features as a Dictionary with featureId as key and if all features have explicit features as array for all versions</returns>
		public Dictionary<Int32, List<String>> getExplicitFeaturesList() {
            return m_licenseHandler.getExplicitFeaturesList(getProductDefinitionPath());
        }
        /// <summary>
        /// Gets bundle features (Implicit)
        /// </summary>
        /// <returns> as a Dictionary whith featureId as key and if all features have implicit features as array for all versions</returns>
		public IDictionary<Int32, List<String>> getImplicitFeaturesList() {
            return m_licenseHandler.getImplicitFeaturesList(getProductDefinitionPath());
        }


		/// <summary>
		/// Returns the list of implicit features
		/// </summary>
		/// <param name="argIncludeDummyFeature">argIncludeDummyFeature: If True - Dummy feature becomes an element of Implicit Feature list. Otherwise dummy feature will not be an Implicit Feature </param>
		/// <returns> List of Implicit Features. If there are no Implicit features, returns an Empty List. </returns>
		public List<com.hp.autopassn.core.Feature> getImplicitFeaturesList(Boolean argIncludeDummyFeature) {
			return ProductDefinitionUtility
					.getImplicitFeaturesList(
							ConfigurationManager.getProductDefinitionStore()
									.getProductDefinition(
											getProductDefinitionPath()),
							argIncludeDummyFeature);
		}



		
		/// <summary>
		/// Gets featurid and its overage percentage value (optional, informational)
		/// </summary>
		/// <returns> Feature as key value and overage percentage value as value</returns>
		public Dictionary<com.hp.autopassn.core.Feature, Int32> getOveragePercentageEnabledFeaturesMap() {
			return ProductDefinitionUtility
					.getOveragePercentageEnabledFeaturesMap(ConfigurationManager
							.getProductDefinitionStore().getProductDefinition(
									getProductDefinitionPath()));
		}
        /// <summary>
        /// This API performs the addition of the license to the existing stores maintained by AutopassN.
        /// </summary>
        /// <param name="licenseList">The <c>licenseList</c> is the collection of license passed in as a string which needs to be loaded into AutopassN</param> 
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <returns> AddLicenseResult class instance which holds result details of add feature licenses process </returns>
        public AddLicenseResult  addLicenses(List<String> licenseList, Lock argLock) {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.addLicenses(getProductDefinitionPath(), licenseList, argLock);
        }
        /// <summary>
        /// This API performs the addition of the license to the existing stores maintained by AutopassN.
        /// </summary>
        /// <param name="licenseList">The <c>licenseList</c> is the collection of license passed in as a string which needs to be loaded into AutopassN</param>
        /// <returns> AddLicenseResult class instance which holds result details of add feature licenses process </returns>
        public AddLicenseResult addLicenses(List<String> licenseList)
        { 
            // This overload raises no lock-detected event because no lock is supplied.
            return m_licenseHandler.addLicenses(getProductDefinitionPath(), licenseList);
        }
        /// <summary>
        ///  This API performs the which adds a license from a license file. This is used in situations where in the customer wants tpo dynamically update the license file, replacing an existing license file present or maintained in AutopassN and refreshes the licenses in these store.
        ///  <para>
        ///  The API is also used in situations where the customer does not want to provide a callback interface, does not want to update licenses over configuration files and also wants to use the PDF specified in the defaults.
        ///  </para>
        /// </summary>
        /// <param name="argLicenseFilePath"> The <c>argLicenseFilePath</c> is the license file path which need to be loaded. It cannnot be null.</param>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <returns> 1 for licenses added successfully, otherwise returns 0 </returns>
        /// @throws AutopassNException
        public virtual int addLicenseFromFile(String argLicenseFilePath, Lock argLock) {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.addLicenseFromFile(getProductDefinitionPath(), argLicenseFilePath, argLock);
        }

        /// <summary>
        /// This API performs the addition of the license to the existing stores maintained by AutopassN.
        /// </summary>
        /// <param name="licenseList">The <c>licenseList</c> is the collection of license passed in as a string which needs to be loaded into AutopassN</param> 
        /// <param name="argValidation">If the <c>argValidation</c> parameter is true, the licenses are added into the License Store only if the lock for these licenseses is valid. If the lock is not valid, the licenses are dropped silently.  </param>
        /// <returns> AddLicenseResult class instance which holds result details of add feature licenses process </returns>
        public AddLicenseResult addLicenses(List<String> licenseList, Boolean argValidation)
        {
            return m_licenseHandler.addLicenses(ProductDefinitionPath, licenseList, argValidation);
        }

        /// <summary>
        ///  This API performs the which adds a license from a license file. This is used in situations where in the customer wants tpo dynamically update the license file, replacing an existing license file present or maintained in AutopassN and refreshes the licenses in these store.
        ///  <para>
        ///  The API is also used in situations where the customer does not want to provide a callback interface, does not want to update licenses over configuration files and also wants to use the PDF specified in the defaults. 
        ///  </para>
        /// </summary>
        /// <param name="argLicenseFilePath">The <c> argLicenseFilePath</c> is the license file path which need to be loaded. It cannnot be null.</param> 
        /// <param name="argValidation">If the parameter is true, the licenses are added into the License Store only if the lock for these licenseses is valid. If the lock is not valid, the licenses are dropped silently. </param>
        /// <returns> 1 for licenses added successfully, otherwise returns 0 </returns>
        /// @throws AutopassNException
        public virtual int addLicenseFromFile(String argLicenseFilePath, Boolean argValidation)
        {  
            return m_licenseHandler.addLicenseFromFile(ProductDefinitionPath, argLicenseFilePath, argValidation);
        }

        /// <summary>
        /// This API performs the which adds a license from a license file with validation option.
        /// </summary>
        /// <param name="argLicenseFilePath">The <c>argLicenseFilePath</c> is the license file path which need to be loaded. It cannnot be null.</param> 
        /// <param name="argValidation">If the parameter is true, the licenses are added into the License Store only if the lock for these licenseses is valid. If the lock is not valid, the licenses are dropped silently.</param>
        /// <returns> AddLicenseResult class instance which holds result details of add feature licenses process </returns>
        public virtual AddLicenseResult addLicenses(String argLicenseFilePath, Boolean argValidation) 
        {  
            return m_licenseHandler.addLicenses(ProductDefinitionPath, argLicenseFilePath,
                    argValidation);
        }
        /// <summary>
        /// This API performs the which adds a license from a license file with additional lock validation before any licenses are added into the defined store.
        /// </summary>
        /// <param name="argLicenseFilePath">The <c>argLicenseFilePath</c> is the license file path which need to be loaded. It cannnot be null.</param> 
        /// <param name="argLock"> The <c> argLock</c> is the lock,using which AutopassN validates against to determine the license.</param> 
        /// <returns> AddLicenseResult class instance which holds result details of add feature licenses process </returns>
        public virtual AddLicenseResult addLicenses(String argLicenseFilePath, Lock argLock) 
        {
            generateLockDetectedEvent(argLock);
            // The file overload that takes a lock always asks the handler to validate, passing
            // true.
            return m_licenseHandler.addLicenses(ProductDefinitionPath, argLicenseFilePath, true, argLock);
        }

        /// <summary>
        /// Back-ups the license file into another license file. This API is used to backup the license file for AutopassN into the specified argbackupfile name.
        /// </summary>
        /// <param name="argBackUpFile"> The <c>argBackUpFile</c> specifies the backup location of the license file. Its overwritable if the argoverWrite flag is true otherwise an AutopassNException will be thrown.  </param>
        /// <param name="argOverWrite"> The <c>argOverWrite</c> flag specifies whether or not to overwrite a already existing file or not. </param>
        /// @throws AutopassNException if fails in backup the file (most cases when, argoverWrite is false and the file already exists)
        public virtual void backUpLicenseFile(String argBackUpFile, Boolean argOverWrite) 
        {
            m_licenseHandler.backUpLicenseFile(ProductDefinitionPath, argBackUpFile, argOverWrite);
        }

        /// <summary>
        /// This API performs the removal of the license from the existing stores matching the licenses for the FeatureID and featureversion, refreshing the license stores and returns a collection of licenses that were successfully removed.
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <param name="argFeatureID"> The <c>argFeatureID</c> is the featureID for the license being removed </param>
        /// <param name="argFeatureVersion"> The <c>argFeatureVersion</c> is the feature version for the license being removed </param>
        /// <returns>Collection of Licenses that were removed </returns>
        public List<License> removeLicense(Lock argLock, Int32 argFeatureID, String argFeatureVersion)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.removeLicense(ProductDefinitionPath, argLock, argFeatureID, argFeatureVersion);
        }
        /// <summary>
        /// This API performs the removal of the license from the existing stores matching the licenses for the FeatureID and featureversion, refreshing the license stores and returns a collection of licenses that were successfully removed.
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <returns> Collection of the licenses that were removed </returns>
        public List<License> removeLicenseSet(Lock argLock)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.removeLicenseSet(ProductDefinitionPath, argLock);
        }

        /// <summary>
        /// This API removes a license from the store based on the supplied license string, refreshes the store and returns the collection of licenses that were removed.
        /// </summary>
        /// <param name="argLicenseString"> The <c>argLicenseString</c> whicj specifies the license string which needs to be removed from teh license store. </param>
        /// <returns> A Collection of licenses that were removed </returns>
        public List<License> removeLicense(String argLicenseString) 
        {
            // A single key is wrapped in a one-element list, so single and bulk removal follow the
            // same path.
            List<String> licList = new List<String>();
            licList.Add(argLicenseString);
            return removeLicenseList(licList);
        }

        /// <summary>
        /// This API performs the removal of the license represented by the string, from the existing stores matching the licenses for the FeatureID and featureversion, refreshing the license stores and returns a collection of licenses that were successfully removed.
        /// </summary>
        /// <param name="argLicenseStringList"> The <c>argLicenseStringList</c> is the list of Licenses which need to be removed.  </param>
        /// <returns> A Collection of licensess that were removed </returns>
		public List<License> removeLicenseList(List<String> argLicenseStringList) 
        {
            return m_licenseHandler.removeLicenseList(ProductDefinitionPath, argLicenseStringList);
        }

        /// <summary>
        /// This API performs the validation the feature that has been retrieved through configuration files and checks for the configured feature through the license server (centrally managed licenses API)
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <param name="argFeatureID">The <c>argFeatureID</c> is the featureID for the license being retrieved </param>
        /// <param name="argFeatureVersion">The <c>argFeatureVersion</c> is the feature version for the license being retrieved </param>
        /// <returns> ProductFeature which contains the Product(PD) feature combined with that validated license information from Centralised licenses </returns>
        public virtual ProductFeature getProductFeature(Lock argLock, Int32 argFeatureID, String argFeatureVersion) 
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getProductFeature(ProductDefinitionPath, argLock , argFeatureID, argFeatureVersion);
        }

		/// <summary>
		/// This API performs the validation the feature that has been retrieved through configuration files and checks for the configured feature through the license server (centrally managed licenses API)
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
		/// <param name="argFeatureID">The <c>argFeatureID</c> is the featureID for the license being retrieved </param>
		/// <param name="argFeatureVersion">The <c>argFeatureVersion</c> is the feature version for the license being retrieved </param>
		/// <param name="argDate"> The <c>argDate</c> will be populated by the API. This value will return the earliestexpirydate of the product feature returned </param>
		/// <returns> ProductFeature which contains the Product(PD) feature combined with that validated license information from Centralised licenses </returns>
		public virtual ProductFeature getProductFeature(Lock argLock, Int32 argFeatureID, String argFeatureVersion, ref DateTime argDate) {  
			generateLockDetectedEvent(argLock);
            return m_licenseHandler.getProductFeature(ProductDefinitionPath, argLock, argFeatureID,
                    argFeatureVersion, ref argDate);
        }

        /// <summary>
        /// Initializes all the variables
        /// </summary>
        private void init()
        {
            // A missing or empty group name falls back to AUTOPASS_DEFAULT_GROUP below. Instances
            // created without a group therefore share one group.
            m_autopassGroup = m_properties.getProperty("autopassn.group");

			// TryParse leaves overwriteGroup false for a missing or unparsable value, so only a
			// value that parses as true forces a fresh handler.
			bool.TryParse(m_properties.getProperty("autopassn.overwrite.group"), out overwriteGroup);

			if ((m_autopassGroup == null) || m_autopassGroup.Equals(""))
			{
				m_autopassGroup = "AUTOPASS_DEFAULT_GROUP";
			}


			// A new handler is built when the group is unknown, when it has no license store yet,
			// or when overwrite is requested. Otherwise this instance joins the existing group and
			// shares its handler and stores.
			if (!ConfigurationManager.getGroupInformation().ContainsKey(m_autopassGroup) || ConfigurationManager.getGroupInformation()[m_autopassGroup].getLicenseStore() == null || overwriteGroup ) {
				m_licenseHandler = new LicenseHandler();
				m_licenseHandler.init(m_properties, m_callback, m_datasource_scheduler, m_secretkey_scheduler,
						m_seckeycallback, getProductDefinitionPath());
			} else {
				m_licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
				// On the reuse branch, the product context is resolved before the configuration
				// steps below, because each of them is keyed by getProductDefinitionPath().
				setProductContext();

				ConfigurationBean configuration = ConfigurationManager
						.getConfiguration(m_autopassGroup);

				configuration
						.getConfigurationManager()
						.performAutopassEventRelatedConfiguration(getProductDefinitionPath(), configuration);
				
				configuration
				.getConfigurationManager()
				.performConnectorRelatedConfiguration(m_properties, configuration, getProductDefinitionPath());
				
				
				configuration
				.getConfigurationManager()
				.performConnectorListeningEventListConfiguration(configuration, getProductDefinitionPath());
				
				
                configuration.getConfigurationManager().generateProductDetectedEvent(configuration, getProductDefinitionPath());
                configuration.getConfigurationManager().performSafeKeyConfiguration(m_properties, configuration);
                configuration.getConfigurationManager().performVUDRelatedConfiguration(m_properties, configuration);
                configuration.getConfigurationManager().performVUHRelatedConfiguration(m_properties, configuration);
                configuration.getConfigurationManager().performTrackerRelatedConfiguration(m_properties, configuration);
                configuration.getConfigurationManager().performConsumableRelatedConfiguration(m_properties, configuration);
                configuration.getConfigurationManager().performCommuterRelatedConfiguration(m_properties, configuration);

				// Feature-detected events are raised only when the shared group already has a
				// license store.
				LicenseStore licenseStore = configuration.getLicenseStore();
				if(licenseStore != null)
				{
					licenseStore.generateFeatureDetectedEvents(getProductDefinitionPath());
				}
				
				configuration.getConfigurationManager().performAutopassUsageRelatedConfiguration(m_properties, configuration, getProductDefinitionPath());
			}
        }

        protected virtual LicenseHandler LicenseHandlerInstance
        {
            get { return m_licenseHandler; }
        }

        /// <summary>
        /// Sets the product context for AutoPassN based on the properties provided. It sets type of data base that is used to read the PDF, product definition path from which the PDF is read, prodcut definition crypto type as part of the licensehandler.
        /// </summary>
        private void setProductContext()
        {
            string copyGroup = m_properties.getProperty("autopassn.copy.group");
            // An empty copy group name means the default group. A null name stays null, and the
            // lookups below then fall through to their defaults.
            if (copyGroup != null && copyGroup.Length == 0)
            {
                copyGroup = "AUTOPASS_DEFAULT_GROUP";
            }
            // Each of the three settings comes from this instance's properties first. If blank, it
            // comes from the copy group's config data; the data source type and crypto type then
            // fall back to built-in defaults.
            string dataSourceType = ProductDefinitionMode;
            if (StringUtils.isNullOrWhitespace(dataSourceType))
            {
                if (ConfigurationManager.getConfiguration(copyGroup) != null &&
                    ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData() != null)
                {
                    dataSourceType =
                        ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData().getValue(
                            "autopassn.pd.datasource.type");
                }
                else
                {
                    dataSourceType = DefaultValues.DefaultProductDefinitionMode;
                }
            }

            string productDefinitionFilePath = getProductDefinitionPath();
            // Unlike the other two settings, the product definition path has no built-in default.
            // It can stay blank when neither this instance nor the copy group supplies one.
            if (StringUtils.isNullOrWhitespace(productDefinitionFilePath))
            {
                if (ConfigurationManager.getConfiguration(copyGroup) != null &&
                    ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData() != null)
                {
                    productDefinitionFilePath =
                        ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData().getValue(
                            "autopassn.pd.file.path");
                }
            }
            string cryptoType = ProductDefinitionCryptoType;
            if (StringUtils.isNullOrWhitespace(cryptoType))
            {
                if (ConfigurationManager.getConfiguration(copyGroup) != null &&
                    ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData() != null)
                {
                    cryptoType =
                        ConfigurationManager.getConfiguration(copyGroup).getAutopassJConfigData().getValue(
                            "autopassn.pd.crypto.type");
                }
                else
                {
                    cryptoType = DefaultValues.DefaultProductDefinitionCryptoType;
                }
            }
            // The resolved values are passed to the handler first and then written back into
            // m_properties. Later reads of ProductDefinitionPath and getProductDefinitionPath()
            // then return the resolved values.
            m_licenseHandler.setProductContext(dataSourceType, productDefinitionFilePath, cryptoType);

            m_properties.put("autopassn.pd.datasource.type", dataSourceType);
            m_properties.put("autopassn.pd.file.path", productDefinitionFilePath);
            m_properties.put("autopassn.pd.crypto.type", cryptoType);
        }

        /// <summary>
        /// Gets the context (type) in which the Producdt definition has been read from
        /// </summary>
		public virtual string ProductDefinitionMode
        {
            get
            {
                return m_properties
                    .getProperty("autopassn.pd.datasource.type");
            }
        }

        /// <summary>
        /// Gets the property in which the file where the PDF has been read from
        /// </summary>
		public virtual string ProductDefinitionPath
        {
            get
            {
                string path = m_properties.getProperty("autopassn.pd.file.path");
                if (path != null && path.Equals(""))
				{
					return StringUtils.trimText(path);
				}
				return path;
            }
        }

        /// <summary>
        /// This method gets the crypto type of the Product Definition
        /// </summary>
		public virtual string ProductDefinitionCryptoType
        {
            get
            {
                return m_properties.getProperty("autopassn.pd.crypto.type");
            }
        }
        
        /// <summary>
        /// Gets the ProductDefinition instance
        /// </summary>
        /// <returns> ProductDefinition, the product definition instance </returns>
		public virtual ProductDefinition ProductDefinition
        {
			get{
	            return prod_definition;
			}
        }
		
		/// <summary>
		///  When called, all the worker threads of AutopassN are killed. This way all the resources, end points calimed by AutopassN would be released. 
		///  AutopassN would not work after this call is invoked. This method is invoked for AUTOPASS_DEFAULT_GROUP
		/// </summary>
		public static void exitAutoPass()
		{
			// The static exit always targets AUTOPASS_DEFAULT_GROUP. Instances in other groups
			// must call the instance exit() instead.
			string group = "AUTOPASS_DEFAULT_GROUP";

			ConfigurationBean configuration = ConfigurationManager
						.getConfiguration(group);
						
				
				// The exit event is raised only when the group is still registered. exit() below
				// does nothing for an unknown group, so a second call does no work.
				if(configuration != null) {
					configuration.getConfigurationManager().generateAutopassExitEvent(configuration, group);				
				}
				
				exit(group);
		}


        /// <summary>
        /// This method performs the exit, which means disconnects from the remote connectors, waits for the queue to flush, clears all data structures    
        /// </summary>
        /// <param name="argAutopassGroup"> The <c> argAutopassGroup</c> agrument is the autopaass group (product group) for which the exit needs to be invoked</param>
        private static void exit(string argAutopassGroup) 
		{
            if (ConfigurationManager.getConfiguration(argAutopassGroup) != null) 
			{
                ConfigurationBean configuration = ConfigurationManager.getConfiguration(argAutopassGroup);

                // The configuration manager is shut down first, before the event, VUD and VUH
                // tasks that read group state are stopped.
                configuration.getConfigurationManager().shutdown();

                string productDefinitionFilePath = configuration.getAutopassJConfigData().getAutopassJProperties().getProperty("autopassn.pd.file.path");
                // The feature event listener is keyed by product definition path, so without a
                // path there is no listener to stop.
                if (!StringUtils.isNullOrWhitespace(productDefinitionFilePath))
                {
                    AutopassEventManager eventManager = configuration.getAutopassEventManager(productDefinitionFilePath);
                    if (eventManager != null)
                    {
                        eventManager.stopAutopassFeatureEventListenerTask();
                    }
                }

                VUDManager vudManager = configuration.getVUDManager();
                if (vudManager != null)
                {
                    vudManager.stopVUDTask();
                }

                VUHManager vuhManager = configuration.VUHManager;
                if (vuhManager != null)
                {
                    vuhManager.stopVUHTask();
                }
				
                LOG.debug("AutoPassN ", "Inside exit");   
                            
                OverageCacheFactory.clear();

                // Connectors are stopped only when the connector switch is on. The default
                // connector is flushed on exit, while the external one is stopped.
                if (configuration.getConfigurationManager().ConnectorSwitch)
                {
                    // stop the default connector.
                    if (ConfigurationManager.getConnector() != null)
                    {
                        ConfigurationManager.getConnector().autopassExitFlush();
                    }

                    // stop the external connector.
                    if (ConfigurationManager.getConnectorExternal() != null)
                    {
                        ConfigurationManager.getConnectorExternal().stop();
                    }
                }

                clearBlackListStore(argAutopassGroup);
                if (ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassUsagePersistence() != null)
                    ConfigurationManager.getConfiguration(argAutopassGroup).getAutopassUsagePersistence().Dispose();
				
				HeartBeatManager hbm = configuration.getConfigurationManager().getHeartBeatManager();
				if(hbm != null)
				{
					hbm.stop();
				}
				
				// The group is removed from the registry before the handler exits. A later
				// AutopassN for the same group then fails the lookup in init() and builds a new
				// handler.
				ConfigurationManager.getGroupInformation().Remove(argAutopassGroup);

                configuration.getLicenseHandler().exit();
                // Audit and crypto cleanup are process-wide calls, not per-group ones, so they
                // affect every group in the process.
                AuditFactory.stopAudit();
				HPCrypto.cleanUP();
            }
        }

        public void clearBlackListStore()
        {
            clearBlackListStore(m_autopassGroup);
        }

        public static void clearBlackListStore(String argGroupName)
        {
            // This assumes the group is still registered; getConfiguration is dereferenced without
            // a null check.
            if (ConfigurationManager.getConfiguration(argGroupName).getBlackListFilterStore() != null)
                ConfigurationManager.getConfiguration(argGroupName).getBlackListFilterStore().clearAll();
        }

		/// <summary>
		/// This method sets the license model. Any license model other than 1 requires floating features in the PDF. 
		/// </summary>
		/// <param name="argLicenseModel"> The <c>argLicenseModel</c> The license model type.License Model can take two values. 
		/// <para>
		/// ConfigurationManager.LICENSE_MODEL_NODE_LOCKED = 1 </para>
		/// <para>
		/// ConfigurationManager.LICENSE_MODEL_FLOATING = 2  </para>
		/// </param>
		/// <exception cref="AutopassNException"> An exception will be thrown if the specified license model is not 1 and the PDF does not
		/// have any floating features configured </exception>
        public void setLicenseModel(Int32 argLicenseModel)
        {
            // Floating-feature presence is checked once per instance and cached. The -1, 0 and 1
            // states declared above mean not checked, absent and present.
            if (floatingFeaturesPresence == FLOATING_FEATURES_PRESENCE_NOT_CHECKED)
            {
				com.hp.autopassn.core.pdf.ProductDefinition productDefinition = ConfigurationManager.getProductDefinitionStore().getProductDefinition(getProductDefinitionPath());
                HashSet<Feature> explicitFloatingFeatures = ProductDefinitionUtility.getExplicitFloatingFeature(productDefinition);
                if (explicitFloatingFeatures != null && explicitFloatingFeatures.Count != 0)
                {
                    floatingFeaturesPresence = FLOATING_FEATURES_PRESENT;
                }
                else {
                    floatingFeaturesPresence = FLOATING_FEATURES_NOT_PRESENT;
                }
            }

            // Model 1 is always accepted. Any other value needs at least one explicit floating
            // feature in the product definition, or error 13003 is thrown and the model is left
            // unchanged.
            if (argLicenseModel != 1)
            {
                if (floatingFeaturesPresence == FLOATING_FEATURES_NOT_PRESENT)
                {
					ErrorDetails errDetails = new ErrorDetails{
						ErrorCode = 13003,
						ErrorMessage = MESSAGES.getMessage("exception.floating.features.not.present")
					};
                    var aN_ex = new AutopassNException(errDetails);
                    throw aN_ex;
                }
            }
            ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseModel = argLicenseModel;
        }

		/// <summary>
		/// setClockTamperGracePeriod() is used to set the clock tamper grace period in seconds, if clock tampering is enabled
		/// </summary>
		/// <param name="argGracePeriod">The maximun allowed time span between the clock tampering</param>
		public void setClockTamperGracePeriod(long argGracePeriod)
		{
			ClockTamper clockTamper = ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();
			
			// The grace period is applied only when clock tampering is enabled in the product
			// definition. Otherwise the call has no effect.
			if (clockTamper.isClockTamperingEanabled(ConfigurationManager.getProductDefinitionStore().getProductDefinition(getProductDefinitionPath())))
			{
				if (argGracePeriod >= long.MinValue && argGracePeriod <= long.MaxValue)
				{
					// The grace period is given in seconds and stored in milliseconds. For
					// example, 30 seconds becomes 30000.
					long gracePeriod = argGracePeriod * 1000;
					clockTamper.setGracePeriod(gracePeriod);
				}
			}
		}


		/// <summary>
		/// Retruns the AutopassNConcurrent, the class which provides AutopassN operations like concurrent commute licenses to the autopass user.
		/// </summary>
		/// <returns> Return instance of AutopassNConcurrent </returns>
        public AutopassNConcurrent getAutopassNConcurrentInstance()
        {
			// A new AutopassNConcurrent is returned on every call. It is not cached like the VUD,
			// VUH and consumable helpers.
			return new AutopassNConcurrent(this);
        }

		/// <summary>
		/// This API performs the retrieval of licenses for the given feature id and version against all the node locked licenses which are enabled with is_explicit=y and returns all the node locked licenses for which the license perform validation successfully.
		/// </summary>
		/// <param name="argFeatureID"> The feature id for which the detail is to be fetched </param>
		/// <param name="argFeatureVersion"> The featureVersion for which detail has to be fetched  </param>
		/// <returns> Feature List successfully validated </returns>
        public List<Feature> getEnabledExplicitLicenses(Int32 argFeatureID, String argFeatureVersion)
        {
			// This uses a default-constructed Lock, so the result reflects validation against an
			// empty lock.
			return getEnabledExplicitLicensesWithLock(argFeatureID, argFeatureVersion, new Lock());
        }

		/// <summary>
		/// This API is used to get all the node locked licenses for the given feature id and version against a lock and returns all the node locked licenses for which the license perform validation successfully
		/// </summary>
		/// <param name="argFeatureID"> The feature id for which the detail is to be fetched </param>
		/// <param name="argFeatureVersion"> The featureVersion for which detail has to be fetched  </param>
		/// <param name="argLock"> The lock, against which the licenses are to be validated against </param>
		/// <returns> Feature List successfully validated </returns>
        public List<Feature> getEnabledExplicitLicensesWithLock(Int32 argFeatureID, String argFeatureVersion, Lock argLock)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getEnabledExplicitLicenses(ProductDefinitionPath, argLock, argFeatureID, argFeatureVersion);
        }

		/// <summary>
		/// This API is used to get all the node locked licenses for the given feature id and version against a lock and returns all the node locked licenses for which the license perform validation successfully
		/// </summary>
		/// <param name="argFeatureID"> The feature id for which the detail is to be fetched </param>
		/// <param name="argFeatureVersion"> The featureVersion for which detail has to be fetched  </param> 
		/// <returns> Feature List successfully validated </returns>
		public List<Feature> getAllExplicitFeature(Int32 argFeatureID, String argFeatureVersion)
        {
			return getAllExplicitFeature(argFeatureID, argFeatureVersion, new Lock());
        }

		/// <summary>
		/// This API is used to get all the node locked licenses for the given feature id and version against a lock and returns all the node locked licenses for which the license perform validation successfully
		/// </summary>
		/// <param name="argFeatureID"> The feature id for which the detail is to be fetched </param>
		/// <param name="argFeatureVersion"> The featureVersion for which detail has to be fetched  </param>
		/// <param name="argLock"> The lock, against which the licenses are to be validateda gainst. </param>
		/// <returns> Feature List successfully validated </returns>
        public List<Feature> getAllExplicitFeature(Int32 argFeatureID, String argFeatureVersion, Lock argLock)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getAllExplicitFeature(ProductDefinitionPath, argLock, argFeatureID, argFeatureVersion);
        }


		/// <summary>
		/// This method performs the functionality that is similar to the method getAllExplicitFeature(int argFeatureID,String argFeatureVersion,Lock argLock), where a feature is used instead of the numeric feature id and the string feature version.
		/// </summary>
		/// <param name="argFeature"> Feature id object </param>
		/// <returns> returns List of Features </returns>
        public List<List<Feature>> getAllExplicitFeature(Feature argFeature) 
        {
            return m_licenseHandler.getAllExplicitFeature(getProductDefinitionPath(), argFeature);
        }

		/// <summary>
		/// This API is used to get licenses types counts for all the licenses passed( collection of licenses).
		/// </summary>
		/// <param name="argLicenses"> The licenses that are to be validated against </param>
		/// <returns> Collection of licensess for differenet categories of license types </returns>
        public Dictionary<String, List<License>> reportLicenseType(List<License> argLicenses)
        {
            return m_licenseHandler.getLicenseType(ProductDefinitionPath, argLicenses);
        }

        /// <summary>
        /// this API used to register the listener to empty callback license data source. Along with registering the corresponding registered schedulers 
        /// </summary>
        /// <param name="argLicenseListener">The<c>argLicenseListener</c> object which is implementation of LicenseListener interface is responsible for calling back when schedulers notify about the retriving of license.</param>
        public void registerListener(LicenseListener argLicenseListener) 
        {
            m_licenseHandler.registerListener(argLicenseListener);
        }

        /// <summary>
        /// this API used to unregister the listener to empty callback license data source. 
        /// </summary>
        /// <param name="argLicenseListener"> The <c>argLicensListener</c> parameter to the method specifies the cllient's implementation of interface LicenseListener which is called back when the schedulers notify about the retrieving of license.</param> 
        public void removeListener(LicenseListener argLicenseListener) 
        {
            m_licenseHandler.removeListener(argLicenseListener);
        }

        /// <summary>
        /// This API is used to retrive the all the blacklisted license keys
        /// </summary> 
		/// <returns> Returns a collection of type List</returns>
        public List<String> getAllBlackListedLicenseKeys()
        {
            List<String> blackLicKeyList = new List<String>();
            if (m_blackList != null && !m_blackList.Equals(""))
            {
                blackLicKeyList = m_blackList.getAllBlackListedLicenseKeys();
            }
            return blackLicKeyList;
        }

        /// <summary>
        /// This API unregisters the white list file. If Autopass Product calls this API, AutopassEngine would 
        /// not perform license tampering checks.
        /// For more information, please refer to the User Guide
        /// </summary>
        public virtual void unRegisterBlackListFilter()
        {
            var blackListFilterStore = ConfigurationManager.getConfiguration(m_autopassGroup).getBlackListFilterStore();
            blackListFilterStore.removeBlacklistListener(m_properties.getProperty("autopassn.pd.file.path"));
        }

        /// <summary>
        /// This API is used to retrive the status of blacklist file.
        /// </summary> 
        ///@return true, if blacklisted file is tempered false, otherwise.
        public Boolean isBlackListFileTampered()
        {
            Boolean isTampered = false;
            if (m_blackList != null && !m_blackList.Equals(""))
            {
                isTampered = m_blackList.isBlackListTempered();
            }
            return isTampered;
        }

        /// <summary>
        /// This API used to register the listener to empty callback license data source. Along with registering the corresponding registered schedulers
        /// </summary>
        /// <param name="argClockTamperListener">The <c>argClockTamperListener</c> object which is implementation of ClockTamperingListener interface is responsible for calling back when Clock Tampering is detected</param>
        public void registerClockTamperingListener(ClockTamperingListener argClockTamperListener)
        {
            m_licenseHandler.registerClockTamperingListener(argClockTamperListener);
        }

        /// <summary>
        /// This API used to un-register the listener to empty callback license data source.
        /// </summary> 
        /// <param name="argClockTamperListener">The<c>argClockTamperListener</c> object which is implementation of ClockTamperingListener interface is responsible for calling back when Clock Tampering is detected</param>
        public void removeClockTamperingListener(ClockTamperingListener argClockTamperListener)
        {
            m_licenseHandler.removeClockTamperingListener(argClockTamperListener);
        }

        /// <summary>
        ///This API is used to retrieve all the licences which have crossed the threshold period set in the product definition and are still registered with notifications.
		/// The threshold period has exceeded from last access. 
        /// </summary>   
		/// <returns>Returns a collection of type List.</returns>
        public List<License> getAllClockTamperedLicenseKeys(Lock argLock)
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getAllClockTamperedLicenseKeys(ProductDefinitionPath, argLock);
        }

        /// <summary>
        /// Performs cleanup of ProductActivation license to check additional lines used option.
        /// Refer to AutopassN Master Guide (API : Performing cleanup of LicenseKeys).
        /// </summary>
        /// <param name="argLicKey">The license key to be checked for additional lines and hence resulting in cleanup.</param>
        public virtual String performCleanup(String argLicKey)
        {
            return m_licenseHandler.performCleanup(argLicKey);
        }

        /// <summary>
        /// This API performs the validation the feature that has been retrieved through configuration files and checks for the configured feature through the license server (centrally managed licenses API)
        /// </summary>
        /// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license </param>
        /// <param name="argFeatureList"> The <c>argFeatureList</c> is the list of features for the product feature to be validated </param>
        /// <returns>The collection of Product Feature returned from licenses </returns>
        public virtual List<ProductFeature> getProductFeatureList(Lock argLock, List<Feature> argFeatureList) 
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getProductFeatureList(ProductDefinitionPath, argLock, argFeatureList);
        }

		/// <summary>
		/// This API performs the validation the feature that has been retrived through confirguration files and checks for the confifured feature through the license server (centrally managed licenses API)
		/// </summary>
		/// <param name="argLock"> The <c>argLock</c> is the lock,using which AutoPassN validates against to determine the license</param> 
		/// <param name="argFeatureList"> The <c>argFeatureList</c> is the list of features for the product feature to be validated </param>
		/// <param name="argDate">  The <c>argDate</c> is the date of the product feature to be validated </param>
		/// <returns> The collection of Product Feature returned from liccenses </returns>
        public virtual List<ProductFeature> getProductFeatureList(Lock argLock, List<Feature> argFeatureList, ref DateTime argDate) 
        {
            generateLockDetectedEvent(argLock);
            return m_licenseHandler.getProductFeatureList(ProductDefinitionPath, argLock, argFeatureList, ref argDate);
        }

        /// <summary>
        /// GEts all the implicit and explicit features
        /// </summary>
        /// <returns> Collection of Features</returns>
        public List<com.hp.autopassn.core.Feature> getAllFeatures()
        {
            return m_licenseHandler.getAllFeatures(getProductDefinitionPath());
        }

        public List<License> getAllImplicitLicenses(DateTime argExDate, Lock argLock)
        {
            String implicitString = "Expired";
            generateLockDetectedEvent(argLock);
            // The handler is asked for non-explicit licenses with the "Expired" selector. The date
            // is passed by ref and may be updated for the caller.
            return m_licenseHandler.getLicenseDetailSet(ProductDefinitionPath, argLock, false,implicitString, ref argExDate);
        }

        /// <summary>
        /// Returns the version of the executing assembly
        /// </summary>
        /// <returns> Version, version of autopassN</returns>
		public static System.Version getVersion() 
		{
			return Assembly.GetExecutingAssembly().GetName().Version;
		}
        
        /// <summary>
        /// Gets the ProductDefinition instance
        /// </summary>
        /// <returns> Returns the ProductDefinition instance</returns>
        public ProductDefinition getProductDefinition() 
        {
            return prod_definition;
        }
        
        /// <summary>
        /// Get the Path of the Product Definition file
        /// </summary>
        /// <returns> Returns ProductDefinition file path</returns>
        public String getProductDefinitionPath() 
        {
            return m_properties.getProperty("autopassn.pd.file.path");
        }

        private void createPDStore()
        {
            m_licenseHandler.createProductDefinitionStore();
        }

		/// <summary>
		/// This method is used to refresh the cloud. This method is normally to be used in cases where the authentication servers are no longer reachable and needs to be changed.
		/// An example of this would be a disaster recovery scenario. 
		/// </summary>
        public static void refreshCloud()
        {
            CloudFactory.getCloud(true);
        }

		/// <summary>
		/// When called, all the worker threads of AutopassN for the product group represented by this instance of AutopassN, are killed. This way all the resources, end points calimed by AutopassN would be released. This method is invoked for the product AutopassN instance which is calling this method.
		/// AutopassN would not work after this call is invoked. 
		/// </summary>
		public void exit() {
	        string group = getAutopassGroup();
	        ConfigurationBean configuration = ConfigurationManager.getConfiguration(group);
	        if(configuration != null) {
                configuration.getConfigurationManager().generateAutopassInstanceExitEvent(this, configuration, m_pdfPath);
	        }
	        exit(group); 
		}

		

		/// <summary>
		/// Its used to add the observers that receives the events notification that are published by autopass.
		/// </summary>
		/// <returns> Returns EventListenerRegistrar</returns>
        public EventListenerRegistrar getEventListenerRegistrar()
        {
            return ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(ProductDefinitionPath);
        }

		/// <summary>
		/// This API is used to get the EventAccessor, which is used by the product which will have all the informations that are required by them to persist the state and later to recover the state.
		/// </summary>
		/// <returns> Returns EventAccessor instance</returns>
        public EventAccess getEventAccessor()
        {
            EventAccessor eventAccessor = ConfigurationManager.getConfiguration(m_autopassGroup).getEventAccessor(m_pdfPath);
            // The accessor comes from the group configuration and is re-pointed at this instance
            // on every call, so the last caller's instance is the one it holds.
            eventAccessor.Autopass = this;
            return eventAccessor;
        }

		/// <summary>
		/// This API with be used to get an instance of XMLProductConfigurationPort, which will manage the enabling and disabling the specified bundle/features.  
		/// </summary>
		/// <returns> Instance of XMLProductConfigurationPort
		/// </returns>
        public XMLProductConfigurationPort getXMLProductConfigurationPort()
        {
            return ConfigurationManager.getConfiguration(m_autopassGroup).getXMLProductConfigurationManager();
        }


		/// <summary>
		/// To get an instance of AutopassNProductActivation.
		/// </summary>		
		public AutopassNProductActivation getProductActivationtInstance() {
			return new AutopassNProductActivation(this);
		}

		/// <summary>
		/// Customer security initialization.
		/// </summary>
		/// <param name="argProperties"> An instance of type Properties specifying the configuration properties. </param>		
		public static void initializeCloud(Properties argProperties){
			CloudFactory.initializeCloud(argProperties);
		}
        /// <summary>
        /// Returns true if the clock is tampered. false, otherwise
        /// </summary>
        /// <returns> Returns true if the clock is tampered. false, otherwise</returns>
        public Boolean isClockTampered()
        {
            return m_licenseHandler.isClockTampered(getProductDefinitionPath());
        }

        /// <summary>
        /// Performs cleanup till the time of failure detected.
        /// Refer to AutopassN Master Guide (API : Performing cleanup of LicenseKeys).
        /// </summary>
        public long peformClockTamperingCleanup() {
            return m_licenseHandler.peformClockTamperingCleanup(getProductDefinitionPath());
        }

        /// <summary>
        /// This method returns the public key used by autopassN
        /// </summary>
        /// <returns> PublicKey, a public key - which corresponds to the public key of the certificate that AutopassN uses to validate the licenses with.</returns>
        public PublicKey getPublicKey()
        {
            PublicKey publicKey = null;
            string commonName = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getValue("autopassn.comman.name");

            // An explicitly configured common name takes precedence. Otherwise the key choice
            // depends on whether the group allows those license keys, selecting the default or the
            // replacement key.
            if (commonName != null && !commonName.Trim().Equals(""))
            {
                publicKey = PublicKeyCacheManager.getPublicKeyWithCN(commonName);
            }
            else
            {
                if (ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().allowAPSCLickeys())
                {
                    publicKey = PublicKeyCacheManager.getPublicKeyWithCN(HPCrypto.DefaultKeyID.DEFAULT_KEY.GetDescription());
                }
                else
                {
                    publicKey = PublicKeyCacheManager.getPublicKeyWithCN(HPCrypto.DefaultKeyID.REPLACEMENT_KEY.GetDescription());
                }
            }
            return publicKey;
        }

        public void flushConnectorBuffer()
        {
            LOG.trace("flushConnectorBuffer()", "In AutopassN");
            if (ConfigurationManager.getConnector() != null)
            {
                ConfigurationManager.getConnector().flush();
            }
        }

        public HashSet<Lock> getLocks()
        {
            // Returns null, not an empty set, when no connector is configured.
            if (ConfigurationManager.getConnector() != null)
            {
               return ConfigurationManager.getConnector().getLocks(this);
            }
            return null;
        }

		/// <summary>
		/// Generate LockDetectedEvent and notifiy listeners of that event. This API raises event when used to getLicense.
		/// </summary>
		/// <param name="argLock">The argLock parameter is the lock i.e Host id which needs to be validated.</param>
		public void generateLockDetectedEvent(Lock argLock)
       {
           ConfigurationBean configuration = ConfigurationManager.getConfiguration(m_autopassGroup);
           configuration.getConfigurationManager().generateLockDetectedEvent(this, configuration, getProductDefinitionPath(), argLock); 
       }


		/// <summary>
		/// This API is used to set the Product Attribute. Currently this API is meant for EPrint feature only.
		/// </summary>
		/// <param name="argAttributeList">The list of attributes for this product feature.</param>
        public void setProductAttributes(AttributeType[] argAttributeList)
        {
            LOG.debug("setProductAttributes", "Setting Product Attributes");
            ConfigurationBean configuration = ConfigurationManager.getConfiguration(m_autopassGroup);
            configuration.getConfigurationManager().generateProductDetectedEvent(configuration, getProductDefinitionPath(), argAttributeList);
        }

		/// <summary>
		/// This API is used to set the Feature Attribute for ESU licensing. Currently this API is meant for EPrint feature only.
		/// </summary>
		/// <param name="featureId"> The feature ID for this product's Notified ESU attribute is used for evaluation. </param>
		/// <param name="featureVersion"> The feature version for this product's Notified ESU attribute is used for evaluation. </param>
		/// <param name="argAttributeList"> The list of attributes for this product feature.</param>
        public void setFeatureAttributes(String featureId, String featureVersion, AttributeType[] argAttributeList)
        {
            LOG.debug("setFeatureAttributes", "Setting Feature Attributes");
            // The key is the feature id and version joined by '~', then trimmed of outer
            // whitespace. For example, "101" and "2.0" give "101~2.0".
            String key = featureId + "~" + featureVersion;
            // Repeated calls for the same key append to the stored attributes rather than
            // replacing them. The first call stores the given array as-is, including null.
            if (m_featureAttributeHashMap.ContainsKey(key.Trim()))
            {
                AttributeType[] prevArray = m_featureAttributeHashMap[key.Trim()];
                List<AttributeType> tempAttrList = new List<AttributeType>();
                if (prevArray != null && prevArray.Any())
                    tempAttrList = prevArray.ToList();
                if (argAttributeList != null && argAttributeList.Any())
                    tempAttrList.AddRange(argAttributeList);
                m_featureAttributeHashMap[key.Trim()] = tempAttrList.ToArray();
            }
            else
            {
                m_featureAttributeHashMap.Add(key.Trim(), argAttributeList);
            }
        }

		/// <summary>
		/// This API would be used to fetched the Features and associated Attribute values set
		/// </summary>
		/// <returns> A dictionary sith feature and feature version as key and attributetype as values</returns>
        public Dictionary<String, AttributeType[]> getFeatureAttributes()
        {
            // The live dictionary is returned, so caller changes are seen by this instance.
            return m_featureAttributeHashMap;
        }

		/// <summary>
		/// This API is used to set the Feature Attribute for ESU licensing. Currently this API is meant for EPrint feature only.
		/// </summary>
		/// <param name="featureId">The feature ID for this product's Notified ESU attribute is used for evaluation.</param>
		/// <param name="featureVersion">The feature version for this product's Notified ESU attribute is used for evaluation.</param>
		/// <param name="argAttributeList">The list of attributes for this product feature.</param>
		public void setFeatureUsageAttributes(string featureId, string featureVersion, AttributeType[] argAttributeList)
        {
            LOG.debug("setFeatureUsageAttributes", "Setting FeatureUsage Attributes");
            // This uses the same "id~version" key and append-on-repeat rule as
            // setFeatureAttributes, kept in a separate map.
            String key = featureId + "~" + featureVersion;
            if (m_featureUsageAttributeHashMap.ContainsKey(key.Trim()))
            {
				AttributeType[] prevArray = m_featureUsageAttributeHashMap[key.Trim()];
                List<AttributeType> tempAttrList = new List<AttributeType>();
                if (prevArray != null && prevArray.Any())
                    tempAttrList = prevArray.ToList();
                if (argAttributeList != null && argAttributeList.Any())
                    tempAttrList.AddRange(argAttributeList);
                m_featureUsageAttributeHashMap[key.Trim()] = tempAttrList.ToArray();
            }
            else
            {
                m_featureUsageAttributeHashMap.Add(key.Trim(), argAttributeList);
            }
        }

		/// <summary>
		///  This API would be used to fetched the FeatureUsages and associated Attribute values set through setFeatureUsageAttributes.
		/// </summary>
		/// <returns> A dictionary sith feature and feature version as key and attributetype as values</returns>
		public Dictionary<String, AttributeType[]> getFeatureUsageAttributes()
        {
            return m_featureUsageAttributeHashMap;
        }

        public AutopassUsageReporter getUsageReporter()
        {
            var reporter = ConfigurationManager.getConfiguration(m_autopassGroup).AutopassUsageReporter;
            return reporter;
        }
        /// <summary>
        /// Gets the FeatureGroup associated with the inputted featureId, featureVersion.
        /// FeatureGroup corresponds to the FeatureGroup defined in the ProductDefinition for the corresponding feature as defined by the inputted Feature
        /// For BundleParent features, it will return BundleComponents and BundleSiblingComponents as the case is 
        /// </summary>
        /// <param name="featureID">Input feature ID</param>
        /// <param name="featureVersion">Input feature version</param>
        /// <returns>FeatureGroup or null if no such featureGroup is found</returns>
        public string getFeatureGroup(int featureID, string featureVersion)
        {
            // The feature id must be positive (error 7066) and the version non-blank (error 7067)
            // before the product definition is consulted.
            if (featureID <= 0)
            {
                throw new AutopassNException(7066, MESSAGES.getFormattedMessage("info.featureid.invalid", featureID));
            }
            if (StringUtils.isNullOrWhitespace(featureVersion))
                throw new AutopassNException(7067, MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", featureID));
            return ProductDefinitionUtility.getFeatureGroup(ConfigurationManager.getProductDefinitionStore().getProductDefinition(getProductDefinitionPath()), featureID, featureVersion);
        }
    }
}
