/*
 * Concrete RevokeRequest holding the IDs of licenses to revoke, plus a unique ID and custom
 * properties, each backed by its own field. No constructor sets anything, so all three start null
 * and a new instance serializes without them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>
    /// Unlike its members, the type is named in the com.hp.autopassn.common.impl namespace, and
    /// XmlSerializer uses that qualified name for it as an XML type.
    /// </summary>
    [XmlType("RevokeRequestImpl", Namespace = "com.hp.autopassn.common.impl")]
    public class RevokeRequestImpl : RevokeRequest
    {
        List<string> m_licenseIdList = null;

        string m_uniqueID = null;
        Properties[] m_customProperties = null;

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

        [XmlArray(ElementName = "LicenseIdList", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "LicenseId", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<string> LicenseIdList
        {
            get { return m_licenseIdList; }
            set { m_licenseIdList = value; }
        }
    }
}
