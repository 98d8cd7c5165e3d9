/*
 * Central table of built-in configuration defaults. Every value is a private constant or static
 * field, exposed through static read-only properties and static get-methods that hold no state and
 * take no locks. Many values can be read twice, by a property and by a same-named get-method, and
 * both read the same constant, so editing one constant changes both paths. The only non-const
 * fields are the locale, the Version and the LC tracking source, and no member here reassigns any
 * of them.
 */
using System;

using com.hp.autopassn.core.config.scheduler;

namespace com.hp.autopassn.core.config
{
    /// <summary>
    /// All members are static, so defaults are read through the type name. Several defaults, such
    /// as the auto-renewal times, file names, client type and version, have only a get-method and
    /// no property.
    /// </summary>
    public sealed class DefaultValues
    {
        /// <summary>
        /// Initialized from a const declared further down. Const values are fixed at compile time,
        /// so declaration order does not matter and this field starts as "InMemory", not null.
        /// </summary>
        private static string LC_DEFAULT_TRAKCING_STORE_SOURCE = TRACKER_DEFAULT_TRAKCING_STORE_SOURCE;
        // DEFAULT VALUES ...
        private readonly static String DEFAULT_AUTOPASSJ_LOCALE = "en_US";

        /* Default SDK Version*/
        private static Version objVersion = new Version("9.2");

        /// <summary>
        /// Reachable only through getDefaultFloatingStoreSourceType.
        /// </summary>
        private const String DEFAULT_FLOATING_STORE_SOURCE = "Registry";

        /// <summary>
        /// The locale "en_US" above is a separate literal, so changing the language or country code
        /// here does not change AutopassJDefaultLocale.
        /// </summary>
        private const String DEFAULT_LANGUAGE_CODE = "en";
        private const String DEFAULT_COUNTRY_CODE = "US";

        private const String DEFAULT_CLIENT = "client";

        private const String DEFAULT_LICENSE_SOURCE = "Text";

        /// <summary>
        /// The tracking-store defaults differ: the general one is "Registry", while the tracker and
        /// LC variants resolve to "InMemory".
        /// </summary>
        private const String DEFAULT_TRAKCING_STORE_SOURCE = "Registry";

        private const String TRACKER_DEFAULT_TRAKCING_STORE_SOURCE = "InMemory";
        private const String DEFAULT_LICENSE_CRYPTO = "OvKey4";
        private const String DEFAULT_PDF_CRYPTO = "ProductDefinition";
        private const String DEFAULT_SECRETKEY_CRYPTO = "SecretKey";

        private const String DEFAULT_PDF_MODE = "Text";

        private const String DEFAULT_SECKEY_SOURCE = "Text";

        private const long DEFAULT_LSS_DELAY = 10;

        private const long DEFAULT_SKS_DELAY = 21600;
        /// <summary>
        /// 500*1024*1024 = 524,288,000 is computed in int arithmetic and then widened to long. It
        /// fits in int, but a constant product past int.MaxValue would fail to compile rather than
        /// wrap.
        /// </summary>
        private const long DEFAULT_FILE_LOCK_SIZE = 500*1024*1024; // 500 MB

        private const String DEFAULT_LICENSE_SERVER_URL = "http://licensing.example/license.asp";

        private const int DEFAULT_AUTO_RENEWAL_TIME = 50;
        private const int DEFAULT_MAX_AUTO_RENEWAL_TIME = 90;

        private const String DEFAULT_COMMUTER_LICENSE_FILE_NAME = "CommuterLicFile.xml";

        private const String DEFAULT_AUTOPASS_PROPERTY_FILE_NAME = "autopass.properties";

        /// <summary>
        /// The only public constant. Other assemblies compile its value into their own code, so
        /// changing it requires rebuilding them.
        /// </summary>
        public const String DEFAULT_GROUP = "AUTOPASS_DEFAULT_GROUP";

        private const String DEFAULT_XML_PRODUCT_CONFIGURATION_FILE_NAME = "ProductConfigurations.xml";

        private const long DEFAULT_LICENSE_PRE_EXPIRY_NOTIFICATION_MIN = 1440; // One day

        private const long DEFAULT_LICENSE_POST_EXPIRY_NOTIFICATION_MIN = 1440; // One day

        /// <summary>
        /// Written in .NET assembly-qualified form, "type name, assembly name".
        /// </summary>
        private const String DEFAULT_CONNECTOR_CORE_CLIENT = "com.hp.autopassn.core.connector.clients.CoreClient, AutopassnConnector";

        // Default Values
        public static String DefaultLanguageCode	
        { 
            get { return DEFAULT_LANGUAGE_CODE; } 
        }

        public static String DefaultCountryCode	
        { 
            get { return DEFAULT_COUNTRY_CODE; } 
        }

        public static String DefaultLicenseDataSourceType
        { 
            get { return DEFAULT_LICENSE_SOURCE; } 
        }

        public static String DefaultTrackingStoreSourceType	
        { 
            get { return DEFAULT_TRAKCING_STORE_SOURCE; } 
        }

        public static String DefaultTrackerTrackingStoreSourceType	
        { 
            get { return TRACKER_DEFAULT_TRAKCING_STORE_SOURCE; } 
        }

