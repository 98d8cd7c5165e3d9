using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer listing the usage of features by an instance.</summary>
    [Serializable]
    public class FeatureUsageListResponse
    {
    }
}
