using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// A licence checked out from (or committed to) a licence server: a licence together with the
    /// server it came from and the expiry of the concurrent check-out.
    /// </summary>
    [Serializable]
    public class FloatingLicense : TrackerLicense, com.hp.autopassn.core.license.server.ServerLicense
    {
        private string m_serverProtocol = null;
        private string m_redundantServerHostName = null;
        private long m_extExpiryPeriod = -1;

        public FloatingLicense()
        {
        }

        public FloatingLicense(string argRawLicense) : base(argRawLicense)
        {
        }

        public FloatingLicense(License argLicense) : base(argLicense)
        {
        }

        public virtual string ServerHostName { get; set; }

        public virtual int ServerPort { get; set; }

        public virtual string getServerProtocol()
        {
            return m_serverProtocol;
        }

        public virtual void setServerProtocol(string argProtocol)
        {
            m_serverProtocol = argProtocol;
        }

        public virtual string getRedundantServerHostName()
        {
            return m_redundantServerHostName;
        }

        public virtual void setRedundantServerHostName(string argHostName)
        {
            m_redundantServerHostName = argHostName;
        }

        /// <summary>Whether the check-out expires by the clock (ElapsedTimeInSeconds against its period).</summary>
        public virtual bool ClockExpiryEnabled { get; set; }

        public virtual long ElapsedTimeInSeconds { get; set; }

        public virtual long getExtExpiryPeriod()
        {
            return m_extExpiryPeriod;
        }

        public virtual void setExtExpiryPeriod(long argPeriod)
        {
            m_extExpiryPeriod = argPeriod;
        }
    }
}
