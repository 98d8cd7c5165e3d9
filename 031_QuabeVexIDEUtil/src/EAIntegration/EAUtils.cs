/*
 * Tracks whether the EA feature is both installed and enabled for the current user. Installation
 * is decided once, lazily, by whether the runner executable path from NativeMethods.FindModulePath
 * exists. The enabled flag is the Enabled value under regKeyPath\EA in HKEY_CURRENT_USER.
 * UpdateEAAvailability copies that flag into a cached tri-state only while the cache is empty.
 * After SetEAState, a caller must call ResetEAState and then UpdateEAAvailability again before
 * IsEAAvailable reflects the change. Registry exceptions are swallowed and leave the cache as
 * already set. FormatDisplayName is a separate helper that shortens paths for display.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace QuabeVex.IDE.Util.EAIntegration
{
    public class EAUtils
    {
        /// <summary>
        /// Null means not read yet; false also covers "not installed" and a read that threw after
        /// the first assignment.
        /// </summary>
        private static Nullable<bool> _isEAAvailable;

        public static void UpdateEAAvailability(string regKeyPath)
        {
            try
            {
                if (!_isEAAvailable.HasValue)
                {
                    // Set before any registry access, so if EA is not installed or the read
                    // throws, the cache holds false instead of null and later calls do nothing
                    // until ResetEAState.
                    _isEAAvailable = false;

                    if (IsEAInstalled)
                    {
                        using (RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default))
                        {
                            var eaKeyPath = $"{regKeyPath}\\{"EA"}";
                            using (RegistryKey rk = hive.OpenSubKey(eaKeyPath, RegistryKeyPermissionCheck.ReadSubTree))
                            {
                                if (rk != null)
                                {
                                    // A missing Enabled value defaults to true; Convert.ToBoolean
                                    // turns a stored DWORD 0 into false and any non-zero number
                                    // into true.
                                    var value = rk.GetValue("Enabled", true);
                                    _isEAAvailable = Convert.ToBoolean(value);
                                }
                                else
                                {
                                    // We should not get here, but just in case, set to default
                                    _isEAAvailable = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        public static bool IsEAAvailable
        {
            get
            {
                // False both before the first update and when EA is disabled or not installed.
                return _isEAAvailable.HasValue && _isEAAvailable.Value;
            }
        }

        /// <summary>
        /// Writes Enabled as a DWORD, creating the EA key if it is absent; the cached availability
        /// is not touched.
        /// </summary>
        public static void SetEAState(bool enabled, string regKeyPath)
        {
            try
            {
                if (IsEAInstalled)
                {
                    using (RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default))
                    {
                        var eaKeyPath = $"{regKeyPath}\\{"EA"}";
                        using (RegistryKey rk = hive.OpenSubKey(eaKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree))
                        {
                            if (rk != null)
                            {
                                rk.SetValue("Enabled", enabled, RegistryValueKind.DWord);
                            }
                            else
                            {
                                // CreateSubKey also creates any missing parent keys along the
                                // path.
                                RegistryKey finalKey = hive.CreateSubKey(eaKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
                                finalKey.SetValue("Enabled", enabled, RegistryValueKind.DWord);
                            }
                        }
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        public static void ResetEAState()
        {
            _isEAAvailable = null;           
        }

        // Get a prettier name for the Analyzer view
        public static string FormatDisplayName(string name, bool removeExtension = false)
        {
            // Null or whitespace names are returned unchanged. With removeExtension,
            // "C:\src\prog.cbl" becomes "prog"; without it, the result is "prog.cbl". If Path
            // throws, the original name is kept.
            if (!string.IsNullOrWhiteSpace(name))
            {
                try
                {
                    if (removeExtension)
                    {
                        name = Path.GetFileNameWithoutExtension(name);
                    }
                    else
                    {
                        name = Path.GetFileName(name);
                    }
                }
                catch
                {
                    // do nothing, use original name
                }
            }

            return name;
        }

        /// <summary>
        /// Evaluated on the first read of IsEAInstalled and cached for the process lifetime, so a
        /// runner installed later is not seen.
        /// </summary>
        private static Lazy<bool> _lazyIsEARunnerPresent = new Lazy<bool>(() =>
        {
            string eaRunnerPath = FindEARunnerPath();

            return File.Exists(eaRunnerPath);
        });

        public static bool IsEAInstalled
        {
            get { return _lazyIsEARunnerPresent.Value; }
        }

        public static string FindEARunnerPath()
        {
            return NativeMethods.FindModulePath("ea\\EARunner.exe");
        }
    }
}
