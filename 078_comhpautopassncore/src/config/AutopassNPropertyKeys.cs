using System;

namespace com.hp.autopassn.core.config
{
	/// <summary>
	/// This class contains keys of AutopassN Properties.
	/// The property key are referred as alias of system property.
	/// System Property is used in Configuration Factory to get
	/// configuration/property value from Configuration data.
	/// </summary>
	public sealed class AutopassNPropertyKeys
	{
		/// <summary>
		/// Every member here is a const string. Callers get each value copied in at compile time,
		/// so an edited value only reaches code that is recompiled against this class. An instance
		/// carries no state.
		/// </summary>
		public AutopassNPropertyKeys()
		{
		}
		/// <summary>
		/// This property is used to provide Data Folder path of license store.
		/// DATA_DIR can be used by all datasources.
		/// </summary>
		public const String DATA_DIR = "autopassn.data.dir";

		/// <summary>
		/// This property is used to provide licence file path in CNF file.
		/// LIC_FILE can be used by AutopassNTxtDataSource/AutopassNStrDataSource data source.               
		/// </summary>
		public const String LIC_FILE = "autopassn.license.file";
		/// <summary>
		/// This property is used to provide DN of the client.
		/// USER_CONTEXT used by ContainerDataSource.               
		/// </summary>
		public const String USER_CONTEXT = "autopassn.user.context";
		/// <summary>
		/// This property is used to provide IP address of the RMI Server for ContainerDataSource.  
		/// CLUSTER_IP can be used only by ContainerDataSource.            
		/// </summary>
		public const String CLUSTER_IP = "autopassn.cluster.ip";
		/// <summary>
		/// This property is used to provide Commuter licence file path in Commuter CNF file.
		/// COMMUTER_LIC_FILE can be used only by CommuterTextDataSource.               
		/// </summary>
		public const String COMMUTER_LIC_FILE = "autopassn.commuter.license.file";

		/// <summary>
		/// This property is used to provide path of the autopass.properties file.
		/// AUTOPASS_PROPERTY_FILE can be used by Stand Alone AutopassN library.               
		/// </summary>
		public const String AUTOPASS_PROPERTY_FILE = "autopass.autopass.properties";
		/// <summary>
		/// This property is used to determine the type of the client.
		/// CLIENT_TYPE can be used for CommuterClient.               
		/// </summary>
		public const String CLIENT_TYPE = "autopassn.client.type";
		/// <summary>
		/// This property is used to determine the type of the data source to persist PDF.
		/// PDF_MODE can be used for providing type of the data source to persist PDF.               
		/// </summary>
		public const String PDF_MODE = "autopassn.pd.datasource.type";
		/// <summary>
		/// This property is used to provide path to the Product Definition file.
		/// PDF_PATH can be used for providing Path of the product definition file.               
		/// </summary>
		public const String PDF_PATH = "autopassn.pd.file.path";
		/// <summary>
		/// This property is used to provide Product Definition cryptographic type.
		/// PDF_CRYPTO_TYPE is used to configure cryptographic type for Product Definition decryption.
		/// The default cryptographic type is BASIC.
		/// </summary>
		public const String PDF_CRYPTO_TYPE = "autopassn.pd.crypto.type";
		/// <summary>
		/// This property is used to provide language code used by Autopass client applications.
		/// LANGUAGE_CODE is used to configure 2-letter ISO-369 language code. For example,
		/// language code for Japanese language is JP.
		/// </summary>
		public const String LANGUAGE_CODE = "autopassn.language.code";
		/// <summary>
		/// This property is used to provide country code used by Autopass client applications.
		/// COUNTRY_CODE is used to configure 2-letter ISO-3166 language code. For example, country
		/// code for Japan is JA.
		/// </summary>
		public const String COUNTRY_CODE = "autopassn.country.code";
		/// <summary>
		/// This property is used to determine the type of the data source to persist licences.
		/// LICENSE_DATA_SOURCE can be used for providing type of the data source to persist licences.
		/// </summary>
		public const String LICENSE_DATA_SOURCE = "autopassn.license.datasource.type";
		/// <summary>
		/// This property is used to provide cryptographic type for licences.
		/// LICENSE_CRYPTO_TYPE is used to configure cryptographic type for decryption of licence data. Valid values
		/// for this property are ESS (a.k.a Advanced) or HASH.
		/// </summary>
		public const String LICENSE_CRYPTO_TYPE = "autopassn.license.crypto.type";

