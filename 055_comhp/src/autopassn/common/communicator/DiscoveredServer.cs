namespace com.hp.autopassn.common.communicator
{
	/// <summary>
	/// Base of the results of one server discovery (license servers or usage hubs), handed to a
	/// DeviceDiscoverer.
	/// </summary>
	public abstract class DiscoveredServer
	{
	}
}
