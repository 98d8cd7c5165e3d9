using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Locates the product, its tools and the Microsoft build tools for the IDE and the build
    /// tasks. The product folders come from <see cref="MFRegistry"/>.
    /// </summary>
    public static class NativeMethods
    {
        private const string PRODUCT_KEY = @"Software\QuabeVex\Visual COBOL";
        private const string DEFAULT_PRODUCT_VERSION = "9.0";

        /// <summary>The product's name in the registry.</summary>
        public static string RegistryProductName
        {
            get { return "Visual COBOL"; }
        }

        /// <summary>The registry key of the default installed version of the product.</summary>
        public static string MFRegistryRoot
        {
            get { return PRODUCT_KEY + @"\" + (ReadRegistryValue(PRODUCT_KEY, "DefaultVersion", RegistryView.Default) ?? DEFAULT_PRODUCT_VERSION); }
        }

        public static string VisualCOBOLBin
        {
            get { return MFRegistry.VisualCOBOLBin ?? string.Empty; }
        }

        public static string VisualCOBOLBin64
        {
            get { return MFRegistry.VisualCOBOLBin64 ?? string.Empty; }
        }

        /// <summary>The folder of the data tools, the product's bin folder.</summary>
        public static string DataToolsBinPath
        {
            get { return VisualCOBOLBin; }
        }

        public static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// True when an etc/edver file in a COBDIR folder names the community build tools (CBT).
        /// </summary>
        public static bool IsCommunityBuildTools
        {
            get
            {
                string cobdir = Environment.GetEnvironmentVariable("COBDIR");
                if (string.IsNullOrEmpty(cobdir))
                {
                    return false;
                }
                return cobdir.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(dir => Path.Combine(dir, "etc", "edver"))
                    .Any(edver => File.Exists(edver) && File.ReadAllText(edver).Contains("CBT"));
            }
        }

        /// <summary>
        /// The full path of a 32-bit module: from the product's bin folder, else from PATH. Null when
        /// neither holds it.
        /// </summary>
        public static string FindModulePath(string module)
        {
            return FindModulePath(VisualCOBOLBin, module);
        }

        /// <summary>The full path of a 64-bit module, see <see cref="FindModulePath(string)"/>.</summary>
        public static string FindModulePath64(string module)
        {
            return FindModulePath(VisualCOBOLBin64, module);
        }

        private static string FindModulePath(string binDirectory, string module)
        {
            string path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            foreach (string dir in new[] { binDirectory }.Concat(path.Split(Path.PathSeparator)))
            {
                if (!string.IsNullOrEmpty(dir))
                {
                    string file = Path.Combine(dir, module);
                    if (File.Exists(file))
                    {
                        return Path.GetFullPath(file);
                    }
                }
            }
            return null;
        }

        public static string GetEnvironmentVariable32(string variable)
        {
            return MFRegistry.GetEnvironmentVariable32(variable);
        }

        public static string GetEnvironmentVariable64(string variable)
        {
            return MFRegistry.GetEnvironmentVariable64(variable);
        }

        /// <summary>
        /// A value of the product's install settings (e.g. INSTALLDIR), or an empty string.
        /// </summary>
        public static string GetVisualCobolGlobalValue(string name)
        {
            return ReadRegistryValue(MFRegistryRoot + @"\COBOL\Install", name, RegistryView.Default) ?? string.Empty;
        }

        /// <summary>
        /// The x86 or x64 tools folder of the newest Windows 10 SDK, or null.
        /// </summary>
        public static string GetMicrosoftSDKDirectory(bool is32Bit)
        {
            string root = ReadRegistryValue(@"Software\Microsoft\Windows Kits\Installed Roots", "KitsRoot10", RegistryView.Registry32);
            string bin = string.IsNullOrEmpty(root) ? null : Path.Combine(root, "bin");
            if (bin == null || !Directory.Exists(bin))
            {
                return null;
            }
            return Directory.GetDirectories(bin, "10.*").OrderBy(dir => dir, StringComparer.OrdinalIgnoreCase)
                .Select(dir => Path.Combine(dir, is32Bit ? "x86" : "x64"))
                .LastOrDefault(Directory.Exists);
        }

        /// <summary>
        /// The MSVC tools folder (bin\HostX86\x86 or bin\HostX64\x64) of the Visual Studio build
        /// tools, from the newest or the first installed version; an empty string if there are none.
        /// </summary>
        public static string GetMicrosoftBuildToolsDirectory(bool is32Bit, bool newest)
        {
            string host = is32Bit ? @"HostX86\x86" : @"HostX64\x64";
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (var vs7 = hklm.OpenSubKey(@"Software\Microsoft\VisualStudio\SxS\VS7"))
            {
                if (vs7 != null)
                {
                    var versions = vs7.GetValueNames().OrderBy(v => v, StringComparer.OrdinalIgnoreCase).ToList();
                    if (newest)
                    {
                        versions.Reverse();
                    }
                    foreach (string version in versions)
                    {
                        string msvc = Path.Combine(vs7.GetValue(version) as string ?? string.Empty, @"VC\Tools\MSVC");
                        if (Directory.Exists(msvc))
                        {
                            string tools = Directory.GetDirectories(msvc).OrderBy(dir => dir, StringComparer.OrdinalIgnoreCase).LastOrDefault();
                            if (tools != null)
                            {
                                return Path.Combine(tools, "bin", host);
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        private static string ReadRegistryValue(string keyPath, string valueName, RegistryView view)
        {
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            using (var key = hklm.OpenSubKey(keyPath))
            {
                return key?.GetValue(valueName) as string;
            }
        }
    }
}
