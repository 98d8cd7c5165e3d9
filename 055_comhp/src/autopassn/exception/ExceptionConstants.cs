/*
 * Defines a flat table of integer error and status codes, grouped by subsystem through section
 * comments and name prefixes: license files and keys, cluster paths, data sources and callbacks,
 * PD files, subscriptions, usage tracking, license servers, cloud activation, configuration stores
 * and shared storage helpers. The class holds no state and no logic, and every field is a
 * compile-time constant, so other code reads them by class name and compares or passes the plain
 * int. Two fields are written as aliases of other fields rather than with their own literal, so
 * each pair carries one number and cannot be told apart by value.
 */
namespace com.hp.autopassn.exception {
    /// <summary>
    /// Sealed and holding only const fields. A const in C# is implicitly static and cannot be
    /// reached through an instance, so the public constructor yields an object with nothing to
    /// read. Callers write ExceptionConstants.NAME instead, and the compiler copies each value into
    /// the calling assembly, so a changed number takes effect only where callers are rebuilt
    /// against this class.
    /// </summary>
    public sealed class ExceptionConstants {
        public ExceptionConstants() {
        }

        /// <summary>
        /// Negative and far below every named block, including the -20000 helper block, so it
        /// matches no subsystem code. The class gives the number itself no further meaning.
        /// </summary>
        public const int DEFAULT_ERROR = -105635;
        /// <summary>
        /// A second sentinel with its own distinct negative value, also below every block. It
        /// equals neither DEFAULT_ERROR nor any other field.
        /// </summary>
        public const int DUMMY_ERROR = -591107;

        // Constants for the 1xxx range

        public const int ACCESS_ALLOWED = 0;
        public const int ACCESS_DISALLOWED = 1;
        public const int OS_VERSION_NOT_FOUND = 2;
        public const int INVALID_LIC_FILE_NAME = 3;
        public const int INVALID_LOCAL_APPDATA = 4;
        public const int VIRTUAL_LIC_FILE_DELETE_ERROR = 5;
        public const int LIC_FILE_APPEND_ERROR = 6;

        /// <summary>
        /// License-rule and file codes use four-digit values from here. 1003 and 1004 are not
        /// assigned, so the sequence goes straight from 1002 to 1005.
        /// </summary>
        public const int INVALID_FEATURE_RULE = 1001;
        public const int INVALID_CAPACITY_RULE = 1002;
        public const int REMOTE_COMMUTER_DATA_ENCRYPTION = 1005;
        public const int LICENSE_FIELDS = 1006;
        public const int LOOPBACK_IP = 1007;
        public const int FILE_OPEN = 1008;
        public const int FILE_NOT_OPENED = 1009;
        public const int LICENSE_DECRYPT = 1010;
        public const int RE_SECRET_KEY_WRITING = 1011;

        public const int INVALID_PASSWORD = 1012;
        public const int PASSWORD_EXISTS = 1013;

        public const int INVALID_VERSION = 1014;

        public const int INVALID_DIRECTORY = 1015;

        /// <summary>
        /// Closes this block at 1016. A new code in the same family would take 1017, which no field
        /// in the class uses.
        /// </summary>
        public const int CLIENT_SERVER_EXIST = 1016;

        // Constants for the 2xxx range

        public const int CLUSTER_PRODUCT_EXISTS = 2001;
        public const int CLUSTER_PRODUCT_NOT_EXISTS = 2002;
        public const int INVALID_INSTALL_DIR = 2003;
        public const int INVALID_DATA_DIR = 2004;
        public const int INVALID_CLUSTER_IP = 2005;
        public const int PATH_NOT_INITIALIZED = 2006;
        public const int PATH_REINITIALIZATION_NOT_ALLOWED = 2007;
        public const int ERROR_CREATING_LOG_DIR = 2008;
        public const int ERROR_FILE_IS_DIRECTORY = 2009;
        public const int INVALID_LICENSE_PATH = 2010;
        public const int INVALID_CONFIG_FILE = 2011;
        public const int ERROR_CREATING_BACKUP_FILE = 2012;
        public const int ERROR_CREATING_FOLDER = 2013;
        public const int ERROR_CREATING_PROXY_FILE = 2014;
        public const int ERROR_IN_VISTA_CHECK = 2015;
        public const int ERROR_IN_PROXY_PROPERTIES_PERMISSION = 2016;
        public const int ERROR_CREATING_COMMUTER_LICENSE_FILE = 2017;

        // Constants for the 58xx range

