using System.IO;
using QuabeVex.COBOL.Logger;
using Microsoft.Win32;
using QuabeVex.IDE.Util.RegistrySystem;

namespace QuabeVex.IDE.Util
{
    /// <summary>
	/// Utility class for Studio using the native dll as a base layer
	/// </summary>
	public class StudioUtil
    {

        /// <summary>
        /// Gets the VC++ bin directory local value, failing that the common tools in the VC++ registry, and failing
        /// that just a simple COBDIR backup.
        /// 
        /// Note: When having multiple versions of the same product SxS this doesn't work for you.
        /// </summary>
        /// <param name="fileName">The file name to check</param>
        /// <param name="bitism">If the file is located in the 32 or 64 bit bin directory</param>
        /// <param name="isOverridden">Returns true if the installation directory has been overridden to not be the VC++ installation directory</param>
        /// <returns>The filepath of the task relative to the bin or bin64 directory.</returns>
        public static string GetBinFilePath(string fileName, out bool isOverridden, Bitism bitism = Bitism.Unknown)
        {
            isOverridden = false;
            string cdir = NativeMethods.VisualCOBOLBin;
            // Only Bit64 selects the 64-bit directory. Unknown and Bit32 both use the 32-bit one.
            bool is64 = bitism == Bitism.Bit64;
            if (is64)
            {
                cdir = NativeMethods.VisualCOBOLBin64;
            }

            //	attempt to locate the file in the defined registry value.
            string file = Path.Combine(cdir, fileName);
            // Search order: the Visual COBOL bin directory, then INSTALLDIR\bin or bin64. When
            // neither holds the file, the first candidate path is returned anyway.
            if (File.Exists(file))
            {
                return file;
            }

            //	by default we will return this file.
            string result = file;

            //	check the BIN registry value as per the default:
            string vcDir = GetVCInstallDirectory(bitism);
            if (!string.IsNullOrWhiteSpace(vcDir) && Directory.Exists(vcDir))
            {
                // Set whenever the install directory exists, even if the file is not found there.
                isOverridden = true;

                //	try to locate the file under this VC registry section path.
                string overriddenFile = Path.Combine(vcDir, fileName);
                if (File.Exists(overriddenFile))
                {
                    return overriddenFile;
                }
            }
            return result;
        }

