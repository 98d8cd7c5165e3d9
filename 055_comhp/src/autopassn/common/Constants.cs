using System;
using System.IO;

using com.hp.autopassn.common.impl;


namespace com.hp.autopassn.common
{
    /// <summary>
    /// Constants for AutopassN
    /// </summary>
    public sealed class Constants
    {
        public static readonly String NEW_LINE = Environment.NewLine;

        public const char COMMENT_CHAR = '#';

        public const String ARROW = "->";

        public const String SPACE = " ";

        public const String EMPTY_STRING = "";

        public const char EXCL = '!';

        public const char SEMI_COLON = ';';

        /// <summary>
        /// The NUL character, not a newline.
        /// </summary>
        public const char END_OF_LINE = (char)0;

        public const char PIPE = '|';

        public const char COLON = ':';

        public const char COMMA = ',';

        /// <summary>
        /// Static and not readonly, so any caller can reassign these shared strings for the whole
        /// process.
        /// </summary>
        public static String TRUE = "TRUE";

        public static String FALSE = "FALSE";

        public const String FORWARD_SLASH = "/";

        public static String FILE_SEPERATOR = Path.DirectorySeparatorChar.ToString();

        public const String TAB = "\t";

        public const String QUOTE = "\"";

        public const char TILDE = '~';

        public const string REG_VUH_PRIMARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\dc7904d9782b86a969e95790e96783fefb4477e6";

        public const string REG_VUH_SECONDARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\f63686665f019caa9f0812a891c135f67618c908";

        public const string REG_PRIMARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\f769af97f94ecafcf10b3edf3cc569f5e3f42023";

        /// <summary>
        /// The trailing space is part of the key name; trimming it would point at a different
        /// registry key.
        /// </summary>
        public const string REG_SECONDARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\j768b0d9825470f23f0974e742b014825b1f8330 ";

        public const string REG_CLOCK_TAMPERING_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\ccb0889197a159684d33ecc970d7b57593004781 ";

        /// <summary>
        /// The same key as REG_CLOCK_TAMPERING_STORAGE_PATH seen under Wow6432Node, where the
        /// 32-bit registry view of a 64-bit Windows system keeps it.
        /// </summary>
        public const string REG_CLOCK_TAMPERING_32BIT_STORAGE_PATH = "SOFTWARE\\Wow6432Node\\Velvito-Calmelix\\HPOvLIC\\ccb0889197a159684d33ecc970d7b57593004781 ";

        public const string ID = "VUDStore";
        public const string CONSUMABLE_ID = "ConsumableStore";

        public const string REG_CONSUMABLE_PRIMARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\g7a4de83be6f04d384101c96dd38ac9759dd2c6c";
        public const string REG_CONSUMABLE_SECONDARY_STORAGE_PATH = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\k14ed4222fe329998b1a58475b96015f1457e764";
        
        public const string regFeatureUsagePrimaryStoragePath = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\5e8254f6777f7efde67850462e6a60bbf3c83606";
        public const string regFeatureUsageSecondaryStoragePath = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\9e454de7ba16958f4a74782d13c5407fd49098d0";

        /// <summary>
        /// REG_FEATURE_USAGE_STORE_ID
        /// </summary>
        public const string RegUseFeature_ID = "UseFeatureStore";

        /// <summary>
        /// Wait time in seconds
        /// </summary>
        public const Int32 waitInSeconds = 2;

        /// <summary>
        /// Number of characters in a description char[64]
        /// These 64 characters represent the description of the commuter license requested for.
        /// </summary>
        public const Int32 COMMUTER_CHECK_OUT_DESCIPTION_LENGTH = 64;

        #region Product definition path
        public const string REG_PRODUCT_DEFINITION_PATH = "SOFTWARE\\JavaSoft\\Prefs\\pdf\\pdFilePath";
        #endregion Product definition path

        /// <summary>
        /// This is the default location of the MessageResource file if the locale
        /// requesting resource location for does not have the file under the path.
        /// In this case, the file is looked with the default locale. If that is not
        /// available,  look for this file name. 
        /// </summary>                   
        public const String RESOURCE_FILE_NAME = "AutopassNCommon.Autopass-Message-Resource-";

        public const String DEFAULT_RESOURCE_FILE_NAME = "AutopassNCommon.Autopass-Message-Resource-en-US";

        #region Usage store

        /// <summary>
        /// This class is used to get usage messages
        /// </summary>
        public const String DEFAULT_USAGE_DB_STORE = "com.hp.autopassn.core.usage.localdb.AutopassUsagePersistenceLocalService, ";


        /// <summary>
        /// DEFAULT_USAGE_IMPL_DLL_NAME
        /// </summary>
        public const String DEFAULT_USAGE_IMPL_DLL_NAME = "AutopassNUsageStore";

        #endregion Usage store


        /// <summary>
        /// hex;VendorName:LicenseKeyId;OvKey4+Key;Replacement for Hash
        /// </summary>
        public const string LICENSE_KEYID_DELIMITER = "~";


        public const String OVKEY4_LICENSE_CRYPTO = "OvKey4";

        public const String GLOBAL_DIRECTORY_NAME = "apregid.com.draroro";

        public static String LICENSE_ADDED = "ADDED";

        public static String LICENSE_REMOVED = "REMOVED";

        public static String LICENSE_DEFAULT = "DEFAULT";

        public static String LICENSE_DEACTIVATED = "DEACTIVATED";

        /// <summary>
        /// To split the given data for how many ever 
        /// licenses are there for re-issuance.
        /// </summary>
        public static string RE_ISSUE_DELIMITER_SPLIT = "\\|";

        public static String DEFAULT_LANGUAGE = "en";

        public static String DEFAULT_COUNTRY = "US";
        /// <summary>Request property names and values the floating licence handler sends to the licence server.</summary>
        public const String IP_ADDRESS = "IP_ADDRESS";
        public const String HOST_NAME = "HOST_NAME";
        public const String DEVICE_ID = "DEVICE_ID";
        public const String MACADDRESS = "MAC_ADDRESS";
        public const String ANY = "any";
        public const String WILDCARD_STAR = "*";
        public const String APP_SERVER = "autopassn.app.server";
        public const String YES = "yes";
        public const String APP_DECIMAL_FORMAT = "0.0";
        public const String PROTOCOL_SPECIFIER = "://";
        public const String NAME_SEPARATOR = ":";

    }

}
