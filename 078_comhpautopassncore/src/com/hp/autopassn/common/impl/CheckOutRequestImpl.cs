/*
 * Holds a check-out request in plain fields that XmlSerializer writes under the type name
 * CheckOutRequestImpl, with every element in the common.interfaces namespace. The setters store
 * whatever they are given, with no checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    /// <summary>Concrete check-out request. RequestTime defaults to -1 until set.</summary>
    [XmlType("CheckOutRequestImpl")]
    public class CheckOutRequestImpl : CheckOutRequest
    {
        private string m_uniqueID = null;
        private Properties[] m_customProperties = null;
        /// <summary>
        /// Starts as an empty list so that callers can add groups without creating one. Each group
        /// is written as its own Groups element with no wrapper, so an empty list writes nothing.
        /// </summary>
        private List<Groups> m_groups = new List<Groups>();
        /// <summary>
        /// -1 means the time is not set. A long is always serialized, so an unset request still
        /// writes RequestTime -1.
        /// </summary>
        private long m_requestTime = -1;
        /// <summary>
        /// Null until set, and a null description is left out of the XML.
        /// </summary>
        private string m_checkOutDescription = null;

        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }

        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        public override Properties[] CustomProperties
        {
            get { return m_customProperties; }
            set { m_customProperties = value; }
        }

        [XmlElement("Groups", Namespace = "com.hp.autopassn.common.interfaces")]
        public override List<Groups> Groups
        {
            get { return m_groups; }
            set { m_groups = value; }
        }

        [XmlElement("RequestTime", Namespace = "com.hp.autopassn.common.interfaces")]
        public override long RequestTime
        {
            get { return m_requestTime; }
            set { m_requestTime = value; }
        }

        [XmlElement("CheckOutDescription", Namespace = "com.hp.autopassn.common.interfaces")]
        public override string CheckOutDescription
        {
            get { return m_checkOutDescription; }
            set { m_checkOutDescription = value; }
        }
    }
}
