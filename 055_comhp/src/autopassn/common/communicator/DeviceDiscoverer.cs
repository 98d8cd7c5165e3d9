/*
 * Declares callbacks that mark the start and end of a discovery run and report each server found,
 * plus a delegate that takes a Communicator and a timeout.
 */
using com.hp.autopassn.bean;

namespace com.hp.autopassn.common.communicator
{
	public interface DiscoverListener
	{
		void discovered (DiscoveredServer argDiscoveredServer, AutopassServer argServer);

		void discoveryStart ();

		void discoveryEnd ();
	}

	public delegate void Execute_Run (Communicator argComm, int argTimeOut);

}
