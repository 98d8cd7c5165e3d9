using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the features (pools, capacities) the licence server holds for a product.</summary>
    [Serializable]
    public class ProductFeature
    {
    }
}
