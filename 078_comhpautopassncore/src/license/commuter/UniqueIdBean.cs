using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.commuter
{
    /// <summary>The licences a remote commuter check-out stored under its unique id.</summary>
    [Serializable]
    public class UniqueIdBean
    {
        public string UniqueId;
        public List<string> Licenses = new List<string>();
    }
}
