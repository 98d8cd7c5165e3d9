using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Request named "queryQuabeVexInlineVariables"; the string must match on both ends of the
    /// connection.
    /// </summary>
    public class QueryInlineVariablesRequest : DebugRequestWithResponse<QueryInlineVariablesArguments, QueryInlineVariablesResponse>
    {
        public QueryInlineVariablesRequest() : base("queryQuabeVexInlineVariables")
        {
        }
    }
}
