/*
 * Reads values from the application's appSettings section and converts them to string, bool,
 * DateTime, int or Guid. Each reader catches any failure and returns the matching Null sentinel
 * instead of throwing, so callers compare against that sentinel rather than handle exceptions.
 */
using System;
using System.Configuration;
using EnvioMail.Models;

namespace EnvioMail.Utilities
{
    internal class AppConfigUtils
    {
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null) return ConfigurationManager.AppSettings[Key].ToString();
                return Null.NullString;
            }
            catch (Exception e)
            {
                return Null.NullString;
            }

        }

        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                // Convert.ToBoolean accepts only "true" or "false" in any letter case, so other
                // text such as "1" or "yes" throws and yields Null.NullBoolean.
                if (ConfigurationManager.AppSettings[Key] != null) return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                return Null.NullBoolean;
            }
            catch (Exception e)
            {
                return Null.NullBoolean;
            }
        }

        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // There is no null check here, and Convert.ToDateTime(null) returns
                // DateTime.MinValue, so a missing key does not reach the catch; only unparsable
                // text does.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception e)
            {
                return Null.NullDate;
            }
        }

        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // A missing key likewise gives 0 from Convert.ToInt32. Text like "12a" or a value
                // outside the Int32 range throws and returns Null.NullInteger.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception e)
            {
                return Null.NullInteger;
            }
        }

        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception e)
            {
                return Null.NullGuid;
            }
        }
    }
}