        public const int CALLBACK_INIT_FAILED = 5801;
        public const int CALLBACK_SYNC_FAILED = 5802;
        public const int DATASOURCE_NOT_FOUND = 5805;
        public const int DATASOURCE_ACCESS_FAILED = 5806;
        public const int DATASOURCE_SYNC_FAILED = 5807;
        public const int DATASOURCE_INPUT_OUTPUT_OPERATION_FAILED = 5808;
        public const int LICENSE_SCHEDULER_INIT_FAILED = 5809;
        public const int SECRET_KEY_SCHEDULER_INIT_FAILED = 5810;
        public const int ERROR_VUD_TRACKING_STORE_CONFIG = 5811;
        public const int ERROR_CONSUMABLE_TRACKING_STORE_CONFIG = 5812;
        public const int SPECIFIED_KEY_CONTAINS_NULL_OR_EMPTY_STRING = 5813;
        public const int ERROR_TRACKER_TRACKING_STORE_CONFIG = 5814;
        /// <summary>
        /// An alias, not a new number: it takes the value of
        /// ERROR_CONSUMABLE_TRACKING_STORE_CONFIG, so both names equal 5812. A catch or comparison
        /// cannot tell which one was raised, and a switch that lists both as case labels will not
        /// compile, because C# rejects duplicate case values.
        /// </summary>
        public const int ERROR_FEATURE_USAGE_TRACKING_STORE_CONFIG = ERROR_CONSUMABLE_TRACKING_STORE_CONFIG;
        /// <summary>
        /// Follows the tracker store-config code at 5814. Because the alias above takes no number
        /// of its own, the run 5811 to 5815 has no hole.
        /// </summary>
        public const int ERROR_VUH_TRACKING_STORE_CONFIG = 5815;


        /// <summary>
        /// Device-ID and PDF-handling codes form a run from 5901 to 5909. The run continues at 5910
        /// with DEV_ID_LEN_ZERO, which is declared further down among the 7xxx codes.
        /// </summary>
        public const int DEVICE_ID_NOT_PASSED = 5901;
        public const int DEVICE_ID_LENGTH_ZERO = 5902;
        public const int PDF_BUILDER_CREATION_FAILED = 5903;
        public const int PDF_READER_FAILED = 5904;
        public const int PDF_DECRYPTION_FAILED = 5905;
        public const int PDF_CONSTRUCTION_FAILED = 5906;
        public const int ADDING_PASSWORDS_FAILED = 5907;
        public const int PDF_PARSE_FAILED = 5908;

        public const int PDF_PARSE_FAILED_DUPLICATE_KEY_ERROR = 5909;

        /// <summary>
        /// A second run climbs from 5978 to 5999 and ends just below AUTOPASS_EXIT_ERROR at 6000.
        /// Numbers 5911 through 5977 are used by no field in the class.
        /// </summary>
        public const int NOT_ENOUGH_XML_DATA = 5978;
        public const int LICENSE_FIELDS_INCORRECT = 5979;

        public const int LICENSE_DECRYPT_FAILED = 5980;
        public const int SECRET_KEY_READING = 5981;
        public const int SECRET_KEY_WRITING = 5982;
        public const int BACKUP_FILE_ERROR = 5983;
        public const int CACHE_READING_ERROR = 5984;
        public const int INVALID_REQUEST = 5985;
        public const int PDFILE_CRT = 5986;
        public const int CRT_SCR = 5987;
        public const int COM_MAN_NOT_CRTD = 5988;

        public const int INVALID_XML_RESPONSE = 5989;
        public const int ERROR_GETTING_LOCAL_HOST = 5990;
        public const int PDF_NOT_FOUND = 5991;
        public const int INVALID_VALUE_IN_LOCK_PARAM = 5992;
        public const int LICENSE_FILE_PERMISSION_DENIED = 5993;
        public const int LICENSE_FILE_INIT_FAILED = 5994;


        public const int PDF_KEY_NOT_FOUND = 5995;
        public const int PDF_INIT_FAILED = 5996;
        public const int NO_LICS_FOUND = 5997;

        public const int LOCK_PARAM_NOT_SET = 5998;
        public const int INVALID_LICENSE_KEY = 5999;

        public const int AUTOPASS_EXIT_ERROR = 6000;

        /// <summary>
        /// These two are the only fields above 6000 and below 7000.
        /// </summary>
        public const int SERVER_REQUEST_ERROR = 6001;
        public const int SERVER_CONNECT_ERROR = 6002;


        /// <summary>
        /// IP and PDF-validation codes begin the 7xxx span, which mostly counts up by one. Values
        /// are not always kept in declaration order. Before adding a code, search the whole class
        /// for the number rather than taking the one after the previous line.
        /// </summary>
        public const int INVALID_IP_ADDRESS = 7000;
        public const int IP_ADDRESS_NOT_SUPPORTED = 7001;
        public const int PDF_FILTERED_IP_ADDRESS = 7002;

