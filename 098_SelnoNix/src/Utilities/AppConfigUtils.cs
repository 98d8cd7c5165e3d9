using System;
using System.Configuration;

namespace SelnoNix.Utilities
{
    /// <summary>
    /// Static readers for appSettings. A read never throws: a missing or unconvertible value comes
    /// back as the matching sentinel in Null.
    /// </summary>
    internal class AppConfigUtils
    {
        /// <summary>
        /// Metodo para obtener valores de un archivo config o desde settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>string con el valor o null en caso de error</returns>
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                // AppSettings yields null for a missing key, so a missing key and a read failure
                // both return the empty string and callers cannot tell them apart.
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

        /// <summary>
        /// Metodo para obtener valores de un archivo config o desde settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>boolean con el valor o null en caso de error</returns>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    // Convert.ToBoolean accepts only "true" or "false", in any case and with
                    // surrounding spaces. Text such as "1" or "yes" throws and falls through to
                    // false.
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                }
                return Null.NullBoolean;
            }
            catch (Exception)
            {
                return Null.NullBoolean;
            }
        }

        /// <summary>
        /// Metodo para obtener valores de un archivo config o desde settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>DateTime con el valor o null en caso de error</returns>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // A missing key passes null, which Convert.ToDateTime turns into DateTime.MinValue
                // without throwing. That is the same value as NullDate.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullDate;
            }
        }

        /// <summary>
        /// Metodo para obtener valores de un archivo config o desde settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>integer con el valor o null en caso de error</returns>
        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // Convert.ToInt32(null) returns 0, not -1. Only unparseable or overflowing text
                // reaches NullInteger.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullInteger;
            }
        }

        /// <summary>
        /// Metodo para obtener valores de un archivo config o desde settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>Guid con el valor o null en caso de error</returns>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // The Guid constructor throws on null, so a missing key and malformed text both
                // return Guid.Empty.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
