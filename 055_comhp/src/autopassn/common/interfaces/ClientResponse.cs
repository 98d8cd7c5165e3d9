using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.net.interfaces;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// The license server's answer for one client inside a Response; XmlInclude maps it to
    /// ClientResponseImpl.
    /// </summary>
    [XmlType("ClientResponse", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(ClientResponseImpl))]
    public abstract class ClientResponse
    {
        [XmlElement("ErrorCode", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int ErrorCode { get; set; }

        [XmlElement("ErrorMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ErrorMessage { get; set; }

        [XmlElement("CustomMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string CustomMessage { get; set; }

        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract Properties[] CustomProperties { get; set; }

        [XmlElement("ClientResponseCode", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int ClientResponseCode { get; set; }

        [XmlArray(ElementName = "Licenses", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "License", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<string> Licenses { get; set; }

        [XmlElement("HeartBeatResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract HeartBeatResponse HeartBeatResponse { get; set; }

        [XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int FeatureID { get; set; }

        [XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string FeatureVersion { get; set; }

        [XmlArray(ElementName = "RevokedLicenseIDList", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "RevokedLicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<string> RevokedLicenseIDList { get; set; }
    }
}
