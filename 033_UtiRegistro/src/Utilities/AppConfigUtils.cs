/*
 * Reads a true/false switch from appSettings; a missing key or a value that cannot be converted
 * counts as false.
 */
using System;
using System.Configuration;

namespace UtiRegistro.Utilities
{
    class AppConfigUtils
    {
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null)
                {
                    // Convert.ToBoolean accepts only true or false in any case, so a value such as
                    // 1 or yes throws, and the catch returns false.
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
    }
}