        public const int NO_LICS_FOR_FEATURE = 7003;

        public const int INVALID_PDF = 7004;

        public const int PDF_PERMISSION_DENIED = 7005;

        /// <summary>
        /// Its value is 5910, not a 7xxx number. It extends the device-ID run from 5901 to 5909
        /// even though it is declared here.
        /// </summary>
        public const int DEV_ID_LEN_ZERO = 5910;

        /// <summary>
        /// Placed at 7998, near the top of the 7xxx span, well away from the sequentially numbered
        /// entries on either side of it.
        /// </summary>
        public const int UI_GENERIC_ERROR = 7998;

        public const int LIC_KEY_TAMPERED = 7006;

        public const int LIC_TYPE_NOTSUPPORTED = 7007;

        public const int METHOD_NOT_PRESENT = 7008;

        /// <summary>
        /// Secret-key and PDF encryption failures come in encrypt/decrypt pairs at consecutive
        /// numbers: 7009 with 7010, and 7011 with 7012.
        /// </summary>
        public const int SECKEY_ENC_FAIL = 7009;
        public const int SECKEY_DEC_FAIL = 7010;
        public const int PDF_ENC_FAIL = 7011;
        public const int PDF_DEC_FAIL = 7012;

        public const int ERROR_CRYPTO_HANDLER = 7013;
        public const int INVALID_SECRET_KEY = 7014;
        public const int SECRET_KEY_NOTFOUND = 7015;

        public const int SECRET_KEY_HANDLER = 7016;
        public const int INVALID_DEVICE_ID = 7017;

        public const int SECKEY_CALLBACK_INIT_FAILED = 7018;
        public const int SECKEY_DATASOURCE_NOT_FOUND = 7019;

        /// <summary>
        /// Argument-validation codes for subscriptions, instances, dates, license lists and
        /// features run without gaps from 7020 through 7041.
        /// </summary>
        public const int SUBSCRIPTION_ID_IS_NULL = 7020;
        public const int AUTOPASSJ_INSTANCES_NULL = 7021;
        public const int EXPIRY_NOTIFICATION_OBJECT_IS_NULL = 7022;
        public const int GET_IMPLICIT_FEATURE_FAILED = 7023;
        public const int GET_EXPLICIT_FEATURE_FAILED = 7024;
        public const int DATE_IS_NULL = 7025;
        public const int LICENSE_LIST_IS_NULL = 7026;
        public const int FEATURE_VERSION_NULL = 7027;
        public const int SUBSCRIPTION_PROPERTIS_IS_NULL = 7028;
        public const int AUTOPASSJ_INSTANCES_IS_EMPTY = 7029;
        public const int SUBSCRIPTION_ID_IS_EMPTY = 7030;
        public const int SUBSCRIPTION_ID_ANY_IS_NOT_ACCEPTABLE = 7031;
        public const int SUBSCRIBER_ID_LIST_NULL = 7032;
        public const int REPORT_LICENSE_FAILED = 7033;
        public const int REPORT_LICENSE_SET_FAILED = 7034;
        public const int REMOVE_LICENSE_SET_FAILED = 7035;
        public const int ADD_LICENSES_FAILED = 7036;
        public const int FEATURE_NOT_FOUND_IN_PD_FILE = 7037;
        public const int EXPIRY_NOTIFICATION_DURATION_IS_NEGATIVE = 7038;
        public const int SUBSCRIBER_ID_LIST_EMPTY = 7039;
        public const int PRODUCT_FEATURE_NOT_VALID = 7040;
        public const int DEVICE_ID_LOCK_VALUE_NOT_PASSED = 7041;
        /// <summary>
        /// Numbered 8041, one thousand above DEVICE_ID_LOCK_VALUE_NOT_PASSED, so it is not part of
        /// the 7041 to 7049 sequence it is declared inside. No other field uses 8041.
        /// </summary>
        public const int MAC_ADDRESS_LOCK_VALUE_NOT_PASSED = 8041;
        public const int SUBCONF_DATASOURCE_NOT_FOUND = 7042;
        public const int SUBCONF_CALLBACK_INIT_FAILED = 7043;
        public const int SUBCONF_FILE_INIT_FAILED = 7044;
        public const int SUBCONF_PERSIST_FAILED = 7045;
        public const int SUBCONF_REMOVE_FAILED = 7046;
        public const int ERROR_SETTING_SUBCONF_PROPERTIES_PERMISSION = 7047;
        public const int IO_LICENSE_NOT_FOUND = 7048;
        public const int NOT_ENOUGH_CAPACITY = 7049;

        /// <summary>
        /// From here the values no longer follow declaration order: 7052 and 7074 come before 7051.
        /// The numbers 7050, 7053 to 7059 and 7075 to 7078 are unassigned.
        /// </summary>
        public const int OCS_LICENSE_REDEEM_FAILED = 7052;
        public const int FILE_CURRUPTED = 7074;