		/// <summary>
		/// This property is used to determine whether callback is enabled for licence invalidation.
		/// CALLLBACK_ENABLE is used to determine whether callback for licence usage is enabled or disabled.
		/// If callback is enabled, then after licence validation, the callback is receive by the call back listener.
		/// </summary>
		public const String CALLLBACK_ENABLE = "autopassn.callback.enable.flag";
		/// <summary>
		/// This property is used to determine whether callback for secret key modification is enabled.
		/// SECKEY_CALLLBACK_ENABLE is used to determine whether callback for secret key modification is enabled or disabled.
		/// If callback is enabled, then after licence instalation/removal completion, the callback is receive by the call back listener.
		/// </summary>
		public const String SECKEY_CALLLBACK_ENABLE = "autopassn.seckey.callback.enable.flag";

		/// <summary>
		/// This property is used to provide license server URL, i.e., IP address of license server and port.
		/// </summary>
		public const String LICENSE_SERVER_URL = "autopassn.license.server.url";

		/// <summary>
		/// This property is used to determine whether license stores data will be stored in attribute store or not.
		/// For enabling license store scheduler, licenseManager/license/segmentmanager can be changed that will use license store.
		/// Also schedulerStarter.startScheduler()can be modified in ConfigurationFactory if this flag is true. To disable this functionality, DEFAULT 
		/// value is false 
		/// </summary>
		public const String LSS_ENABLE = "autopassn.enable.license.store.scheduler.flag";
		/// <summary>
		/// This property is used to provide delay time for saving license store data after an event occurs.
		/// LSS_DELAY is used if LSS_ENABLE is true.
		/// ConfigFactory implements &amp; set schedulerStarter.schedule(lStoreTask,License store DataConfig.DEFAULT scheduling time,License store DataConfig.DEFAULT frequency).
		/// </summary>
		public const String LSS_DELAY = "autopassn.license.store.scheduler.delay.second";
		/// <summary>
		/// This property is used to determine whether secretkey store data will be stored in attribute store or not
		///To enable secret key scheduler, secretkeymanager can be changed that will use seckey store. 
		///configFactory implements &amp; set schedulerStarter.schedule(seckeyStoreTask,SecKey DataConfig.DEFAULT scheduling time,SecKey DataConfig.DEFAULT frequency).
		/// To disable this functionality, DEFAULT value is false
		/// </summary>
		public const String SKS_ENABLE = "autopassn.enable.secret.key.store.scheduler.flag";
		/// <summary>
		/// This property is used to provide delay time for saving secretKey store data after an event occurs.This property is also used to get delay time after for starting the secretKey store scheduler.
		///SKS_DELAY is used if SKS_ENABLE is true
		/// </summary>
		public const String SKS_DELAY = "autopassn.secret.key.store.scheduler.delay.second";
		/// <summary>
		/// This is used to set autopass lserver hreatbeat frequency. Minimum value for this property is 30 seconds
		/// </summary>
		public const String HEARTBEAT_FREQUENCY = "autopassn.license.server.heartbeat.frequency";

		/// <summary>
		/// The AutopassN log file generation/customization by client using setLogFilePath() 
		/// </summary>
		public const String LOG_DIR = "autopassn.log.dir";

		/// <summary>
		/// This property is used specify Back-up file for client tampering.
		/// BACKUP_FILE is optional.
		/// </summary>
		public const String BACKUP_FILE = "autopassn.backup.file";
		/// <summary>
		/// This property is used to provide the path of proxy file. The proxy file
		/// has parameters to connect to network, so that Autopass client applications can
		/// connect to the Autopass License Server.
		/// </summary>
		public const String HTTP_PROXY_FILE = "autopassn.http.proxy.file";

		/// <summary>
		/// This property tell AutopassN library is used by Server
		/// i.e. Floating license tracking manager uses database to update information
		/// No need to use this property for client applications. 
		/// Default value is false. 
		/// </summary>
		public const String IS_SERVER_INSTANCE = "autopassn.server.instance";

		/// <summary>
		/// Property to set VUD tracking store implementation class path.
		/// Property is optional only need to set when user want to use own VUD tracking store.
		/// </summary>
		public const String VUD_TRACKING_STORE = "autopassn.vud.tracking.store";
		/// <summary>
		/// Property to set VUH tracking store implementation class path.
		/// Property is optional only need to set when user want to use own VUH tracking store.
		/// </summary>
		public const String VUH_TRACKING_STORE = "autopassn.vuh.tracking.store";