        /// <summary>
        /// If the INSTALLDIR is set, returns the full path of the file in the INSTALLDIR\bin or bin64 directory if
        /// that file exists, otherwise returns null.
        /// </summary>
        /// <param name="fileName">The file to check.</param>
        /// <param name="bitism">Whether the result is for a 32 or 64 bit bin directory.</param>
        /// <returns>A path if the file exists, null if not.</returns>
        public static string GetInstalledBinFilePath(string fileName, Bitism bitism = Bitism.Unknown)
        {   
            string result = null;

            //	check the BIN registry value as per the default:
            string vcDir = GetVCInstallDirectory(bitism);
            // Unlike GetBinFilePath, this does not check that the directory exists. Only a missing
            // file gives null.
            if (!string.IsNullOrWhiteSpace(vcDir))
            {
                result = Path.Combine(vcDir, fileName);

                if (!File.Exists(result))
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// The path of the specified tool in the Windows SDK. The path is determined either through a local environment variable, the
        /// acquisition of the current SDK path in the registry, or the most recent SDK directory on disk.
        /// </summary>
        /// <param name="fileName">The file to access</param>
        /// <param name="commonRegistryKeys">Provides access to the common registry keys.</param>
        /// <param name="environmentWrapper">Provides access to the environment variables.</param>
        /// <param name="bitism">The bit of this process, this might not be 32/64 process calling the tool this must be a bit which is acceptable BY this process</param>
        /// <returns>The file name path, even if that file does not exist.</returns>
        public static string GetSDKBinFile(string fileName, ICommonRegistryKeys commonRegistryKeys, 
            SystemEnvironment.IEnvironmentWrapper environmentWrapper, Bitism bitism = Bitism.Bit32)
		{
            //	work out either the x64 or x86 directory, or nothing.
            return Path.Combine(GetSDKBinDirectory(commonRegistryKeys, environmentWrapper, bitism), fileName);
        }

        /// <summary>
        /// The path of the specified tool in the Windows SDK. The path is determined either through a local environment variable, the
        /// acquisition of the current SDK path in the registry, or the most recent SDK directory on disk.
        /// </summary>
        /// <param name="commonRegistryKeys">Provides access to the common registry keys.</param>
        /// <param name="environmentWrapper">Provides access to the environment variables.</param>
        /// <param name="bitism">The bit of this process, this might not be 32/64 process calling the tool this must be a bit which is acceptable BY this process</param>
        /// <returns>The directory for tools.</returns>
        public static string GetSDKBinDirectory(ICommonRegistryKeys commonRegistryKeys, 
            SystemEnvironment.IEnvironmentWrapper environmentWrapper, Bitism bitism = Bitism.Bit32)
        {
            // A non-empty registry value is returned as it is, without the x86 or x64 suffix added
            // below.
            string sdk = commonRegistryKeys.GetMicrosoftSDKDirectory(bitism == Bitism.Bit32);

            if (string.IsNullOrEmpty(sdk))
            {
                sdk = environmentWrapper.GetEnvironmentVariable("WindowsSdkDir");
                // Fallback order: WindowsSdkDir with bin\ and WindowsSDKVersion appended,
                // otherwise the current Windows SDK directory from the registry. If
                // WindowsSDKVersion is missing, the path ends at bin.
                if (string.IsNullOrWhiteSpace(sdk))
                {
                    sdk = commonRegistryKeys.GetCurrentWindowsSdkDirectory();
                }
                else if (!string.IsNullOrWhiteSpace(sdk))
                {
                    string version = environmentWrapper.GetEnvironmentVariable("WindowsSDKVersion");
                    sdk = Path.Combine(sdk, "bin\\" + version);
                }

                if (!string.IsNullOrWhiteSpace(sdk))
                {
                    // Bit32 appends x86 and Bit64 appends x64; Unknown leaves the directory
                    // unchanged. Example: WindowsSdkDir C:\Kits and WindowsSDKVersion V give
                    // C:\Kits\bin\V\x86 for Bit32.
                    if (bitism == Bitism.Bit32)
                    {
                        sdk = Path.Combine(sdk, "x86");
                    }
                    else if (bitism == Bitism.Bit64)
                    {
                        sdk = Path.Combine(sdk, "x64");
                    }
                }
            }

            //	work out either the x64 or x86 directory, or nothing.
            return sdk;
        }

        /// <summary>
        /// Gets the file from the Visual Studio Build Tools location in Program Files (x86).
        /// </summary>
        /// <param name="fileName">The file name to provide.</param>
        /// <param name="commonRegistryKeys">Provides access to the common registry keys.</param>
        /// <param name="bitism">The bit of the tool in question.</param>
        /// <returns>The file, even if it does not exist.</returns>
        public static string GetBuildToolsBinFilePath(string fileName, ICommonRegistryKeys commonRegistryKeys, Bitism bitism = Bitism.Bit32)
        {
            // Unknown and Bit64 both request the non-32-bit directory.
            string bin = commonRegistryKeys.GetMicrosoftBuildToolsDirectory(bitism == Bitism.Bit32);
            string result = Path.Combine(bin, fileName);
            return result;
        }


        private static string GetVCInstallDirectory(Bitism bitism)
        {
            string bin = "bin";
            // Only Bit64 maps to bin64.
            if (bitism == Bitism.Bit64)
            {
                bin = "bin64";
            }

            string installDir = NativeMethods.GetVisualCobolGlobalValue("INSTALLDIR");
            // Returns null when INSTALLDIR is blank. This method does not check that the directory
            // exists.
            if (string.IsNullOrWhiteSpace(installDir))
            {
                return null;
            }

            string result = Path.Combine(installDir, bin);

            return result;
        }
    }
}
