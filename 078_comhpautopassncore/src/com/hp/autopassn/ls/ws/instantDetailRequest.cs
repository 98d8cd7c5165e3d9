using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the instant-on licence of one instance.</summary>
    [Serializable]
    public class instantDetailRequest
    {
        public string productIdentifier;
        public int featureId;
        public string featureVersion;
        public string instanceId;
    }
}
