/*
 * Carries the SignalBreakpoint list for the set-signal-breakpoints request. A null list is omitted
 * from the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetSignalBreakpointsArguments
    {
        [JsonProperty("signalBreakpoints", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<SignalBreakpoint> SignalBreakpoints { get; set; }
    }
}
