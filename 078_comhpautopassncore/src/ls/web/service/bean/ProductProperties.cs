using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <summary>Licence server bean: the cumulative feature properties of a product.</summary>
    [Serializable]
    public class ProductProperties
    {
    }
}
