/*
 * Abstract shape of a server response: server version and name, a unique ID, an overall code and
 * message, response-wide properties, one ClientResponse per client result, and a checkout ID.
 * XmlInclude registers ResponseImpl, so XmlSerializer can read and write members typed as
 * Response. Every member's element is qualified in the com.hp.autopassn.common.interfaces
 * namespace.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.impl;


namespace com.hp.autopassn.common.interfaces
{
    [XmlType("Response", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(ResponseImpl))]
    public abstract class Response
    {
        [XmlElement("Version", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string Version { get; set; }

        [XmlElement("AutoPassServerName", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string AutoPassServerName { get; set; }

        [XmlElement("UniqueID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string UniqueID { get; set; }

        [XmlElement("ResponseCode", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int ResponseCode { get; set; }

        [XmlElement("ResponseMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ResponseMessage { get; set; }

        [XmlArray(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "Property", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract Properties[] Properties { get; set; }

        /// <summary>
        /// The wrapper and its items are both named ClientResponse, so the XML nests ClientResponse
        /// elements inside a ClientResponse element.
        /// </summary>
        [XmlArrayItem(ElementName = "ClientResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "ClientResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract List<ClientResponse> ClientResponse { get; set; }

        [XmlElement("CheckOutId", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string CheckOutId { get; set; }

        public Response()
        {
        }
    }
}