		/// <summary>
		/// Property to get licences data source implementation class name.
		/// </summary>
		public const String DATA_SOURCE_IMPL = "autopassn.datasource.impl";
		/// <summary>
		/// Property to get XML config store type
		/// </summary>
		public const String XML_PRODUCT_CONFIGURATION_STORE = "autopassn.xml.product.configuration.store";
		/// <summary>
		/// Property to set Usage Persistent Store
		/// </summary>
		public const String USAGE_PERSISTENCE_STORE = "autopassn.usage.persistence.store";
		/// <summary>
		/// Property to set consumable tracking store implementation class path.
		/// Property is optional only need to set when user want to use own consumable tracking
		/// store.
		/// </summary>
		public const String CONSUMABLE_TRACKING_STORE = "autopassn.consumable.tracking.store";
		/// <summary>
		/// Property to set autopass tracker tracking store implementation class path.Property
		/// is optional only need to set when user want to use own autopass tracker tracking
		/// store.
		/// </summary>
		public const String TRACKER_TRACKING_STORE = "autopassn.tracker.tracking.store";

		/// <summary>
		/// Property to set the file lock size used to acquire the lock on one block of file.
		/// Works only with RMI Store.
		/// </summary>
		public const String FILE_LOCK_SIZE = "autopassn.file.lock.size";

		/// <summary>
		///  This property is used to check whether client is APSC generated or
		///  Client generated license key. This is only valid for consumable type of license key.
		///  For Example: When it is set to true then consumable APSC generated keys will be accepted.
		/// </summary>
		public const String TRACK_APSC_LICKEY = "autopassn.allow.apsc.license.key";

		/// <summary>
		/// Constant property contains request URLs.
		/// </summary>
		public const String CLIENT_REQUEST_URL = "/autopass/cs/clientrequest";

		/// <summary>
		/// This property is used to determine autodiscovery is need to call or not
		/// </summary>
		public const String IS_AUTODISCOVERY_ENABLED = "autopassn.license.server.autodiscover";

		/// <summary>
		/// This property is used to set the time out for license server autodiscovery
		/// </summary>
		public const String TIME_OUT = "autopassn.license.server.autodiscover.timeOut";

		/// <summary>
		/// This is the ipv4 multicast address(224.0.0.1/255.255.255.255)
		/// </summary>
		public const String IPV4_IPADDRESS = "autopassn.license.server.discove.ipv4.multicastAddress";

		/// <summary>
		/// This is the ipv6 multicast address(ff05::1:3)
		/// </summary>
		public const String IPV6_IPADDRESS = "autopassn.license.server.discove.ipv6.multicastAddress";

		/// <summary>
		/// This is the server and client is 6789 port
		/// </summary>
		public const String SERVER_PORT = "autopassn.license.server.discove.serverport";

		/// <summary>
		/// This is the server and client is 6789 port
		/// </summary>
		public const String CLIENT_PORT = "autopassn.license.server.discove.clientport";

		/// <summary>
		/// AutoDiscover no of times resend 
		/// </summary>
		public const String NO_RESEND = "autopassn.license.server.discove.resendCount";

		/// <summary>
		/// This property is used to set all the server in that series splitted by white spence.
		/// </summary>
		public const String CONFIGURED_LICENSE_SERVERS = "autopassn.ui.server";

		/// <summary>
		/// This property is used to determine, whether license will be renewed automatically or not
		/// </summary>
		public const String AUTO_RENEW = "autopassn.concurrent.license.auto.renew";

		/// <summary>
		/// This is the time in seconds after which license will be renewed. Should be maximum to heartbeat time
		/// </summary>
		public const String AUTO_RENEW_TIME = "autopassn.concurrent.license.auto.renew.time";

		/// <summary>
		/// This property is used to determine, whether license server sends heartbeat or not
		/// </summary>
		public const String HEART_BEAT_FLAG = "autopassn.concurrent.license.heartbeat";

		/// <summary>
		/// When this flag is true, then in case of license server failure, licence will be checked-out from other license server running on network,
		/// and again point to point licence will be checked-out from new license server
		/// </summary>
		public const String CLIENT_SERVER_FLAG = "autopassn.license.server.switching";

