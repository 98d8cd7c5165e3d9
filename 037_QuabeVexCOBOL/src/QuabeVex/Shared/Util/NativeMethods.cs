/*
 * Holds process-wide helpers for a COBOL install, with results kept in static fields. It offers a
 * cached Windows check and a cached test of whether the etc/edver file in any COBDIR folder
 * contains CBT. It also has a one-time setup that, off Windows, exports COBDIR and appends its lib
 * folder to LD_LIBRARY_PATH so a child process launched afterwards inherits both.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuabeVex.Shared.Util
{
    public static class NativeMethods
    {
        internal const string VISUAL_COBOL_LINUX_BIN = @"/opt/quabevex/VisualCOBOL/bin";
        internal const string ED_COBOL_LINUX_BIN = @"/opt/quabevex/EnterpriseDeveloper/bin";
        internal const string VISUAL_COBOL_LINUX_COBDIR = @"/opt/quabevex/VisualCOBOL";
        internal const string ED_COBOL_LINUX_COBDIR = @"/opt/quabevex/EnterpriseDeveloper";
        internal const string LIBPATH = "LD_LIBRARY_PATH";
        internal const string LIB_FOLDER = "lib";
        internal const string COBDIR = "COBDIR";

        /// <summary>
        /// Set before the variables are written, so every later InitializeDefaultEnv call does
        /// nothing, even with a different cobdir.
        /// </summary>
        private static bool g_cobolEnvInitialized = false;

        private static bool? _isWindows;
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

        private static bool? _isCommunityBuildTools;
        public static bool IsCommunityBuildTools
        {
            get
            {
                if (_isCommunityBuildTools.HasValue)
                {
                    return _isCommunityBuildTools.Value;
                }

                // False is cached before scanning, so a missing COBDIR or the lack of a match is
                // remembered and the scan runs at most once.
                _isCommunityBuildTools = false;

                string cobdirValue = Environment.GetEnvironmentVariable(COBDIR);
                if (string.IsNullOrEmpty(cobdirValue))
                {
                    return _isCommunityBuildTools.Value;
                }

                // Empty entries are dropped, so a value such as "/a::/b" checks only /a/etc/edver
                // and /b/etc/edver.
                foreach (var path in cobdirValue.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var edver = Path.Combine(path, "etc", "edver");
                    if (File.Exists(edver))
                    {
                        using (StreamReader sr = new StreamReader(edver))
                        {
                            // Only the first 1000 characters are searched. In a shorter file the
                            // rest of the buffer stays as '\0' characters, which cannot match CBT.
                            char[] buf = new char[1000];
                            if (sr.Read(buf, 0, 1000) > 0)
                            {
                                string edverContents = new string(buf);
                                if (edverContents.Contains("CBT"))
                                {
                                    _isCommunityBuildTools = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                return _isCommunityBuildTools.Value;
            }
        }

        internal static void InitializeDefaultEnv(string cobdir)
        {
            // Runs at most once, only off Windows, and only for a folder that exists. A missing
            // folder leaves the flag unset, so a later call can still do the setup.
            if (!g_cobolEnvInitialized && !IsWindows && Directory.Exists(cobdir))
            {
                g_cobolEnvInitialized = true;
                Environment.SetEnvironmentVariable(COBDIR, cobdir);

                string libpath = System.IO.Path.Combine(cobdir, LIB_FOLDER);

                string pathsval = Environment.GetEnvironmentVariable(LIBPATH);
                if (!string.IsNullOrEmpty(pathsval))
                {
                    // Appends with ':' so existing entries keep priority. For example, /usr/lib
                    // with cobdir /a/b gives /usr/lib:/a/b/lib.
                    pathsval = pathsval + ":" + libpath;
                }
                else
                {
                    pathsval = libpath;
                }
                Environment.SetEnvironmentVariable(LIBPATH, pathsval);
            }
        }
    }
}
