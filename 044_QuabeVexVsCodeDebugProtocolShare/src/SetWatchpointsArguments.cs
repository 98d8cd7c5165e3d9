/*
 * Arguments for setting watchpoints: a debug-protocol Source plus a Watchpoint list. The list is
 * left out of the JSON when it is null.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetWatchpointsArguments
    {
        [JsonProperty("source")]
        public Source Source { get; set; }
        [JsonProperty("watchpoints", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Watchpoint> Watchpoints { get; set; }
    }
}
