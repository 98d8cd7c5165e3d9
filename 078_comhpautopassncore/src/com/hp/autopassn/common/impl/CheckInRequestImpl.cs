/*
 * Holds the unique ID and custom properties of a check-in request in two plain fields.
 * XmlSerializer writes it under the type name CheckInRequestImpl. Both fields start null, and a
 * null value is left out of the XML.
 */
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>Concrete CheckIn request.</summary>
    [XmlType("CheckInRequestImpl")]
    public class CheckInRequestImpl : com.hp.autopassj.common.interfaces.CheckInRequest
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
        /// Each entry is written as a Properties element inside one CustomProperties wrapper
        /// element.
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
