using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Request named "setQuabeVexWatchpoints"; must match on both ends.
    /// </summary>
    public class SetWatchpointsRequest : DebugRequestWithResponse<SetWatchpointsArguments, SetWatchpointsResponse>
    {
        public SetWatchpointsRequest() : base("setQuabeVexWatchpoints")
        {
        }
    }
}
