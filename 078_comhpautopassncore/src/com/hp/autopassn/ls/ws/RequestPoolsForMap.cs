using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a request for the pools mapped to features.</summary>
    [Serializable]
    public class RequestPoolsForMap
    {
        public string uniqueProductDefinitionKey;
    }
}
