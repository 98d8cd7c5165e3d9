using QuabeVex.Debugger.Shared;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    /// <summary>
    /// Snapshot of one watchpoint expression paired with the id it was queried under.
    /// </summary>
    public class QueryWatchpointsResponseValue : IWatchpointExpression
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("isValid")]
        public bool IsValid { get; set; }

        /// <summary>
        /// Copies the expression's fields once; later changes to the expression are not reflected.
        /// A null expression leaves the copied fields at their defaults.
        /// </summary>
        public QueryWatchpointsResponseValue(int id, IWatchpointExpression expression)
        {
            Id = id;
            Value = expression?.Value;
            Type = expression?.Type;
            IsValid = expression?.IsValid ?? false;
        }
    }
}
