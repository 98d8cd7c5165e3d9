/*
 * Reads appSettings values and converts them to string, bool, DateTime, int or Guid; every reader
 * catches any exception and returns the matching Null fallback instead of throwing.
 */
using System;
using System.Configuration;

namespace PelriRa.Utilities
{
    internal class AppConfigUtils
    {
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                    return ConfigurationManager.AppSettings[Key].ToString();
                else
                    return Null.NullString;
            }
            catch (System.Exception)
            {
                return Null.NullString;
            }
        }
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                // Only "true" or "false", in any case, parse; other text falls to
                // Null.NullBoolean.
                if (ConfigurationManager.AppSettings[Key] != null)
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                else
                    return Null.NullBoolean;
            }
            catch (System.Exception)
            {
                return Null.NullBoolean;
            }
        }
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // No null check here: a missing key gives Convert.ToDateTime null, which returns
                // DateTime.MinValue rather than Null.NullDate.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (System.Exception)
            {
                return Null.NullDate;
            }
        }
        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // Likewise a missing key gives 0; text like "abc" or above int.MaxValue throws and
                // yields Null.NullInteger.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (System.Exception)
            {
                return Null.NullInteger;
            }
        }
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // A missing key makes the Guid constructor throw, yielding Null.NullGuid.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (System.Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
