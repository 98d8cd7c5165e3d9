using System;
using System.Configuration;

namespace PDExcelFensatix.Utilities
{
    /// <summary>
    /// Typed reads from appSettings. A missing key or a bad value returns the Null class default
    /// instead of throwing.
    /// </summary>
    internal class AppConfigUtils
    {
        #region "Metodos públicos"

        /// <summary>
        /// Obtiene el valor de una variable de tipo String guardada en la sección appSettings del archivo de configuración.
        /// ej.:
        /// &lt;appSettings>
        /// &lt;add key="smtpMailFrom" value="eventos@ejemplo.example" />
        /// &lt;/appSettings>
        /// AppConfigUtils.GetGlobalSetting("smtpMailFrom") entregará un string con el valor "eventos@ejemplo.example"
        /// </summary>
        /// <param name="Key">Nombre de la variable String.</param>
        /// <returns>String con el texto de la varibale.</returns>
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                // The indexer returns null for a missing key, which is mapped to an empty string.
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
        /// Obtiene el valor de una variable de tipo Booelan guardada en la sección appSettings del archivo de configuración.
        /// ej.:
        /// &lt;appSettings>
        /// &lt;add key="evalEnabled" value="True" />
        /// &lt;/appSettings>
        /// AppConfigUtils.GetGlobalSettingBoolean("evalEnabled") entregará un boolean con el valor "true"
        /// </summary>
        /// <param name="Key">Nombre de la variable Booelan.</param>
        /// <returns>Boolean con el texto de la varibale.</returns>
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    // Only "True" or "False", case-insensitive, parse; any other text throws and
                    // gives false.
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
        /// Obtiene el valor de una variable guardada en la sección appSettings del archivo de configuración.
        /// ej.:
        /// &lt;appSettings>
        /// &lt;add key="evalInitialDate" value="11/12/2006" />
        /// &lt;/appSettings>
        /// AppConfigUtils.GetGlobalSettingDate("evalInitialDate") entregará un datetime con el valor "11/12/2006 12:00:00 AM"
        /// </summary>
        /// <param name="Key">Nombre de la variable datetime.</param>
        /// <returns>DateTime con la fecha indicada en la llave(en el ejemplo &lt;add key="evalInitialDate" value="11/12/2006" />
        /// retorna 11/12/2006. Como solo se despliega la fecha retorna las 12am de la fecha indicada.</returns>
        public static DateTime GetGlobalSettingDate(string Key)
        {
            try
            {
                // A missing key passes null, which Convert turns into DateTime.MinValue, the same
                // value as NullDate. Parsing uses the current culture.
                return Convert.ToDateTime(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullDate;
            }

        }


        /// <summary>
        /// Obtiene el valor de una variable Int32 guardada en la sección appSettings del archivo de configuración.
        /// ej.:
        /// &lt;appSettings>
        /// &lt;add key="auditInfoReportFrequency" value="5" />
        /// &lt;/appSettings>
        /// AppConfigUtils.GetGlobalSettingInteger("auditInfoReportFrequency") entregará un int32 con el valor "5"
        /// </summary>
        /// <param name="Key">Nombre de la variable Int32.</param>
        /// <returns>Int32 con el valor de la variable indicada en la llave.</returns>
        public static Int32 GetGlobalSettingInteger(string Key)
        {
            try
            {
                // A missing key gives 0, not -1, because Convert.ToInt32 of null returns 0; only
                // text that will not parse gives NullInteger.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullInteger;
            }

        }


        /// <summary>
        /// Obtiene el valor de una variable Guid guardada en la sección appSettings del archivo de configuración.
        /// ej.:
        /// &lt;appSettings>
        /// &lt;add key="userManagerId" value="A0327CE2-8B51-44c7-AEE3-19F721C849D2" />
        /// &lt;/appSettings>
        /// AppConfigUtils.GetGlobalSettingGuid("userManagerId") entregará un guid con el valor "A0327CE2-8B51-44c7-AEE3-19F721C849D2"
        /// </summary>
        /// <param name="Key">Nombre de la variable guid.</param>
        /// <returns>Guid con la cadena indicada en la llave.</returns>
        public static Guid GetGlobalSettingGuid(string Key)
        {
            try
            {
                // A missing key throws on null and gives Guid.Empty.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception)
            {
                return Null.NullGuid;
            }

        }

        #endregion
    }
}
