/*
 * Carries the ids of the watchpoints whose values are requested.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class QueryWatchpointsArguments
    {
        [JsonProperty("ids")]
        public List<int> Ids { get; set; }
    }
}
