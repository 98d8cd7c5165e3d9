/*
 * Holds fixed string names, values and separators for product definitions, plus a three-member
 * enum of definition modes. Every member is const or a nested type, so an instance carries no
 * state of its own. The constructor only runs an empty InitBlock.
 */
namespace com.hp.autopassn.core.pdf
{
	public class ProductDefinitionConstants
	{

		/// <summary>
		/// Members take implicit values Text = 0, XML = 1 and DB = 2, so reordering them changes
		/// any integer form that has been cast or stored.
		/// </summary>
		public enum ProductDefinitionMode
		{
			Text,
			XML,
			DB
		}

		/// <summary>
		/// C# copies const values into every assembly that references them at compile time.
		/// Changing any value here takes effect elsewhere only after those assemblies are rebuilt.
		/// </summary>
		public const string PDF = "PDF";
		public const string CURRENT_VERSION = "CurrentVersion";
		public const string ID = "ID";
		public const string BUNDLE = "Bundle";
        public const string PROD_TYPE = "ProductType";
		public const string GS = "GS";
		public const string PRODUCT_CODE = "ProductCode";
		public const string PRODUCT_DESC = "ProductDescription";
		/// <summary>
		/// Has the same text as CURRENT_VERSION, so a comparison against either constant matches
		/// the same name, and the two cannot be told apart by value.
		/// </summary>
		public const string CURRENT_VERSION_GS = "CurrentVersion";
		public const string PLATFORMS_SUPPORTED = "PlatformsSupported";
		public const string DEFAULT_LANGUAGE_CODE = "DefaultLanguageCode";
		public const string DEFAULT_COUNTRY_CODE = "DefaultCountryCode";
		public const string LOCALE_SUPPORTED = "LocaleSupported";
		public const string LANGUAGE_CODE = "LanguageCode";
		public const string COUNTRY_CODE = "CountryCode";
		public const string NODE_TYPE = "NodeType";
        public const string NODE_TYPE_VALIDATION = "NodeTypeValidation";
        public const string CLUSTERING_ALLOWED = "ClusteringAllowed";
        public const string BL_SIGN = "blSign";
        public const string ENTITLEMENT_REQUIRED_INDICATOR = "EntitlementRequiredIndicator";
		public const string SOFTWARE_CREATOR = "SoftwareCreator";
		public const string SOFTWARE_LICENSOR = "SoftwareLicensor";
		public const string SOFTWARE_ID = "SoftwareID";
		public const string TAG_CREATOR = "TagCreator";
		public const string PRODUCT_FAMILY = "ProductFamily";
		public const string PRODUCT_FAMILY_VERSION = "ProductFamilyVersion";
		public const string CLOUD_BYOL = "CloudBYOL";
		public const string CLOUD_PREDEFINED = "CloudPreDefined";
		public const string CLOUD_SAAS = "CloudSaaS";
		/// <summary>
		/// Equals GS + COLON + "IO": "GS" then ":" then "IO" gives "GS:IO". GS_IP below follows the
		/// same pattern with "IP".
		/// </summary>
		public const string GS_IO = "GS:IO";
		public const string GS_IO_ALLOWED = "IOAllowed";
		public const string GS_IO_DURATION = "Duration";
		public const string GS_IO_FIRST_USE = "FirstUse";
		public const string GS_IO_PASSWORDS = "Passwords";
		public const string GS_IO_FEATURES = "Features";
		public const string GS_IO_IMPLICT_FEATURES = "ImplicitFeature";
		public const string GS_IO_EXPLICT_FEATURES = "ExplicitFeature";
		public const string GS_IO_OBSOLETE_FEATURES = "ObsoleteFeatures";
		public const string GS_IO_NOT_IO_FEATURES = "NotIOFeatures";
		public const string GS_IP = "GS:IP";
		public const string GS_IP_FILTER = "Filter";
		public const string IPV4 = "IPv4";
		public const string IPV6 = "IPv6";
		public const string GS_IP_FILTER_LOOPBACK = "LOOPBACK";
		public const string GS_IP_FILTER_MULTICAST = "MULTICAST";
		public const string GS_IP_FILTER_SITELOCAL = "SITELOCAL";
		public const string GS_IP_FILTER_LINKLOCAL = "LINKLOCAL";
		public const string FEATURE_TABLE = "FT";
		public const string RULE_TABLE = "RT";
		public const string COUNT = "Count";
		public const string PDF_OEM = "OEM";
		public const string PDF_DECODE_TECH = "UnicodeBig";
		public const string DELIMETER = ",";
		public const string SEMI_COLON = ";";
		public const string COLON = ":";
		/// <summary>
		/// Unlike DELIMETER, SEMI_COLON and COLON, TILDE is a char, so it fits char overloads such
		/// as string.Split(char) without conversion.
		/// </summary>
		public const char TILDE = '~';
		public const string GS_SUBSCRIPTION_ENABLED = "SubscriptionEnabled";
		public const string SUB_NODE_TYPE = "SubNodeType";
		public const string SERVER_LOCK_TYPE = "ServerLockType";
        public const string SERVER_LOCK_TYPE_VALIDATION = "ServerLockTypeValidation";
        public const string CONCURRENT_EXPIRY_TIME = "ConcurrentExpiryTime";

