/*
 * Debug event that wraps one ProgramBreakpoint with a reason code. Both constructors pass
 * EventType to the DebugEvent base, so the event name is always the same constant.
 */
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Event sent under the "quabeVexProgramBreakpoint" type to report a program breakpoint being
    /// added, changed or removed.
    /// </summary>
    public class ProgramBreakpointEvent : DebugEvent
    {
        /// <summary>
        /// Leaves Reason at Changed, the enum's zero value, and ProgramBreakpoint null until set.
        /// </summary>
        public ProgramBreakpointEvent() : base(EventType)
        {
        }
        public ProgramBreakpointEvent(ReasonValue reason, ProgramBreakpoint pbp) : base(EventType)
        {
            Reason = reason;
            ProgramBreakpoint = pbp;
        }

        public const string EventType = "quabeVexProgramBreakpoint";

        public enum ReasonValue
        {
            Changed,
            New,
            Removed,
            Unknown = int.MaxValue
        }

        /// <summary>
        /// No converter is attached, so Newtonsoft writes Reason as its number: Changed is 0, New
        /// 1, Removed 2, Unknown 2147483647.
        /// </summary>
        [JsonProperty("reason")]
        public ReasonValue Reason { get; set; }
        [JsonProperty("programBreakpoint")]
        public ProgramBreakpoint ProgramBreakpoint { get; set; }
    }
}
