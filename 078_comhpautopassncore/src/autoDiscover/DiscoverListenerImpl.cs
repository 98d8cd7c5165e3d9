/*
 * Collects license servers reported during discovery and hands them to a consumer. Each report
 * goes through discoveredLS, which drops repeats, stamps times, marks version-incompatible
 * servers, and then adds the server to a full list and a queue unless it fails the client address
 * check. getLastDiscovered takes servers off that queue one at a time and waits up to a second for
 * a Pulse when the queue is empty. A volatile flag, set by either of two start/end method pairs,
 * tells callers whether discovery is running.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.communicator;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core;
using com.hp.autopassn.core.config;
using com.hp.autopassn.cp;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;

namespace com.hp.autopassn.core.autoDiscover
{
	public class DiscoverListenerImpl : DiscoverListener
	{
		/// <summary>
		/// Log using to log messages to the file
		/// </summary> 
        private static Logger LOG;
		
		/// <summary>
		/// Package that contains this class
		/// </summary>
		private static readonly Assembly PACKAGE = typeof(com.hp.autopassn.core.autoDiscover.DiscoverListenerImpl).Assembly;
		
		/// <summary>
		/// Name of this class
		/// </summary>
        private static readonly string CLASS = typeof(com.hp.autopassn.core.autoDiscover.DiscoverListenerImpl).FullName;

        /// <summary>
        /// The list of servers that were discovered
        /// </summary>
        private Queue<LicenseServer> m_discoveredList = new Queue<LicenseServer>(50);

        /// <summary>
        /// Volatile so a thread polling Discovering or isDiscoverings sees a change made on the
        /// discovery thread without a lock.
        /// </summary>
        private volatile bool isDiscovering = false;

	    /// <summary>
	    /// Holds every server ever reported, including those left out of the list and queue;
	    /// lookups use List.Contains.
	    /// </summary>
	    private List<LicenseServer> m_duplicatecheckSet = new List<LicenseServer>();

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Holds servers accepted for listing, in discovery order; getDiscoverList hands out this
        /// list itself.
        /// </summary>
        private List<LicenseServer> m_fullServerList = new List<LicenseServer>();

        private com.hp.autopassn.common.util.Version m_version = ConfigurationManager.getVersion();

	    static DiscoverListenerImpl()
	    {
            LOG = Logger.getLogger(com.hp.autopassn.core.autoDiscover.DiscoverListenerImpl.CLASS);
	    }

	    public DiscoverListenerImpl()
	    {
	    }

	    /// <summary>
	    /// Read once per instance; discoveredLS tests each server's communication protocol version
	    /// against these.
	    /// </summary>
	    private System.Collections.ObjectModel.ReadOnlyCollection<CommunicationProtocol> communicationProtocolList = CommunicationProtocolFactory.getPreferredCommunicationProtocols();

		public void discoveredLS(DiscoveredLicenseServer argDiscoveredLicenseServer, LicenseServer argLicenseServer)
        {
            if (!m_duplicatecheckSet.Contains(argLicenseServer))
            {
                // The server is recorded as seen before any processing, so if processing throws,
                // later reports of the same server are still ignored.
                m_duplicatecheckSet.Add(argLicenseServer);
                try
                {
                    LicenseServer l_licenseServer = argLicenseServer;
                    long l_discoveredTime = AutopassNDate.currentTimeMillis();
                    // Both times get the same millisecond stamp, so a new server looks freshly
                    // active and freshly polled.
                    l_licenseServer.LastActiveTime = l_discoveredTime;
                    l_licenseServer.LastPollTime = l_discoveredTime;

                    // The server counts as incompatible until some protocol accepts its version.
                    // With two protocols where only the second accepts, the loop clears the flag
                    // on the second and stops.
                    bool l_versionIncompatible = true;
                    foreach (CommunicationProtocol l_communicationProtocol in communicationProtocolList)
                    {
                        if (l_communicationProtocol.isCompatible(l_licenseServer.Version.CommunicationProtocolVersion))
                        {
                            l_versionIncompatible = false;
                            break;
                        }
                    }

                    if (l_versionIncompatible)
                    {
                        // The server is only marked here, not dropped; it can still be listed and
                        // queued below.
                        l_licenseServer.status = AutopassServer.Status.VERSION_INCOMPATIBLE;
                    }
                    // When this check returns true, the server stays in the seen set but is never
                    // listed or queued.
                    if (!common.util.ClientProperties.sameIPInThisClientIPAddressString(l_licenseServer.HostName))
                    {
                        m_fullServerList.Add(l_licenseServer);
                        m_discoveredList.Enqueue(l_licenseServer);
                    }
                    if (l_licenseServer != null)
                    {
                        LOG.info(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                 MESSAGES.getFormattedMessage("info.enqueuing.the.server", l_licenseServer.ToString()));
                    }
                    lock (m_discoveredList)
                    {
                        // Wakes one thread waiting in getLastDiscovered. This also happens when
                        // nothing was queued; that thread then finds the queue empty and returns
                        // null.
                        Monitor.Pulse(m_discoveredList);
                    }
                }
                catch (Exception e)
                {
                    LOG.error(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name,
                              MESSAGES.getMessage("exception.discovered.invalid.license.seerver") + e.ToString());
                }
            }
        }

        public void discoveryStart()
        {
            isDiscovering = true;
        }

        public void discoveryEnd()
        {
            isDiscovering = false;
        }

        public bool Discovering()
        {
            return isDiscovering;
        }

        public List<LicenseServer> getDiscoverList()
        {
            return m_fullServerList;
        }

        public LicenseServer getLastDiscovered()
        {
            LicenseServer l_LastLicser;
            try
            {
                // Queue.Dequeue throws InvalidOperationException on an empty queue, which leads
                // into the waiting path.
                l_LastLicser = m_discoveredList.Dequeue();
            }
            catch (Exception e)
            {
                LOG.info(e.Source + ":" + e.TargetSite, e.Message);
                l_LastLicser = null;
                if (l_LastLicser == null)
                {
                    lock (m_discoveredList)
                    {
                        // Waits at most 1000 ms for a Pulse from discoveredLS. If the retry is
                        // still empty the method returns null, so callers must treat null as
                        // meaning nothing discovered yet.
                        Monitor.Wait(m_discoveredList, 1000);
                        try
                        {
                            l_LastLicser = m_discoveredList.Dequeue();
                        }
                        catch (Exception)
                        {
                            l_LastLicser = null;
                        }
                    }

                }
            }

            return l_LastLicser;
        }

        public Queue<LicenseServer> getDiscoveredQueue()
        {
            // This is the live queue; dequeuing from it consumes servers that getLastDiscovered
            // would otherwise return.
            return m_discoveredList;
        }

        public void discovered(DiscoveredServer argArgDiscoveredServer, AutopassServer argArgServer)
        {
            // Any other pairing of discovered server and server is ignored without logging.
            if (argArgDiscoveredServer is DiscoveredLicenseServer && argArgServer is LicenseServer)
            {
                discoveredLS((DiscoveredLicenseServer)argArgDiscoveredServer, (LicenseServer)argArgServer);
            }
        }

		public void discoverStart()
        {
            isDiscovering = true;
        }

        public void discoverEnd()
        {
            isDiscovering = false;
        }

        public bool isDiscoverings()
        {
            return isDiscovering;
        }
	}
}
