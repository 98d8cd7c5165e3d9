/*
 * Debug event that wraps one Watchpoint with a reason code. Both constructors pass EventType to
 * the DebugEvent base, so the event name is always the same constant.
 */
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Event sent under the "quabeVexWatchpoint" type when a watchpoint is added, changed or
    /// removed.
    /// </summary>
    public class WatchpointEvent : DebugEvent
    {
        /// <summary>
        /// Leaves Reason at Changed, the enum's zero value, and Watchpoint null until set.
        /// </summary>
        public WatchpointEvent() : base(EventType)
        {
        }
        public WatchpointEvent(ReasonValue reason, Watchpoint watchpoint) : base(EventType)
        {
            Reason = reason;
            Watchpoint = watchpoint;
        }

        public const string EventType = "quabeVexWatchpoint";

        public enum ReasonValue
        {
            Changed,
            New,
            Removed,
            Unknown = int.MaxValue
        }

        /// <summary>
        /// With no converter attached, Reason is written as a number: Removed goes out as 2,
        /// Unknown as 2147483647.
        /// </summary>
        [JsonProperty("reason")]
        public ReasonValue Reason { get; set; }
        [JsonProperty("watchpoint")]
        public Watchpoint Watchpoint { get; set; }
    }
}
