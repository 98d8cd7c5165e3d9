using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Flag values that are combined by OR, as SIMPLIFIEDREMOTEDEBUGGING64 shows.
    /// </summary>
    public enum ConnectionType
    {
        DEFAULT = 0,
        BIT64 = 1,
        MULTITHREADED = 2,
        IPV6 = 64,

        /* Used by vscode debug adapter (any old direct socket) */
        SIMPLIFIEDREMOTEDEBUGGING = 128,
        /// <summary>
        /// 128 | 1 gives 129.
        /// </summary>
        SIMPLIFIEDREMOTEDEBUGGING64 = SIMPLIFIEDREMOTEDEBUGGING | BIT64,
    }
}
