/*
 * Reads values from the application's appSettings section and converts them to string, bool,
 * DateTime, int or Guid, without letting a lookup or conversion error escape. Each getter returns
 * the matching sentinel from Null when the value is unparsable, so callers such as Utils.ShowMsg
 * can treat a missing or bad flag as false.
 */
using System;
using System.Configuration;

namespace InstaladorSetup.Utilities
{
    class AppConfigUtils
    {
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    return ConfigurationManager.AppSettings[Key].ToString();
                }
                return Null.NullString;
            }
            catch (Exception)
            {
                return Null.NullString;
            }
        }

        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                }
                return Null.NullBoolean;
            }
            catch (Exception)
            {
                return Null.NullBoolean;
            }
        }

        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // A missing key passes null to Convert.ToDateTime, which returns
                // DateTime.MinValue, the same value as Null.NullDate.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullDate;
            }
        }

        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // Convert.ToInt32(null) returns 0, so a missing key yields 0, while a present but
                // unparsable value such as "abc" yields -1.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullInteger;
            }
        }

        public static System.Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                return new System.Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
