/*
 * A discovered server that also collects the LicenseServer entries found with it.
 */
using com.hp.autopassn.bean;


using System.Collections.Generic;

namespace com.hp.autopassn.common.communicator
{
	public class DiscoveredLicenseServer : DiscoveredServer
	{
		
		private HashSet<LicenseServer> listOfLicenseServer = null;

		public DiscoveredLicenseServer () : base ()
		{
			listOfLicenseServer = new HashSet<LicenseServer> ();
		}
		
		/// <summary>
		/// Returns the live set itself, so callers can change it directly.
		/// </summary>
		public HashSet<LicenseServer> LicenseServerList {
			get { return listOfLicenseServer; } 
		}
		
		/// <summary>
		/// HashSet already drops duplicates by LicenseServer equality, so adding an equal server a
		/// second time leaves the set unchanged.
		/// </summary>
		public void setLicenseServer (LicenseServer argLicenseServer)
		{
			if (! listOfLicenseServer.Contains (argLicenseServer)) {
				listOfLicenseServer.Add (argLicenseServer);
			}
		}
		
	}
}
