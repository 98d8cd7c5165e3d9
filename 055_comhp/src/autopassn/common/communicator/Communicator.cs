/*
 * Sends and receives UDP multicast datagrams for discovery. multicastSend lazily opens one sending
 * socket that matches the group's address family and sends UTF-8 text to the sending group and
 * port. udpReceive joins the receiving group on a socket created with the object and starts an
 * asynchronous receive chain; the chain decodes each datagram into the m_respondedServers queue,
 * which callers drain through getLastDiscoveredServer. udpReceive also arms a timer that ends the
 * discovery window after TIME_OUT. multicastReceive and Receive read directly with a blocking
 * receive and a timeout, and close disposes only the sending socket.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using System.Collections.Generic;

namespace com.hp.autopassn.common.communicator
{
	public class Communicator
	{
		private static Logger LOG = Logger.getLogger(typeof(Communicator).FullName);
	    /// <summary>
	    /// Each Recieve call replaces this with a new unsignalled event; because the field is
	    /// static, every instance shares it.
	    /// </summary>
	    public static ManualResetEvent autoDiscoveryEvent = null;
		private string m_sendindMulticastAddress;
		private string m_receivingMulticastAddress;
		private static readonly string CLASS;
		/// <summary>
		/// 65536 bytes is more than the largest possible UDP payload, so the buffer never truncates
		/// a datagram.
		/// </summary>
		private int BUFFER_LIMIT = 65536;
		/// <summary>
		/// Length in milliseconds of the discovery window that setDiscoveryFlag arms; it does not
		/// depend on any timeout a caller passes.
		/// </summary>
		private int TIME_OUT = 5000;

		/// <summary>
		/// Carries the socket, buffer and event from BeginReceiveFrom to ReceiveCallback; one
		/// instance and its buffer are reused for every datagram in the chain.
		/// </summary>
		public class StateObject 
		{
			public Socket workSocket;
			public int BufferSize = 65536;
			public Byte[] buffer;
			public ManualResetEvent resetEve;

			public StateObject(ManualResetEvent argEve)
			{
				buffer = new Byte[BufferSize];
				this.resetEve = argEve;
			}
		}

		private int m_receivingPort = 0;
		private int m_sendingPortNumber = 0;
		private IPAddress m_sendingGroup;
		private IPAddress m_receivingGroup;
		private Socket m_sendingSocket = null;
		private Socket m_receivingSocket = null;
		/// <summary>
		/// ReceiveCallback fills this queue on I/O threads and getLastDiscoveredServer empties it;
		/// 50 is only the initial capacity, not a limit.
		/// </summary>
		private Queue<string> m_respondedServers = null;
		/// <summary>
		/// An IPv4 socket that exists from construction and is used by udpReceive, so the
		/// asynchronous receive path handles only IPv4 groups.
		/// </summary>
		private Socket UDPSocket=new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
        
        static int cou = 0;
        
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		/// <summary>
		/// Starts as true, so isDiscovering reports true even before udpReceive runs; only the
		/// timer or setDiscovery sets it to false.
		/// </summary>
		private bool discoverStarted = true;

		/// <summary>
		/// Sets only the sending address; both ports stay 0 and the receiving address stays null.
		/// </summary>
		public Communicator (string multiCastAddress)
		{
			this.m_sendindMulticastAddress = multiCastAddress;
			m_respondedServers = new Queue<string>(50);
		}

		public Communicator(string argSendingMulticastAddress, string argReceivingMulticastAddress,
			int argSendingPortNumber, int argReceivingPortNumber )
		{
			m_sendindMulticastAddress = argSendingMulticastAddress;
			m_receivingMulticastAddress = argReceivingMulticastAddress;
			m_sendingPortNumber = argSendingPortNumber;
			m_receivingPort = argReceivingPortNumber;
			m_respondedServers = new Queue<string>(50);
		}
		
		public int discoveredServers()
		{
		    return m_respondedServers.Count;
		}

		/// <summary>
		/// Returns the oldest queued response, or null when none is queued. The catch returns null
		/// when Dequeue throws because the queue was emptied between the check and the call.
		/// </summary>
		public string getLastDiscoveredServer()
		{
			try 
			{
				string message = null;
				if ( m_respondedServers.Count != 0 )
				{
					message = m_respondedServers.Dequeue();
					
				}
			    return message;

			}
			catch (System.InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>
		/// The socket is created on the first call and reused until close sets it to null. Returns
		/// true once SendTo completes; socket and IO errors are logged and give false, while a
		/// malformed address throws FormatException to the caller.
		/// </summary>
		public virtual bool multicastSend(string argMessage)		
		{
			bool returnFlag = false;
			IPEndPoint ipEp = null;
			try
			{
				if ( m_sendingSocket == null )
				{
					IPAddress testAddr = IPAddress.Parse(m_sendindMulticastAddress);
					if ( (testAddr).AddressFamily == AddressFamily.InterNetworkV6 )
					{
						m_sendingSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
					}
					else
					{
						m_sendingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
					}
					m_sendingGroup = IPAddress.Parse(m_sendindMulticastAddress);
				}
				ipEp = new IPEndPoint(m_sendingGroup, m_sendingPortNumber);
				byte [] sendingDatagram = Encoding.UTF8.GetBytes(argMessage);
                
				int n = m_sendingSocket.SendTo(sendingDatagram, sendingDatagram.Length, SocketFlags.None, ipEp);
				returnFlag = true;
			}
			catch (System.Net.Sockets.SocketException sockException)
			{
				LOG.error( sockException.Source + "." + sockException.TargetSite, sockException.GetType().Name, sockException );
			}
			catch (IOException ioException)
			{
				LOG.error( ioException.Source + "." + ioException.TargetSite, ioException.GetType().Name, ioException );
			}
			return returnFlag;
		}
		
		public bool isDiscovering()
		{
		    return discoverStarted;
		}
		
		/// <summary>
		/// Ends the discovery window at once, which stops a caller's loop that waits on
		/// isDiscovering.
		/// </summary>
		public virtual void setDiscovery(Object stateInfo)
		{
		
		    discoverStarted = false;
		}
		
		/// <summary>
		/// Binds UDPSocket to all local addresses on the receiving port with address reuse, joins
		/// the receiving group on this host's first IPv4 address and starts the receive chain. Any
		/// exception in these steps is swallowed, but the timer is armed anyway, so the discovery
		/// window still closes after TIME_OUT.
		/// </summary>
		public void udpReceive() 
		{
		    try
		    {	discoverStarted =true;
                m_receivingGroup = IPAddress.Parse(m_receivingMulticastAddress);
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, m_receivingPort); 
                UDPSocket.SetSocketOption(SocketOptionLevel.Udp, SocketOptionName.Debug,1);
		    	UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress,1);
                
                UDPSocket.Bind(endPoint);
				
		    	// A time-to-live of 0 keeps any multicast sent from this socket on the local host.
		    	UDPSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive,0);
				UDPSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(m_receivingGroup, getSystemIP(false)));
				Recieve();
            }
	    	catch (Exception)
	    	{
	    	}
	    ThreadPool.QueueUserWorkItem( new WaitCallback(setDiscoveryFlag), null );
		}

		/// <summary>
		/// Timer handler: ends the window and stops the timer so that it fires only once.
		/// </summary>
		public virtual void setDiscoveryTimer(object obj, ElapsedEventArgs e)
		{
			discoverStarted = false;
			aTimer.Stop();
		}
		System.Timers.Timer aTimer = null;
		
		/// <summary>
		/// Runs on a thread-pool thread, so the window starts when this runs, shortly after
		/// udpReceive returns.
		/// </summary>
		void setDiscoveryFlag(Object o)
		{
			aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new ElapsedEventHandler(setDiscoveryTimer);
            aTimer.Interval = TIME_OUT;
            aTimer.Enabled = true;
            
		}
		
		
		private void Recieve() 
		{
		
		    try
		    {
		        autoDiscoveryEvent = new ManualResetEvent(false);
                IPEndPoint ReceivingIpEndPoint = new IPEndPoint(IPAddress.Any, m_receivingPort); 
				EndPoint  Remote = (EndPoint)ReceivingIpEndPoint; 
				StateObject so = new StateObject(autoDiscoveryEvent);
				so.workSocket = UDPSocket;
                AsyncCallback recv = new AsyncCallback(ReceiveCallback);

                // Starts the first asynchronous receive; ReceiveCallback re-arms it after each
                // datagram, so receiving continues for as long as the receives succeed.
                UDPSocket.BeginReceiveFrom(so.buffer, 0, so.BufferSize, SocketFlags.None, ref Remote, recv, so);
                
		    }	
		    catch (Exception se)
		    {
				Console.WriteLine(se.ToString());
			
		    }
		}
		
		private void ReceiveCallback(IAsyncResult ar)
		{
		    IPEndPoint ReceivingIpEndPoint=new IPEndPoint(IPAddress.Any, m_receivingPort); 
			EndPoint remote = (EndPoint) ReceivingIpEndPoint;
			StateObject so = (StateObject)ar.AsyncState;
		    ManualResetEvent are = so.resetEve;
            
			Socket sock = so.workSocket;
			// Gives the byte count of this datagram. Only that many bytes of the shared buffer are
			// decoded, so bytes left over from a longer earlier datagram are ignored.
			int numberOfBytesReceived = sock.EndReceiveFrom(ar, ref remote);
			
			// The datagram is decoded before the receive is re-armed below, because the next
			// datagram is written into the same buffer.
			m_respondedServers.Enqueue(Encoding.UTF8.GetString(so.buffer, 0, numberOfBytesReceived));
			LOG.info("Communicator:ReceiveCallback()", MESSAGES.getFormattedMessage( "info.enqueuing.license.server", Encoding.UTF8.GetString(so.buffer, 0, numberOfBytesReceived) ));

		    AsyncCallback recv = new AsyncCallback(ReceiveCallback);
            IAsyncResult iar = sock.BeginReceiveFrom(so.buffer, 0, so.BufferSize, SocketFlags.None, ref remote, recv, so);
		}

		/// <summary>
		/// Collects responses synchronously. Each pass opens a new socket bound to this host's
		/// address on the receiving port, joins the group and waits argTimeOut ms for one datagram
		/// (0 or negative means no limit). Responses are joined with "#", so "abc" then "def"
		/// followed by a timeout return "abc#def#". The loop ends on a receive error such as the
		/// timeout, on a datagram of 1 byte or less, or when setup throws, because noOfBytesRead
		/// then stays 1.
		/// </summary>
		public StringBuilder multicastReceive( int argTimeOut )
		{
			byte[] receivingDatagram = new byte[BUFFER_LIMIT];
			StringBuilder sbRespondedServers = new StringBuilder();
			EndPoint remoteEp = null;
			IPEndPoint localEndPoint = null;
			IPAddress testAddr = null;
			int noOfBytesRead = 1;

			while(true)
			{
				Socket receivingSocket = null;
				try 
				{				
					testAddr = IPAddress.Parse(m_receivingMulticastAddress);
					if ( receivingSocket == null )
					{
						if ( (testAddr).AddressFamily == AddressFamily.InterNetworkV6 )
						{
							receivingSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
							localEndPoint = new IPEndPoint(getSystemIP(true), m_receivingPort);	
						}
						else
						{
							receivingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,  ProtocolType.Udp);
							localEndPoint = new IPEndPoint(getSystemIP(false), m_receivingPort);
						}
					}
					receivingSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
					remoteEp = localEndPoint;
					try
					{
						if(receivingSocket != null)
						{
							if(!receivingSocket.IsBound)
							{
								receivingSocket.Bind(localEndPoint);
							}
						}
					}
					catch (System.Exception)
					{
					}
					m_receivingGroup = IPAddress.Parse(m_receivingMulticastAddress);
					if ( testAddr.AddressFamily == AddressFamily.InterNetworkV6 )
					{
						// For IPv6 the interface index comes from an option built from the group
						// alone, so the membership uses that option's default interface.
						IPv6MulticastOption opt = new IPv6MulticastOption(testAddr);
						IPAddress groupIP = opt.Group;
						long localInterface = opt.InterfaceIndex;
						receivingSocket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(groupIP,localInterface));
					}
					else
					{
						receivingSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(m_receivingGroup, getSystemIP(false)));	
					}
					if ( argTimeOut >= 0 )
					{
						receivingSocket.ReceiveTimeout = argTimeOut;
					}
					
					try
					{
						noOfBytesRead = receivingSocket.Receive(receivingDatagram, receivingDatagram.Length, SocketFlags.None);
					}
					catch(System.Net.Sockets.SocketException)
					{
						break;
					}

					sbRespondedServers.Append( Encoding.UTF8.GetString(receivingDatagram, 0, noOfBytesRead) );
					sbRespondedServers.Append("#");

					cou++;
                }
				catch ( System.Net.Sockets.SocketException ex )
				{
					LOG.debug( ex.TargetSite.ToString().ToString(), ex.GetType().Name, ex);
                    LOG.info( "Communicator.multicastReceive()", "Could not run auto-discovery properly. This may affect License Server Client or Connector Client");
				}
				catch ( Exception ex )
				{
					LOG.error( ex.TargetSite.ToString().ToString(), ex.Message, ex );	
				}
				finally
				{
					if ( receivingSocket != null )
					{
						receivingSocket.Close();
					}
				}
				if ( noOfBytesRead <= 1 )
				{
					break; 
				}
				noOfBytesRead = 1;
				// Each pass closes its socket, so datagrams that arrive during this 500 ms pause
				// are not received by this method.
				Thread.Sleep( 500 );
			}
			return sbRespondedServers;
		}

		/// <summary>
		/// Reads one datagram with a timeout on m_receivingSocket, which is created and bound once
		/// and kept across calls. Returns the decoded text, or an empty string when the receive
		/// fails, times out or setup throws. A bind failure is only printed to the console, and the
		/// receive is still attempted.
		/// </summary>
		public string Receive(int argTimeOut)
		{
			byte[] receivingDatagram = new byte[BUFFER_LIMIT];
			string strResp = "";
			EndPoint remoteEp = null;
			IPEndPoint localEndPoint = null;
			IPAddress testAddr = null;
			int noOfBytesRead = 1;
			try 
			{
				testAddr = IPAddress.Parse(m_receivingMulticastAddress);
				if ( m_receivingSocket == null )
				{
					if ( (testAddr).AddressFamily == AddressFamily.InterNetworkV6 )
					{
						m_receivingSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
						localEndPoint = new IPEndPoint(getSystemIP(true), m_receivingPort);	
					}
					else
					{
						m_receivingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,  ProtocolType.Udp);
						localEndPoint = new IPEndPoint(getSystemIP(false), m_receivingPort);
					}
				}
				m_receivingSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				remoteEp = localEndPoint;
				try
				{
					if(m_receivingSocket != null)
					{
						if(!m_receivingSocket.IsBound)
						{
							m_receivingSocket.Bind(localEndPoint);
						}
					}
				}
				catch (Exception e1)
				{
					Console.WriteLine("Exc 1111" + e1.Message + e1.StackTrace);
				}
				m_receivingGroup = IPAddress.Parse(m_receivingMulticastAddress);
				if ( argTimeOut >= 0 )
				{
					m_receivingSocket.ReceiveTimeout = argTimeOut;
				}
				
				#region multicast
				try
				{

					Console.WriteLine("Receiving .....");
					MYUDP muudp = new MYUDP(m_receivingSocket, localEndPoint);
					noOfBytesRead = m_receivingSocket.Receive(receivingDatagram, 0, receivingDatagram.Length, SocketFlags.None);
					// Adds a 500 ms wait after a successful receive before the text is returned.
					System.Threading.Thread.Sleep(500);
					Console.WriteLine("Received .....");
				}
				catch(SocketException sore)
				{
					Console.WriteLine("Exc 2 : " + sore.ErrorCode + " : " + sore.Message);
					noOfBytesRead = 0;
				}
				strResp = Encoding.UTF8.GetString(receivingDatagram, 0, noOfBytesRead);
				#endregion
            }
			catch (System.Net.Sockets.SocketException SockEx)
			{
				LOG.error(SockEx.Source + "." + SockEx.TargetSite, SockEx.GetType().Name, SockEx );
			}
			catch (System.Exception exceptionOccured)
			{
				LOG.info(exceptionOccured.TargetSite.ToString(), exceptionOccured.Message);
			}
			return strResp;
		}

		private void RCallBack(IAsyncResult ar)
		{
			try
			{
				System.Net.Sockets.Socket cc = ((MYUDP)ar.AsyncState).ss;
				System.Net.IPEndPoint ipc = ((MYUDP)ar.AsyncState).ip;
				System.Net.Sockets.SocketError soe;
				
				int ix = cc.EndReceive(ar, out soe);
				Console.WriteLine("RCVD " + ix);
				Console.WriteLine("errcode "+ soe);
			}
			catch (System.Exception e)
			{
				LOG.info(e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// Resolves this host's name and returns the first address of the requested family in the
		/// order DNS gives, or null when there is none. The receive methods use the result as their
		/// bind address and multicast interface.
		/// </summary>
		public static IPAddress getSystemIP(bool argIPV6)
		{
			IPHostEntry  hostIP;
			IPAddress returnAdd = null;
			hostIP = Dns.GetHostEntry( Dns.GetHostName() );
			foreach ( IPAddress ipaddress in hostIP.AddressList ) 
			{
				if ( argIPV6 )
				{
					if ( ipaddress.AddressFamily == AddressFamily.InterNetworkV6 )
					{
						return ipaddress;
					}
				}
				else
				{
					if ( ipaddress.AddressFamily == AddressFamily.InterNetwork )
					{
						return ipaddress;
					}
				}
			}

			return returnAdd;
		}

		/// <summary>
		/// Only the sending socket is closed; UDPSocket and m_receivingSocket stay open. Setting
		/// the field to null lets multicastSend open a new socket later.
		/// </summary>
		public virtual void close()
		{
			try
			{
				if (m_sendingSocket != null)
				{
					m_sendingSocket.Close();
				}

			}
			catch (IOException ioException)
			{
				LOG.error(ioException.TargetSite.ToString(), MESSAGES.getMessage("error.unable.to.close.communicator"), ioException);
			}
			m_sendingSocket = null;
		}
		
		private class MYUDP
		{
			public Socket ss;
			public IPEndPoint ip;
			
			public MYUDP(Socket argSocket, IPEndPoint argIP)
			{
				this.ss = argSocket;
				this.ip = argIP;
			}
		}
	}
}
