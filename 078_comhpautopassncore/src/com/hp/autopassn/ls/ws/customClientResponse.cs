using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer to a user-context request.</summary>
    [Serializable]
    public class customClientResponse
    {
    }
}
