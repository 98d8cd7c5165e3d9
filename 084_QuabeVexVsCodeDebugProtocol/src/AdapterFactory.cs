/*
 * Starts a debug adapter that speaks the VS Code debug protocol over standard input and output,
 * after loading the COBOL runtime and debug engine it needs. Main either passes JIT arguments to
 * JITDebug or keeps the first argument as a product root. It then calls LoadDebugEngine, which
 * finds each native module and loads it with LoadLibrary or dlopen, or with the runtime's own
 * cobgetfuncaddr. Module lookup tries the product root, then directories named by environment
 * variables, then a registry install path, using a 32-bit or 64-bit search according to process
 * bitness. ProductLocation is static state that Main must set before LoadDebugEngine searches.
 */
using System;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Protocol;
using QuabeVex.COBOL.Logger;
using System.Runtime.InteropServices;
using QuabeVex.VSCodeJIT.Shared;
using System.IO;
using Microsoft.Win32;

namespace QuabeVex.VsCodeDebugProtocol
{
    public class AdapterFactory
    {
        /// <summary>
        /// Created on first use through the Logger property, so no logger is built until something
        /// is logged.
        /// </summary>
        private static readonly Lazy<ILogger> g_logger = new Lazy<ILogger>(() =>
        {
            return LogFactory.GetLogger(typeof(AdapterFactory));
        }
        );
        /// <summary>
        /// Starts true and is overwritten by LoadDebugEngine: false when no path was found for the
        /// runtime library.
        /// </summary>
        internal static bool IsProductInstalled { get; private set; } = true;
        /// <summary>
        /// Selects dlopen or LoadLibrary, the runtime file name and the product bin folder name
        /// throughout this class.
        /// </summary>
        internal static readonly bool IsUnix = (Environment.OSVersion.Platform == PlatformID.Unix);
        internal static readonly bool Is64Bit = Environment.Is64BitProcess;

        #region P/Invoke and other functions to perform setup (checks, runtime settings, etc.)
        internal const string WINDOWS_RUNTIME = "cblrtsm.dll";
        internal const string UNIX_RUNTIME = "libcobrts64_t.so";
        private const string COBRTLOAD = "cobrtload64_t.so";
        /// <summary>
        /// Flags for dlopen: RTLD_NOW resolves all symbols at load time, and RTLD_GLOBAL makes the
        /// library's symbols available to libraries loaded after it.
        /// </summary>
        private const int RTLD_GLOBAL = 0x100;
        private const int RTLD_NOW = 0x002;

        [DllImport("kernel32.dll")]
        internal static extern IntPtr LoadLibrary(string dllname);

        [DllImport("libdl.so")]
        internal static extern IntPtr dlopen(string filename, int flags);

