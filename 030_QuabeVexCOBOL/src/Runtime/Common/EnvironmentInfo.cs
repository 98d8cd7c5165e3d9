using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Holds information about environment. This safely attempts to find information that may not be present in
    /// certain hosting environments (e.g. SQL Server).
    /// </summary>
    internal class EnvironmentInfo
    {
        internal string[] initArgs;

        internal string commandLine;

        /// <summary>
        /// Both fields stay null when hosted in SQL Server or when reading the environment throws.
        /// Callers must handle null.
        /// </summary>
        internal EnvironmentInfo()
        {
            try
            {
                // The command line is not read at all inside SQL Server hosting.
                if (!HostedGlobal.IsSQLServer)
                {
                    initArgs = Environment.GetCommandLineArgs();
                    commandLine = Environment.CommandLine;
                }
            }
            catch (System.Security.SecurityException)
            {
                // Swallow exception from within environment info
            }
            catch (NotSupportedException)
            {
                // Swallow exception from within environment info
            }
        }
    }
}
