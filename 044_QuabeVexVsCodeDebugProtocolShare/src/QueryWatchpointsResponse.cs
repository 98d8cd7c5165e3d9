/*
 * Reply to the watchpoint query, holding QueryWatchpointsResponseValue entries. The list is
 * dropped from the JSON when it is null.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class QueryWatchpointsResponse : ResponseBody
    {
        [JsonProperty("values", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<QueryWatchpointsResponseValue> Values { get; set; }
    }
}
