/*
 * Carries CICS match settings bound from the JSON keys user, terminal, transaction and
 * linkLevelProgram; each property starts as an empty string, so a missing key leaves it empty
 * rather than null.
 */
using Newtonsoft.Json;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class CicsProperties
    {
        [JsonProperty("user", Required = Required.Default)]
        public string User { get; set; } = string.Empty;

        [JsonProperty("terminal", Required = Required.Default)]
        public string Terminal { get; set; } = string.Empty;

        [JsonProperty("transaction", Required = Required.Default)]
        public string Transaction { get; set; } = string.Empty;

        [JsonProperty("linkLevelProgram", Required = Required.Default)]
        public string LinkLevelProgram { get; set; } = string.Empty;
    }
}
