using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the named users of a licence.</summary>
    [Serializable]
    public class NamedUserLicense
    {
        public string licenseID;
        public string featureID;
        public string featureVersion;
        public List<NamedUserLicenseNamedUsers> namedUsers = new List<NamedUserLicenseNamedUsers>();
    }
}