        public const int FILE_ALREADY_USED = 7051;
        public const int LICENSE_NOT_AVAILABLE_FOR_REQUESTED_DAYS = 7060;
        public const int LICENSE_BLOCKED = 7061;
        public const int FEATURE_DETAILS_EMPTY = 7062;
        public const int FEATURE_DETAILS_NULL = 7063;
        public const int FEATURE_DETAILS_INVALID = 7064;
        public const int FEATURE_DETAILS_CORRUPT = 7065;
        public const int FEATURE_ID_NOT_VALID = 7066;
        public const int FEATURE_VERSION_NOT_VALID = 7067;
        public const int FEATURE_CAPACITY_NOT_VALID = 7068;
        public const int FEATURE_COMMUTER_DAYS_NOT_VALID = 7069;
        public const int ALL_FEATURES_NOT_IMPLICIT = 7070;
        public const int ALL_FEATURES_NOT_EXPLICIT = 7071;
        public const int AUTO_DISCOVERY_OFF = 7072;
        public const int ERROR_IN_CREATING_AUTOPASS_PROPERTY_FILE = 7073;
        /// <summary>
        /// 7878 stands outside the 7060 to 7086 run declared around it.
        /// </summary>
        public const int DESCRIPTION_TOO_LONG = 7878;
        public const int COMMUTER_NOT_ALLOWED_FOR_SAME_HOST_AND_SERVER = 7079;
        public const int FEATURE_TYPE_NULL = 7080;
        public const int CUSTOM_METRIC_NAME_NULL_OR_EMPTY = 7081;

        public const int ADD_LICENSES_NODE_VALIDATION_FAILED = 7082;
        public const int ADD_LICENSES_START_DATE_VALIDATION_FAILED = 7083;
        public const int ADD_LICENSES_EXPIRY_VALIDATION_FAILED = 7084;
        public const int ADD_LICENSES_PRODUCT_LICENSE_VALIDATION_FAILED = 7085;
        public const int INSTANT_ON_LICENSE_VALIDATION_FAILED = 7086;
        /// <summary>
        /// License-server codes jump to the 10777 to 10782 span. 10781 is missing here because
        /// COMMUTER_STORE_EXCEPTION in the LMS section uses it.
        /// </summary>
        public const int LICENSE_SERVER_LICENSE_NOT_FOUND = 10777;
        public const int CLIENT_SERVER_TIME_NOT_IN_SYNC = 10778;
        public const int NO_ISSUED_LICENSES = 10779;
        public const int LICENSE_FROM_DIFFERENT_SERVER = 10780;
        public const int CLIENT_SERVER_NOT_COMPATIBLE = 10782;


        ///////////////////For User Management-9000 to 9030
        public const int USER_MANAGEMENT_ADD_USER = 9000;
        public const int USER_MANAGEMENT_LDAP_GROUP_NOT_FOUND = 9001;


        public const int CLEANUP_LICENSE_ALREADY_USED = 8207;

        /// <summary>
        /// Validation codes for implicit and explicit feature arguments run from 8000 to 8006. The
        /// VUD store codes follow directly from 8007.
        /// </summary>
        public const int SPECIFIED_IMPLICIT_FEATURE_ID_NOT_POSITIVE = 8000;
        public const int SPECIFIED_IMPLICIT_FEATURE_VERSION_NULL_OR_EMPTY = 8001;
        public const int SPECIFIED_EXPLICIT_FEATURE_LIST_NULL_OR_EMPTY = 8002;
        public const int SPECIFIED_CAPACITY_NEGATIVE = 8003;
        public const int SPECIFIED_CAPACITY_EXCEEDS_AVAILABLE_CAPACITY = 8004;
        public const int SPECIFIED_EXPLICIT_FEATURE_LIST_INVALID = 8005;
        public const int NO_SUCH_ALGORITHM = 8006;

        //VUD Start
        public const int VUD_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED = 8007;
        public const int VUD_STORE_ELEMENT_VALUE_CORRUPTED = 8008;
        public const int VUD_STORE_ELEMENT_VALUE_SPECIFIED_AVAILABLE_CAPACITY_NEGATIVE = 8009;
        public const int VUD_STORE_ELEMENT_VALUE_SPECIFIED_PEAK_CONSUMPTION_NEGATIVE = 8010;
        public const int VUD_STORE_ELEMENT_VALUE_SPECIFIED_TIME_OF_LAST_CONSUMPTION_NEGATIVE = 8011;
        public const int VUD_CYCLE_START_MINUTE_OUT_OF_RANGE = 8012;
        public const int VUD_CYCLE_START_MINUTE_CANNOT_BE_RESET = 8013;
        //VUD End...

