using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.license.commuter
{
    /// <summary>Root of the commuter licence file: the commuter check-outs, one per description.</summary>
    [Serializable]
    [XmlRoot("Root")]
    public class Root
    {
        [XmlElement("Description")]
        public List<DescriptionBean> DescriptionList { get; set; }
    }
}
