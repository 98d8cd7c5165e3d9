/*
 * Pairs a signal breakpoint id with the handling behaviour to apply, serialized under the keys id
 * and behaviour.
 */
using QuabeVex.Debugger.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SignalBreakpoint
    {
        public SignalBreakpoint()
        {
        }

        /// <summary>
        /// Sets both fields at once. The parameterless form leaves Id at 0.
        /// </summary>
        public SignalBreakpoint(int id, SignalHandlingBehavior behaviour)
        {
            Id = id;
            Behaviour = behaviour;
        }

        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("behaviour")] public SignalHandlingBehavior Behaviour { get; set; }
    }
}
