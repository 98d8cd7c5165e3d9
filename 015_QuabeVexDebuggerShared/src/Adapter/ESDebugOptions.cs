/*
 * Serializes server address, server name, debug match type and optional match options to JSON; the
 * match type is written as its enum name, and a null Options is left out.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class ESDebugOptions
    {
        [JsonProperty("serverAddress")]
        public string ServerAddress { get; set; }
        [JsonProperty("serverName")]
        public string ServerName { get; set; }
        [JsonProperty("debugType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ESMatchType DebugType { get; set; }
        [JsonProperty("options", NullValueHandling = NullValueHandling.Ignore)]
        public ESMatchOptions Options { get; set; }

        public ESDebugOptions()
        {

        }

        /// <summary>
        /// Sets only name and address; DebugType keeps its default value and Options stays null.
        /// </summary>
        public ESDebugOptions(string serverName, string endpoint)
        {
            ServerName = serverName;
            ServerAddress = endpoint;
        }
    }
}
