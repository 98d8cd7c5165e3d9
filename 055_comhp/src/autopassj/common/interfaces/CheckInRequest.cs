using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace com.hp.autopassj.common.interfaces
{
    /// <summary>
    /// Request object as summarized here to request license data from 
    /// LIC Server
    /// </summary>
    public abstract class CheckInRequest : com.hp.autopassn.common.interfaces.GenericRequest
    {
        private System.Collections.Generic.List<string> m_serverLicenses;

        /// <summary>
        /// The server licences checked in; not written by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.List<string> ServerLicenses
        {
            set
            {
                this.m_serverLicenses = value;
            }
            get
            {
                return this.m_serverLicenses;
            }
        }
    }
}
