using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer listing the active user contexts of features.</summary>
    [Serializable]
    public class FeaturesResponse
    {
    }
}
