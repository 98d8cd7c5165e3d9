/*
 * Runs one multicast discovery round and reports the license servers and usage hubs that respond
 * to the registered listeners. discover builds a Communicator and calls listen, which tells
 * listeners that discovery has started and hands the Communicator to multicastDiscovery on a
 * thread-pool thread; the caller's thread then multicasts the request. The background thread
 * starts the receiver, polls the response queue every 200 ms until the Communicator's discovery
 * window closes, and then drains the rest. notifyListeners parses each response by its prefix and
 * passes it to every listener. At the end each listener gets discoveryEnd and is unregistered, so
 * listeners must register again for every round.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace com.hp.autopassn.common.communicator
{
	using com.hp.autopassn.services.logger;	
	using com.hp.autopassn.bean;	
	using com.hp.autopassn.common.message;	
	using com.hp.autopassn.exception.core;	
		
	public class AutoDiscoverClient
	{
		/// <summary>
		/// Listeners for the current round; notifyEnd empties this list after every round.
		/// </summary>
		private volatile List<DiscoverListener> m_listenerList = new List<DiscoverListener>();

		private static Logger log = Logger.getLogger(typeof(AutoDiscoverClient).FullName);
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
		private HashSet<string> alreadyNotified = new HashSet<string>();
		
		private string m_multiCastAddress;
		/// <summary>
		/// These two collector objects live as long as the client and build up across rounds; every
		/// parsed server is added to them, and the same object is handed to every listener.
		/// </summary>
		private DiscoveredLicenseServer m_DiscoveredLicenseServer = new DiscoveredLicenseServer();
		/// <summary>
		/// These hold the last parsed server of each kind and are shared by all listeners and
		/// rounds.
		/// </summary>
		private LicenseServer m_LicenseServer = null;
		private DiscoveredUsageHUBServer m_DiscoveredUsageHUBServer = new DiscoveredUsageHUBServer();
		private UsageHUBServer m_usageHubServer = null;
		private int m_serverPortNumber;
		private int m_clientPortNumber;

		
		private Thread m_thread = null;
		
		public AutoDiscoverClient( string argMultiCastAddress, int argServerPort, int argClientPort )
		{
			this.m_multiCastAddress = argMultiCastAddress;
			this.m_serverPortNumber = argServerPort;
			this.m_clientPortNumber = argClientPort;
		}
		
		/// <summary>
		/// The client port is where replies arrive and defaults to 6555; the one-argument
		/// constructor below also defaults the server port, where requests go, to 6770.
		/// </summary>
		public AutoDiscoverClient( string argMultiCastAddress, int argServerPort ) : this( argMultiCastAddress, argServerPort, 6555 )
		{
		
		}
		
		public AutoDiscoverClient( string argMultiCastAddress ) : this( argMultiCastAddress, 6770 )
		{
		}
			
		public virtual void register( DiscoverListener argMessageListener )
		{
			m_listenerList.Add( argMessageListener );
		}

		public virtual void unregister( DiscoverListener argMessageListener )
		{
			m_listenerList.Remove( argMessageListener );
		}
		
		/// <summary>
		/// The message is parsed again for each listener, so with three listeners one server string
		/// is parsed three times. Only the text before the first comma is used, with its prefix
		/// removed: "APLS 8.0abc,def" yields "abc". A message that matches neither prefix reaches
		/// no listener.
		/// </summary>
		private void notifyListeners( string argMessage )
		{
			foreach( DiscoverListener listener in m_listenerList )
			{
				log.debug( "notifyListeners", MESSAGES.getFormattedMessage( "info.notify.listener.about.license.server", argMessage ) );
				string strLsInfo = null;
				if ( argMessage.StartsWith( "APLS 8.0" ) )
				{
					strLsInfo = argMessage.Split( ',' )[0].Replace( "APLS 8.0", "" );
					try
					{
						m_LicenseServer = LicenseServer.getInstanceFromString( strLsInfo, false );
					}
					catch ( InvalidLicenseServer invalidLicenseServer )
					{
						// A parse failure is only logged; the lines below still record and report
						// m_LicenseServer, which then holds the previous value or null.
						log.error( "AutoDiscoverClient.notify --->", " - invalid license server - ", invalidLicenseServer );
					}

					m_DiscoveredLicenseServer.setLicenseServer( m_LicenseServer );
					listener.discovered( m_DiscoveredLicenseServer, m_LicenseServer );
				}

				if(argMessage.StartsWith("USAGE_HUB"))
				{
					strLsInfo = argMessage.Split(',')[0].Replace("USAGE_HUB", "");
					try
					{
						m_usageHubServer = UsageHUBServer.getInstanceFromString(strLsInfo);
					}
					catch (InvalidUsageHubServer invalidUsageHubServer)
					{
						log.error("AutoDiscoverClient.notify --->", " - invalid UsageHub server - ", invalidUsageHubServer);
					}

					// The usage-hub set ignores duplicates, so the listener receives all distinct
					// hubs found so far, not just the new one.
					m_DiscoveredUsageHUBServer.setUsageHubServerSet(m_usageHubServer);
					listener.discovered(m_DiscoveredUsageHUBServer, m_usageHubServer);
				}
			}
		}
		
		/// <summary>
		/// Called from discover before any request is sent, so receiving is queued first; the
		/// MultiCast wrapper is needed because WaitCallback takes a single object.
		/// </summary>
		private void listen( Communicator argComm, int argTimeOut )
		{
			this.notifyStart();
			MultiCast m1 = new MultiCast(argComm, argTimeOut);


			ThreadPool.QueueUserWorkItem(new WaitCallback(multicastDiscovery), m1);
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. udpReceive binds the socket, starts asynchronous receiving
		/// and arms the Communicator's 5000 ms timer, which makes isDiscovering false.
		/// </summary>
		public void multicastDiscovery(Object o)
		{
		    try
		    {
                MultiCast mobj = (MultiCast)o;
                Communicator argComm = mobj.m_Comm;
                argComm.udpReceive();
                string mess;
                while (argComm.isDiscovering())
                {
                    mess = argComm.getLastDiscoveredServer();
                    if (mess != null)
                    {
                        notifyListeners(mess);
                    }
                    // A 5000 ms window allows about 25 polls, and each poll takes at most one
                    // response, so a burst of replies can still be queued for the loop below.
                    Thread.Sleep(200);
                }

                // The count is read once, so responses that arrive during the drain loop stay in
                // the queue.
                int discoveredCount = argComm.discoveredServers();
                string count = MESSAGES.getFormattedMessage("info.discover.count.after.fist.notify", discoveredCount);
                log.info("AutoDiscoverClient:multicastDiscovery", count);
                if (discoveredCount != 0)
                {
                    for (int i = 0; i < discoveredCount; i++)
                    {
                        mess = argComm.getLastDiscoveredServer();

                        if (mess != null)
                        {
                            mess = mess.Split(',')[0].Replace("APLS 8.0", "");
                            notifyListeners(mess);
                        }
                    }
                }
		    }
		    catch (System.Net.Sockets.SocketException ex)
		    {
				log.debug("AutoDiscoverClient.listen() --->", " - SocketTimeoutException - ", ex );
                log.info( "multicastDiscovery() --->", "Could not run auto-discovery properly. This may affect License Server Client or Connector Client" );
		    }
		    // Reached after the loops or after a SocketException; notifyEnd then clears the
		    // listener list.
		    this.notifyEnd();
		}
		
		private void notifyEnd()
		{
			// Iterates over a copy because unregister removes entries from m_listenerList, which
			// would break iteration over the live list.
			List<DiscoverListener> temptListeners = new List<DiscoverListener>();
			temptListeners.AddRange(m_listenerList);
			
			for( int i = 0; i < temptListeners.Count; i++ )
			{
				temptListeners[i].discoveryEnd();
				unregister( temptListeners[i] );
			}
				
		}
		private void notifyStart()
		{
			foreach( DiscoverListener listener in m_listenerList )
			{
				listener.discoveryStart();
			}
		}
		
		/// <summary>
		/// Sends the request once.
		/// </summary>
		public virtual void discover( string argMessage, int argTimeOut )
		{
			discover( argMessage, argTimeOut, 1 );
		}
		
		public virtual void discover( string argMessage, int argTimeOut, int argMessageResendCount )
		{
			Communicator comm = null;
			try
			{
				IPAddress localAddr;
				string strMessage;

				try
				{
					localAddr = IPAddress.Parse( m_multiCastAddress );
					// When the two ports are equal no Communicator is made, and nothing is
					// listened for or sent.
					if(m_serverPortNumber != m_clientPortNumber)
					{
						comm = new Communicator( m_multiCastAddress, m_multiCastAddress, m_serverPortNumber, m_clientPortNumber );	
					}
					
					if( comm != null )
					{	
						// A timeout of zero or less is replaced by 5000 ms before listen is
						// called.
						if( argTimeOut <= 0 )
						{
							argTimeOut = 5000;
						
							strMessage = MESSAGES.getMessage( "info.default.time.for.auto.discovery" );
							log.debug( "AutoDiscoverClient.discover() --->", strMessage );
						}

						listen( comm, argTimeOut );
						
						if( argMessage != null )
						{
							bool flag;
							// The two request prefixes differ ("APC 8.0" contains a space), so a
							// message takes at most one branch; any other message starts listening
							// but sends nothing.
							if( argMessage.StartsWith( "APC 8.0" ) )  // For License Server
                            {
								flag = false;
								// Sends argMessageResendCount datagrams 50 ms apart, and flag
								// keeps only the result of the last send; a count of 0 or less
								// sends nothing in this branch.
								for( int i = 0; i < argMessageResendCount; i++ )
								{
									flag = comm.multicastSend( argMessage );
									try
									{
										Thread.Sleep(50);
									} 
									catch (ThreadInterruptedException)
									{
										//interrupted_, ok.
									}
								}	
							}
							else if ( argMessage.StartsWith( "APC8.0~USAGE_HUB" ) )  // For UsageHUB
							{
								flag = false;
								if ( argMessageResendCount > 0 )
								{
									for( int i = 0; i < argMessageResendCount; i++ )
									{
										flag = comm.multicastSend( argMessage );
										try
										{
											Thread.Sleep(50);
										} 
										catch (ThreadInterruptedException)
										{
											//interrupted_, ok.
										}
									}	
								}
								else
								{
									while( true )
									{
										flag = comm.multicastSend( argMessage );
										try
										{
											Thread.Sleep(50);
										} 
										catch (ThreadInterruptedException)
										{
											//interrupted_, ok.
										}
									}	
								}
							}
						}
					}
				}
				catch( System.Exception exception )
				{
					// Any failure in the block above, including a FormatException from
					// IPAddress.Parse for a bad multicast address, is logged and swallowed.
					strMessage = MESSAGES.getFormattedMessage( "excpetoin.unknown.error.occured", exception.TargetSite );
					log.error( "AutoDiscoverClient.discover() --->", strMessage, exception );
				}
			}
			finally
			{
				// close releases only the sending socket; the background thread keeps its own
				// receiving socket, so discovery continues after discover returns.
				if(comm!=null)
				{
					comm.close();
				}
			}
		}
		
		private bool isValidMessage( string argMessage )
		{
            if (argMessage.StartsWith("APLS 8.0") || argMessage.StartsWith("USAGE_HUB")) return true;
			else return false;
		}
		private class MultiCast
		{
			public Communicator m_Comm;
			public int m_TimeOut;
			
			public MultiCast(Communicator argComm, int argTimeOut)
			{
				m_Comm  = argComm;
				m_TimeOut = argTimeOut;
			}
		}
	}
}
