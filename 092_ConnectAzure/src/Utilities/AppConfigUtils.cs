/*
 * Reads typed values from the application's appSettings. A missing key or an unparsable value
 * makes each reader return a sentinel from Null instead of throwing. Callers such as Program treat
 * false from the boolean reader as "feature off".
 */
using System;
using System.Configuration;

namespace ConnectAzure.Utilities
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
            catch (Exception ex)
            {
                return Null.NullString;
            }

        }

        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false" in any letter case; a value like "1" or
        /// "yes" throws and becomes false, the same as a missing key.
        /// </summary>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                }
                else
                {
                    return Null.NullBoolean;
                }
            }
            catch (Exception ex)
            {
                return Null.NullBoolean;
            }

        }

        /// <summary>
        /// A missing key gives DateTime.MinValue, because Convert.ToDateTime(null) returns it; a
        /// bad value also ends in Null.NullDate.
        /// </summary>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullDate;
            }
        }

        /// <summary>
        /// A missing key yields 0, because Convert.ToInt32(null) returns 0; only an unparsable or
        /// overflowing value yields -1.
        /// </summary>
        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullInteger;
            }
        }

        /// <summary>
        /// A missing key makes the Guid constructor throw, and a malformed one fails parsing; both
        /// return Guid.Empty.
        /// </summary>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullGuid;
            }
        }

    }
}
