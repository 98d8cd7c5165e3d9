namespace QuabeVex.IDE.Util
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Permissions;
    using System.Text;

    /// <summary>
    /// Helper class for setting IDE environment variables
    /// </summary>
    public static class EnvironmentHelper
    {
        /// <summary>
        /// The directory of this file, as found for each bitness, is what gets prepended to PATH.
        /// </summary>
        private const string RTS_DLL = "cblrtsm.dll";

        private const string ENV_PATH = "PATH";
        private const string ENV_COBDIR = "COBDIR";
        private const string ENV_COBDIR64 = "COBDIR64";
        private const string ENV_COBDIR32 = "COBDIR32";
        private const string ENV_COBREG64_PARSED = "COBREG_64_PARSED";
        private const string ENV_COBREG_PARSED = "COBREG_PARSED";
        private const string TRUE = "True";
        private const string BIN_DEVEL = "bin.devel";
        private const string BIN = "bin";
        private static readonly string ENV_PATH_SEPARATOR = Path.PathSeparator.ToString();

        /// The value of this should exactly match the constant COBCORE_ENVIRONMENT_VARIABLE implemented in CxLibrary
        private const string ENV_COBCORE_BUILD = "COBCORE_BUILD";
        private const string YES = "Yes";

        // not all product installers will set the following two variables, so take note of whether they are set
        // so COBCORE_BUILD setting can be handled
        private static readonly string _cobdir64;
        /// <summary>
        /// Captured once in the static constructor, so later changes to COBDIR64 or COBDIR32 in
        /// this process are not seen.
        /// </summary>
        private static readonly bool _iscobdir64set;
        private static readonly string _cobdir32;
        private static readonly bool _iscobdir32set;

        /// <summary> The full path to the 64-bit runtime dll cblrtsm.dll. </summary>
        private static string g_RuntimeDll64Bit;

        /// <summary> The full path to the 32-bit runtime dll cblrtsm.dll. </summary>
        private static string g_RuntimeDll32Bit;

        /// <summary> Gets the production enviroment for 32-bit processes. </summary>
        public static StringDictionary Environment32 { get; private set; }

        /// <summary> Gets the production enviroment for 64-bit processes. </summary>
        public static StringDictionary Environment64 { get; private set; }

        /// <summary>
        /// The full path to the 64-bit runtime dll cblrtsm.dll.
        /// </summary>
        private static string RuntimeDll64Bit
        {
            get
            {
                // Looked up on first use and cached. A null result is looked up again on the next
                // read.
                if (g_RuntimeDll64Bit == null)
                {
                    g_RuntimeDll64Bit = NativeMethods.FindModulePath64(RTS_DLL);
                }
                return g_RuntimeDll64Bit;
            }
        }

        /// <summary>
        /// The full path to the 32-bit runtime dll cblrtsm.dll.
        /// </summary>
        private static string RuntimeDll32Bit
        {
            get
            {
                if (g_RuntimeDll32Bit == null)
                {
                    g_RuntimeDll32Bit = NativeMethods.FindModulePath(RTS_DLL);
                }
                return g_RuntimeDll32Bit;
            }
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static EnvironmentHelper()
        {
            // The COBDIR values are read before the registry environments are built. Both registry
            // views are read once per process.
            _cobdir64 = Environment.GetEnvironmentVariable(ENV_COBDIR64);
            _iscobdir64set = !String.IsNullOrEmpty(_cobdir64);

            _cobdir32 = Environment.GetEnvironmentVariable(ENV_COBDIR32);
            _iscobdir32set = !String.IsNullOrEmpty(_cobdir32);

            Environment32 = ReadProductEnvironment(false);
            Environment64 = ReadProductEnvironment(true);
        }

        /// <summary>
        /// Read and parse product environment from registry
        /// </summary>
        /// <param name="is64">.</param>
        /// <returns>.</returns>
        private static StringDictionary ReadProductEnvironment(bool is64)
        {
            // Read under HKLM in either the 64-bit or the 32-bit registry view, so each bitness
            // gets the settings stored for it.
            const string REG_PATH = @"Software\QuabeVex\Visual COBOL";

            var envStrings = new StringDictionary();

            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, is64 ? RegistryView.Registry64 : RegistryView.Registry32))
            using (var visualCobolKey = hklm.OpenSubKey(REG_PATH))
            {
                if (visualCobolKey != null)
                {
                    // get the default version
                    var defaultVersion = visualCobolKey.GetValue("DefaultVersion") as string;
                    // A missing DefaultVersion value, or one that names a missing key, gives an
                    // empty dictionary.
                    if (defaultVersion != null)
                    {
                        using (var cobolVersionKey = visualCobolKey.OpenSubKey(defaultVersion))
                        {
                            if (cobolVersionKey != null)
                            {
                                // go through each installed product (there could be multiple installed products)
                                string[] subKeys = cobolVersionKey.GetSubKeyNames();
                                foreach (string subKey in subKeys)
                                {
                                    using (var versionKey = cobolVersionKey.OpenSubKey(subKey))
                                    {
                                        if (versionKey != null)
                                        {
                                            using (var environment = versionKey.OpenSubKey("Environment"))
                                            {
                                                if (environment != null)
                                                {
                                                    string[] envVarNames = environment.GetValueNames();
                                                    foreach (string envVarName in envVarNames)
                                                    {
                                                        // Values are read unexpanded so %NAME% tokens
                                                        // survive for the nesting step below and for
                                                        // optional expansion later.
                                                        var envVarValue = environment.GetValue(
                                                            envVarName,
                                                            null,
                                                            RegistryValueOptions.DoNotExpandEnvironmentNames) as string;

                                                        if (envVarValue != null)
                                                        {
                                                            if (envStrings.ContainsKey(envVarName))
                                                            {
                                                                // the product installed environment variables can be nested for ease of updates
                                                                string newValue = envStrings[envVarName];
                                                                // A later product's value is substituted into the
                                                                // earlier value's %NAME% token. Example: a first
                                                                // PATH of "C:\a;%PATH%" and a second of "C:\b" give
                                                                // "C:\a;C:\b". The token is upper-cased and Replace
                                                                // is case-sensitive, so "%Path%" is left as it is.
                                                                // An earlier value without the token is kept
                                                                // unchanged.
                                                                newValue = newValue.Replace("%" + envVarName.ToUpperInvariant() + "%",
                                                                    envVarValue);
                                                                envStrings[envVarName] = newValue;
                                                            }
                                                            else
                                                            {
                                                                envStrings[envVarName] = envVarValue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return envStrings;
        }

        /// <summary>
        /// Apply 64-bit environment
        /// </summary>
        /// <param name="exe">exe applying environment for e.g. debuggee or helper tool</param>
        /// <param name="environment">string dictionary for environment variables e.g. ProcessStartInfo.EnvironmentVariables</param>
        /// <param name="expandValuesFromRegistry"><code>true</code> expand the setting from the registry if environment is not set; otherwise <code>false</code>.</param>
        public static void Set64BitEnvironment(string exe, StringDictionary environment, bool expandValuesFromRegistry = false)
        {
            // The method copies the registry environment unless a parent process already did, then
            // prepends the runtime directory to PATH. On the first pass with COBDIR64 set, it also
            // points COBDIR at that value and prepends the product bin folders.
            string runtimeDllFullPath = RuntimeDll64Bit;
            string path;

            string regParsed = Environment.GetEnvironmentVariable(ENV_COBREG64_PARSED);
            bool isRegParsed;
            // A missing or unparsable value leaves isRegParsed false. "true" in any letter case
            // counts as parsed.
            Boolean.TryParse(regParsed, out isRegParsed);

            // If we are using a runtime that doesn't include the Visual COBOL installed enviroment then
            // copy the registry installed environment into our process.
            if (!isRegParsed)
            {
                foreach (string environmentVariable in Environment64.Keys)
                {
                    string value = Environment64[environmentVariable];
                    if (expandValuesFromRegistry)
                    {
                        value = Environment.ExpandEnvironmentVariables(value);
                    }
                    // Overwrites any value already in the target dictionary with the registry one.
                    environment[environmentVariable] = value;
                }
                // PATH is taken from the target dictionary after the copy, so it reflects the
                // registry value when one exists.
                path = environment[ENV_PATH];
            }
            else
            {
                // A parent that already applied the registry environment passed it to this
                // process, so the current process PATH is used.
                path = Environment.GetEnvironmentVariable(ENV_PATH);
            }

            // add full path to runtime to start of PATH.
            if (!String.IsNullOrEmpty(runtimeDllFullPath))
            {
                // add the runtime path as this is not included by the Visual COBOL installed environment

                string exeDirectory = Path.GetDirectoryName(exe);
                // Contains is a plain case-sensitive substring test. Example: runtime in
                // "C:\rt\bin", exe elsewhere and PATH "C:\x" give "C:\rt\bin;C:\x".
                string runtimeDirectory = Path.GetDirectoryName(runtimeDllFullPath);

                // only update PATH if runtime isn't already on the path and being deployed to the same directory as the exe
                if (!runtimeDirectory.Equals(exeDirectory, StringComparison.OrdinalIgnoreCase) && !path.Contains(runtimeDirectory))
                {
                    string newPath = runtimeDirectory + ENV_PATH_SEPARATOR + path;
                    environment[ENV_PATH] = newPath;
                }

                // Applies only when the runtime was found, COBDIR64 was set at start-up and the
                // registry environment was copied here.
                if (_iscobdir64set && !isRegParsed)
                {
                    environment[ENV_COBDIR] = _cobdir64;
                    // Marks the environment as parsed, so a child started with it uses its own
                    // PATH instead of copying the registry again.
                    environment[ENV_COBREG64_PARSED] = TRUE;

                    if (environment.ContainsKey(ENV_PATH))
                    {
                        string finalPath = environment[ENV_PATH];
                        string bindir = Path.GetFullPath(NativeMethods.VisualCOBOLBin64);
                        finalPath = bindir + ENV_PATH_SEPARATOR + finalPath; // bin or bin.devel
                        // Removing 6 characters strips ".devel". Example: "C:\p\bin.devel" gives
                        // "C:\p\bin;C:\p\bin.devel;<rest>". A plain bin folder is prepended alone.
                        if (bindir.EndsWith(BIN_DEVEL))
                        {
                            bindir = bindir.Substring(0, bindir.Length - 6);
                            finalPath = bindir + ENV_PATH_SEPARATOR + finalPath; // bin
                        }
                        environment[ENV_PATH] = finalPath;
                    }

                    // COBCORE_BUILD is set to "Yes" only on this path, that is, only when COBDIR64
                    // was set.
                    environment[ENV_COBCORE_BUILD] = YES;
                }
            }
        }

        /// <summary>
        /// Apply 32-bit environment
        /// </summary>
        /// <param name="exe">exe applying environment for e.g. debuggee or helper tool</param>
        /// <param name="environment">string dictionary for environment variables e.g. ProcessStartInfo.EnvironmentVariables</param>
        /// <param name="expandValuesFromRegistry"><code>true</code> expand the setting from the registry if environment is not set; otherwise <code>false</code>.</param>
        public static void Set32BitEnvironment(string exe, StringDictionary environment, bool expandValuesFromRegistry = false)
        {
            // Same flow as Set64BitEnvironment, but with the 32-bit registry view and
            // COBREG_PARSED. The PATH additions come from the first COBDIR32 entry instead of
            // VisualCOBOLBin64.
            string runtimeDllFullPath = RuntimeDll32Bit;
            string path;

            string regParsed = Environment.GetEnvironmentVariable(ENV_COBREG_PARSED);
            bool isRegParsed;
            Boolean.TryParse(regParsed, out isRegParsed);

            // If we are using a runtime that doesn't include the Visual COBOL installed environment then
            // copy the registry installed environment into our process.
            if (!isRegParsed)
            {
                foreach (string environmentVariable in Environment32.Keys)
                {
                    string value = Environment32[environmentVariable];
                    if (expandValuesFromRegistry)
                    {
                        value = Environment.ExpandEnvironmentVariables(value);
                    }
                    environment[environmentVariable] = value;
                }
                path = environment[ENV_PATH];
            }
            else
            {
                path = Environment.GetEnvironmentVariable(ENV_PATH);
            }

            // add full path to runtime to start of PATH.
            if (!String.IsNullOrEmpty(runtimeDllFullPath))
            {
                // add the runtime path as this is not included by the Visual COBOL installed environment
                string exeDirectory = Path.GetDirectoryName(exe);
                string runtimeDirectory = Path.GetDirectoryName(runtimeDllFullPath);

                // only update PATH if runtime isn't already on the path and being deployed to the same directory as the exe
                if (!runtimeDirectory.Equals(exeDirectory, StringComparison.OrdinalIgnoreCase) && !path.Contains(runtimeDirectory))
                {
                    string newPath = runtimeDirectory + ENV_PATH_SEPARATOR + path;
                    environment[ENV_PATH] = newPath;
                }

                if (_iscobdir32set && !isRegParsed)
                {
                    // Note the dll path here could be pointing to a path other than one in COBDIR32 env var
                    // as such we need the execution environment to find the dependencies (will only occur for floating runtimes)
                    string dllBasePath;
                    // COBDIR32 may list several directories, and only the first builds the bin
                    // paths. Example: "C:\p;C:\q" gives the base "C:\p".
                    string[] cobdirTokens = _cobdir32.Split(Path.PathSeparator);
                    if (cobdirTokens.Length > 0)
                    {
                        // COBDIR32 can contain a bin.devel folder
                        dllBasePath = Path.GetFullPath(cobdirTokens[0]);
                    }
                    else
                    {
                        dllBasePath = Path.GetFullPath(_cobdir32);
                    }

                    // COBDIR receives the whole COBDIR32 value, not only the first entry.
                    environment[ENV_COBDIR] = _cobdir32;
                    environment[ENV_COBREG_PARSED] = TRUE;

                    if (environment.ContainsKey(ENV_PATH))
                    {
                        string finalPath = environment[ENV_PATH];
                        string bindir = Path.Combine(dllBasePath, BIN_DEVEL);

                        finalPath = bindir + ENV_PATH_SEPARATOR + finalPath; // bin.devel

                        bindir = Path.Combine(dllBasePath, BIN);

                        // The resulting order is "<base>\bin;<base>\bin.devel;<rest>", whether or
                        // not both folders exist.
                        finalPath = bindir + ENV_PATH_SEPARATOR + finalPath; // bin
                        environment[ENV_PATH] = finalPath;
                    }

                    environment[ENV_COBCORE_BUILD] = YES;
                }
            }
        }

        /// <summary>
        /// Apply environment
        /// </summary>
        /// <param name="exe">exe applying environment for e.g. debuggee or helper tool</param>
        /// <param name="environment">string dictionary for environment variables e.g. ProcessStartInfo.EnvironmentVariables</param>
        /// <param name="is64bit">true to use production environment for 64-bit process, otherwise false</param>
        public static void SetEnvironment(string exe, StringDictionary environment, bool is64bit = true)
        {
            // Registry values are never expanded on this path.
            if (is64bit)
            {
                Set64BitEnvironment(exe, environment);
            }
            else
            {
                Set32BitEnvironment(exe, environment);
            }
        }

        /// <summary>
        /// Converts a set of string environment name = value strings into a dictionary
        /// </summary>
        /// <param name="envVars">The environment variables.</param>
        /// <returns>A <c>Dictionary{String, String}</c> object.</returns>
        public static Dictionary<string, string> GetEnvironmentVariables(string envVars)
        {
            var environmentVariables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Null or empty input gives an empty dictionary. Split uses both '\r' and '\n', so
            // "\r\n" produces empty pieces, which have no '=' and are skipped.
            if (!string.IsNullOrEmpty(envVars))
            {
                // A newline separates each entry
                string[] lines = envVars.Split(Environment.NewLine.ToCharArray());
                foreach (string envLine in lines)
                {
                    // Format is 'Environmentvariable = Value'
                    int equalSignPoint = envLine.IndexOf('=');

                    // Requires an '=' that is not the last character. Text after the first '=' is
                    // the value, so "X=a=b" gives X = "a=b".
                    if (equalSignPoint != -1 && equalSignPoint < envLine.Length - 1)
                    {
                        string environmentVariable = envLine.Substring(0, equalSignPoint).Trim();
                        string environmentValue = envLine.Substring(equalSignPoint + 1).Trim();

                        // ENV keys are case-insensitive
                        if (!string.IsNullOrEmpty(environmentVariable) && !string.IsNullOrEmpty(environmentValue) &&
                            !environmentVariables.ContainsKey(environmentVariable))
                        {
                            // Names are case-insensitive and the first occurrence wins: "A=1"
                            // followed by "a=2" keeps A = "1". Entries whose name or value is
                            // blank after trimming are dropped.
                            environmentVariables[environmentVariable] = environmentValue;
                        }
                    }
                }
            }
            return environmentVariables;
        }

        /// <summary>
        /// Converts a set of dictionary objects into an environment variables dictionary object.
        /// </summary>
        /// <param name="environmentVariables">The environment variables.</param>
        /// <returns>A <c>Dictionary{String, String}</c> object.</returns>
        public static Dictionary<string, string> GetEnvironmentVariables(IDictionary<string, string> environmentVariables)
        {
            // Keys and values are trimmed, and keys differing only in case or surrounding spaces
            // collapse to the first one seen. Unlike the string overload, empty values are kept.
            var modifiedEnvironmentVariables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (KeyValuePair<string, string> kvp in environmentVariables)
            {
                string environmentVariable = kvp.Key.Trim();
                string environmentValue = kvp.Value.Trim();

                // ENV keys are case-insensitive
                if (!modifiedEnvironmentVariables.ContainsKey(environmentVariable))
                {
                    modifiedEnvironmentVariables.Add(environmentVariable, environmentValue);
                }
            }
            return modifiedEnvironmentVariables;
        }

        /// <summary>
        /// Converts a set of environment variables in a stringentry into an environment variable string.
        /// </summary>
        /// <param name="environmentVariables">The environment variables.</param>
        /// <returns>A string of the combined environment variables.</returns>
        public static string GetEnvironmentVariablesAsString(Dictionary<string, string> environmentVariables)
        {
            // if there are no environment variables, return this to the caller
            if (environmentVariables.Count == 0)
            {
                // An empty dictionary gives null, while a dictionary whose entries are all blank
                // gives an empty string.
                return null;
            }

            var stringBuilder = new StringBuilder();

            foreach (KeyValuePair<string, string> kvp in environmentVariables)
            {
                string environmentVariable = kvp.Key.Trim();
                string environmentValue = kvp.Value.Trim();

                // check both the name and value are not null or empty
                if (!string.IsNullOrEmpty(environmentVariable) && !string.IsNullOrEmpty(environmentValue))
                {
                    // add the environment variable into the string
                    stringBuilder.AppendFormat("{0}={1}", environmentVariable, environmentValue);

                    // separate each environment variable with a newline character.
                    stringBuilder.Append(Environment.NewLine);
                }
            }
            // Every kept entry, including the last, ends with a newline, so {A:"1"} gives
            // "A=1\r\n" on Windows.
            return stringBuilder.ToString();
        }
    }
}
