/*
 * Reads and writes per-user registry keys under a path that carries a version number. Lookup tries
 * each version from newest to oldest and returns the first subkey that opens. Creation always
 * writes under the latest version and deletes any existing subkey of that name first, so the
 * caller gets a fresh, empty key.
 */
using System;
using System.Linq;
using Microsoft.Win32;

namespace QuabeVex.CTF.Viewer.UI
{
    internal class CtfRegistry
    {
        private static readonly string REGKEY_CTFVIEWER = @"Software\QuabeVex\Visual COBOL\{0}\CtfViewer";
        private static readonly string REGKEY_CTFVIEWER_SUBKEY = @"Software\QuabeVex\Visual COBOL\{0}\CtfViewer\{1}";

        /// <summary>
        /// Order matters: the last entry counts as the latest version, and lookup walks the array
        /// in reverse.
        /// </summary>
        public static string[] Versions = { "1.0", "1.1", "1.2", "1.3", "1.4", "2.0", "2.1", "2.2", "2.3" };

        public static string LatestVersion => Versions.Last();

        /// <summary>
        /// Get application key
        /// </summary>
        public static RegistryKey GetApplicationRegistryKey(string subKey)
        {
            RegistryKey regKey = null;
            try
            {
                foreach (string version in Enumerable.Reverse(Versions))
                {
                    var regKeyString = string.Format(REGKEY_CTFVIEWER_SUBKEY, version, subKey);
                    regKey = Registry.CurrentUser.OpenSubKey(regKeyString);
                    if (regKey != null)
                        return regKey;
                }
            }
            catch (Exception)
            {
            }
            // Only reached when no version had the subkey or opening threw; in both cases regKey
            // is null here, because a non-null key would already have been returned.
            return regKey;
        }

        /// <summary>
        /// Create application key
        /// </summary>
        public static RegistryKey CreateApplicationRegistryKey(string subKey)
        {
            RegistryKey regKey = null;
            var regKeyString = string.Format(REGKEY_CTFVIEWER, LatestVersion);
            try
            {
                regKey = Registry.CurrentUser.CreateSubKey(regKeyString);
                if (regKey != null)
                {
                    // Passing false means a missing subkey raises no error. The returned child is
                    // its own key, so closing the parent in finally leaves it open, and the caller
                    // must close it.
                    regKey.DeleteSubKey(subKey, false);
                    return regKey.CreateSubKey(subKey);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (regKey != null) regKey.Close();
            }

            return null;
        }
    }
}
