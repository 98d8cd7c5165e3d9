using System;
using System.Configuration;

namespace TorleRio.Utilities
{
    /// <summary>
    /// Readers for appSettings. None of them throw; each failure comes back as the matching Null
    /// sentinel.
    /// </summary>
    internal class AppConfigUtils
    {
        /// <summary>
        /// Obtiene el valor de una llave de configuración como cadena
        /// </summary>
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                // A missing key gives null from AppSettings, and that maps to an empty string
                // rather than null.
                if (ConfigurationManager.AppSettings[Key] != null)
                    return ConfigurationManager.AppSettings[Key].ToString();
                return Null.NullString;
            }
            catch (Exception)
            {
                return Null.NullString;
            }
        }

        /// <summary>
        /// Obtiene el valor de una llave de configuración como booleano
        /// </summary>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                // Convert.ToBoolean takes only "true" or "false", in any case. Other text such as
                // "1" or "yes" throws and reads as false.
                if (ConfigurationManager.AppSettings[Key] != null)
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                return Null.NullBoolean;
            }
            catch (Exception)
            {
                return Null.NullBoolean;
            }
        }

        /// <summary>
        /// Obtiene el valor de una llave de configuración como fecha
        /// </summary>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // There is no null check here. Convert.ToDateTime(null) gives DateTime.MinValue,
                // so a missing key and the sentinel agree.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullDate;
            }
        }

        /// <summary>
        /// Obtiene el valor de una llave de configuración como entero
        /// </summary>
        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // Convert.ToInt32(null) gives 0, so a missing key reads as 0. Only a malformed
                // value reads as -1.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullInteger;
            }
        }

        /// <summary>
        /// Obtiene el valor de una llave de configuración como Guid
        /// </summary>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // new Guid(null) throws, so a missing key falls through to Guid.Empty.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
