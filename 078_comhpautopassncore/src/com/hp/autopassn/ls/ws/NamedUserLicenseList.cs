using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a list of named-user licences.</summary>
    [Serializable]
    public class NamedUserLicenseList
    {
        public List<NamedUserLicense> namedUserLicense = new List<NamedUserLicense>();
    }
}
