/*
 * Locates the Windows 10 SDK bin folder for the installed SDK version. It reads the SDK install
 * root from the 32-bit view of HKLM through RegistrySystemWrapper, which is created on first use
 * unless another wrapper was assigned first. It then probes the Include and bin folders on disk. A
 * found folder is cached for the life of the object. A failed lookup is not cached, so each later
 * call repeats the registry read and disk probing. The other two lookups pass straight to
 * NativeMethods.
 */
using System;
using System.IO;
using QuabeVex.IDE.Util.SystemEnvironment;

namespace QuabeVex.IDE.Util.RegistrySystem
{
    public class CommonRegistryKeys : ICommonRegistryKeys
    {
        private IRegistrySystemWrapper _registrySystemWrapper;

        private string _currentSDKDirectory;

        public IRegistrySystemWrapper RegistrySystemWrapper
        {
            get
            {
                if (_registrySystemWrapper == null)
                {
                    _registrySystemWrapper = new RegistrySystemWrapper();
                }
                return _registrySystemWrapper;
            }
            set { _registrySystemWrapper = value; }
        }

        public string GetCurrentWindowsSdkDirectory()
        {
            if (!String.IsNullOrEmpty(_currentSDKDirectory))
            {
                return _currentSDKDirectory;
            }

            const Microsoft.Win32.RegistryHive registryHive = Microsoft.Win32.RegistryHive.LocalMachine;
            const string keyPath = "Software\\Microsoft\\Microsoft SDKs\\Windows\\v10.0";
            const string keyName = "InstallationFolder";

            const Microsoft.Win32.RegistryView view = Microsoft.Win32.RegistryView.Registry32;

            var sdkPath = RegistrySystemWrapper.GetKeyValue(registryHive, keyPath, keyName, view);

            if (String.IsNullOrEmpty(sdkPath))
            {
                return null;
            }

            // Returns null if the Include folder does not exist.
            if (!Directory.Exists(Path.Combine(sdkPath, "Include")))
            {
                return null;
            }
            var directoryEnumerator = System.IO.Directory.EnumerateDirectories(Path.Combine(sdkPath, "Include"));

            if (directoryEnumerator != null)
            {
                string sdkVersion = null;

                // Each Include subfolder that contains um\winsdkver.h overwrites sdkVersion, so
                // the last matching folder in enumeration order wins.
                foreach (var directory in directoryEnumerator)
                {
                    var winSdkVerHFile = Path.Combine(directory, "um\\winsdkver.h");
                    if (File.Exists(winSdkVerHFile))
                    {
                        // For a folder ending in \Include\10.0.19041.0, LastIndexOf finds the
                        // backslash before 10.0, so the substring is 10.0.19041.0.
                        var index = directory.LastIndexOf("\\10.0");
                        sdkVersion = directory.Substring(index + 1); // Take off \\ too
                    }
                }

                if (!String.IsNullOrEmpty(sdkVersion))
                {
                    var sdkFolder = Path.Combine(sdkPath, "bin", sdkVersion);
                    // The version is accepted only if the matching bin folder exists, e.g.
                    // <sdkPath>\bin\10.0.19041.0; otherwise the method returns null.
                    if (Directory.Exists(sdkFolder))
                    {
                        _currentSDKDirectory = sdkFolder;
                        return _currentSDKDirectory;
                    }
                }
            }
            return null;
        }

        public string GetMicrosoftSDKDirectory(bool is32Bit)
        {
            return NativeMethods.GetMicrosoftSDKDirectory(is32Bit);
        }

        public string GetMicrosoftBuildToolsDirectory(bool is32Bit)
        {
            return NativeMethods.GetMicrosoftBuildToolsDirectory(is32Bit, true);
        }
    }
}
