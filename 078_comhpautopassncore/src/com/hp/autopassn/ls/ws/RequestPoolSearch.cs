using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a search for reservation pools.</summary>
    [Serializable]
    public class RequestPoolSearch
    {
        public string uniqueProductDefinitionKey;
    }
}
