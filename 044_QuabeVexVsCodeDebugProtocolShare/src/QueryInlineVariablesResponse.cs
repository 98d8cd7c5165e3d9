/*
 * Reply to the inline-variables query: a list of variable strings, left out of the JSON when the
 * list is null.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class QueryInlineVariablesResponse : ResponseBody
    {
        [JsonProperty("variables", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<string> Variables { get; set; }
    }
}