		/// <summary>
		/// Used to indicate whether license server in client application can start automatically or not
		/// </summary>
		public const String LICENSE_SERVER_STATUS = "false";

		/// <summary>
		/// This property is to enable or disable licenseremoval query, description should be by the next row.
		/// </summary>
		public const String LICENSE_REMOVAL_AFTER_EXPIRY = "autopassn.license.client.licenseremovalafterexpiry";

		/// <summary>
		/// This property is to set query frequency, to remove the licenses those license has been expired - If the licenseremoval is for a single time. ie. when this flag is false, then the query will not be taking into effect
		/// Skip this property or key when the licenseremoval is false
		/// </summary>
		public const String LICENSE_REMOVAL_AFTER_EXPIRY_FREQUENCY_IN_MINS = "autopassn.license.client.licenseremovalafterexpiry.frequency.in.mins";
		/// <summary>
		/// This property is used to provide license blacklist file path 
		/// LIC_BL_FILE can be used by AutopassNLicBLTxtDataSource data source. 
		/// </summary>
		public const String LIC_BL_FILE = "autopassn.license.bl.file";

		/// <summary>
		/// This property is used to determine the type of the data source to persist tracking data.
		/// TRACKING_STORE_DATA_SOURCE can be used for providing type of the data source to persist tracking data.
		/// </summary>
		public const String TRACKING_STORE_DATA_SOURCE = "autopassn.tracking.store.datasource.type";

		/// <summary>
		/// Default commuter store datasource
		/// </summary>
		public const string DEFAULT_COMMUTER_STORE = "com.hp.autopassn.core.license.commuter.CommuterTextDataSource";
		/// <summary>
		/// Property is used to get commuter licences data source implementation class name.
		/// </summary>
		public const String COMMUTER_DATA_SOURCE_IMPL = "autopassn.concurrent.license.commuter.datasource.impl";
		/// <summary>
		/// Unlike the property keys around it, this value is a fully qualified class name rather
		/// than a key to look up.
		/// </summary>
		public const string DEFAULT_COMMUTER_SECRET_KEY = "com.hp.autopassn.core.registry.LicenseTracking";
		/// <summary>
		/// Property to get commuter secret key implementation class name.
		/// </summary>
		public const String COMMUTER_SECRET_KEY = "autopassn.concurrent.license.commuter.secret.key.impl";

		/// <summary>
		/// This property is used to determine the type of the data source to persist vud data.
		/// VUD_TRACKING_STORE_DATA_SOURCE can be used for providing type of the data source to persist vud data.
		/// </summary>
		public const String VUD_TRACKING_STORE_DATA_SOURCE = "autopassn.vud.tracking.store.datasource.type";
		/// <summary>
		/// This property is used to determine the type of the data source to persist vuh data.
		/// VUH_TRACKING_STORE_DATA_SOURCE can be used for providing type of the data source to persist vuh data.
		/// </summary>
		public const String VUH_TRACKING_STORE_DATA_SOURCE = "autopassn.vuh.tracking.store.datasource.type";
		/// <summary>
		/// This property is used to determine the type of the data source to persist consumable data.
		/// CONSUMABLE_TRACKING_STORE can be used for providing type of the data source to persist consumable data.
		/// </summary>
		public const String CONSUMABLE_TRACKING_STORE_DATA_SOURCE = "autopassn.tracking.store.datasource.type";
		/// <summary>
		/// This property is used to determine the type of the data source to persist tracker data.
		/// TRACKING_STORE_DATA_SOURCE can be used for providing type of the data source to persist tracker data.
		/// </summary>
		public const String TRACKER_TRACKING_STORE_DATA_SOURCE = "autopassn.tracker.tracking.store.datasource.type";
		/// <summary>
		/// Property to get secret key data source implementation class name.
		/// </summary>
		public const String SECRET_KEY_DAT_SOURCE_IMPL = "autopassn.secret.key.datasource.impl";

		/// <summary>
		/// This key and the next use a different prefix from the autopassn.* keys. A lookup must
		/// use this exact string.
		/// </summary>
		public const String AUTO_DETECT = "com.hp.autopass.auto.detect";

		/// <summary>
		/// This key shares the differing prefix of AUTO_DETECT. It must be matched exactly as
		/// written.
		/// </summary>
		public const String CLOUD_PROPERTY = "com.hp.autopass.cloud";

