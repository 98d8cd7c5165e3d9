using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <summary>Licence server bean: the usage of one feature in a product detail.</summary>
    [Serializable]
    public class FeatureUsageType
    {
    }
}
