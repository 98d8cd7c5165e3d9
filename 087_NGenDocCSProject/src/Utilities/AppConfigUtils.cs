using System;
using System.Configuration;

namespace NGenDocCS.Utilities
{
    class AppConfigUtils
    {
        /// <summary>
        /// Obtiene el valor Boolean de una variable de la sección appSettings; si falta o no es
        /// "true"/"false" entrega false.
        /// </summary>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