        //VUH Start
        public const int NO_VUD_FEATURE_DEFINED_IN_PD_FILE = 8014;

        public const int VUH_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED = 15001;
        public const int VUH_STORE_ELEMENT_VALUE_CORRUPTED = 15002;
        public const int VUH_STORE_ELEMENT_VALUE_SPECIFIED_AVAILABLE_CAPACITY_NEGATIVE = 15003;
        public const int VUH_STORE_ELEMENT_VALUE_SPECIFIED_PEAK_CONSUMPTION_NEGATIVE = 15004;
        public const int VUH_STORE_ELEMENT_VALUE_SPECIFIED_TIME_OF_LAST_CONSUMPTION_NEGATIVE = 15005;
        public const int VUH_CYCLE_START_MINUTE_OUT_OF_RANGE = 15006;
        public const int VUH_CYCLE_START_MINUTE_CANNOT_BE_RESET = 15007;
        public const int NO_VUH_FEATURE_DEFINED_IN_PD_FILE = 15008;
        /// <summary>
        /// The VUH counterpart of VUD_CONSUMPTION_FAILED, which is declared further down at 8089.
        /// </summary>
        public const int VUH_CONSUMPTION_FAILED = 15009;
        //VUH End...

        public const int EMPTY_LICENSE_FILE = 8015;
        public const int NO_CONSUMABLE_LICENSE_SPECIFIED = 8016;
        public const int INVALID_CONSUMABLE_LICENSE_SPECIFIED = 8017;
        public const int NO_MATCHING_LICENSE_FOUND_IN_LICENSE_STORE_FOR_SPECIFIED_LICENSE_AND_LOCK_VALUE = 8018;
        public const int CANNOT_CONSUME_FROM_SPECIFIED_LICENSE = 8019;
        public const int CANNOT_RELEASE_FROM_SPECIFIED_LICENSE = 8020;
        public const int REG_STORE_WRITE_PERMISSION_DENIED = 8052;
        public const int UNHANDLED_EXCEPTION_OCCURRED = 8062;
        public const int BACKING_STORE_EXCEPTION = 8075;
        /// <summary>
        /// Identifiers such as DOSE, DOSE_NOT_EXISTS, CRPTO and OPRATION are spelled exactly as
        /// declared. Every reference must use these spellings, or it will not compile.
        /// </summary>
        public const int SPECIFIED_PRIMARY_STORE_DOSE_NOT_EXIST = 8056;
        public const int SPECIFIED_SECONDARY_STORE_DOSE_NOT_EXISTS = 8057;
        public const int CRPTO_ENCRYPTION_ERROR = 8061;
        public const int UNABLE_TO_PERFORM_WRITE_OPRATION_AS_VALUE_IS_NULL = 8063;
        public const int CRPTO_DECRYPTION_ERROR = 8075;
        public const int DATE_PARSING_ERROR = 8076;
        public const int PRIMARY_STORE_CLEANUP_ERROR = 8077;
        public const int SECONDARY_STORE_CLEANUP_ERROR = 8078;
        public const int NO_LICENSES_TO_RELEASE = 8087;
        public const int NO_LICENSE_FOUND_FOR_SPECIFIED_EXPLICIT_FEATURE_AND_LOCK = 8088;
        public const int AUTOPASSJ_CONFIGURATION_FAILED = 36396;
        /// <summary>
        /// Consumable store codes 8079 to 8082 and tracker store codes 8083 to 8086 repeat the same
        /// four checks in the same order. That order is negative available capacity, signature
        /// check, negative time of last consumption, corrupted value. It differs from the VUD
        /// order, and neither block has a peak-consumption code.
        /// </summary>
        public const int CONSUMABLE_STORE_ELEMENT_VALUE_SPECIFIED_AVAILABLE_CAPACITY_NEGATIVE = 8079;
        public const int CONSUMABLE_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED = 8080;
        public const int CONSUMABLE_STORE_ELEMENT_VALUE_SPECIFIED_TIME_OF_LAST_CONSUMPTION_NEGATIVE = 8081;
        public const int CONSUMABLE_STORE_ELEMENT_VALUE_CORRUPTED = 8082;
        public const int TRACKER_STORE_ELEMENT_VALUE_SPECIFIED_AVAILABLE_CAPACITY_NEGATIVE = 8083;
        public const int TRACKER_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED = 8084;
        public const int TRACKER_STORE_ELEMENT_VALUE_SPECIFIED_TIME_OF_LAST_CONSUMPTION_NEGATIVE = 8085;
        public const int TRACKER_STORE_ELEMENT_VALUE_CORRUPTED = 8086;
        public const int VUD_CONSUMPTION_FAILED = 8089;

