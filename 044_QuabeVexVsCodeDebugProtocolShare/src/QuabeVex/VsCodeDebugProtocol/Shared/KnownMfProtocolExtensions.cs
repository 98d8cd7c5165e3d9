namespace QuabeVex.VsCodeDebugProtocol.Shared
{
    /// <summary>
    /// Class that contains constants for capability names discussed as part of the extensions to the debug protocol.
    /// </summary>
    public class KnownMfProtocolExtensions
    {
        /// <summary>
        /// The constant field value for the SupportsQuabeVexWatchpoints capability.
        /// </summary>
        public const string SupportsQuabeVexWatchpoints = "supportsQuabeVexWatchpoints";

        /// <summary>
        /// The constant field value for the SupportsQuabeVexWatchpointsQuery capability.
        /// </summary>
        public const string SupportsQuabeVexWatchpointsQuery = "supportsQuabeVexWatchpointsQuery";

        /// <summary>
        /// The constant field value for the SupportsQuabeVexInlineVariables capability.
        /// </summary>
        public const string SupportsQuabeVexInlineVariables = "supportsQuabeVexInlineVariables";

        /// <summary>
        /// The constant field value for the SupportsQuabeVexProgramBreakpoints capability.
        /// </summary>
        public const string SupportsQuabeVexProgramBreakpoints = "supportsQuabeVexProgramBreakpoints";

        /// <summary>
        /// The constant field value for the SupportsQuabeVexSignalBreakpoints capability.
        /// </summary>
        public const string SupportsQuabeVexSignalBreakpoints = "supportsQuabeVexSignalBreakpoints";
    }
}
