using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace QuabeVex.Relativity.DbUtility
{
    /// <summary>
    /// Locates a COBOL install by environment variable first, then by the registry default version.
    /// </summary>
    public class CobolInstallDir
    {
        private const string _COBOL_EXE = "COBOL.EXE";


        /// <summary>
        /// This attempts to determine if we are dealing with a real Set Direct COBOL installation
        /// or Visual COBOL install.
        /// </summary>
        /// <param name="cobDir">Root Dir of your Set Direct install.</param>
        /// <returns>True if this looks like a Set Direct install.</returns>
        private static bool IsCobolInstallDir(string cobDir)
        {
            bool rc = false;
            if (!String.IsNullOrEmpty(cobDir) && Directory.Exists(cobDir))
            {
                rc = Directory.GetFiles(cobDir, _COBOL_EXE, SearchOption.AllDirectories).Any();
            }

            return rc;
        }

        /// <summary>
        /// On failure the out value is reset to null so callers never see an unusable path.
        /// </summary>
        private static bool IsCobolInstallDir(string cobdirEnvVar, out string envCobDir)
        {
            envCobDir = Environment.GetEnvironmentVariable(cobdirEnvVar);
            bool rc = IsCobolInstallDir(envCobDir);
            if (!rc)
            {
                envCobDir = null;
            }
            return rc;
        }


        public static string GetEnvCobDir()
        {
            //
            // First check the env variables that would point us to a Visual COBOL install.
            //
            string cobdir;
            // COBDIRR5 takes precedence over COBDIR; the first one that passes the install check
            // wins.
            bool retc = IsCobolInstallDir("COBDIRR5", out cobdir);
            if (!retc)
            {
                retc = IsCobolInstallDir("COBDIR", out cobdir);
            }
            if (retc)
            {
                return cobdir;
            }
            //
            // Then check the Registry. If this exists, it will redirect to your Visual COBOL install
            // rather than a Set Direct Install.
            //
            RegistryKey hkVisualCobol = GetVisualCobolRegistryKey();
            if (hkVisualCobol != null)
            {
                // A missing DefaultVersion falls back to the "1.x" subkey.
                string versionSub = hkVisualCobol.GetValue("DefaultVersion", "1.x") as string;
                if (!String.IsNullOrEmpty(versionSub))
                {
                    // The parent key handle is replaced here, so only the subkey is closed below.
                    hkVisualCobol = hkVisualCobol.OpenSubKey(versionSub);
                    cobdir = hkVisualCobol?.GetValue("INSTALLDIR") as string;
                }
            }

            // Close failures are ignored so lookup still returns a result.
            try
            {
                hkVisualCobol?.Close();
            }
            catch
            {
            }

            if (!String.IsNullOrEmpty(cobdir))
            {
                // Trailing separators are stripped first so a path ending in "\bin\" is still
                // recognised as the bin folder.
                cobdir = cobdir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                if (cobdir.EndsWith(@"\bin"))
                {
                    // A path ending in bin is moved up one level to its parent install root.
                    cobdir = Path.GetDirectoryName(cobdir);
                }
                if (cobdir == null || !Directory.Exists(cobdir))
                {
                    cobdir = null;
                }
            }
            else
            {
                cobdir = null;
            }
            return cobdir;
        }

        /// <summary>
        /// Returns null when the registry key is absent, otherwise DefaultVersion or "1.x".
        /// </summary>
        public static string GetVisualCobolVersion()
       {
            string version = null;

            RegistryKey hkVisualCobol = GetVisualCobolRegistryKey();
            
            if (hkVisualCobol != null)
            {
                version = hkVisualCobol.GetValue("DefaultVersion", "1.x") as string;
            }
            try
            {
                hkVisualCobol?.Close();
            }
            catch
            {
            }

            return version;
        }


        /// <summary>
        /// Returns null if the key does not exist; access and disposal errors propagate to the
        /// caller.
        /// </summary>
        private static RegistryKey GetVisualCobolRegistryKey()
        {
            try
            {   
                return Registry.LocalMachine.OpenSubKey("Software\\QuabeVex\\Visual COBOL");
            }
            catch (ObjectDisposedException)
            {
                throw;
            }
            catch (System.Security.SecurityException)
            {
                throw;
            }
        }
    }
}
