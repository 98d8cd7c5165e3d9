using System;
using System.Configuration;

namespace QualeTra.Utilities
{
    class AppConfigUtils
    {
        /// <summary>
        /// Obtiene un parametro global
        /// </summary>
        /// <param name="Key">Nombre del parametro</param>
        /// <returns>Tipo string, valor del parametro global</returns>
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                return (ConfigurationManager.AppSettings[Key] != null) ? ConfigurationManager.AppSettings[Key].ToString() : Null.NullString;
            }
            catch (Exception)
            {
                return Null.NullString;
            }
        }

        /// <summary>
        /// Obtiene un parametro global
        /// </summary>
        /// <param name="Key">Nombre del parametro</param>
        /// <returns>Tipo bool, valor del parametro global</returns>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                return (ConfigurationManager.AppSettings[Key] != null) ? Convert.ToBoolean(ConfigurationManager.AppSettings[Key]) : Null.NullBoolean;
            }
            catch (Exception)
            {
                return Null.NullBoolean;
            }
        }

        /// <summary>
        /// Obtiene el parametro global
        /// </summary>
        /// <param name="Key">Nombre del parametro</param>
        /// <returns>Tipo DateTime, valor del parametro global</returns>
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
        /// Obtiene el parametro global
        /// </summary>
        /// <param name="Key">Nombre del parametro</param>
        /// <returns>Tipo integer, valor del parametro global</returns>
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
        /// Obtiene el parametro global
        /// </summary>
        /// <param name="Key">Nombre del parametro</param>
        /// <returns>Tipo Guid, valor del parametro global</returns>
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