		/// <summary>
		/// This property is used 
		/// DSAgent generates CopyGroup ID and copes all licenses registered for a DS to 
		/// that copyGrouprr and this copyGroup ID is stored in SecretKey Store files.
		/// </summary>
		public const String COPY_GROUP = "autopassn.copy.group";

		/// <summary>
		/// Group key that sits beside COPY_GROUP and OVER_WRITE_GROUP. Only this string ties a
		/// configured value to it.
		/// </summary>
		public const String GROUP_NAME = "autopassn.group";

		/// <summary>
		/// Key for the overwrite-group setting. It is kept distinct from GROUP_NAME by the
		/// ".overwrite" segment alone.
		/// </summary>
		public const String OVER_WRITE_GROUP = "autopassn.overwrite.group";


		/// <summary>
		/// This property is used to determine the type of the data source to persist xml config.
		/// </summary>
		public const String XML_PRODUCT_CONFIGURATION_DATA_SOURCE = "autopassn.xml.product.configuration.datasource.type";
		/// <summary>
		/// This property is used to provide path to the xml config
		/// </summary>
		public const String XML_PRODUCT_CONFIGURATION_FILE_PATH = "autopassn.xml.product.configuration.file.path";
		/// <summary>
		/// Property to get usage data problem-state and connector-switch  implementation class path.
		/// </summary>
		public const String USAGE_PERSISTENCE_DATA_STORE = "autopassn.usage.persistence.datasource.type";

		/// <summary>
		/// Local DB key on the usage side. It follows the same naming pattern as
		/// SCHEDULER_PERSISTENCE_LOCALDB further down.
		/// </summary>
		public const String USAGE_PERSISTENCE_LOCALDB = "autopassn.usage.persistence.localdb";

		/// <summary>
		/// Property to get scheduler data source implementation class path.
		/// </summary>
		public const String SCHEDULER_PERSISTENCE_DATA_STORE = "autopassn.scheduler.persistence.datasource.type";
		/// <summary>
		/// Scheduler local DB name
		/// </summary>
		public const String SCHEDULER_PERSISTENCE_LOCALDB = "autopassn.scheduler.persistence.localdb";

		/// <summary>
		/// This property is used to provide licence file path in CNF file.
		/// LIC_FILE can be used by SubscriptionTextDataSource data source.            
		/// </summary>
		public const String SUBSCRIPTION_LIC_FILE = "autopassn.subscription.license.file";

		/// <summary>
		/// Default subscription store datasource
		/// </summary>
		public const string DEFAULT_SUBSCRIPTION_STORE = "com.hp.autopassn.core.license.subscription.SubscriptionTextDataSource";
		/// <summary>
		/// Property is used to get subscription licences data source implementation class name.
		/// </summary>
		public const String SUBSCRIPTION_DATA_SOURCE_IMPL = "autopassn.subscription.datasource.impl";

		/// <summary>
		///  This property is used to check whether client is APSC generated or
		///  Client generated license key. This is only valid for consumable type of license key.
		///  For Example: When it is set to true then consumable APSC generated keys will be accepted.
		/// </summary>
		public const String ALLOW_APSC_GENERATED_KEY = "autopassn.allow.apsc.license.key";

		/// <summary>
		/// This is the property to check whether the client wants to enable crypto or not
		/// </summary>
		public const String ENABLE_CRYPTO_TYPE = "autopassn.enable.crypto.type";

		/// <summary>
		/// Property used to encrypt the AutopassN data. This will be define in the properties that can be distribute.
		/// </summary>
		public const String SYMMETRIC_KEY = "autopassn.symmetric.key";

		/// <summary>
		/// Used to identify the certificate path.
		/// </summary>
		public const String PUBIC_CERT_PATH = "autopassn.public.certificate.path";

		/// <summary>
		/// Used to identify the provider.
		/// </summary>
		public const String CRYPTO_PROVIDER_NAME = "autopassn.crypto.provider.name";

		/// <summary>
		/// Used to identify the user details
		/// </summary>
		public const String COMMON_NAME = "autopassn.comman.name";


