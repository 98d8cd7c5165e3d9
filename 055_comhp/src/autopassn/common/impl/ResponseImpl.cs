/*
 * Concrete Response carrying the server-level results of a request: identifiers, server name and
 * version, an overall code and message, response-wide properties, and a list of ClientResponse
 * entries. Every property reads and writes its own field. The constructor creates an empty
 * ClientResponse list and the response code starts at -1. The other reference members start null
 * and are left out of the XML until set. The type name and all its elements are qualified in the
 * interfaces namespace.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("ResponseImpl", Namespace = "com.hp.autopassn.common.interfaces")]
    public class ResponseImpl : Response
    {
        private string m_uniqueID = null;
        /// <summary>
        /// The server version and name back the Version and AutoPassServerName properties, whose
        /// names differ from these fields.
        /// </summary>
        private string m_aplsServerVersion = null;
        private string m_aplsServerName = null;
        private Properties[] m_properties = null;
        private int m_responseCode = -1;
        private List<ClientResponse> m_clientResponse = null;
        private string m_responseMessage = null;
        private string m_checkOutId = null;

        public ResponseImpl()
        {
            // XmlSerializer runs this constructor as well, so the ClientResponse list is non-null
            // even when a response carries no entries.
            m_clientResponse = new List<ClientResponse>();
        }

        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }

        [XmlElement("ResponseCode", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int ResponseCode
        {
            get { return m_responseCode; }
            set { m_responseCode = value; }
        }

        /// <summary>
        /// Each Properties object is written as a Property element inside a Properties wrapper, so
        /// the item element names don't match their type name.
        /// </summary>
        [XmlArrayItem(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        override public Properties[] Properties
        {
            get { return m_properties; }
            set { m_properties = value; }
        }

        /// <summary>
        /// The wrapper and its items share the name ClientResponse, so the XML nests ClientResponse
        /// elements inside a ClientResponse element.
        /// </summary>
        [XmlArray(ElementName = "ClientResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "ClientResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<ClientResponse> ClientResponse
        {
            get { return m_clientResponse; }
            set { m_clientResponse = value; }
        }

        [XmlElement("ResponseMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string ResponseMessage
        {
            get { return m_responseMessage; }
            set { m_responseMessage = value; }
        }

        [XmlElement("Version", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string Version
        {
            get { return m_aplsServerVersion; }
            set { m_aplsServerVersion = value; }
        }

        [XmlElement("AutoPassServerName", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string AutoPassServerName
        {
            get { return m_aplsServerName; }
            set { m_aplsServerName = value; }
        }

        [XmlElement("CheckOutId", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string CheckOutId
        {
            get { return m_checkOutId; }
            set { m_checkOutId = value; }
        }
    }
}
