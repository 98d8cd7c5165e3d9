/*
 * Reply holding Watchpoint entries under the watchpoints key, the same shape as the arguments'
 * list. A null list is not written.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetWatchpointsResponse : ResponseBody
    {
        [JsonProperty("watchpoints", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Watchpoint> Watchpoints { get; set; }
    }
}
