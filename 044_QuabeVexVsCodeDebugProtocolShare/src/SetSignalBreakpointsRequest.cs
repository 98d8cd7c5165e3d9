using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Request named "setQuabeVexSignalBreakpoints"; the string is the wire identifier.
    /// </summary>
    public class SetSignalBreakpointsRequest : DebugRequestWithResponse<SetSignalBreakpointsArguments, SetSignalBreakpointsResponse>
    {
        public SetSignalBreakpointsRequest() : base("setQuabeVexSignalBreakpoints")
        {
        }
    }
}
