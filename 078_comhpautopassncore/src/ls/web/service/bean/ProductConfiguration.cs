using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <summary>Licence server bean: the features a licence server configures for a product.</summary>
    [Serializable]
    public class ProductConfiguration
    {
        public string productCode;
        public string productVersion;
        public List<Feature> features;
    }
}
