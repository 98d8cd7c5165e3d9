using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: one named user (its value, and the value it replaces).</summary>
    [Serializable]
    public class NamedUserLicenseNamedUsers
    {
        public string value;
        public string oldValue;
    }
}
