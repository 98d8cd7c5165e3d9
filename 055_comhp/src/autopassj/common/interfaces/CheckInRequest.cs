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
        private System.Collections.Generic.IList<string> m_serverLicenses;

        /// <summary>
        /// The list is private, so it is reachable only inside this class and is not written by
        /// XmlSerializer, which serializes public members only.
        /// </summary>
        private System.Collections.Generic.IList<string> ServerLicenses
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
