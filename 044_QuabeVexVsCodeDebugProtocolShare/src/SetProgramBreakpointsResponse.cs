/*
 * Reply body listing ProgramBreakpoint entries under the same programBreakpoints key that the
 * arguments use. A null list is not written.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetProgramBreakpointsResponse : ResponseBody
    {
        [JsonProperty("programBreakpoints", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<ProgramBreakpoint> ProgramBreakpoints { get; set; }
    }
}