        public static String DefaultLicenseCryptoType	
        { 
            get { return DEFAULT_LICENSE_CRYPTO; } 
        }

        public static String DefaultProductDefinitionMode
        { 
            get { return DEFAULT_PDF_MODE; } 
        }

        public static String DefaultProductDefinitionCryptoType	
        { 
            get { return DEFAULT_PDF_CRYPTO; } 
        }

        public static String DefaultLicenseServerURLName	
        { 
            get { return DEFAULT_LICENSE_SERVER_URL; } 
        }

        public static String DefaultSecretKeyCryptoType	
        { 
            get { return DEFAULT_SECRETKEY_CRYPTO; } 
        }

        public static String AutopassJDefaultLocale	
        { 
            get { return DEFAULT_AUTOPASSJ_LOCALE; } 
        }

        public static long LicenseStoreSchedulerDefaultDelay	
        { 
            get { return DEFAULT_LSS_DELAY; } 
        }

        public static long SecretKeyStoreSchedulerDefaultDelay	
        { 
            get { return DEFAULT_SKS_DELAY; } 
        }

        public static String DefaultSecretKeyDataSourceType	
        { 
            get { return DEFAULT_SECKEY_SOURCE; } 
        }

        public static long DefaultFileLockSize
        { 
            get { return DEFAULT_FILE_LOCK_SIZE; } 
        }

        /// <summary>
        /// Returned as int, unlike the delays, lock size and notification minutes, which are long.
        /// </summary>
        public static int getDefaultAutoRenewalTime()
        {
            return DEFAULT_AUTO_RENEWAL_TIME;
        }

        public static int getMaxDefaultAutoRenewalTime()
        {
            return DEFAULT_MAX_AUTO_RENEWAL_TIME;
        }

        public static String getDefaultCommuterLicenseFileName()
        {
            return DEFAULT_COMMUTER_LICENSE_FILE_NAME;
        }

        public static String getDefaultAutopassPropertyFileName()
        {
            return DEFAULT_AUTOPASS_PROPERTY_FILE_NAME;
        }

        public static String getDefaultFloatingStoreSourceType()
        {
            return DEFAULT_FLOATING_STORE_SOURCE;
        }

        /// <summary>
        /// Returns the one Version built at type initialization. new Version("9.2") has Major 9,
        /// Minor 2, and Build and Revision of -1, so it compares lower than 9.2.0.
        /// </summary>
        public static Version getDefaultVersion()
        {
            return objVersion;
        }

        public static String getDefaultLanguageCode()
        {
            return DEFAULT_LANGUAGE_CODE;
        }

        public static String getDefaultCountryCode()
        {
            return DEFAULT_COUNTRY_CODE;
        }

        public static String getDefaultLicenseDataSourceType()
        {
            return DEFAULT_LICENSE_SOURCE;
        }

        public static String getDefaultLicenseCryptoType()
        {
            return DEFAULT_LICENSE_CRYPTO;
        }

        public static String getDefaultProductDefinitionMode()
        {
            return DEFAULT_PDF_MODE;
        }

        public static String getDefaultProductDefinitionCryptoType()
        {
            return DEFAULT_PDF_CRYPTO;
        }

        public static String getDefaultLicenseServerURLName()
        {
            return DEFAULT_LICENSE_SERVER_URL;
        }

        public static String getDefaultSecretKeyCryptoType()
        {
            return DEFAULT_SECRETKEY_CRYPTO;
        }

        public static String getAutopassJDefaultLocale()
        {
            return DEFAULT_AUTOPASSJ_LOCALE;
        }

        public static long getLicenseStoreSchedulerDefaultDelay()
        {
            return DEFAULT_LSS_DELAY;
        }

        public static long getSecretKeyStoreSchedulerDefaultDelay()
        {
            return DEFAULT_SKS_DELAY;
        }

        public static String getDefaultSecretKeyDataSourceType()
        {
            return DEFAULT_SECKEY_SOURCE;
        }

        public static String getDefaultTrackingStoreSourceType()
        {
            return DEFAULT_TRAKCING_STORE_SOURCE;
        }

        public static long getDefaultFileLockSize()
        {
            return DEFAULT_FILE_LOCK_SIZE;
        }

        /// <summary>
        /// Returns the static field rather than a const. Since nothing reassigns it, the result
        /// equals DefaultTrackerTrackingStoreSourceType, "InMemory".
        /// </summary>
        public static String getDefaultLCTrackingStoreSourceType()
        {
            return LC_DEFAULT_TRAKCING_STORE_SOURCE;
        }

        public static String getDefaultClientType()
        {
            return DEFAULT_CLIENT;
        }

        public static String getDefaultXMLProductConfigurationFileName()
        {
            return DEFAULT_XML_PRODUCT_CONFIGURATION_FILE_NAME;
        }

        public static long getDefaultPreLicenseExpiryNotificationMinutes()
        {
            return DEFAULT_LICENSE_PRE_EXPIRY_NOTIFICATION_MIN;
        }

        public static long getDefaultPostLicenseExpiryNotificationMinutes()
        {
            return DEFAULT_LICENSE_POST_EXPIRY_NOTIFICATION_MIN;
        }

        public static String getDefaultConnectorCoreClient()
        {
            return DEFAULT_CONNECTOR_CORE_CLIENT;
        }
    }
}