        /// <summary>
        /// Blacklist-file codes occupy 8101 to 8105 with no gaps.
        /// </summary>
        public const int BLACK_LIST_STORE_EXCEPTION = 8101;
        public const int SIGNATURE_MISMATCH = 8102;
        public const int BLACKLIST_FILE_IS_DELETED = 8103;
        public const int PDFILE_DOES_NOT_CONTAIN_BLFILE_SIGNATURE = 8104;
        public const int UNABLE_TO_READ_BLACKLIST_FILE = 8105;

        /// <summary>
        /// Further explicit-feature argument checks continue at 8106 to 8109, separate from the
        /// feature checks at 8000 to 8005.
        /// </summary>
        public const int SPECIFIED_EXPLICIT_FEATURE_ID_NULL_OR_EMPTY = 8106;
        public const int SPECIFIED_EXPLICIT_FEATURE_VERSION_NULL_OR_EMPTY = 8107;
        public const int SPECIFIED_EXPLICIT_FEATURE_NULL_OR_EMPTY = 8108;

        public const int SPECIFIED_LICENSE_INFORMATION_NULL_OR_EMPTY = 8109;

        ////////////LMS Changes////////////////


        public const int SECRET_KEY_DELETE_FAILURE = 8201;
        public const int INVALID_CLEANUP_TYPE_SPECIFIED = 8202;
        public const int INVALID_CLEANUP_FEATURE_ID_SPECIFIED = 8203;
        public const int INVALID_CLEANUP_IP_ADDRESS_SPECIFIED = 8204;
        public const int INVALID_CLEANUP_START_DATE_SPECIFIED = 8205;
        public const int INVALID_CLEANUP_EXPIRY_DATE_SPECIFIED = 8206;

        /// <summary>
        /// This section mixes several ranges. Server-selection codes sit at 10115 and 10120 and the
        /// commuter store at 10781. Redundancy, proxy and commuter codes run from 9500 to 9509,
        /// with 9509 declared before 9503. PD-file feature codes are 8207, 8208, 8211 and 8210, and
        /// 8209 is not assigned.
        /// </summary>
        public const int INVALID_LICENSE_SERVER_SPECIFIED = 10115;
        public const int INVALID_USAGEHUB_SERVER_SPECIFIED = 10120;
        public const int COMMUTER_STORE_EXCEPTION = 10781;
        public const int CONTACT_PRIMARY = 9500;
        public const int INVALID_PROXY = 9501;
        public const int EXCEEDED_REDUNDANCY_LIMIT = 9502;
        public const int EXCEEDED_PRIMARY_LIMIT = 9509;
        public const int BORROWING_NOT_ALLOWED = 9503;
        public const int NO_TRACKER_FEATURE_DEFINED_IN_PD_FILE = 8207;
        public const int NO_CONSUMABLE_FEATURE_DEFINED_IN_PD_FILE = 8208;
        public const int INVALID_FEATUREID_AND_FEATUREVERSION_SPECIFIED = 8211;
        public const int LICENSE_IS_NOT_AN_IO = 8210;
        public const int REDUNDANCY_UNSUPPORTED = 9504;
        public const int INVALID_LICENSE_MODE = 9505;
        public const int INVALID_LOCK_TYPE = 9506;
        public const int INVALID_RULE = 9507;
        public const int EXCEEDED_COMMUTER_DAYS_LIMIT = 9508;

        ////////////End LMS changes///////////

        ////////////Cloud activation changes/////////
        public const int CLOUD_URL_INCORRECT = 10100;
        public const int AMAZON_METADATA_ACCESS_FAILED = 10101;
        public const int AMAZON_INSTANCE_DOCUMENT_ACCESS_FAILED = 10102;
        public const int AMAZON_INSTANCE_SIGNATURE_ACCESS_FAILED = 10103;
        public const int AMAZON_INSTANCE_AUTHENTICATION_FAILED = 10104;
        public const int AMAZON_INSTANCE_PRIVATE_IPV4_VALIDATION_FAILED = 10105;
        public const int AMAZON_INSTANCE_CERTFICATE_PATH_NOT_VALID = 10106;
        public const int AMAZON_INSTANCE_CERTFICATE_FILE_NOT_EXISTS = 10107;
        public const int AMAZON_INSTANCE_CERTFICATE_READ_FAILED = 10108;
        public const int AMAZON_INSTANCE_PUBLIC_KEY_ACESS_FAILED = 10109;
        public const int AMAZON_INSTANCE_SIGNATURE_VERFICATION_ERROR = 10110;
        public const int AMAZON_INSTANCE_SIGNATURE_VALIDATION_FAILED = 10111;
        /// <summary>
        /// Named for a successful signature validation, although it sits among error codes. A
        /// nonzero code from this block therefore does not by itself mean failure.
        /// </summary>
        public const int AMAZON_INSTANCE_SIGNATURE_VALIDATION_SUCCESS = 10112;
        public const int AMAZON_INSTANCE_PRIVATE_IP_VALIDATION_ERROR = 10113;
        public const int AMAZON_CERTIFICATE_SIGNATURE_VERFICATION_ERROR = 10114;

