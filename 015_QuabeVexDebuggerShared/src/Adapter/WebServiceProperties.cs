/*
 * Binds client IP and service name from the JSON keys clientIP and serviceName, each left empty
 * when its key is missing.
 */
using Newtonsoft.Json;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class WebServiceProperties
    {
        [JsonProperty("clientIP", Required = Required.Default)]
        public string ClientIP { get; set; } = string.Empty;

        [JsonProperty("serviceName", Required = Required.Default)]
        public string ServiceName { get; set; } = string.Empty;
    }
}
