using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer to adding, updating or deleting named users.</summary>
    [Serializable]
    public class responseNamedUser
    {
    }
}
