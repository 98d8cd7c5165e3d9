/*
 * Defines string key names: secret-key and license pairs for the ds and sch prefixes, plus ds
 * blacklist, time-stopper and license-present keys.
 */
namespace com.hp.autopassn.core
{
	public class AutopassJConstants
	{
		public const string DS_SECRET_KEY = "ds_secretkey";
		public const string DS_LICENSE = "ds_license";

		public const string SCH_SECRET_KEY = "sch_secretkey";
		public const string SCH_LICENSE = "sch_license";

		public const string DS_BLACK_LIST = "ds_blacklist";
		public const string DS_TIME_STOPPER = "ds_timestopper";
		public const string DS_LICENSE_PRESENT = "ds_license_present";
	}
}
