/*
 * Concrete ClientResponse that XmlSerializer writes and reads, one per client entry in a server
 * response. Each property only reads and writes its own field, and every element is qualified in
 * the com.hp.autopassn.common.interfaces namespace. Integer fields start at -1. The constructor
 * replaces the null ErrorMessage and CustomMessage with empty strings and the null license list
 * with an empty list, so a new or sparsely deserialized object returns those defaults instead of
 * null for these three members.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.net.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("ClientResponseImpl")]
    public class ClientResponseImpl : ClientResponse
    {
        /// <summary>
        /// ErrorCode, ClientResponseCode and FeatureID return -1 when nothing has been assigned, so
        /// callers see -1 for an unset value.
        /// </summary>
        private int m_errorCode = -1;
        private int m_clientResponseCode = -1;
        private string m_errorMessage = null;
        private string m_customMessage = null;
        /// <summary>
        /// These reference fields stay null unless assigned, and XmlSerializer leaves a null member
        /// out of the written XML, so its element is absent rather than empty.
        /// </summary>
        private Properties[] m_customProperties = null;
        private List<string> m_licenses = null;
        private HeartBeatResponse m_heartBeatResponse = null;
        private int m_featureId = -1;
        private string m_featureVersion = null;
        private List<string> m_revokedLicenseIDList = null;

        /// <summary>
        /// XmlSerializer calls this parameterless constructor too, so a deserialized response that
        /// lacks ErrorMessage, CustomMessage or Licenses still holds empty values for them.
        /// </summary>
        public ClientResponseImpl()
        {
            m_errorMessage = string.Empty;
            m_customMessage = string.Empty;
            m_licenses = new List<string>();
        }

        [XmlElement("ErrorCode", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int ErrorCode
        {
            get { return m_errorCode; }
            set { m_errorCode = value; }
        }

        [XmlElement("ErrorMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string ErrorMessage
        {
            get { return m_errorMessage; }
            set { m_errorMessage = value; }
        }

        [XmlElement("CustomMessage", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string CustomMessage
        {
            get { return m_customMessage; }
            set { m_customMessage = value; }
        }

        /// <summary>
        /// Serialized as a CustomProperties wrapper holding one Properties element per entry; a
        /// null array leaves the wrapper out.
        /// </summary>
        [XmlArrayItem(ElementName = "Properties", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArray(ElementName = "CustomProperties", Namespace = "com.hp.autopassn.common.interfaces")]
        override public Properties[] CustomProperties
        {
            get { return m_customProperties; }
            set { m_customProperties = value; }
        }

        [XmlElement("ClientResponseCode", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int ClientResponseCode
        {
            get { return m_clientResponseCode; }
            set { m_clientResponseCode = value; }
        }

        /// <summary>
        /// Written as a Licenses wrapper with one License element per string. The setter replaces
        /// the list instance, so assigning null discards the empty list the constructor created.
        /// </summary>
        [XmlArray(ElementName = "Licenses", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "License", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<string> Licenses
        {
            get { return m_licenses; }
            set { m_licenses = value; }
        }


        [XmlElement("HeartBeatResponse", Namespace = "com.hp.autopassn.common.interfaces")]
        public override HeartBeatResponse HeartBeatResponse
        {
            get { return m_heartBeatResponse; }
            set { m_heartBeatResponse = value; }
        }


        [XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int FeatureID
        {
            get { return m_featureId; }
            set { m_featureId = value; }
        }

        [XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string FeatureVersion
        {
            get { return m_featureVersion; }
            set { m_featureVersion = value; }
        }

        /// <summary>
        /// Unlike Licenses, this list starts null, so callers must check for null before iterating
        /// it.
        /// </summary>
        [XmlArray(ElementName = "RevokedLicenseIDList", Namespace = "com.hp.autopassn.common.interfaces")]
        [XmlArrayItem(ElementName = "RevokedLicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        override public List<string> RevokedLicenseIDList
        {
            get { return m_revokedLicenseIDList; }
            set { m_revokedLicenseIDList = value; }
        }
    }
}
