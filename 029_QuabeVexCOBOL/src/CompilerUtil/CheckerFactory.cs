using System;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using QuabeVex.COBOL.Logger;
using System.Windows;

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// CheckerFactory provides methods for accessing and using the Checker API.
    /// see Introduction
    /// </summary>
    public partial class CheckerFactory
    {
        public CheckerFactory()
        {
        }

        /// <summary>
        /// Clears every native handle and function pointer until loading fills them in.
        /// </summary>
        static unsafe CheckerFactory()
        {
            g_hCobolRts = null;
            g_phGARBELIO = null;

            g_fpGetFunc = null;
            g_fpCobCall = null;
            g_fpCobPostExitProc = null;
            g_fpCobPostErrorProc = null;
            g_fpCobRemoveExitProc = null;
            g_fpCblLocateFile = null;
            g_fpExitProc = null;
            g_fpSetScansourceEntry = null;
            g_fpScansourceWrapperFn = null;
            g_fpRegGetNetExpressBin = null;
            g_fpLicenseIsDaemonRunning = null;
            g_fpLicenseLoadCOBOL = null;
        }

        /// <summary>
        /// Get a main interface to the Checker
        /// </summary>
        /// <returns></returns>
        static public Checker GetChecker()
        {
            // Lazy and unsynchronised: concurrent first calls can create more than one instance.
            if (null == g_checker)
            {
                g_checker = new Checker();
            }
            return g_checker;
        }

        /// <summary>
        /// Get a main interface to the Checker Error Extraction API
        /// </summary>
        /// <returns></returns>
        static public CCheckerEE GetCheckerEE()
        {
            if (null == g_ee)
            {
                g_ee = new CCheckerEE();
            }
            return g_ee;
        }

        /// <summary>
        /// Get a stream used for user input and output to the checker
        /// </summary>
        /// <returns></returns>
        static public CheckerStream GetCheckerStream()
        {
            if (null == g_stream)
            {
                g_stream = new CheckerStream();
            }
            return g_stream;
        }

        /// <summary>
        /// Get a file resolver to help locate user source files
        /// </summary>
        /// <returns></returns>
        static public CheckerFileResolver GetCheckerFileResolver()
        {
            if (null == g_fileResolver)
            {
                g_fileResolver = new CheckerFileResolver();
            }
            return g_fileResolver;
        }

        /// <summary>
        /// Get a file resolver to handle events coming from the Checker
        /// </summary>
        /// <returns></returns>
        static public CheckerEventHandler GetCheckerEventHandler()
        {
            if (null == g_eventHandler)
            {
                g_eventHandler = new CheckerEventHandler();
            }
            return g_eventHandler;

        }

        /// <summary>
        /// Get the Net Express bin path for the current user
        /// </summary>
        static public unsafe string GetNetExpressBin()
        {
            // Returns null when the Net Express paths cannot be initialised.
            if (!InitNetXPaths())
            {
                return null;
            }
            else
            {
                // The path is held as a BSTR and copied into a managed string.
                return Marshal.PtrToStringBSTR((IntPtr) NativeModule.NetExpressBinPath);
            }
        }

        /// <summary>
        /// Get the Net Express PACKAGES paths for the current user
        /// </summary>
        static public string RegGetNetExpressPackages()
        {
            if (!InitNetXPaths())
            {
                return null;
            }
            return g_NetExpressPackages;
        }

        /// <summary>
        /// Load the Checker
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe public bool LoadChecker()
        {
            /*
             * NOTE: Do not add any Trace calls here because it may invoke TRACE which is external
             * and may lead to a dependency recursion (i.e. calling LoadChecker again)
             */

            if ((!g_bCheckerLoaded) && InitFunctionPointers())
            {
                string path;
                // path stays null when the paths are unavailable. The Path.Combine fallbacks below
                // are then skipped.
                if (!InitNetXPaths())
                {
                    path = null;
                }
                else
                {
                    path = Marshal.PtrToStringBSTR((IntPtr)NativeModule.NetExpressBinPath);
                }

                string cdiFilename = "garbelio.dll";
                string autosFilename;
                string checkerFilename = "check.dll";
                string modelFilename = "vs_MFASTBuilder.dll";
                autosFilename = "MFAutosBuilder.dll";
                // Sets the search path before any module load, so bare file names resolve against
                // the bin directory.
                NativeModule.SetSearchPath(path);
#pragma warning disable 618
                g_phGARBELIO = NativeModule.LoadModule(cdiFilename);
                // Each library is looked up first by bare name, then by its full path under the
                // bin directory.
                if (CobGetFuncAddr(cdiFilename) == null && path != null)
                {
                    cdiFilename = Path.Combine(path, "garbelio.dll");
                    CobGetFuncAddr(cdiFilename);
                }
                if (CobGetFuncAddr(checkerFilename) == null && path != null)
                {
                    checkerFilename = Path.Combine(path, "check.dll");
                    CobGetFuncAddr(checkerFilename);
                }
                if (CobGetFuncAddr(modelFilename) == null && path != null)
                {
                    modelFilename = Path.Combine(path, modelFilename);
                    CobGetFuncAddr(modelFilename);
                }
                if (CobGetFuncAddr(autosFilename) == null && path != null)
                {
                    autosFilename = Path.Combine(path, autosFilename);
                    CobGetFuncAddr(autosFilename);
                }
#pragma warning restore 618
                // Retries the garbelio load with the path-qualified name when the bare-name load
                // failed.
                if (g_phGARBELIO == null)
                {
                    g_phGARBELIO = NativeModule.LoadModule(cdiFilename);
                }

                // Set even when loads failed, so a failed attempt is not repeated.
                g_bCheckerLoaded = true;
            }
            return g_bCheckerLoaded;
        }

        /// <summary>
        /// Uninitialize the COBOL Run-Time System 
        /// </summary>
        [Obsolete("Deprecated: Use InstallExitProcessHandle/UninstallExitProcessHandler instead")]
        static unsafe public void UninitializeRTS()
        {
        }

        static public QuabeVex.COBOL.Logger.ILogger GetLogger()
        {
            return g_logger;
        }

        static public string GetLastCobolError()
        {
            return g_LastCobolError;
        }

        static public unsafe void SetLastCobolError(sbyte* pszMessage)
        {
            // Decodes the native message as ANSI text.
            g_LastCobolError = Marshal.PtrToStringAnsi((IntPtr)pszMessage);
        }

        #region "Private/Protected"

        static private unsafe HINSTANCE__* g_hCobolRts;

        static private Checker g_checker;
        static private CCheckerEE g_ee;
        static private CheckerFileResolver g_fileResolver;
        static private CheckerStream g_stream;
        static private CheckerEventHandler g_eventHandler;

        static private CCheckerConsumer g_checkerConsumer;
        static private CheckerRsvProcessor g_checkerRsvProcessor;

        static private ModelBuilder g_modelBuilder;
        static private ModelCallBackHandler g_modelCallBackHandler;

        static private AutosBuilder g_autosBuilder;
#if GARBELIO_READER // AutosCallBackHandler reads source lines through the dictionary reader, which is left out of the build.
        static private AutosCallBackHandler g_autosCallBackHandler;
#endif

        static private string g_LastCobolError = null;

        #region "Function Pointers to check.dll"
        static private unsafe void* g_fpExitProc;
        #endregion

        #region "Net Express Paths"
        static private string g_NetExpressPackages = null;
        #endregion

        static private bool g_bCheckerLoaded = false;
        static private bool g_bCblRuntimeLoaded = false;

        static private unsafe HINSTANCE__* g_phGARBELIO;

        static private QuabeVex.COBOL.Logger.ILogger g_logger = QuabeVex.COBOL.Logger.LogFactory.GetLogger("MF.IDE.COMPILERUTIL.CHECKERFACTORY");

        #endregion
    }
}
