/*
 * Checks one license server by running a HeartBeat against it with connect and read timeouts and
 * an optional proxy. call runs the check on the calling thread and returns the same server
 * instance it was built with.
 */
using System.Net;
using com.hp.autopassn.bean;
using com.hp.autopassn.net;

namespace com.hp.autopassn.core.autoDiscover
{

	public class ValidateServers
	{
		private LicenseServer m_licenseServer;
		/// <summary>
		/// Both timeouts default to 60 * 1000 = 60000. Constructors that omit the read timeout keep
		/// this default, and the proxy stays null unless the four-argument constructor is used.
		/// </summary>
		private int m_timeOut = 60 * 1000;
		private int m_readTimeOut = 60 * 1000;
		private IWebProxy m_proxy = null;

		public ValidateServers(LicenseServer argLicenseServer)
		{
			m_licenseServer = argLicenseServer;
		}

		public ValidateServers(LicenseServer argLicenseServer, int argTimeOut)
		{
			m_licenseServer = argLicenseServer;
			m_timeOut = argTimeOut;
		}

		public ValidateServers(LicenseServer argLicenseServer, int argTimeOut, int argReadTimeOut)
		{
			m_licenseServer = argLicenseServer;
			m_timeOut = argTimeOut;
			m_readTimeOut = argReadTimeOut;
		}

		public ValidateServers(LicenseServer argLicenseServer, int heartbeatTimeOut, int heartbeatreadTimeOut, IWebProxy argProxy)
		{
			m_licenseServer = argLicenseServer;
			m_timeOut = heartbeatTimeOut;
			m_readTimeOut = heartbeatreadTimeOut;
			m_proxy = argProxy;
		}

		private void validate()
		{
			HeartBeat heartBeat = new HeartBeat(m_licenseServer, m_proxy, m_timeOut, m_readTimeOut);
			heartBeat.Run();
		}

		public LicenseServer call()
		{
			validate();
			// Returns the instance that was passed to HeartBeat rather than a new object.
			return m_licenseServer;
		}
	}
}
