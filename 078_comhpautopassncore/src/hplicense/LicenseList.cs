using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.hplicense
{
    /// <summary>
    /// XML binding of a licence file: the root element LicenseList holding APLicense, HPLicense
    /// and RawLicense elements in file order.
    /// </summary>
    [Serializable]
    [XmlRoot("LicenseList")]
    public class LicenseList
    {
        private List<object> m_items = new List<object>();

        [XmlElement("APLicense", typeof(APLicenseType))]
        [XmlElement("HPLicense", typeof(HPLicenseType))]
        [XmlElement("RawLicense", typeof(RawLicenseType))]
        public List<object> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        public List<object> getAPLicenseOrHPLicenseOrRawLicense()
        {
            return m_items;
        }
    }
}
