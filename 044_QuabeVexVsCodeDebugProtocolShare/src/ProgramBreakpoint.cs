/*
 * Holds one program breakpoint as it moves in JSON through the set-program-breakpoints arguments
 * and response and through ProgramBreakpointEvent. It also adds a computed IsEnabled that fills in
 * a missing enabled flag.
 */
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class ProgramBreakpoint
    {
        [JsonProperty("breakpointID")]
        public int BreakpointID { get; set; }
        /// <summary>
        /// The C# name differs from the wire key: SourceFile is sent and read as "program".
        /// </summary>
        [JsonProperty("program")]
        public string SourceFile { get; set; }
        [JsonProperty("enabled")]
        public bool? Enabled { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("message", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Message { get; set; }
        [JsonProperty("boundId")]
        public int BoundId { get; set; }
        [JsonProperty("bound")]
        public bool Bound { get; set; }

        /// <summary>
        /// Indicates this breakpoint is enabled, defaults to true, if not otherwise specified.
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled
        {
            get
            {
                // A null Enabled counts as on, so only an explicit false disables: Enabled=null
                // gives true, Enabled=false gives false.
                if (!Enabled.HasValue)
                {
                    return true;
                }
                return Enabled.Value;
            }
        }
    }
}
