/*
 * Reads App.config appSettings values and converts them to string, bool, DateTime, int or Guid.
 * When a key is missing or its text won't convert, it returns the matching Null default instead of
 * throwing.
 */
using System;
using System.Configuration;

namespace LannoNex.Utilities
{
    /// <summary>
    /// Contiene funciones utiles para gestionar valores de configuración.
    /// </summary>
    internal class AppConfigUtils
    {
        #region Public Methods

        /// <summary>
        /// Retorna el valor de una variable definida en el App.Config.
        /// </summary>
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                // An empty value is returned as it is, so a caller cannot tell an empty setting
                // from a missing one.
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
        /// Convert.ToBoolean accepts only true or false, ignoring case and surrounding whitespace.
        /// Text such as 1 or yes throws and yields false, so any flag Connector reads is off unless
        /// it is spelled out.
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
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // A missing key passes null, which Convert.ToDateTime turns into
                // DateTime.MinValue, the same as NullDate. Text that can't be parsed reaches the
                // catch block.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullDate;
            }
        }

        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // A missing key gives 0, because Convert.ToInt32 returns 0 for null, while text
                // that can't be parsed gives -1 from NullInteger.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullInteger;
            }
        }

        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // A missing key makes the Guid constructor throw on null, so it yields Guid.Empty.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullGuid;
            }
        }

        #endregion
    }
}
