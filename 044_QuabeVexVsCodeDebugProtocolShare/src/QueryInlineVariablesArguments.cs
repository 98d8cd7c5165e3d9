/*
 * Names, by FrameId, the stack frame whose inline variables are queried.
 */
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class QueryInlineVariablesArguments
    {
        [JsonProperty("frameId")]
        public int FrameId { get; set; }
    }
}
