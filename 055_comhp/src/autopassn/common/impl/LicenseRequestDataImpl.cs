using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>
    /// Concrete licence request data: the server licences a client holds for one feature.
    /// </summary>
    [XmlType("LicenseRequestDataImpl")]
    public class LicenseRequestDataImpl : LicenseRequestData
    {
        private List<string> m_serverLicenses = new List<string>();
        private FeatureData m_featureData = null;

        [XmlArray(ElementName = "ServerLicenses", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "ServerLicense", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<string> ServerLicenses
        {
            get { return m_serverLicenses; }
            set { m_serverLicenses = value; }
        }

        [XmlElement("FeatureData", Namespace = "com.hp.autopassn.common.interfaces")]
        override public FeatureData FeatureData
        {
            get { return m_featureData; }
            set { m_featureData = value; }
        }
    }
}
