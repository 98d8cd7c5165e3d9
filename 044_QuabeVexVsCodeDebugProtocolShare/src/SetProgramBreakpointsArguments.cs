/*
 * Carries the ProgramBreakpoint list for the set request. A null list is left out of the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetProgramBreakpointsArguments
    {
        [JsonProperty("programBreakpoints", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<ProgramBreakpoint> ProgramBreakpoints { get; set; }
    }
}
