using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// Common part of the requests sent to the license server (renew, revoke, check-in): the
    /// client's unique id and its custom properties.
    /// </summary>
    [XmlType("GenericRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(RenewRequestImpl))]
    [XmlInclude(typeof(RevokeRequestImpl))]
    public abstract class GenericRequest
    {
        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string UniqueID { get; set; }

        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract Properties[] CustomProperties { get; set; }
    }
}
