/*
 * Holds one field per operation a client can ask for (check-out, check-in, renew, release, revoke,
 * heartbeat). XmlSerializer writes it under the type name ClientRequestImpl. Each setter stores
 * its value without touching the other fields, so nothing stops a caller from setting several
 * operations, and each one that is set is written.
 */
using System.Xml.Serialization;
using com.hp.autopassn.common.interfaces;
using CheckInRequest = com.hp.autopassj.common.interfaces.CheckInRequest;

namespace com.hp.autopassn.common.impl
{
    /// <summary>Concrete client request; only the operation that is set is written out.</summary>
    [XmlType("ClientRequestImpl")]
    public class ClientRequestImpl : ClientRequest
    {
        /// <summary>
        /// Every field starts null, so an operation that is never set writes no element at all.
        /// </summary>
        private CheckOutRequest m_checkOutRequest = null;
        private CheckInRequest m_checkInRequest = null;
        private RenewRequest m_renewRequest = null;
        private ReleaseRequest m_releaseRequest = null;
        private RevokeRequest m_revokeRequest = null;
        /// <summary>
        /// This type comes from the net.interfaces namespace, yet it is serialized under the
        /// common.interfaces XML namespace like the others.
        /// </summary>
        private com.hp.autopassn.net.interfaces.HeartBeatRequest m_heartBeatRequest = null;

        [XmlElement("CheckOutRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override CheckOutRequest CheckOutRequest
        {
            get { return m_checkOutRequest; }
            set { m_checkOutRequest = value; }
        }

        [XmlElement("CheckInRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override CheckInRequest CheckInRequest
        {
            get { return m_checkInRequest; }
            set { m_checkInRequest = value; }
        }

        [XmlElement("RenewRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override RenewRequest RenewRequest
        {
            get { return m_renewRequest; }
            set { m_renewRequest = value; }
        }

        [XmlElement("ReleaseRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override ReleaseRequest ReleaseRequest
        {
            get { return m_releaseRequest; }
            set { m_releaseRequest = value; }
        }

        [XmlElement("RevokeRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override RevokeRequest RevokeRequest
        {
            get { return m_revokeRequest; }
            set { m_revokeRequest = value; }
        }

        [XmlElement("HeartBeatRequest", Namespace = "com.hp.autopassn.common.interfaces")]
        public override com.hp.autopassn.net.interfaces.HeartBeatRequest HeartBeatRequest
        {
            get { return m_heartBeatRequest; }
            set { m_heartBeatRequest = value; }
        }
    }
}
