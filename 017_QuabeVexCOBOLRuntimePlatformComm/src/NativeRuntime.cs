using System;
using System.Runtime.InteropServices;
using System.IO;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    /// <summary>
    /// Loads native runtime libraries and passes environment and OS information settings to them
    /// when those entry points are available.
    /// </summary>
    public abstract class NativeRuntime
    {

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CS_COBINIT();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CS_SETENV([MarshalAs(UnmanagedType.LPStr)] string env);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CS_SETOSINFO(int flags);

        private const int SET_OSI_DOTNET = 1;
        private const int SET_OSI_SYSLOAD = 2;

        internal static readonly IUnmanagedLibrary NativeRTSLibrary = null;

        private static readonly CS_SETENV pCS_SETENV = null;
        private static readonly CS_SETOSINFO pCS_SETOSINFO = null;
        private const string ENV_COBCONFIG = "COBCONFIG";

        /// <summary>
        /// Deletes a temporary file created to workaround signal 11 issues under Linux.
        /// Used when null checking this file or after we've loaded the NativeRTS library.
        /// Essentially, clean up.
        /// </summary>
        private static void DeleteTemporaryCobconfig(String cobconfigname)
        {
            if (null != cobconfigname)
            {
                try
                {
                    /* delete the file no matter what */
                    File.Delete(cobconfigname);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// On Windows the library is loaded by name. Elsewhere a temporary config is created only
        /// when COBCONFIG is unset, the current directory is tried before the library search path,
        /// and the temporary file is deleted whichever way loading ends.
        /// </summary>
        internal static IUnmanagedLibrary LoadRTS()
        {

            if (RuntimePlatform.IsWindows)
            {
                return UnmanagedLibrary.Create("cblrtsm.dll");
            }

            string rtsname = "cobrtload64_t.so";
            string cobconfigname = null;
            /* if cobconfig is not already set, set it to enable 
             * debugging and avoid signal 11 on some platforms
             */
            try
            {
                string cobconfig = Environment.GetEnvironmentVariable(ENV_COBCONFIG);
                if (null == cobconfig)
                {
                    cobconfigname = Path.GetTempFileName();
                    // The config sets signal 11 handling; failure to write it is ignored so
                    // loading still proceeds.
                    StreamWriter writer = new StreamWriter(cobconfigname);
                    writer.WriteLine("set signal_regime(11)=1");
                    writer.Close();
                    /* use COBCONFIG env variable NOT environment invocation for best performance */
                    NativeSetEnvironmentVariableLinuxApi.SetEnvironmentVariable(ENV_COBCONFIG, cobconfigname);
                }
            }
            catch (Exception)
            {
                // do nothing
            }
            /* even if the above fails, try to load from the current dir */
            IUnmanagedLibrary rtsCurrent = UnmanagedLibrary.Create("./" + rtsname);
            if (rtsCurrent != null && rtsCurrent.IsLoaded)
            {
                DeleteTemporaryCobconfig(cobconfigname);
                return rtsCurrent;
            }
            /* if we were not loaded by cobrun, try LD_
             * LIBRARY_PATH, which should include installed directory, for unloadable components 
             */
            IUnmanagedLibrary rtsInLdLibPath = UnmanagedLibrary.Create(rtsname);
            DeleteTemporaryCobconfig(cobconfigname);
            return rtsInLdLibPath;
        }

        internal static class NativeSetEnvironmentVariableLinuxApi
        {
            [DllImport("libc", EntryPoint = "setenv", SetLastError = true)]
            private static extern int setenv(string name, string value, int overwrite);

            internal static void SetEnvironmentVariable(string variable, string value)
            {
                // The last argument 1 overwrites any existing value.
                setenv(variable, value, 1);
            }
        }

         /// <summary>
         /// Marks the load as a system load before returning the shared library.
         /// </summary>
         internal static IUnmanagedLibrary LoadNativeRTSForSystemProgram()
        {
            if (pCS_SETOSINFO != null)
            {
                pCS_SETOSINFO(SET_OSI_SYSLOAD);
            }
            return NativeRTSLibrary;
        }

        internal static IUnmanagedLibrary LoadExtfh()
        {
            if (pCS_SETOSINFO != null)
            {
                pCS_SETOSINFO(SET_OSI_SYSLOAD);
            }
            // Only Windows uses separate handler libraries; other platforms reuse the runtime
            // library.
            if (RuntimePlatform.IsWindows)
            {
                return UnmanagedLibrary.Create("gardelio.dll");
            }
            else
            {
                return NativeRTSLibrary;
            }
        }

        internal static IUnmanagedLibrary LoadAcufh()
        {
            if (RuntimePlatform.IsWindows)
            {
                return UnmanagedLibrary.Create("acufh.dll");
            }
            else
            {
                return NativeRTSLibrary;
            }
        }

        /// <summary>
        /// Reports success when the native setter is missing; otherwise success means it returned
        /// 0.
        /// </summary>
        internal static bool SetEnvironmentVariable(string env)
        {
            bool ret = true;
            if (pCS_SETENV != null)
            {
                ret = (pCS_SETENV(env) == 0);
            }
            return ret;
        }
    }
}
