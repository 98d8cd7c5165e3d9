using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a name/value attribute of a product, feature or event.</summary>
    [Serializable]
    public class AttributeType
    {
    }
}
