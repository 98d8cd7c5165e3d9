/*
 * Collects the launch option keys as constants, so every user of a key refers to one spelling.
 */
using System;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public static class KnownLaunchRequestOptions
    {
        /// <summary>
        /// Executable maps to the key program, so the constant name and its string differ.
        /// </summary>
        public const string Executable = "program";
        /// <summary>
        /// Carries ObsoleteAttribute, whose message points engine options to settings instead of
        /// this key.
        /// </summary>
        [Obsolete("R18 - CobDebugEngine options should be configured through appropriate settings (PL/I  debugging in Visual Studio no longer passes these options.")]
        public const string StartOptions = "StartOptions";
        public const string WorkingDirectory = "cwd";
        public const string Arguments = "args";
        public const string EnvironmentVariables = "env";
        public const string StopOnEntry = "stopOnEntry";
        public const string Is64Bit = "is64Bit";
        public const string RemoteDebug = "remoteDebug";
        public const string SymbolSearchPaths = "symbolSearchPaths";
        public const string PathMappings = "pathMappings";
        public const string EnterpriseServer = "enterpriseServer";
        /// <summary>
        /// IpAddress and ServerName are capitalised, unlike the camelCase keys around them, so any
        /// ordinal comparison must use them exactly as written.
        /// </summary>
        public const string IpAddress = "IpAddress";
        public const string ServerName = "ServerName";
        public const string ProcessId = "processId";
        public const string ProcessName = "processName";
        public const string Jit = "jit";
        public const string WaitForAttachment = "waitForAttachment";
        public const string WaitForAny = "any";
        public const string WaitForDirectory = "directory";
        public const string WaitForId = "id";
        /// <summary>Return to wait.</summary>
        public const string ReturnToWait = "returnToWait";
    }
}
