/*
 * Holds the in-memory licences of one configuration group and hands out filtered copies of them.
 * addLicense stores or replaces licences, reports them to FloatingLicenseStatusManager and, for
 * server sync and checkout, raises feature events. getAllLicenses filters by password type and
 * asks the group's ClockTamper whether the clock went back: if so it adds the hidden clock-tamper
 * licence to the copy, otherwise it may refresh the stored access time. The server helpers turn
 * ServerLicense entries into LicenseServer objects, then match or deduplicate them by primary and
 * secondary host. m_licenses is guarded by lock(this); the per-licence ReaderWriterLockSlim map is
 * not.
 */
namespace com.hp.autopassn.core.license.server
{

	using System;

	using MessageImpl = com.hp.autopassn.common.message.MessageImpl;
	using MessageFactory = com.hp.autopassn.common.message.MessageFactory;
	using com.hp.autopassn.services.crypto;
	using ConfigurationBean = com.hp.autopassn.core.config.ConfigurationBean;
	using ConfigurationManager = com.hp.autopassn.core.config.ConfigurationManager;
	using Feature = com.hp.autopassn.core.Feature;
	using LicenseServerManager = com.hp.autopassn.core.autoDiscover.LicenseServerManager;
	using ClockTamper = com.hp.autopassn.core.license.ClockTamper;
	using EventType = com.hp.autopassn.core.events.EventType;
	using AutopassEventManager = com.hp.autopassn.core.events.AutopassEventManager;
	using FloatingLicenseStatusManager = com.hp.autopassn.core.notify.FloatingLicenseStatusManager;
	using Logger = com.hp.autopassn.services.logger.Logger;
	using LicenseServer = com.hp.autopassn.bean.LicenseServer;
	using AutopassNDate = com.hp.autopassn.util.AutopassNDate;

	public abstract class AbstractLicenseStore : LicenseStore
	{

		private static MessageImpl MESSAGES;
		private static Logger LOG;
		private static readonly string CLASS;

		/// <summary>
		/// Key passed to ConfigurationManager.getConfiguration to reach this group's bean,
		/// clock-tamper helper and licence server manager.
		/// </summary>
		public string m_autopassGroup;

		public abstract System.Collections.Generic.List<License> removeLicense(Feature argFeature, com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction argAction);

		public abstract bool checkIfLicenseExists(Feature argFeature);

		public abstract bool removeLicense(License argLicense, com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction argAction);

		public abstract bool removeLicense(System.Collections.Generic.List<License> argLicense, com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction argAction);

		public abstract bool checkIfLicenseExists(License argLicense);

		public abstract System.Collections.Generic.List<License> getAllLicenses(com.hp.autopassn.core.pdf.ProductDefinition argProductDefinition);

		public abstract bool replace(License argOldLicense, License argNewLicense);

		public abstract System.Collections.Generic.List<License> getLicense(Feature argFeature);


		static AbstractLicenseStore()
		{
			CLASS = typeof(AbstractLicenseStore).FullName;
			MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();
			LOG = com.hp.autopassn.services.logger.Logger.getLogger(CLASS);
		}
		/// <summary>
		/// Master list of stored licences; in this class it is read and changed only inside
		/// lock(this), and License.Equals decides when an incoming licence replaces a stored one.
		/// </summary>
		protected System.Collections.Generic.List<License> m_licenses = new System.Collections.Generic.List<License>();
		/// <summary>
		/// One lock per licence, found through License.Equals and GetHashCode; lockLicense creates
		/// entries and no method of this class removes them.
		/// </summary>
		protected System.Collections.Generic.Dictionary<License, System.Threading.ReaderWriterLockSlim> m_licenseLock = new System.Collections.Generic.Dictionary<License, System.Threading.ReaderWriterLockSlim>();

		public AbstractLicenseStore(string argAutopassGroup)
		{
			m_autopassGroup = argAutopassGroup;
		}

