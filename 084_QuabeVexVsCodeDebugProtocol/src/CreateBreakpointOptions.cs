/*
 * Holds the settings for creating one breakpoint: a location by line and column with a location
 * style, a pass-count rule, a condition expression, and thread and process filters.
 */
using QuabeVex.Debugger.Shared;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Container for the parameters of creating a breakpoint.
    /// </summary>
    public class CreateBreakpointOptions
    {
        /// <summary>
        /// String settings default to empty rather than null.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public string Statement { get; set; } = string.Empty;
        public string Expression { get; set; } = string.Empty;
        public BreakpointPassCountStyle PassCountStyle { get; set; }
        public uint PassCount { get; set; }
        public DBID ThreadIdFilter { get; set; }
        public DBID ProcessIdFilter { get; set; }
        public uint Line { get; set; }
        public uint Column { get; set; }
        public BreakpointLocationStyle LocationStyle { get; set; }
    }
}
