/*
 * Reads appSettings keys from the application configuration as bool or int, returning the matching
 * Null value instead of throwing when a value cannot be converted.
 */
using System;
using System.Configuration;
using eConnectorPeru.Models;

namespace eConnectorPeru.Utilities
{
    internal class AppConfigUtils
    {
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null) return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]);
                return Null.NullBoolean;
            }
            catch (Exception e)
            {
                return Null.NullBoolean;
            }
        }

        public static int GetGlobalSettingInteger(string Key)
        {
            try
            {
                // With no null check, Convert.ToInt32 turns a missing key into 0; only text that
                // does not parse reaches the catch.
                return Convert.ToInt32(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception e)
            {
                return Null.NullInteger;
            }
        }
    }
}
