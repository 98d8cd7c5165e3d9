/*
 * Reads appSettings entries through ConfigurationManager and converts them, returning the Null
 * sentinels instead of throwing when a key is missing or its text cannot be converted.
 */
using System;

using System.Configuration;

namespace DianXML.Utilities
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
        /// Only "true" or "false", in any case and with surrounding spaces, parse; text such as "1"
        /// or "yes" throws and is reported as false.
        /// </summary>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key].ToString());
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
        /// A missing key and unparsable text both end at DateTime.MinValue.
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
        /// A missing key gives 0, because Convert.ToInt32 maps null to 0, while text such as "abc"
        /// throws and gives -1.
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
        /// A missing or malformed value gives Guid.Empty.
        /// </summary>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                return (new Guid(Convert.ToString(ConfigurationManager.AppSettings[Key])));
            }
            catch (Exception ex)
            {
                return Null.NullGuid;
            }
        }
    }
}
