/*
 * Concrete RenewRequest that stores a unique ID, custom properties, a request time and a list of
 * license request data for XmlSerializer. Field initializers do all the setup: RequestTime reads
 * -1 until set, the license data list starts empty, and UniqueID and CustomProperties start null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("RenewRequestImpl")]
    public class RenewRequestImpl : RenewRequest
    {

        string m_uniqueID = null;
        Properties[] m_customProperties = null;
        long m_requestTime = -1;
        /// <summary>
        /// Created up front so callers can add entries straight away. The setter replaces the
        /// instance, so assigning null leaves no list at all.
        /// </summary>
        List<LicenseRequestData> m_licenseRequestDataList = new List<LicenseRequestData>();

        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }

        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        override public Properties[] CustomProperties
        {
            get { return m_customProperties; }
            set { m_customProperties = value; }
        }

        [XmlElement("RequestTime", Namespace = "com.hp.autopassn.common.interfaces")]
        override public long RequestTime
        {
            get { return m_requestTime; }
            set { m_requestTime = value; }
        }

        /// <summary>
        /// Written as a LicenseDataList wrapper with one LicenseData element per entry; an empty
        /// list gives an empty wrapper.
        /// </summary>
        [XmlArrayItem(ElementName = "LicenseData", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "LicenseDataList", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<LicenseRequestData> LicenseRequestData
        {
            get { return m_licenseRequestDataList; }
            set { m_licenseRequestDataList = value; }
        }
    }
}