        /// <summary>
        /// Two bindings of the same runtime export; P/Invoke resolves a library on first call, so
        /// only the current platform's library has to exist.
        /// </summary>
        [DllImport("libcobrts64_t.so", EntryPoint = "cobgetfuncaddr", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr cobgetfuncaddr_linux(int type, string name);

        [DllImport("cblrtsm.dll", EntryPoint = "cobgetfuncaddr", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr cobgetfuncaddr_windows(int type, string name);

        internal static string ProductLocation { get; private set; }
        private static ILogger Logger { get => g_logger.Value; }

        private static void LoadDebugEngine()
        {
            if (IsUnix)
            {
                // On Unix, cobrtload is loaded globally before the runtime, so its symbols are
                // already present when the runtime loads.
                var cobrtload = FindModule(COBRTLOAD);
                if (cobrtload != null)
                {
                    if (LoadModule(cobrtload) == IntPtr.Zero)
                        Logger.LogError(cobrtload + " failed to load");
                    else
                        Logger.LogDebug(cobrtload + " loaded");
                }
                else
                    Logger.LogError(COBRTLOAD + " was not found");
            }

            var rtslocation = IsUnix ? UNIX_RUNTIME : WINDOWS_RUNTIME;

            var dirLocation = System.Environment.GetEnvironmentVariable("COBDIR32");
            var parsedLocation = System.Environment.GetEnvironmentVariable("COBREG_PARSED");
            // Runs only once per environment: COBREG_PARSED marks it as done, so a child process
            // that inherits the environment does not prepend COBDIR32 again. For example,
            // COBDIR32=C:\cob and Path=C:\Windows give COBDIR=C:\cob and Path=C:\cob;C:\Windows.
            if (!string.IsNullOrEmpty(dirLocation) && string.IsNullOrEmpty(parsedLocation))
            {
                System.Environment.SetEnvironmentVariable("COBDIR", dirLocation);
                System.Environment.SetEnvironmentVariable("COBREG_PARSED", bool.TrueString);
                dirLocation = dirLocation + Path.PathSeparator + System.Environment.GetEnvironmentVariable("Path");
                System.Environment.SetEnvironmentVariable("Path", dirLocation);
            }

            var runtimelocation = FindModule(rtslocation);
            // A registry hit counts as installed even though that path is not checked for
            // existence.
            IsProductInstalled = !string.IsNullOrEmpty(runtimelocation);
            if (IsProductInstalled)
            {
                // Stops here because the debug engine below is loaded through the runtime's
                // cobgetfuncaddr, which needs the runtime to be loaded.
                if (LoadModule(runtimelocation) == IntPtr.Zero)
                {
                    Logger.LogError(runtimelocation + " was not loaded");
                    return;
                }
                Logger.LogDebug(runtimelocation + " loaded");

                // The engine goes through the COBOL runtime, not LoadModule; FindModule returns
                // null when nothing is found, and that null is passed on.
                LoadProgram(FindModule(Is64Bit ? "cobdebugengine64.dll" : "cobdebugengine.dll"));
            }
        }

        public static void Main(string[] args)
        {
            // The first argument is either a JIT request, which is handled and ends Main, or the
            // product root used by the module searches.
            if (args.Length > 0)
            {
                if (JITDebug.IsJITArgument(args[0]))
                {
                    JITDebug.Execute(args);
                    return;
                }

                ProductLocation = args[0];
            }

            System.Environment.GetEnvironmentVariables();

            LoadDebugEngine();

            // Runs the protocol loop on the standard streams; it runs after the native modules are
            // loaded.
            new DebugAdapter(Console.OpenStandardInput(), Console.OpenStandardOutput()).Protocol.Run();
        }

        /// <summary>
        /// Returns IntPtr.Zero on failure, whether the native call reports it or throws, for
        /// example because libdl.so or kernel32.dll cannot be bound.
        /// </summary>
        private static IntPtr LoadModule(string dllname)
        {
            try
            {
                if (IsUnix)
                    return dlopen(dllname, RTLD_GLOBAL | RTLD_NOW);
                return LoadLibrary(dllname);
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Asks the loaded runtime's cobgetfuncaddr to resolve the program with type 0; a zero
        /// pointer means failure and is logged but still returned.
        /// </summary>
        public static IntPtr LoadProgram(string program)
        {
            IntPtr ptr;
            if (IsUnix)
                ptr = cobgetfuncaddr_linux(0, program);
            else
                ptr = cobgetfuncaddr_windows(0, program);

            if (ptr == IntPtr.Zero)
                Logger.LogError(program + " was not loaded");
            else
                Logger.LogDebug(program + " loaded");

            return ptr;
        }


        /// <summary>
        /// Chosen by the bitness of this process, not of the module.
        /// </summary>
        public static string FindModule(string moduleName)
        {
            if (!Is64Bit)
                return FindModule32(moduleName);

            return FindModule64(moduleName);
        }

        /// <summary>
        /// Order: ProductLocation\bin, then each directory in COBDIR32 and then COBDIR, trying bin,
        /// bin.devel and lib in turn. For COBDIR32=A;B the paths tried are A\bin, A\bin.devel,
        /// A\lib, B\bin and so on; the first existing file wins.
        /// </summary>
        public static string FindModule32(string moduleName)
        {
            if (!string.IsNullOrEmpty(ProductLocation))
            {
                var productPath = Path.Combine(ProductLocation, @"bin", moduleName);
                if (File.Exists(productPath))
                    return productPath;
            }

            string[] envVars = { "COBDIR32", "COBDIR" };
            foreach (var envVar in envVars)
            {
                var locations = System.Environment.GetEnvironmentVariable(envVar);
                if (!string.IsNullOrEmpty(locations))
                {
                    // Empty entries, as from a trailing separator, give relative paths such as
                    // "bin" that are checked against the current directory.
                    var rootDirs = locations.Split(Path.PathSeparator);
                    foreach (string rootDir in rootDirs)
                    {
                        var rootPath = Path.Combine(rootDir, @"bin");
                        var develPath = Path.Combine(rootDir, @"bin.devel");
                        var debugEnginePath = Path.Combine(rootPath, moduleName);
                        if (File.Exists(debugEnginePath))
                        {
                            return debugEnginePath;
                        }
                        debugEnginePath = Path.Combine(develPath, moduleName);
                        if (File.Exists(debugEnginePath))
                        {
                            return debugEnginePath;
                        }
                        // ==> lib\
                        var libPath = Path.Combine(rootDir, "lib");
                        debugEnginePath = Path.Combine(libPath, moduleName);
                        if (File.Exists(debugEnginePath))
                        {
                            return debugEnginePath;
                        }
                    }
                }
            }

            // The registry result is returned without a File.Exists check.
            return GetModuleFromRegistry(moduleName, false);
        }

        public static string FindModule64(string moduleName)
        {
            /* Search order: 
               Product location: bin or bin64
               COBDIR(64): bin, bin.devel or lib
               Registry: COBOL install location
            */
            if (!string.IsNullOrEmpty(ProductLocation))
            {
                Logger.LogDebug($"ProductLocation specified: Searching {ProductLocation}");
                // The 64-bit product layout uses bin64 on Windows but plain bin on Unix.
                var bin = IsUnix ? "bin" : "bin64";
                var productPath = Path.Combine(ProductLocation, bin, moduleName);
                if (File.Exists(productPath))
                    return productPath;
            }

            // In a 64-bit process this reads COBDIR; COBDIR64 is read only when a 32-bit process
            // calls this directly, for example through GetRuntimeDirectory(true).
            string envVar = Is64Bit ? "COBDIR" : "COBDIR64";

            var locations = System.Environment.GetEnvironmentVariable(envVar);
            if (!string.IsNullOrEmpty(locations))
            {
                Logger.LogDebug($"'{envVar}' specified: Searching {locations}");
                var rootDirs = locations.Split(Path.PathSeparator);
                foreach (string rootDir in rootDirs)
                {
                    var rootPath = Path.Combine(rootDir, @"bin");
                    var develPath = Path.Combine(rootDir, @"bin.devel");
                    var debugEnginePath = Path.Combine(rootPath, moduleName);
                    if (File.Exists(debugEnginePath))
                    {
                        return debugEnginePath;
                    }
                    debugEnginePath = Path.Combine(develPath, moduleName);
                    if (File.Exists(debugEnginePath))
                    {
                        return debugEnginePath;
                    }
                    var libPath = Path.Combine(rootDir, "lib");
                    debugEnginePath = Path.Combine(libPath, moduleName);
                    if (File.Exists(debugEnginePath))
                    {
                        return debugEnginePath;
                    }
                }
            }

            return GetModuleFromRegistry(moduleName, true);
        }

        /// <summary>
        /// Reads HKLM in the requested view: the DefaultVersion value names a subkey whose
        /// COBOL\Install key holds the BIN directory. Returns BIN combined with the module name, or
        /// null if the key, the subkey or BIN is missing.
        /// </summary>
        private static string GetModuleFromRegistry(string moduleName, bool is64Bit)
        {
            Logger.LogDebug($"Searching registry for {moduleName}, 64-bit={is64Bit}");
            // Try accessing the 64-bit or 32-bit view of the registry
            var view = is64Bit ? RegistryView.Registry64 : RegistryView.Registry32;
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                // Get Visual COBOL location
                using (var key = baseKey.OpenSubKey(@"SOFTWARE\QuabeVex\Visual COBOL"))
                {
                    if (key != null)
                    {
                        var defaultVersion = key.GetValue("DefaultVersion") as string;
                        using (var subKey = key.OpenSubKey(defaultVersion + @"\COBOL\Install"))
                        {
                            if (subKey != null)
                            {
                                var path = subKey.GetValue("BIN") as string;
                                if (path != null)
                                {
                                    return Path.Combine(path, moduleName);
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Lets callers ask for either bitness, whatever the process bitness. Path.GetDirectoryName
        /// passes a null from a failed search back as null.
        /// </summary>
        public static string GetRuntimeDirectory(bool is64Bit)
        {
            var rtslocation = IsUnix ? UNIX_RUNTIME : WINDOWS_RUNTIME;
            return Path.GetDirectoryName(is64Bit ? FindModule64(rtslocation) : FindModule32(rtslocation));
        }
        #endregion
    }
}
