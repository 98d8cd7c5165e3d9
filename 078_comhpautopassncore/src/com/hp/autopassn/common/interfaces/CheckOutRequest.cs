using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// Check-out request payload: the feature groups wanted, when it was asked and the
    /// description of a commuter check-out.
    /// </summary>
    [XmlType("CheckOutRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(CheckOutRequestImpl))]
    public abstract class CheckOutRequest : GenericRequest
    {
        [XmlElement("Groups", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<Groups> Groups { get; set; }

        [XmlElement("RequestTime", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long RequestTime { get; set; }

        [XmlElement("CheckOutDescription", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string CheckOutDescription { get; set; }
    }
}
