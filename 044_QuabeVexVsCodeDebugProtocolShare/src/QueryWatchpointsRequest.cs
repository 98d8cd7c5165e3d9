using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Request named "queryQuabeVexWatchpoints"; this name is the wire identifier.
    /// </summary>
    public class QueryWatchpointsRequest : DebugRequestWithResponse<QueryWatchpointsArguments, QueryWatchpointsResponse>
    {
        public QueryWatchpointsRequest() : base("queryQuabeVexWatchpoints")
        {
        }
    }
}
