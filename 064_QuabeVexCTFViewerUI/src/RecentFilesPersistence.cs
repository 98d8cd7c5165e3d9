using System;
using System.Collections.Generic;

namespace QuabeVex.CTF.Viewer.UI
{

    /// <summary>
    /// Helper class for saving and reading the recent files list from the registry
    /// </summary>
    public class RecentFilesPersistence
    {
        #region Public Methods

        /// <summary>
        /// Get a list of files from the registry
        /// </summary>
        /// <returns>A list of paths read from the registry</returns>
        public static List<string> GetRecentFileListFromRegistry()
        {
            List<string> items = new List<string>();

            Microsoft.Win32.RegistryKey registryKey = null;
            try
            {
                // A missing key returns an empty list rather than failing.
                registryKey = CtfRegistry.GetApplicationRegistryKey("RecentFiles");

                // no key, nothing to read
                if (registryKey == null)
                    return items;

                // Values are read as Path0, Path1 and so on. The first name that is missing or not
                // a string ends the list, so entries after a gap are ignored.
                int i = 0;
                do
                {
                    string valueName = "Path" + i++;
                    try
                    {
                        object val = registryKey.GetValue(valueName);
                        // No value?  That's the end.
                        if (val == null)
                        {
                            break;
                        }
                        // Not a string?  That's the end.
                        if (val.GetType() != typeof(string))
                        {
                            break;
                        }

                        items.Add((string)val);
                    }
                    catch
                    {
                        // No value?  That's the end!
                        break;
                    }
                } while (true);
            }
            catch
            {
            }
            finally
            {
                if (registryKey != null)
                    registryKey.Close();
            }

            return items;
        }

        /// <summary>
        /// Save a list of files to be read later.
        /// </summary>
        /// <param name="recentFilePaths">The list of paths to read later back</param>
        public static void SaveRecentFileListToRegistry(IList<string> recentFilePaths)
        {
            Microsoft.Win32.RegistryKey registryKey = null;
            try
            {
                registryKey = CtfRegistry.CreateApplicationRegistryKey("RecentFiles");
                if (registryKey != null)
                {
                    // Only Path0 up to Count-1 are written, and existing values with higher
                    // numbers are left alone. A shorter list relies on the reader stopping at the
                    // first gap, so an older tail could come back.
                    for (int i = 0; i < recentFilePaths.Count; i++)
                    {
                        string valueName = "Path" + i;
                        registryKey.SetValue(valueName, recentFilePaths[i], Microsoft.Win32.RegistryValueKind.String);
                    }

                }
            }
            catch
            {
            }
            finally
            {
                if (registryKey != null)
                    registryKey.Close();
            }
        }
        #endregion
    }
}
