/*
 * Starts a single dncobol child process in debug-server mode and talks to it over JSON-RPC carried
 * on the child's standard output and standard input. The executable is found through the first
 * COBDIR entry or, failing that, a fixed list of install folders. The static constructor runs
 * Initialize, so the first use of any member launches the server. The process and its RPC proxy
 * live in static fields shared by every call. The idy, copy-file, dictionary and type-info helpers
 * first check the process with VerifyDebugServer. The expression query methods skip that check and
 * send the converted context straight to the proxy.
 */
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.GARBELIO;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.Shared.Util;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Nerdbank.Streams;
using StreamJsonRpc;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using EvaluationContext = QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler.EvaluationContext;
using RpcEvaluationContext = QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator.EvaluationContext;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    class DebugClient
    {
        /// <summary>
        /// The running dncobol process. It stays null when launching failed, and once set it is not
        /// replaced by anything here, even after the process exits.
        /// </summary>
        static Process s_instance;
        /// <summary>
        /// Proxy that turns each IDebugServer call into a JSON-RPC request to the child; it is set
        /// together with s_instance.
        /// </summary>
        static IDebugServer s_debugServer;
        const string WindowsDNCOBOL = "dncobol.exe";
        const string LinuxDNCOBOL = "dncobol";

        /// <summary>
        /// Searched in this order by TryFindDNCOBOL. The first folder holding dncobol.exe wins, and
        /// that folder's parent becomes the COBDIR.
        /// </summary>
        static string[] s_defaultWindowsSearchPaths = new string[] 
        {
            @"c:\Program Files (x86)\QuabeVex\Visual COBOL\bin64", 
            @"c:\Program Files (x86)\QuabeVex\Enterprise Developer\bin64",         
            @"c:\Program Files (x86)\QuabeVex\Visual COBOL Build Tools\bin64", 
            @"c:\Program Files (x86)\QuabeVex\Enterprise Developer Build Tools\bin64",  
            @"c:\Program Files\QuabeVex\Visual COBOL\bin"  
        };
        static string[] s_defaultLinuxSearchPaths = new string[] 
        { 
            @"/opt/quabevex/VisualCOBOL/bin", 
            @"/opt/quabevex/EnterpriseDeveloper/bin"
        };

        static StubLogger g_logger = null;
        static StubLogger Logger
        {
            get
            {
                if (g_logger == null)
                {
                    g_logger = new StubLogger();

                }
                return g_logger;
            }
        }

        /// <summary>
        /// Runs before the first access to any static member of this class. Failures inside
        /// Initialize are caught and logged there, so they do not break the type's initialization.
        /// </summary>
        static DebugClient()
        {
            Initialize();
        }

        /// <summary>
        /// Uses only the first COBDIR entry. On Windows it tries bin64\dncobol.exe and then
        /// bin\dncobol.exe; elsewhere it tries bin/dncobol. For example, COBDIR=/x/cob:/y resolves
        /// to /x/cob/bin/dncobol when that file exists, and /y is never tried. When none of these
        /// exist, it falls back to the default folders and returns null if those fail too.
        /// </summary>
        static string FindDNCOBOL()
        {
            string dncobolPath;
            var cobdir = Environment.GetEnvironmentVariable(NativeMethods.COBDIR);
            if (!string.IsNullOrEmpty(cobdir))
            {
                Logger.LogDebug("COBDIR set to " + cobdir);
                string[] paths = cobdir.Split(Path.PathSeparator);
                if (paths != null && paths.Length >= 1)
                {
                    string dbg_compilerFolder = paths[0];
                    dncobolPath = Path.Combine(dbg_compilerFolder, IsWindows ? @"bin64\dncobol.exe" : @"bin/dncobol");
                    if (File.Exists(dncobolPath))
                    {
                        return dncobolPath;
                    }
                    else if (IsWindows)
                    {
                        dncobolPath = Path.Combine(dbg_compilerFolder, @"bin\dncobol.exe");
                        if (File.Exists(dncobolPath))
                        {
                            return dncobolPath;
                        }
                    }
                }
            }

            // Fall-back to searching default install locations
            Logger.LogWarn("COBDIR environment not set or path not found - searching default install locations");

            if (TryFindDNCOBOL(out cobdir, out dncobolPath))
            {
                // Exports the derived COBDIR before LaunchProcess starts the child, because
                // Process.Start passes the current environment on to it; on Windows this call does
                // nothing.
                NativeMethods.InitializeDefaultEnv(cobdir);
                return dncobolPath;
            }
            return null;
        }

        /// <summary>
        /// Attempts to find dncobol in the default search paths
        /// </summary>
        /// <param name="cobdir">Out value: Path to the default install of the COBOL environment</param>
        /// <param name="dncobolPath">Out value: Full path the dncobol</param>
        /// <returns>True if dncobol is found, otherwise false</returns>
       static bool TryFindDNCOBOL(out string cobdir, out string dncobolPath)
        {
            dncobolPath = null;
            cobdir = null;
            string[] defaultSearchPaths;
            if (IsWindows)
            {
                defaultSearchPaths = s_defaultWindowsSearchPaths;
            }
            else
            {
                defaultSearchPaths = s_defaultLinuxSearchPaths;
            }

            if (defaultSearchPaths != null)
            {
                foreach (var path in defaultSearchPaths)
                {
                    if (Directory.Exists(path))
                    {
                        var dbg = Path.Combine(path, IsWindows ? WindowsDNCOBOL : LinuxDNCOBOL);
                        if (File.Exists(dbg))
                        {                                              
                            dncobolPath = dbg;
                            // COBDIR is the folder above the bin folder, so /a/b/bin gives /a/b;
                            // GetParent yields null only for a root path.
                            cobdir = Directory.GetParent(path)?.FullName;                            
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null when dncobol is not found or when Process.Start throws. A process that has
        /// already exited is still returned and is only logged.
        /// </summary>
        static Process LaunchProcess()
        {
            string dncobolPath = FindDNCOBOL();
            if (string.IsNullOrEmpty(dncobolPath))
            {
                Logger.LogError("dncobol not found");
                return null;
            }

            try
            {
                // Launch dncobol
                Logger.LogDebug("Launching " + dncobolPath);
                string dir = Path.GetDirectoryName(dncobolPath);
                // Stdin and stdout are redirected for the RPC channel and stderr for logging;
                // UseShellExecute must be false for redirection to be allowed.
                var process = Process.Start(new ProcessStartInfo()
                {
                    FileName = dncobolPath,
                    Arguments = "debug-server",
                    WorkingDirectory = dir,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                });
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) Logger.LogDebug(e.Data); };
                // Starts asynchronous reading of stderr so its lines reach the handler above; a
                // null Data value marks the end of the stream and is skipped.
                process.BeginErrorReadLine();
                if (process.HasExited)
                {
                    Logger.LogError("Failed to start " + dncobolPath);
                    Console.WriteLine("Failed to start " + dncobolPath);
                }

                return process;
            }
            catch (Exception ex)
            {
                Logger.LogError("Caught exception launching: " + dncobolPath + " Message: " + ex.Message);
                Console.WriteLine("Caught exception launching: " + dncobolPath + " Message: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Launches and attaches only while s_instance is null, so repeated calls reuse the first
        /// process. It returns the current instance, which is null if launching failed, and any
        /// exception is logged and swallowed.
        /// </summary>
        internal static Process Initialize()
        {
            try
            {
                if (s_instance == null)
                {
                    var process = LaunchProcess();
                    if (process != null)
                    {
                        // Joins the child's stdout as the read side and its stdin as the write
                        // side into one duplex stream, which JsonRpc needs in order to both send
                        // requests and read replies.
                        System.IO.Stream stream = FullDuplexStream.Splice(process.StandardOutput.BaseStream, process.StandardInput.BaseStream);

                        s_instance = process;
                        // Creates an IDebugServer proxy over the stream and starts listening for
                        // replies.
                        s_debugServer = JsonRpc.Attach<IDebugServer>(stream);
                        Logger.LogDebug("Attached to dncobol debug-server");
                        Console.WriteLine("Attached to dncobol debug-server");

                        if (process.HasExited)
                        {
                            Logger.LogDebug("dncobol server has terminated!");
                            Console.WriteLine("DebugServer has terminated!");
                        }
                        else
                        {
                            Logger.LogDebug($"dncobol process id: {process.Id} ");
                            Console.WriteLine($"Process ID: {process.Id}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogDebug("Exception launching dncobol: " + ex.Message + " ");
                Console.WriteLine("Exception: " + ex.Message);
            }
            return s_instance;
        }

        /// <summary>
        /// Throws when no process exists or the process has exited. With no process it first calls
        /// Initialize and then throws anyway, so the current call fails while a later call can find
        /// the newly started server.
        /// </summary>
        public static void VerifyDebugServer()
        {
            if (s_instance == null)
            {
                Initialize();
                Logger.LogError("Error - dncobol is not running");
                throw new Exception("Error: dncobol is not running");
            }

            if (s_instance.HasExited)
            {
                Logger.LogError("Error - dncobol has exited unexpectedly");
                throw new Exception("Error - dncobol has exited unexpectedly");
            }
        }

        /// <summary>
        /// Asks the server to create a type-info context with no assemblies and returns its integer
        /// cookie, which DestroyTypeInfoHelperAsync and ReloadAssembliesFromModulesAsync take.
        /// </summary>
        public static async Task<int> CreateTypeInfoHelperAsync()
        {
            VerifyDebugServer();

            const int cookieMakeHex = 0x80;
            string[] loadAssemblies = null;

            return await s_debugServer.CreateTypeInfoAsync(loadAssemblies, cookieMakeHex, true);
        }

        public static async Task DestroyTypeInfoHelperAsync(int cookie)
        {
            VerifyDebugServer();
            await s_debugServer.DestroyTypeInfoAsync(cookie);
        }

        public static async Task ReloadAssembliesFromModulesAsync(int cookie, string[] assemblies, string[] resolvedModules)
        {
            VerifyDebugServer();
            await s_debugServer.LoadTypeInfoAssembliesAsync(cookie, resolvedModules);
        }

        /// <summary>
        /// Returns the server task without awaiting it; the integer it yields is the idy cookie
        /// that the copy-file and dictionary calls below take.
        /// </summary>
        public static Task<int> OpenIdyAsync(string idyPath, DkmInspectionSession session)
        {
            VerifyDebugServer();
            Logger.LogDebug("openIdyAsync: " + idyPath);

            Logger.LogDebug("Using Idy: " + idyPath);
            return s_debugServer.OpenIdyAsync(idyPath);
        }

        internal static async Task CloseIDYHandleAsync(int idyCookie)
        {
            VerifyDebugServer();
            await s_debugServer.CloseIdyAsync(idyCookie);
        }
        internal static async Task<CopyFileInfo> GetFirstCopyFileAsync(int idyCookie)
        {
            VerifyDebugServer();
            return  await s_debugServer.GetFirstCopyFileAsync(idyCookie);
        }

        internal static async Task<CopyFileInfo> GetCopyByIdAsync(int idyCookie, int id)
        {
            VerifyDebugServer();
            return await s_debugServer.GetCopyByIdAsync(idyCookie, id);
        }
        internal static async Task<string> GetFirstCopyFileNameAsync(int idyCookie)
        {
            VerifyDebugServer();
            return await s_debugServer.GetFirstCopyFileNameAsync(idyCookie);        
        }

        internal static async Task<DictInfo> LookupDictBySymbolAsync(int idyCookie, string symbol)
        {
            VerifyDebugServer();
            return await s_debugServer.LookupDictBySymbolAsync(idyCookie, symbol);
        }

        internal static async Task<DictInfo> LookupDictByIdAsync(int idyCookie, int id)
        {
            VerifyDebugServer();
            return await s_debugServer.LookupDictByIdAsync(idyCookie, id);
        }

        internal static async Task<string> DictPictureThisAsync(int idyCookie, int id)
        {
            VerifyDebugServer();
            return await s_debugServer.DictPictureThisAsync(idyCookie, id);
        }

        private static bool? _isWindows;
        /// <summary>
        /// Cached after the first check, since the platform cannot change while the process runs.
        /// </summary>
        public static bool IsWindows
        {
            get
            {
                if (!_isWindows.HasValue)
                {
                    _isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
                }
                return _isWindows.Value;
            }
        }

        /// <summary>
        /// Like the other query methods, this does not call VerifyDebugServer and uses the proxy
        /// that the static constructor set up.
        /// </summary>
        public static async Task<ISingleEvaluationResult> QueryAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryExpressionAsync(rpcEvaluationContext);

        }

        public static async Task<ISingleEvaluationResult> AssignAsync(EvaluationContext evaluationContext)
        {
            var rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.AssignExpressionAsync(rpcEvaluationContext);
        }

        internal static async Task<IManyEvaluationResult> QueryLocalsAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryLocalsAsync(rpcEvaluationContext);
        }

        internal static async Task<IEvaluationResult> QueryDereferenceAsync(EvaluationContext evaluationContext)
        {
           RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryDereferenceAsync(rpcEvaluationContext);
        }

        internal static async Task<IManyEvaluationResult> QueryBrothersAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryBrothersAsync(rpcEvaluationContext);
        }

        internal static async Task<IManyEvaluationResult> QueryChildrenAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryChildrenAsync(rpcEvaluationContext);
        }

        internal static async Task<IEvaluationResult> QueryElementsAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryElementsAsync(rpcEvaluationContext);
        }

        internal static async Task<IManyEvaluationResult> QueryMembersAsync(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = GetRPCEvaluationContext(evaluationContext);
            return await s_debugServer.QueryMembersAsync(rpcEvaluationContext);
        }

        /// <summary>
        /// Copies the parse context into the wire type field by field. Line goes out as
        /// SequenceNumber, the GARBELIO value as IdyCookie, AssignmentName as ReplacedData and
        /// RowsToReturn as MaxCount. Line, Column, Id and Settings are narrowed to int by casts.
        /// </summary>
        private static RpcEvaluationContext GetRPCEvaluationContext(EvaluationContext evaluationContext)
        {
            RpcEvaluationContext rpcEvaluationContext = new RpcEvaluationContext
            {
                Flags = evaluationContext.ParseEvaluationContext.ParseExpressionFlags,
                IdyCookie = evaluationContext.ParseEvaluationContext.GARBELIO,
                TypeInfoCookie = evaluationContext.ParseEvaluationContext.TypeInfo,
                SequenceNumber = (int)evaluationContext.ParseEvaluationContext.Line,
                Column = (int)evaluationContext.ParseEvaluationContext.Column,
                Expression = evaluationContext.ParseEvaluationContext.Expression,
                AnonLocalsCount = evaluationContext.ParseEvaluationContext.AnonLocalsCount,
                DictionaryId = (int)evaluationContext.ParseEvaluationContext.Id,
                LocalsCount = evaluationContext.ParseEvaluationContext.LocalsCount,
                ParameterCount = evaluationContext.ParseEvaluationContext.ParamCount,
                NextChildStartIndex = evaluationContext.ParseEvaluationContext.ChildStartIndex,
                OccursStartIndex = evaluationContext.ParseEvaluationContext.OccursStartIndex,
                Settings = (int)evaluationContext.ParseEvaluationContext.Settings,
                ReplacedData = evaluationContext.ParseEvaluationContext.AssignmentName,
                MaxCount = evaluationContext.ParseEvaluationContext.RowsToReturn,
            };
            return rpcEvaluationContext;
        }
    }
}
