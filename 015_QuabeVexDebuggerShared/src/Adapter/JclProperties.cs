/*
 * Carries JCL match settings bound from the JSON keys jobName, jobNumber, stepName and
 * topLevelProgram; each property starts as an empty string, so a missing key leaves it empty
 * rather than null.
 */
using Newtonsoft.Json;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class JclProperties
    {
        [JsonProperty("jobName", Required = Required.Default)]
        public string JobName { get; set; } = string.Empty;

        [JsonProperty("jobNumber", Required = Required.Default)]
        public string JobNumber { get; set; } = string.Empty;

        [JsonProperty("stepName", Required = Required.Default)]
        public string StepName { get; set; } = string.Empty;

        [JsonProperty("topLevelProgram", Required = Required.Default)]
        public string TopLevelProgram { get; set; } = string.Empty;
    }
}
