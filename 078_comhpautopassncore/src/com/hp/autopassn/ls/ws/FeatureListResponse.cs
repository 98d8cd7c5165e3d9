using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer listing the details of explicit features.</summary>
    [Serializable]
    public class FeatureListResponse
    {
    }
}
