using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a request to add, update or delete named users.</summary>
    [Serializable]
    public class requestNamedUser
    {
        public List<NamedUserLicense> namedUserLicenseList;
    }
}