		/// <summary>
		/// Merges the given licences into the store under lock(this), notifies the status manager,
		/// then raises events outside the lock.
		/// </summary>
		public virtual void addLicense(System.Collections.Generic.List<License> argLicenseList, com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction argAction)
		{
			lock (this)
			{
				foreach (License license in argLicenseList)
				{

					if (!m_licenses.Contains(license))
					{
						m_licenses.Add(license);
					}
					else
					{
						// Removing before adding swaps the stored instance for the incoming equal
						// one and moves it to the end of the list.
						m_licenses.Remove(license);
						m_licenses.Add(license);
					}

					LOG.info("addLicense", "AbstractLicenseStore->m_licenses.count=" + m_licenses.Count);
				}

				// EMPTY is the action that suppresses the status notification; every other action
				// is passed on.
				if (!(argAction == com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction.EMPTY))
				{
					com.hp.autopassn.core.notify.FloatingLicenseStatusManager.notifyAddLicense(argLicenseList, argAction);
				}
			}

			// The bean is fetched after the store lock is released, so event listeners run without
			// holding the store.
			com.hp.autopassn.core.config.ConfigurationBean bean = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup);
			if (argAction == com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction.SERVER_SYNC || argAction == com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction.CHECKOUT)
			{
				if (argLicenseList != null && argLicenseList.Count > 0)
				{
					// Licences are grouped per feature, and one timestamp is shared by every event
					// raised in this call.
					System.Collections.Generic.IDictionary<com.hp.autopassn.core.Feature, System.Collections.Generic.List<License>> licFtListMap = com.hp.autopassn.core.license.LicenseUtility.computeFeatureLicenseListMap(argLicenseList);
					long timestamp = AutopassNDate.currentTimeMillis();

					foreach (System.Collections.Generic.KeyValuePair<com.hp.autopassn.core.Feature, System.Collections.Generic.List<License>> entry in licFtListMap)
					{
						com.hp.autopassn.core.Feature feature = entry.Key;
						System.Collections.Generic.List<License> licList = entry.Value;
						System.Collections.Generic.List<com.hp.autopassn.core.events.AutopassEventManager> managerList = bean.getAutopassEventManager(feature.FeatureID, feature.FeatureVersion);

						foreach (com.hp.autopassn.core.events.AutopassEventManager manager in managerList)
						{

							if (manager.isListeningTo(com.hp.autopassn.core.events.EventType.LICENSE_ADDED))
							{
								com.hp.autopassn.core.license.LicenseUtility.generateLicenseEvent(manager, com.hp.autopassn.core.events.EventType.LICENSE_ADDED, feature, licList, timestamp, m_autopassGroup);
							}

							// A manager listening to both event types receives both, each with the
							// same feature and licence list.
							if (manager.isListeningTo(com.hp.autopassn.core.events.EventType.FEATURE_DETECTED))
							{
								com.hp.autopassn.core.license.LicenseUtility.generateLicenseEvent(manager, com.hp.autopassn.core.events.EventType.FEATURE_DETECTED, feature, licList, timestamp, m_autopassGroup);
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Empties the store and returns the removed licences as a separate list.
		/// </summary>
		public System.Collections.Generic.List<License> removeAll(String argAction)
		{
			lock (this)
			{
				System.Collections.Generic.List<License> removed = new System.Collections.Generic.List<License>(m_licenses);
				m_licenses.Clear();

				// The action string only acts as a switch: any non-null value sends the
				// notification, always tagged REMOVE_ALL.
				if (argAction != null)
				{
					com.hp.autopassn.core.notify.FloatingLicenseStatusManager.notifyRemoveLicense(removed, com.hp.autopassn.core.notify.FloatingLicenseStatusManager.LicenseAction.REMOVE_ALL);
				}
				return removed;
			}
		}

		/// <summary>
		/// Returns a new list, so callers can change it without touching m_licenses.
		/// </summary>
		public System.Collections.Generic.List<License> getAllLicenses()
		{
			lock (this)
			{

				System.Collections.Generic.List<License> retList = new System.Collections.Generic.List<License>();
				foreach (License license in m_licenses)
				{
					// Only these password types are returned; licences of other types stay stored
					// but are hidden from callers.
					if (license.PasswordType == 101 || license.PasswordType == 401 || license.PasswordType == 501)
					{
						retList.Add(license);
					}
				}

				// Clock Tamper Feature
				com.hp.autopassn.core.license.ClockTamper clockTamper = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getClockTampering();

				// Compares current UTC ticks with the stored last access time; if none is stored,
				// or it cannot be decrypted, the current time is written and used, so the first
				// check finds no tampering.
				if (clockTamper.checkIfMachineIsClockTampered())
				{
					// Repeats the comparison and, with true, notifies the group's licence handler;
					// the hidden licence goes only into this returned copy, and only if no equal
					// licence is already there.
					if (clockTamper.checkIfExceedsGracePeriod(true))
					{
						clockTamper.addClockTamperLicense(retList);
					}
				}
				else
				{
					// This static flag is set once a product definition carrying the clock-tamper
					// feature has been checked; refreshing then keeps the stored time at the
					// latest normal access. Example: stored T, read at T+5 stores T+5; a clock
					// later set to T+2 gives T+2 < T+5, so tampering is reported.
					if (com.hp.autopassn.core.license.ClockTamper.isClockTamperingTracked)
					{
						clockTamper.updateLicenseStoreLastAccessTime(false);
					}
				}

				return retList;
			}
		}

		/// <summary>
		/// Keeps only server licences whose server matches the given one by primary or secondary
		/// host.
		/// </summary>
		public System.Collections.Generic.List<License> getAllLicenses(com.hp.autopassn.bean.LicenseServer argLicenseServer)
		{
			System.Collections.Generic.List<License> allLicenses = getAllLicenses();

			System.Collections.Generic.List<License> retList = new System.Collections.Generic.List<License>();

			com.hp.autopassn.bean.LicenseServer licenseServer = null;
			foreach (License lic in allLicenses)
			{
				if (lic is ServerLicense)
				{
					licenseServer = getLicenseServer((ServerLicense)lic);

					if (checkEquals(licenseServer, argLicenseServer))
					{
						retList.Add(lic);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// Matches two servers directly, then through secondary hosts. Example: primary A with
		/// secondary B against plain B fails the direct test; only the first server has
		/// secondaries, so B is compared with A's first secondary B, which matches.
		/// </summary>
		private bool checkEquals(com.hp.autopassn.bean.LicenseServer argLicenseServer1, com.hp.autopassn.bean.LicenseServer argLicenseServer2)
		{
			if (isValid(argLicenseServer1, argLicenseServer2))
			{
				return (true);
			}
			// With secondaries on both sides, the first server is tried against the second's first
			// secondary, then every secondary pair is compared.
			if ((argLicenseServer1.getSecondaryList() != null) && (argLicenseServer1.getSecondaryList().Count != 0) && (argLicenseServer2.getSecondaryList() != null) && (argLicenseServer2.getSecondaryList().Count != 0))
			{
				System.Collections.Generic.List<LicenseServer> sList1 = argLicenseServer1.getSecondaryList();
				System.Collections.Generic.List<LicenseServer> sList2 = argLicenseServer2.getSecondaryList();

				LicenseServer sServer = sList2[0];
				if (isValid(argLicenseServer1, sServer))
				{
					return (true);
				}

				foreach (LicenseServer li in sList1)
				{
					foreach (LicenseServer ls in sList2)
					{
						if (isValid(li, ls))
						{
							return (true);
						}
					}
				}
			}
			else if ((argLicenseServer2.getSecondaryList() != null) && (argLicenseServer2.getSecondaryList().Count != 0))
			{

				System.Collections.Generic.List<LicenseServer> list = argLicenseServer2.getSecondaryList();
				LicenseServer server = list[0];
				if (isValid(argLicenseServer1, server))
				{
					return (true);
				}
			}

			else if ((argLicenseServer1.getSecondaryList() != null) && (argLicenseServer1.getSecondaryList().Count != 0))
			{

				System.Collections.Generic.List<LicenseServer> list = argLicenseServer1.getSecondaryList();
				LicenseServer server = list[0];
				if (isValid(argLicenseServer2, server))
				{
					return (true);
				}
			}
			return (false);
		}

		/// <summary>
		/// Relies on LicenseServer.equals, not on C# Equals.
		/// </summary>
		private bool isValid(com.hp.autopassn.bean.LicenseServer argLicenseServer1, com.hp.autopassn.bean.LicenseServer argLicenseServer2)
		{

			return (argLicenseServer1.equals(argLicenseServer2));

		}

		/// <summary>
		/// Builds one LicenseServer per distinct host or host pair found among the server licences.
		/// </summary>
		private System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer> getLicenseServers(System.Collections.Generic.List<License> argLicenseList)
		{
			lock (this)
			{
				System.Collections.Hashtable licHash = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
				System.Collections.Generic.HashSet<string> allHost = new System.Collections.Generic.HashSet<string>();
				foreach (License lic in argLicenseList)
				{
					if (lic is ServerLicense)
					{
						com.hp.autopassn.bean.LicenseServer ls = getLicenseServer((ServerLicense)lic);
						string host1 = ls.ToString();
						System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer> seconList = ls.getSecondaryList();
						string host2 = null;
						allHost.Add(host1);
						if (seconList != null && seconList.Count != 0)
						{
							LicenseServer sServer = seconList[0];
							host2 = sServer.ToString();
							allHost.Add(host2);
						}
						if (host2 != null)
						{
							// Both concatenation orders are checked so that a pair seen in either
							// direction is stored once.
							string host12 = host1 + host2;
							string host21 = host2 + host1;
							// Example: A with secondary B is stored under "AB"; a later B with
							// secondary A gives "BA" and finds "AB" as host21, so the first server
							// object is kept.
							if (licHash.ContainsKey(host12) || licHash.ContainsKey(host21))
							{
								/*
								 * We detected ls->ls2 and ls2->ls already does exists in licHash
								 */
							}
							else
							{
								licHash.Add(host12, ls);
							}
						}
						else
						{
							// host1 was added to allHost just above, so this branch runs and
							// overwrites, leaving the last server seen for a host without a
							// secondary.
							if (allHost.Contains(host1))
							{
								licHash[host1] =ls;
							}
							else
							{
								licHash.Add(host1, ls);
							}
						}
					}
				}
				System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer> allLic = new System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer>();

                // The result follows Hashtable enumeration order, not the order of the licences.
                System.Collections.IEnumerator licHashValues = licHash.Values.GetEnumerator();
                while (licHashValues.MoveNext())
                    allLic.Add((LicenseServer)licHashValues.Current);

				return allLic;
			}
		}

		public System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer> getAllLicenseServer()
		{
			return (getLicenseServers(getAllLicenses()));
		}


		/// <summary>
		/// Builds the primary server from the licence's host, port and protocol, reusing the
		/// manager's known instance when one is equal.
		/// </summary>
		public com.hp.autopassn.bean.LicenseServer getLicenseServer(com.hp.autopassn.core.license.server.ServerLicense argServerLicense)
		{
			string protocol = argServerLicense.getServerProtocol();
			int port = argServerLicense.ServerPort;
			string hostName = argServerLicense.ServerHostName;
			string secondaryHostName = argServerLicense.getRedundantServerHostName();

			com.hp.autopassn.bean.LicenseServer ls = new LicenseServer(hostName, port, protocol);
			com.hp.autopassn.core.autoDiscover.LicenseServerManager licenseServerManager = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseServerManager();
			System.Collections.Generic.List<com.hp.autopassn.bean.LicenseServer> allAvailableLS = licenseServerManager.getLicenseServers();

			// IndexOf uses Equals; a found instance replaces the new one, so the secondary list
			// below is set on that manager-held object.
			int index = allAvailableLS.IndexOf(ls);
			if (index != -1)
			{
				ls = allAvailableLS[index];
			}
			// A secondary is added only when the name is present, not the text "null" in any case,
			// and not blank; it takes the primary's port and protocol.
			if ((secondaryHostName != null) && (!secondaryHostName.Equals("null", StringComparison.InvariantCultureIgnoreCase)) && (secondaryHostName.Trim().Length > 0))
			{
				LicenseServer secondaryLS = new LicenseServer(secondaryHostName, port, protocol);
				System.Collections.Generic.List<LicenseServer> sList = new System.Collections.Generic.List<LicenseServer>();
				sList.Add(secondaryLS);
				ls.setSecondaryList(sList);
			}

			return ls;
		}

		/// <summary>
		/// IsWriteLockHeld is true only for the thread that holds the write lock, so another
		/// thread's lock reads as unlocked here.
		/// </summary>
		public bool isLicenseLocked(com.hp.autopassn.core.license.License argLicense)
		{
			System.Threading.ReaderWriterLockSlim rw = null;
			m_licenseLock.TryGetValue(argLicense, out rw);
			if (rw != null && rw.IsWriteLockHeld)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Releases the write lock only when the calling thread holds it; a licence with no map
		/// entry is left as it is.
		/// </summary>
		public void unlockLicense(License argLicense)
		{
			if (m_licenseLock.ContainsKey(argLicense))
			{
				System.Threading.ReaderWriterLockSlim rw = null;
				m_licenseLock.TryGetValue(argLicense, out rw);

				if (rw != null && rw.IsWriteLockHeld)
				{
					try
					{
						rw.ExitWriteLock();
						m_licenseLock[argLicense] = rw;
					}
					catch (Exception)
					{
						rw = new System.Threading.ReaderWriterLockSlim();
						m_licenseLock.Add(argLicense, rw);
					}
				}
			}
		}

		/// <summary>
		/// Same per-thread release as unlockLicense, applied to each licence in turn.
		/// </summary>
		public void unlockLicenses(System.Collections.Generic.List<License> argLicenses)
		{
			foreach (License lic in argLicenses)
			{

				if (m_licenseLock.ContainsKey(lic))
				{
					System.Threading.ReaderWriterLockSlim rw = null;
					m_licenseLock.TryGetValue(lic, out rw);

					if (rw != null && rw.IsWriteLockHeld)
					{
						try
						{
							rw.ExitWriteLock();
							m_licenseLock[lic] = rw;
						}
						catch (Exception)
						{
							rw = new System.Threading.ReaderWriterLockSlim();
							m_licenseLock.Add(lic, rw);
						}
					}
				}
			}
		}

		/// <summary>
		/// The IsWriteLockHeld test stops the same thread from entering twice, which a default
		/// ReaderWriterLockSlim refuses; another thread holding the lock makes EnterWriteLock wait.
		/// </summary>
		public void lockLicense(License argLicense)
		{
			if (m_licenseLock.ContainsKey(argLicense))
			{
				System.Threading.ReaderWriterLockSlim rw = null;
				m_licenseLock.TryGetValue(argLicense, out rw);
				if (rw != null && rw.IsWriteLockHeld == false)
				{
					try
					{
						rw.EnterWriteLock();
						m_licenseLock[argLicense] = rw;
					}
					catch (Exception e)
					{
						LOG.error("lockLicense", e.ToString());
					}
				}
			}
			else
			{
				// First lock for this licence: the write lock is taken before the entry is added,
				// so the stored lock is already held by this thread.
				System.Threading.ReaderWriterLockSlim rw = new System.Threading.ReaderWriterLockSlim();
				try
				{
					rw.EnterWriteLock();
					m_licenseLock.Add(argLicense, rw);
				}
				catch (Exception e)
				{
					LOG.error("lockLicense", e.ToString());
				}
			}
		}
	}
}