		/// <summary>
		/// USAGE_HUB provided client's usage and feature details  to the PMQ team for analysis and report users details.
		/// </summary>
		public const String USAGE_HUB_URL = "autopassn.usage.hub.url";
		/// <summary>
		/// USERNAME of the user used to save in the header, this is required to health checkup of the server (As usage hub is mirro of license server).
		/// </summary>
		public const String USAGE_HUB_USER_NAME = "autopassn.usage.hub.username";
		/// <summary>
		/// PASSWORD of the user, that contains as a header parameter along with username of the user.
		/// </summary>
		public const String USAGE_HUB_PASSWORD = "autopassn.usage.hub.password";

		/// <summary>
		/// This property is used usage historical processed data, that is get from local DB, and processed data is send to usage hub.
		/// </summary>
		public const String CONNECTOR_SCHEDULER_POST_TO_SERVER_TIME_PERIOD_MINS = "autopassn.connector.scheduler.post.to.server.time.period.mins";

		/// <summary>
		/// This property is used usage historical processed data, that is get from local DB, and processed data is send to usage hub.
		/// </summary>
		public const String CONNECTOR_SCHEDULER_ANALYTICS_FREQUENCY_IN_MINS = "autopassn.connector.scheduler.analytics.frequency.in.mins";

		/// <summary>
		/// Default directory to store the local DB data, this is default value set for connector.
		/// </summary>
		public const string CONNECTOR_DATA_DIRECTORY = "autopassn.connector.data.directory";

		/// <summary>
		/// This flag is check whether connector usage or not, while AutopassAPI setting this parameter along with analytics flag.
		/// Always connector switch is enabled at NT license server.
		/// </summary>
		public const string CONNECTOR_USAGE_SWITCH = "autopassn.connector.usage.analytics.switch.flag";

		/// <summary>
		/// This flag is check whether connector is enabled or not. 
		/// This Propertiy key is only added in autopass.properties in AutopassN Client UI Console. 
		/// This Key is used to handle the client connector reated exceptions. 
		/// This Key helps the client application to stop sending request to AutopassN client connector if AutopassN client connector is not connected.
		/// This Key helps the client application to start sending request to AutopassN client connector once AuttopassN client connector becomes available.
		/// Thus This Key used to avoid unnecessary exception generation related to client connector in clinet applications.
		/// </summary>
		public const string CONNECTOR_SWITCH = "autopassn.connector.switch.flag";

		/// <summary>
		/// Client application provides this origin for, AutopassN server respond to this origin instead of *.
		/// Mostly over cross domain (client and server are deployed in different tomcat instance , we need this origin to avoid CORS errors. 
		/// Requests without origin are accepted for Non-Browsers.
		/// This addition shoiuld be in client properties. This is property is used to set the Origin in Client Requests. 
		/// This is required for Browser Based clients. For desktop clients this property is not need to be set.
		/// </summary>
		public const string CONNECTOR_REQUEST_ORIGIN = "autopassn.connector.request.origin";

		/// <summary>
		/// This property is defined for size of the event queue used by background thread to post events to connector. 
		/// Sometimes connector is not available, and the posting thread is blocked, once connector up and running the events retrieves from the queue 
		/// and posted to connector sucessfully.
		/// </summary>
		public const string CONNECTOR_EVENT_QUEUE_SIZE = "autopassn.connector.event.queue.size";

		/// <summary>
		/// This is used to get the usage history time period.
		/// </summary>
		public const String CONNECTOR_USAGE_HISTORY_TIME_PERIOD_IN_HOURS = "autopassn.connector.usage.history.time.period.in.hours";


		/// <summary>
		/// Once client checkedout the license from connector, the out put feature and capacity may have more feature in that package,
		/// this time period is used to make the connector update the entire cache.
		/// </summary>
		public const string CONNECTOR_FEATURE_CACHE_UPDATE_DURATION_IN_HOURS = "autopassn.connector.feature.cache.update.duration.in.hours";

		/// <summary>
		/// Property to get feature usage data
		/// </summary>
		public const String FEATURE_USAGE_TRACKING_STORE = "autopassn.feature.usage.tracking.store";

		/// <summary>
		/// Data source type key that pairs by name with FEATURE_USAGE_TRACKING_STORE above. It
		/// follows the "&lt;store&gt;.datasource.type" pattern of the other tracking stores.
		/// </summary>
		public const String FEATURE_USAGE_TRACKING_STORE_DATA_SOURCE = "autopassn.feature.usage.tracking.store.datasource.type";

