/*
 * Abstract renew request that adds a request time and a list of license request data to
 * GenericRequest. XmlInclude registers RenewRequestImpl, so XmlSerializer can handle
 * RenewRequest-typed members holding that subclass.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;

namespace com.hp.autopassn.common.interfaces
{
    [XmlType("RenewRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(RenewRequestImpl))]
    public abstract class RenewRequest : GenericRequest
    {
        [XmlElement("RequestTime", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long RequestTime { get; set; }

        [XmlArrayItem(ElementName = "LicenseRequestData", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "LicenseDataList", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<LicenseRequestData> LicenseRequestData { get; set; }

        public RenewRequest()
        {
        }
    }
}
