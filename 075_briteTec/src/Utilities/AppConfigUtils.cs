using briteTec.Models;
using System;
using System.Configuration;

namespace briteTec.Utilities
{
    /// <summary>
    /// Utilidades de configuración de aplicación
    /// </summary>
    public static class AppConfigUtils
    {
        /// <summary>
        /// Obtiene el valor definido para una llave de configuración
        /// </summary>
        /// <param name="Key">Nombre de la llave a buscar</param>
        /// <returns>Valor de configuración</returns>
        public static string GetGlobalSetting(string Key)
        {
            // A missing key and any read failure both return Null.NullString, so callers cannot
            // tell them apart.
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

        /// <summary>
        /// Obtiene el valor booleano definido para una llave de configuración
        /// </summary>
        /// <param name="Key">Nombre de la llave a buscar</param>
        /// <returns>Valor de configuración</returns>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            // A value that is not "true" or "false" (case-insensitive) throws in
            // Convert.ToBoolean, and the catch then returns Null.NullBoolean.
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

        /// <summary>
        /// Obtiene el valor de fecha definido para una llave de configuración
        /// </summary>
        /// <param name="Key">Nombre de la llave a buscar</param>
        /// <returns>Valor de configuración</returns>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            // A missing key passes null to Convert.ToDateTime, which returns DateTime.MinValue
            // rather than Null.NullDate.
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
        /// Obtiene el valor entero definido para una llave de configuración
        /// </summary>
        /// <param name="Key">Nombre de la llave a buscar</param>
        /// <returns>Valor de configuración</returns>
        public static int GetGlobalSettingInteger(string Key)
        {
            // A missing key makes Convert.ToInt32(null) return 0; only text that cannot be parsed
            // falls through to Null.NullInteger.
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
        /// Obtiene el valor guid definido para una llave de configuración
        /// </summary>
        /// <param name="Key">Nombre de la llave a buscar</param>
        /// <returns>Valor de configuración</returns>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // A missing key makes the Guid constructor throw, so both a missing value and a
                // malformed one return Null.NullGuid.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }
        }
    }
}