        ////////////Cloud activation changes end/////////
        public const int ADMIN_CONFIGURATION_FOR_FEATURE = 310;

        // XML PRODUCT CONFIGURATION

        public const int ERROR_XML_PRODUCT_CONFIGURATION_STORE_CONFIG = 14506;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_NOT_A_FILE = 14507;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_CANNOT_BE_READ = 14508;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_UNMARSHALLING = 14509;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_MARSHALLING = 14510;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_JAXB_INSTANCE_CREATION = 14511;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_CREATION = 14512;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_NO_CONFIG_DATA = 14513;
        public const int ERROR_XML_PRODUCT_CONFIGURATION_FILE_DUPLICATE_SECTIONS_FOUND = 14514;


        // USAGE DB FILE PERSISTENCE

        public const int ERROR_AUTOPASS_USAGE_PERSISTENCE_STORE_CONFIG = 14521;
        public const int ERROR_AUTOPASS_USAGE_PERSISTENCE_LOCAL_STORE_CONFIG = 14522;
        public const int ERROR_AUTOPASS_USAGE_SCHEDULER_PERSISTENCE_STORE_CONFIG = 14523;
        public const int ERROR_AUTOPASS_USAGE_SCHEDULER_PERSISTENCE_LOCAL_STORE_CONFIG = 14524;

        public const int ERROR_AUTOPASS_USAGE_EVENT_TYPE_STORE_CONFIG = 14525;

        /////////////SUBSCRIPTION STORE//

        public const int SPECIFIED_SM_SERVER_URL_IS_BLANK = 10501;
        public const int SPECIFIED_URL_COULD_NOT_BE_FORMED = 10502;
        public const int SPECIFIED_SM_SERVER_URL_IS_NOT_VALID = 10503;
        public const int SPECIFIED_TENANT_OBJECT_IS_EMPTY = 10504;
        public const int SPECIFIED_REQUEST_CANNOT_CREATED = 10505;
        public const int INVALID_SUBSCRIPTION = 10508;
        public const int SUBSCRIPTION_FILE_INIT_FAILED = 10507;
        public const int INVALID_SUBSCRIPTION_KEY = 10506;
        public const int NO_SUBSCRIPTION_FOUND = 10509;
        public const int SUBSCRIPTION_EXISTS = 10510;
        public const int INVALID_TENANT_ID = 10511;
        public const int LICENSE_NOT_FOUND_IN_SUBSCRIPTION = 10512;
        public const int SUBSCRIPTION_STORE_EXCEPTION = 10513;
        public const int CREATING_AUTOPASS_USAGE_PERSISTENCE_STORE = 10514;
        /////////////////SUBSCRIPTION STORE END


        ////////////usage tracking//
        public const int INVALID_EVENT_TYPE = 11000;
        public const int INVALID_FEATURE_CAPCITY_CHANGE_PERCENT = 11001;
        /// <summary>
        /// Stands alone at 12000. The only other 12xxx value is POOL_NOT_FOUND at 12010.
        /// </summary>
        public const int ERROR_USAGE_LOCALDB_CONNECTION_CREATION = 12000;
        //////////usage tracking//

        /////INTERMITTENT///
        public const int OVERAGE_CAPACITY_NOT_SUFFICIENT = 13000;
        public const int OVERAGE_NOT_ALLOWED = 13001;
        public const int PURGE_EXCEPTION = 13002;
        public const int FLOATING_FEATURE_NOT_SUPPORTED_IN_PD_FILE = 13003;
        /// <summary>
        /// An alias of FLOATING_FEATURE_NOT_SUPPORTED_IN_PD_FILE, so both names equal 13003. A
        /// comparison on the code cannot tell them apart, and both cannot appear as case labels in
        /// one switch.
        /// </summary>
        public const int FLOATING_FEATURE_NOT_PRESENT_IN_PD_FILE = FLOATING_FEATURE_NOT_SUPPORTED_IN_PD_FILE; //Although these two have similar values we keep it like this as floating is actually supporter 
        //but no features where configured in PD FIlE
        public const int TRACKER_FEATURE_NOT_PRESENT_IN_PD_FILE = 13004;
        public const int CONSUMABLE_FEATURE_NOT_PRESENT_IN_PD_FILE = 13005;
        public const int VUD_FEATURE_NOT_PRESENT_IN_PD_FILE = 13006;
        public const int VUH_FEATURE_NOT_PRESENT_IN_PD_FILE = 13011;
        public const int CRYPTO_PROVIDER_NAME_EXCEPTION = 13007;
        public const int USAGE_TRACKER_NOT_FOUND = 13008;
        public const int DEFAULT_CONNECTOR_CORE_CLIENT_INSTANTIATION_EXCEPTION = 13009;
        public const int FEATURE_USAGE_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED = 13010;
        /////INTERMITTENT///



