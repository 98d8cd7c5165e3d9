/*
 * Reads typed values from the appSettings section of the application configuration and never
 * throws. A missing key or a value that fails to convert yields the matching sentinel from Null
 * instead.
 */
using System;
using System.Configuration;

namespace ValInternet.Utilities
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

        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any letter case, so a value such as
        /// "1" or "yes" throws and is read as false.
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
            catch (Exception)
            {
                return Null.NullBoolean;
            }
        }

        /// <summary>
        /// A missing key is passed on as null, which Convert.ToDateTime turns into
        /// DateTime.MinValue, the same value as Null.NullDate.
        /// </summary>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullDate;
            }
        }

        /// <summary>
        /// A missing key gives 0, because Convert.ToInt32 of a null string returns 0. Only text
        /// that fails to parse or overflows Int32 gives Null.NullInteger (-1).
        /// </summary>
        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullInteger;
            }
        }

        /// <summary>
        /// A missing key makes new Guid(null) throw, so it ends as Guid.Empty, as does malformed
        /// text.
        /// </summary>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
