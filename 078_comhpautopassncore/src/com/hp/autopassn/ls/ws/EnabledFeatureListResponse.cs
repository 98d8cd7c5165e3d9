using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer listing the features enabled for a product.</summary>
    [Serializable]
    public class EnabledFeatureListResponse
    {
    }
}
