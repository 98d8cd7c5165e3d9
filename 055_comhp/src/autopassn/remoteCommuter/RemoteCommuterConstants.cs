/*
 * Delimiter strings and characters, e.g. "%-%", "::", "#-#" and "%,%", plus a "[CAI]" marker,
 * exposed as public static fields for use as separators.
 */
namespace com.hp.autopassn.remoteCommuter
{
    public class RemoteCommuterConstants
    {
		public static string SEPERATOR = "%-%" ;
		public static string DOUBLE_COLON = "::" ;
		public static char HASH = '#' ;
		public static string FEATURE_SEPERATOR = "#-#" ;
		public static char PIPE = '|' ;
		public static string CUSTOM_ATTRIBUTE_IDENTIFIER = "[CAI]" ;
		public static string CUSTOM_ATTRIBUTE_KEY_VALUE_SEPARATER = "%,%" ;
    }
}
