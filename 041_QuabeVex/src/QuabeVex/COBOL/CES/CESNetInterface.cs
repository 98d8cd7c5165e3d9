using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.CES
{
    using QuabeVex.COBOL.CES.Interfaces;

    /// <summary>
    /// The handle of a licence that the CES wrapper library has issued. Handles are compared by
    /// value, so a token and the issued-licence entry it came from match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CESLicenseHandle
    {
        private IntPtr _handle;

        public static bool operator ==(CESLicenseHandle a, CESLicenseHandle b)
        {
            return a._handle == b._handle;
        }

        public static bool operator !=(CESLicenseHandle a, CESLicenseHandle b)
        {
            return a._handle != b._handle;
        }

        public override bool Equals(object obj)
        {
            return obj is CESLicenseHandle && this == (CESLicenseHandle)obj;
        }

        public override int GetHashCode()
        {
            return _handle.GetHashCode();
        }
    }

    /// <summary>
    /// Platform invoke declarations for the CES wrapper library (ceswrapper), through which the
    /// license manager initializes licensing, obtains, counts and releases licences and builds
    /// authenticator tokens; plus the lookup of the native modules.
    /// </summary>
    internal static class CESNetInterface
    {
        private const string CesWrapperLibrary = "ceswrapper";

        /// <summary>
        /// Finds the full path of a native module by its file name; null when it is not found.
        /// </summary>
        internal static Func<string, string> ModuleFinder = DefaultModuleFinder;

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string path);

        /// <summary>
        /// Looks for the module beside this assembly, then in the folders of PATH.
        /// </summary>
        internal static string DefaultModuleFinder(string moduleName)
        {
            var folders = new System.Collections.Generic.List<string>();
            folders.Add(Path.GetDirectoryName(typeof(CESNetInterface).Assembly.Location));
            folders.AddRange((Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator));

            foreach (var folder in folders)
            {
                if (string.IsNullOrEmpty(folder))
                {
                    continue;
                }

                var path = Path.Combine(folder, moduleName);
                if (File.Exists(path))
                {
                    return path;
                }
            }

            return null;
        }

        /// <summary>
        /// Loads the named module from where ModuleFinder finds it, so that the entry points below
        /// bind to that copy. Where the runtime binds modules by name itself (not Windows), finding
        /// it is enough.
        /// </summary>
        internal static bool MFCESNet_TryLoad(string moduleName)
        {
            var finder = ModuleFinder;
            var path = finder == null ? null : finder(moduleName);
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return true;
            }

            return LoadLibrary(path) != IntPtr.Zero;
        }

        /// <summary>
        /// Whether the CES wrapper library can be called at all.
        /// </summary>
        internal static bool MFCEsNet_IsAPIAvailable()
        {
            try
            {
                MFCESNet_IsInitialized();
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_Initialize(string productName);

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_InitializeForInitTest(string productName);

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_InitializeForGetTest(string productName);

        [DllImport(CesWrapperLibrary)]
        internal static extern bool MFCESNet_IsInitialized();

        [DllImport(CesWrapperLibrary)]
        internal static extern void MFCESNet_CleanUp();

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_GetLicense(string feature, string version, int count, byte[] salt, out CESLicenseHandle handle);

        [DllImport(CesWrapperLibrary)]
        internal static extern LicenseResult MFCESNet_ReleaseLicense(CESLicenseHandle handle, int count);

        [DllImport(CesWrapperLibrary)]
        internal static extern LicenseResult MFCESNet_TrialDaysLeft(CESLicenseHandle handle, out int days);

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_GetFeatureAvailability(string feature, string version, out int totalLicenses, out int availableLicenses);

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_GetLicenseSN(string feature, string version, [MarshalAs(UnmanagedType.LPStr)] out string serialNum);

        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern LicenseResult MFCESNet_GetErrorMsg(string context, LicenseResult result, [MarshalAs(UnmanagedType.LPStr)] out string message);

        /// <summary>
        /// The library's token of an authenticator text and/or a feature name.
        /// </summary>
        [DllImport(CesWrapperLibrary, CharSet = CharSet.Ansi)]
        internal static extern long MFCESNet_MakeAuthTokenV2(string authenticator, string feature);
    }
}
