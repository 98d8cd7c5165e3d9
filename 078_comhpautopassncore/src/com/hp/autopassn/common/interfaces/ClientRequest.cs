/*
 * Declares the XML shape of a client request as six abstract properties, one per operation, each
 * mapped to a named element in the common.interfaces namespace. XmlInclude lets an XmlSerializer
 * built for ClientRequest also handle ClientRequestImpl instances, which it marks with xsi:type.
 * ClientRequestImpl repeats every element name and namespace, so a change here must be matched
 * there.
 */
using System;
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;
using CheckInRequest = com.hp.autopassj.common.interfaces.CheckInRequest;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// The client part of a request to the licence server (the counterpart of ClientResponse):
    /// the one operation it asks for.
    /// </summary>
    [XmlType("ClientRequest", Namespace = "com.hp.autopassn.common.interfaces")]
    [XmlInclude(typeof(ClientRequestImpl))]
    public abstract class ClientRequest
    {
        [XmlElement("CheckOutRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract CheckOutRequest CheckOutRequest { get; set; }

        [XmlElement("CheckInRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract CheckInRequest CheckInRequest { get; set; }

        [XmlElement("RenewRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract RenewRequest RenewRequest { get; set; }

        [XmlElement("ReleaseRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract ReleaseRequest ReleaseRequest { get; set; }

        [XmlElement("RevokeRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract RevokeRequest RevokeRequest { get; set; }

        /// <summary>
        /// The heartbeat type comes from another CLR namespace, but its element stays in the
        /// common.interfaces XML namespace.
        /// </summary>
        [XmlElement("HeartBeatRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract com.hp.autopassn.net.interfaces.HeartBeatRequest HeartBeatRequest { get; set; }
    }
}
