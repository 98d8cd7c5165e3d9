/*
 * Describes one watchpoint in the JSON messages that set, return and announce watchpoints. It
 * pairs an expression and source file with condition, pass-count, binding and hit-count details.
 * Many fields are not written when they hold their default value, and IsEnabled turns the optional
 * enabled flag into a plain yes or no.
 */
using QuabeVex.Debugger.Shared;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class Watchpoint
    {
        public Watchpoint()
        {
        }

        /// <summary>
        /// Fills only the identity and expression. Condition, pass settings, binding state and
        /// Enabled stay at their defaults, so IsEnabled reports true.
        /// </summary>
        public Watchpoint(int id, string sourceFile, string expression)
        {
            Expression = expression;
            SourceFile = sourceFile;
            WatchPointID = id;
        }

        [JsonProperty("sourceFile")]
        public string SourceFile { get; set; }
        /// <summary>
        /// Keys differ from the property names here: WatchPointID travels as id, and Bound further
        /// down travels as verified.
        /// </summary>
        [JsonProperty("id")]
        public int WatchPointID { get; set; }
        [JsonProperty("expression")]
        public string Expression { get; set; }
        [JsonProperty("condition", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Condition { get; set; }
        [JsonProperty("isConditionEnabled")]
        public bool IsConditionEnabled { get; set; }
        [JsonProperty("passStyle", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public BreakpointPassCountStyle PassStyle { get; set; }
        /// <summary>
        /// A zero PassCount, and a PassStyle equal to its zero value, are not written, so a
        /// receiver reads them back as those same defaults.
        /// </summary>
        [JsonProperty("passCount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public uint PassCount { get; set; }
        [JsonProperty("verified")]
        public bool Bound { get; set; }
        [JsonProperty("pendingId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int PendingId { get; set; }
        [JsonProperty("boundId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int BoundId { get; set; }
        [JsonProperty("currentHitCount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int CurrentHitCount { get; set; }
        [JsonProperty("message", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Message { get; set; }

        /// <summary>
        /// Unlike ProgramBreakpoint, a null Enabled is dropped from the output. The receiver then
        /// finds no key, and IsEnabled gives true.
        /// </summary>
        [JsonProperty("enabled", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Indicates this breakpoint is enabled, defaults to true, if not otherwise specified.
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled
        {
            get
            {
                if (!Enabled.HasValue)
                {
                    return true;
                }
                return Enabled.Value;
            }
        }
    }
}
