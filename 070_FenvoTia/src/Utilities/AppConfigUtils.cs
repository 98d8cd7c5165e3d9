/*
 * Reads appSettings values through ConfigurationManager and converts them to string, bool,
 * DateTime, int or Guid. Each reader catches conversion errors and returns the matching Null
 * constant instead of throwing.
 */
using System;
using System.Configuration;

namespace FenvoTia.Utilities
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
                else
                {
                    return Null.NullString;
                }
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
                if (ConfigurationManager.AppSettings[Key] != null)//2021-07-05  se realizar ajuste pues si no hay error al leer booleano 
                {
                    // Convert.ToBoolean accepts only true or false in any letter case, so values
                    // such as 1 or yes reach the catch and yield Null.NullBoolean.
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                }
                else
                {
                    return Null.NullBoolean;
                }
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
                // A missing key passes null, which Convert.ToDateTime turns into DateTime.MinValue
                // rather than Null.NullDate; text is parsed with the current culture.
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
                // Likewise a missing key gives 0 here; only unparsable or out-of-range text
                // returns Null.NullInteger.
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
                // A missing key makes the Guid constructor throw, so both missing and malformed
                // values return Null.NullGuid.
                return new System.Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
