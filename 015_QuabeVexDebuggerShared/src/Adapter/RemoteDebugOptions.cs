/*
 * Binds a remote machine name and an integer port from the JSON keys machine and port.
 */
using Newtonsoft.Json;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class RemoteDebugOptions
    {
        [JsonProperty("machine")]
        public string Machine { get; set; }
        [JsonProperty("port")]
        public int Port { get; set; }
    }
}