        ////////////COMMUTER LICENSE/////////

        public const int CONNECTION_TIMED_OUT = 10888;
        ////////////END COMMUTER LICENSE/////////




        ////////////////LMS WebService/////////////////
        public const int LMS_WS_GET_LICENSE_EXCEPTION = 11000;
        public const int LMS_WS_GET_LOCK_EXCEPTION = 11001;
        public const int LMS_INVALID_SERVER_URL_EXCEPTION = 11002;
        /////////////LMS WebService End//////////////

        ////////////Rest APIs/////////////////
        public const int REST_API_RESOURCE_NOT_FOUND = 11003;
        public const int REST_API_UNAUTHORIZED_ACCESS = 11004;
        public const int REST_API_BAD_REQUEST = 11005;
        public const int REST_API_INTERNAL_SERVER_ERROR = 11006;
        /////////////Rest API End//////////////

        ////////////Server Constants/////////////////
        public const int XXE_DOC_TYPE_FOUND = 18000;
        ////////////End Server Constants/////////////////

        ////////////UseAPIReporting/////////////////
        public const int USE_API_REPORTING_EXCEPTION = 18100;
        ////////////End UseAPIReporting/////////////////

        public const int POOL_NOT_FOUND = 12010;

        // BlackListStore
        public const int APSC_KEY_NOT_ADDED = 8021;

        //internal use
        public const int TIME_STOPPER_ISSUE = 8022;

        // SM apc to autopass integration
        public const int INVALID_PUBLIC_CERT_PATH = 8023;
        public const int DATASOURCE_XML_UNMARSHALLING_OPERATION_FAILED = 8024;
        public const int UNSUPPORTED_LICENSE_TYPE = 8025;
        public const int LICENSE_FROM_FILE_XML_UNMARSHALLING_OPERATION_FAILED = 8026;
        public const int NO_USAGE_DATA_IN_STORE = 8027;

        // LockType changes
        public const int INVALID_LOCK_OBJECT_SPECIFIED = 8028;

        // Commons From NCommon
        // Error Constants in the -20000 Range

        public const int UNKNOWN_ERROR = -20000;
        /// <summary>
        /// The shared helper codes are negative and count down by one, from UNKNOWN_ERROR at -20000
        /// to -20013. Any value at or below -20000 is therefore one of these or one of the two
        /// sentinels at the top of the class.
        /// </summary>
        public const int UNABLE_TO_RETRIVE_IP_HOSTNAME = -20001;
        public const int BLACK_LIST_FILE_INIT_FAILED = -20002;

        /// <summary>
        /// Lock-timeout codes sit at -20003 and -20004, ahead of the key and collection argument
        /// checks from -20005 to -20008.
        /// </summary>
        public const int WRITER_LOCK_NOT_ACQUIRED_WAITING_TIME_ELAPSED = -20003;
        public const int READER_LOCK_NOT_ACQUIRED_WAITING_TIME_ELAPSED = -20004;
        public const int UNABLE_TO_PERFORM_WRITE_OPRATION_AS_KEY_IS_NULL = -20005;
        public const int PROVIDED_HASHSET_IS_EMPTY = -20006;
        public const int PROVIDED_DICTIONARY_CONTAINS_ONLY_NULL_EMPTY_STRING = -20007;
        public const int DICTIONARY_IS_EMPTY = -20008;
        /// <summary>
        /// Registry store codes run from -20009 to -20011. REG_STORE_WRITE_PERMISSION_DENIED, at
        /// positive 8052, is in the license-store block instead.
        /// </summary>
        public const int REG_STORE_OBJECT_DISPOSED = -20009;
        public const int REG_STORE_IO_ERROR = -20010;
        public const int USER_DONT_HAVE_ACCESS_TO_REGISTY_STORE = -20011;

        /// <summary>
        /// The last two fields, -20012 and -20013, are the lowest values assigned in the helper
        /// block. The next code in this scheme would be -20014, which no field uses.
        /// </summary>
        public const int NULL_VALUE_PASSED_AS_A_KEY = -20012;
        public const int INVALID_ARGUMENT_PASSED = -20013;
    }
}
