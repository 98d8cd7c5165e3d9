/*
 * Groups optional web, CICS, IMS and JCL match settings under their JSON keys as public fields,
 * and any of them left null is omitted when serialized.
 */
using Newtonsoft.Json;

namespace QuabeVex.Debugger.Shared.Adapter
{
    public class ESMatchOptions
    {
        [JsonProperty("web", NullValueHandling = NullValueHandling.Ignore)]
        public WebServiceProperties WebService;
        [JsonProperty("cics", NullValueHandling = NullValueHandling.Ignore)]
        public CicsProperties Cics;
        [JsonProperty("ims", NullValueHandling = NullValueHandling.Ignore)]
        public ImsProperties Ims;
        [JsonProperty("jcl", NullValueHandling = NullValueHandling.Ignore)]
        public JclProperties Jcl;
    }
}
