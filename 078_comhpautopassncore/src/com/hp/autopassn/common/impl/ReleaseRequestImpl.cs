/*
 * Holds the unique ID and custom properties of a release request in plain fields. XmlSerializer
 * writes it under the type name ReleaseRequestImpl. Both fields start null and are left out of the
 * XML until set.
 */
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>Concrete Release request.</summary>
    [XmlType("ReleaseRequestImpl")]
    public class ReleaseRequestImpl : ReleaseRequest
    {
        private string m_uniqueID = null;
        private Properties[] m_customProperties = null;

        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }

        /// <summary>
        /// Entries are written as Properties elements inside a CustomProperties wrapper.
        /// </summary>
        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        public override Properties[] CustomProperties
        {
            get { return m_customProperties; }
            set { m_customProperties = value; }
        }
    }
}