		/// <summary>
		/// This property is used to set connection time out to run the client applications. Once all the clients are started
		/// expect at least one - All the log should have error "LicenseServerCommunicationException", "AutopassConnectException: Read time out"
		/// But in case if more operation is happening in the backend (for Example we wish to Query server and get the LSServersBean.xml - May lack of network/proxy/Response can be get delay). This can happen. LSServerBean.xml can be arrived in the next 30 sec - hence we are setting this key to 30 sec. Actually interms of second it should be in 30000. 
		/// The UI console should have the 'Apply' button to apply these properties - when clicked we need to reset the connections to apply new properties - This property is to hadle this .
		/// </summary>
		public const string AUTOPASS_LICENSESERVER_CONNECTION_TIME_OUT = "autopassn.licenseserver.connection.timeout";
		/// <summary>
		/// And followed by AutopassN read time out. This is the default value for read_time to set, while setConfiguireNT/setPortNo done.
		/// </summary>
		public const string AUTOPASS_LICENSESERVER_READ_TIME_OUT = "autopassn.licenseserver.read.timeout";

		/// <summary>
		/// This property is to set heartbeat time out in milliseconds
		/// </summary>
		public const string AUTOPASS_LICENSESERVER_HEARTBEAT_TIME_OUT = "autopassn.licenseserver.heartbeat.con.timeout";

		/// <summary>
		/// This property is to set heartbeat read timeout in milliseconds
		/// </summary>
		public const string AUTOPASS_LICENSESERVER_HEARTBEAT_READ_TIME_OUT = "autopassn.licenseserver.heartbeat.read_timeout";

		/// <summary>
		/// Proxy address of Http/Https Client
		/// </summary>
		public const String AUTOPASS_CLIENT_PROXY_ADDRESS = "autopassn.client.proxy.address";

		/// <summary>
		/// Proxy port of Http/Https Client
		/// </summary>
		public const String AUTOPASS_CLIENT_PROXY_PORT = "autopassn.client.proxy.port";

		/// <summary>
		/// Proxy use direct connection enable for Http/Https Client
		/// </summary>
		public const String AUTOPASS_CLIENT_PROXY_DIRECT_CONNECTION_ENABLE = "autopassn.client.proxy.use.direct.connection";

		/// <summary>
		/// Proxy User of Http/Https Client
		/// </summary>
		public const String AUTOPASS_CLIENT_PROXY_USER = "autopassn.client.proxy.user";

		/// <summary>
		/// Proxy Password of Http/Https Client
		/// </summary>
		public const String AUTOPASS_CLIENT_PROXY_CODE = "autopassn.client.proxy.code";

		/// <summary>
		/// Usage data directory which initailize by default.
		/// </summary>
		public const String USAGE_DIRECTORY = "autopassn.usage.directory";

		/// <summary>
		/// Used to get the usage history time period in months.
		/// </summary>
		public const String USAGE_HISTORY_TIME_PERIOD_IN_MONTHS = "autopassn.usage.history.time.period.in.months";

		/// <summary>
		/// Used to skip/bypass the certificate validation on http communication.
		/// </summary>
		public const String SERVER_CERTIFICATE_VALIDATION = "autopassn.ssl.certificate.validation";

		/// <summary>
		/// This will enable DB Usage store. if false, Local file system is used.
		/// </summary>
		public const String ENABLE_USAGE_DB_PERSISTANCE_STORE = "autopassn.enable.usage.db.persistance.store";

		/// <summary>
		///  This property is used to set license server comptibility version. It accepts two values 7.0.4 and 8.0.To use server services in compitiblity mode. 
		///  It default sets to 7.0.4.
		/// </summary>
		public const String AUTOPASS_LICENSE_SERVER_COMPATIBLE_VERSION = "autopassn.license.server.compatible.version";

		/// <summary>
		/// Boolean property to allow client to install future dated licenses.
		/// Default value 'true' means future dated licenses are allowed to get installed in the system
		/// and its not checked as of today.
		/// </summary>
		public const String ALLOW_FUTURE_DATED_LICENSE_INSTALLATION = "autopassn.allow.future.dated.license.installation";

		/// <summary>
		/// If this property is set in the client, all the requests from the client to the LS Server will be secured.
		/// This value should be same as the one configured in the configurations file in the AutopassN LS Server.
		/// </summary>
		public const String APLS_SECURE_PASS_PHRASE = "autopassn.licenseserver.secure.pass.phrase";
	}
}
