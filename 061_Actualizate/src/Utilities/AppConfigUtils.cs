/*
 * Reads appSettings values and converts them to string, bool, DateTime, int or Guid, returning a
 * Null fallback instead of throwing. Program and Utils read their switches through
 * GetGlobalSettingBoolean, so a missing or malformed key counts as false.
 */
using System;
using System.Configuration;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace Actualizate.Utilities
{
    internal class AppConfigUtils
    {
        public static string GetGlobalSetting(string Key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[Key] != null) { return ConfigurationManager.AppSettings[Key].ToString(); }
                return Null.NullString;
            }
            catch (Exception ex)
            {
                return Null.NullString;
            }
        }
        public static bool GetGlobalSettingBoolean(string Key)
        {
            try
            {
                // Convert.ToBoolean accepts only true or false, in any letter case; a value such
                // as 1 throws FormatException and yields false.
                if (ConfigurationManager.AppSettings[Key] != null) { return Convert.ToBoolean(ConfigurationManager.AppSettings[Key]); }
                return Null.NullBoolean;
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
                // A missing key gives null, which Convert.ToInt32 turns into 0 rather than
                // Null.NullInteger; only an unparsable value such as abc yields -1.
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
                // new Guid(null) throws, so a missing key also falls back to Guid.Empty.
                return new Guid(ConfigurationManager.AppSettings[Key]);
            }
            catch (Exception ex)
            {
                return Null.NullGuid;
            }
        }
       
    }
}
