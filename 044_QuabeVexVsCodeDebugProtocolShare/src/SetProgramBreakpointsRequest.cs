using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Request named "setQuabeVexProgramBreakpoints"; the reply lists the resulting breakpoints.
    /// </summary>
    public class SetProgramBreakpointsRequest : DebugRequestWithResponse<SetProgramBreakpointsArguments, SetProgramBreakpointsResponse>
    {
        public SetProgramBreakpointsRequest() : base("setQuabeVexProgramBreakpoints")
        {
        }
    }
}
