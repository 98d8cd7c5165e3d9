using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the named users mapped to a licence.</summary>
    [Serializable]
    public class responseNamedUserDetail
    {
    }
}
