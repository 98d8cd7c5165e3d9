/*
 * Collects distinct usage-hub servers in a set, where UsageHUBServer's equality drops duplicates.
 * getUsageHubServerset returns the live set, and a null argument is stored once like any other
 * value.
 */
using System.Collections.Generic;
using com.hp.autopassn.bean;

namespace com.hp.autopassn.common.communicator
{
	public class DiscoveredUsageHUBServer : DiscoveredServer
	{
		private HashSet<UsageHUBServer> UsageHubServerSet = null;

		public DiscoveredUsageHUBServer()
		{
			UsageHubServerSet = new HashSet<UsageHUBServer>();
		}
		public HashSet<UsageHUBServer> getUsageHubServerset()
		{
			return UsageHubServerSet;
		}
		
		public void setUsageHubServerSet( UsageHUBServer argUsageHubServer )
		{
			if( !UsageHubServerSet.Contains( argUsageHubServer ) )
				UsageHubServerSet.Add( argUsageHubServer );
		}
	}	
}