        public const string PD_COMMUTER_DAYS = "CommuterDays";
        public const string FLT_SECTION = "FLT";

        public const string OVERAGE_ALLOWED = "OverageAllowed";
        public const string OVERAGE_PERCENTAGE = "OveragePercentage";
        public const string OVERAGE_THRESHOLD = "OverageThreshold";
        public const string POSTPAIDMODEL_ALLOWED = "PostPaidModelAllowed";
        public const string INFINITE_OVERAGE = "Infinite";

        public const string FEATURE_PROPERTY_TABLE = "FPT";
        /// <summary>
        /// These values carry an "AP_" prefix, unlike the other names here, so any exact comparison
        /// against them must include that prefix.
        /// </summary>
        public const string ENABLE_SYSTEM_CLOCK_EXPIRATION_LIVE_CONCURRENT = "AP_ENABLE_SYSTEM_CLOCK_EXPIRATION_LIVE_CONCURRENT";
        public const string CONCURRENT_CONSUMPTION_EXPIRY_MINS = "AP_CONCURRENT_CONSUMPTION_EXPIRY_MINS";
        public const string CONCURRENT_CONSUMPTION_EXPIRY_MINS_STRING = "AP_CONCURRENT_CONSUMPTION_EXPIRY_MINS_STRING";
        public const string ENABLE_SYSTEM_IS_NAMED_USER = "AP_ENABLE_SYSTEM_IS_NAMED_USER";
        public const string TOKEN_FEATURE = "AP_TOKEN_FEATURE";
        public const string FCM_EXTENSION = "AP_FCM_EXTENSION";
        public const string FEATURE_GROUP = "AP_FEATURE_GROUP";
        public const string CAPACITY_THRESHOLD = "AP_CAPACITY_THRESHOLD";
        public const string QUESTION_IDS = "QuestionIds";
        /// <summary>
        /// Some of these values hold spaces and mixed case, such as "Hot standby" and "Cold
        /// standby", so an ordinal comparison must match both exactly.
        /// </summary>
        public const string LIC_KEY_ENV_P = "Production";
        public const string LIC_KEY_ENV_H = "Hot standby";
        public const string LIC_KEY_ENV_C = "Cold standby";
        public const string LIC_KEY_ENV_D = "Dev";
        public const string LIC_KEY_ENV_T1 = "Test1";
        public const string LIC_KEY_ENV_T2 = "Test2";
        public const string LIC_KEY_ENV_T3 = "Test3";

        public const string PUID = "PUID";
        public const string RESERVATION_CONFIGURATION = "ReservationConfiguration";
        public const string ALLOW_IMPLICIT_OPERATIONS = "AllowImplicitOperations";

        /// <summary>
        /// InitBlock has an empty body, so construction does nothing; every constant is reachable
        /// through the type without an instance.
        /// </summary>
        public ProductDefinitionConstants()
        {
            InitBlock();
        }

        private void InitBlock()
        {
        }

    }
}
