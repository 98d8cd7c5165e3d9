/*
 * Holds an IP address, a port number and a message text as plain settable properties with no
 * checks; the defaults are port 0 and null strings.
 */
namespace com.hp.autopassj.common.communicator
{
	public class DataPacket
	{
		private string ip;
		private string message;
		private int portNumber;

		public virtual int PortNumber
		{
			get
			{
				return portNumber;
			}

			set
			{
				portNumber = value;
			}
		}


		public virtual string Ip
		{
			get
			{
				return ip;
			}

			set
			{
				ip = value;
			}
		}
		public virtual string Message
		{
			get
			{
				return message;
			}

			set
			{
				message = value;
			}
		}
	}
}
