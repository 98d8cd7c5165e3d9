/*
 * Tracks and charges usage-based capacity for licensed features in daily cycles. An in-memory
 * per-feature consumption map sits in front of a persistent tracking store keyed by license ID.
 * consume validates the request, reads each explicit feature's capacity from the store and the
 * licenses, takes what it can from peak already recorded in the current cycle, and charges the
 * rest to individual license entries in the store, queuing events along the way. release and
 * releaseAllConsumptionMap only lower the held amounts in memory, while refreshVUDConsumptionMap
 * zeroes the map's cycle figures and resets every stored peak, queuing cycle-end events. Store
 * work runs between beginTransaction and endTransaction, and shared state is guarded by
 * lock(this); helpers called with shouldSynchronize false skip both and run inside the caller's
 * transaction.
 */
namespace com.hp.autopassn.core.vud
{
	using System;
	using com.hp.autopassn.common.message;
	using com.hp.autopassn.common.util;
	using com.hp.autopassn.core.config;
	using com.hp.autopassn.core.events;
	using com.hp.autopassn.core.license;
	using com.hp.autopassn.core.pdf;
	using com.hp.autopassn.core.pdf.helper;
	using com.hp.autopassn.core.trackingstore;
	using com.hp.autopassn.exception;
	using com.hp.autopassn.exception.core;
	using com.hp.autopassn.services.logger;
	using System.Collections.Generic;

	using System.Linq;
	using System.Threading;

	/// <summary>
	/// This class provides methods related with VUD consumption/release/tracking.
	/// </summary>
	public class VUDManager : VUDConsumptionRefresher
	{
		private static readonly System.Reflection.Assembly PACKAGE;
		private static readonly string CLASS;
		/// <summary>
		/// Message source used to look up log and exception text by key throughout the class.
		/// </summary>
		private static MessageImpl MESSAGES;

		private static Logger LOG;

		/// <summary>
		/// The time after which synchronization of VUD information between local VUD store and centralized VUD tracking store succeeds (in seconds). 
		/// </summary>
		private const int waitInSeconds = 2;

		/// <summary>
		/// default start minute of VUD cycle
		/// </summary>
		public const int DEFAULT_VUD_START_MIN = 0;

		/// <summary>
		/// VUD tracking store for a product context being managed by a manager object.
		/// </summary>
		private VUDTrackingStore theVUDTrackingStore;

		/// <summary>
		/// The mapping of features given by product context and set of VUD features available in that product context.
		/// </summary>
		private IDictionary<string, HashSet<Feature>> thePDFeatureMap;

		/// <summary>
		/// The consumption map containing currently known VUD tracking information about each feature.
		/// </summary>
		private IDictionary<Feature, VUDConsumptionInfo> consumptionMap;

		/// <summary>
		/// The refresher thread.
		/// </summary>
		private VUDCycleTracker theVUDCycleTracker;

		/// <summary>
		/// The lock for read-write operations on PD feature map.
		/// </summary>
		private ReaderWriterLockSlim thePDFeatureMapLock;

		/// <summary>
		/// key for VUD start minute.
		/// </summary>
		private readonly string vudStartMinuteKey;

		/// <summary>
		/// Start minute read from the store when the manager is built and handed to the cycle
		/// tracker; later changes go through the VUDStartMinute property, not this field.
		/// </summary>
		private int theVUDStartMinute;

		/// <summary>
		/// Group name used to fetch the configuration that supplies the license handler, license
		/// store and event managers at each lookup.
		/// </summary>
		private string m_autopassGroup;

		/// <summary>
		/// Resolves the assembly, type name, message source and logger once for all instances, so
		/// MESSAGES and LOG are ready before any constructor's error path uses them.
		/// </summary>
		static VUDManager()
		{
			PACKAGE = typeof(VUDManager).Assembly;
			PACKAGE = typeof(VUDManager).Assembly;
			CLASS = typeof(VUDManager).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

		/// <summary>
		/// Constructs a VUD manager object with the given VUD tracking store and autopass group.
		/// </summary>
		/// <param name="argVUDTrackingStore">
		///            the VUD tracking store </param>
		/// <param name="argAutopassGroup">
		///            the autopass group </param>
		public VUDManager(VUDTrackingStore argVUDTrackingStore, string argAutopassGroup)
		{
			// A null store leaves the maps, the feature-map lock and the cycle tracker unset, so
			// only members that test the store or tracker first behave normally.
			if (argVUDTrackingStore != null)
			{
				m_autopassGroup = argAutopassGroup;
				theVUDTrackingStore = argVUDTrackingStore;

				thePDFeatureMap = new Dictionary<string, HashSet<Feature>>();

				thePDFeatureMapLock = new ReaderWriterLockSlim();
				consumptionMap = new Dictionary<Feature, VUDConsumptionInfo>();
				try
				{
					// The store key for the start minute is produced by SignatureCalculator from a
					// fixed label; if signing fails, the constructor logs and throws
					// AutopassNException 8006.
					vudStartMinuteKey = SignatureCalculator.signature("VUDStartMinute");
				}
				catch (Exception)
				{
					string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("VUDManager.consume(...)", msg);
					throw new AutopassNException(8006, msg);
				}
				//init vud start minute

				theVUDStartMinute = VUDStartMinute;

				// The getter above runs while theVUDCycleTracker is still null, so if the store
				// has no start minute yet, the setter it calls writes the default without the
				// consumed-during-cycle check. The tracker is then built from that minute and a
				// reference to this manager.
				theVUDCycleTracker = new VUDCycleTracker(theVUDStartMinute, this);
			}
			else
			{
				// With no store the key is empty; store-reading members then throw
				// TrackingStoreAccessException 5811 through checkVUDTrackingStore, while release
				// and refreshVUDConsumptionMap do nothing.
				vudStartMinuteKey = "";
			}
		}

		/// <summary>
		/// The getter reads the store every time, so it reflects the stored value rather than
		/// theVUDStartMinute. The setter validates the range, refuses changes once the store was
		/// modified in the current cycle, resets the cycle's consumption and then persists the
		/// value.
		/// </summary>
		public virtual int VUDStartMinute
		{
			get
    		{
    			checkVUDTrackingStore();
				// The flag is cleared only after the read transaction has been ended, so finally
				// ends the transaction only when an exception left it open.
				bool doRollback = true;
				try
				{
    			    int startMinute = DEFAULT_VUD_START_MIN;

    			    theVUDTrackingStore.beginTransaction(MODE.READ);
    			    string startMinuteStr = theVUDTrackingStore.getVUDStartMinute(vudStartMinuteKey);
    			    theVUDTrackingStore.endTransaction();
					doRollback = false;

    			    // Example: stored "90" gives 90; stored "abc" gives 0 and stays in the store
    			    // as is; nothing stored gives 0, which is then written back through the
    			    // setter.
    			    if (startMinuteStr != null)
    			    {
    				try
    				{
    				    startMinute = int.Parse(startMinuteStr);
    				}
    				catch (FormatException)
    				{
    				    startMinute = DEFAULT_VUD_START_MIN;
    				}
    			    }
    			    else
    			    {
    				LOG.debug("VUDManager.getVUDStartMinute()", MESSAGES.getFormattedMessage("info.vud.start.minute.init", startMinute));

    				// Runs after the read transaction is closed because the setter opens its own
    				// WRITE transactions; this write also resets consumption through
    				// refreshVUDConsumptionMap.
    				VUDStartMinute = startMinute;
    			    }
    			    return startMinute;
				}
				finally
				{
					if (doRollback)
					{
						theVUDTrackingStore.endTransaction();
					}
				}
    		}
			set
			{
				// Valid minutes run from 0 through MINUTES_IN_DAY - 1. For example, if
				// MINUTES_IN_DAY is 1440, then 1439 passes, while 1440 or -1 throws
				// VUDCycleStartException 8012.
				if (value < 0 || value > Feature.MINUTES_IN_DAY - 1)
				{
					string msg = MESSAGES.getFormattedMessage("exception.vud.cycle.start.minute.out.of.range", value);
					LOG.error("VUDManager.setVUDStartMinute(...)", msg);
					throw new VUDCycleStartException(8012, msg);
				}
    
				if (theVUDTrackingStore != null)
				{
					// The manager lock serializes the change with consume and release, which lock
					// the same object, so no consumption slips in between the modification check
					// and the write.
					lock (this)
					{
							try
							{
    							theVUDTrackingStore.beginTransaction(MODE.WRITE);
    							// flag to check if operation is allowed
    							if (theVUDCycleTracker != null)
    							{
    							    // fetch last modification time of VUD store
    							    long lastModifiedTime = theVUDTrackingStore.getLastModifiedTime();
    
    							    // if VUD consumption has occurred during the current VUD cycle
    							    // then do not allow the change in VUD cycle start minute
    							    if (theVUDCycleTracker.isConsumedDuringCurrentCycle(lastModifiedTime))
    							    {
    								// Error 8013 leaves the stored minute and the tracker
    								// unchanged, and the finally block still ends the transaction.
    								string msg = MESSAGES.getMessage("exception.vud.cycle.start.minute.cannot.be.reset");
    								LOG.error("VUDManager.setVUDStartMinute(...)", msg);
    								throw new VUDCycleStartException(8013, msg);
    							    }
    							}
							}
							catch (TrackingStoreAccessException tsae)
							{
							    throw tsae;
							}
							finally
							{
								theVUDTrackingStore.endTransaction();
							}
    
							// Before the new minute is saved, the map's cycle figures and all
							// stored peaks are reset and cycle-end events are queued, so usage
							// from the old cycle is not carried into the new one.
							refreshVUDConsumptionMap();
    
							try
							{
    							theVUDTrackingStore.beginTransaction(MODE.WRITE);
    							// The minute is stored as its decimal string under the derived
    							// key, which the getter parses back with int.Parse.
    							theVUDTrackingStore.setVUDStartMinute(vudStartMinuteKey, Convert.ToString(value));
							}
							catch (TrackingStoreAccessException tsae)
							{
							    throw tsae;
							}
							finally
							{
								theVUDTrackingStore.endTransaction();
							}
							// The tracker is updated last, only after the store write succeeded;
							// during construction it is still null and is built from the value
							// afterwards.
							if (theVUDCycleTracker != null)
							{
								theVUDCycleTracker.VUDStartMinute = value;
							}
					}
				}
			}
		}

		/// <summary>
		/// Retrieves the VUD tracking information of the given license.
		/// </summary>
		/// <param name="license"> the license </param>
		/// <returns> the VUD tracking information
		/// @since 10.80 </returns>
		public virtual VUDTrackingInfo getVUDTrackingInfo(License license)
		{
			// Stays null when license is null or when the store holds no entry for the license ID.
			VUDTrackingInfo vudTrackingInfo = null;

			if (license != null)
			{
				VUDStoreElementValue vudStoreElementValue = null;

				string licenseSig = null;
				string vudInfo = null;

				try
				{
					licenseSig = license.LicenseID;

					vudInfo = getVUDInfo(licenseSig);

					if (vudInfo != null)
					{
						// An empty stored string is treated like a damaged entry: the store is
						// asked to refresh that key, and the refreshed text is parsed.
						if (vudInfo.Equals(""))
						{
							vudStoreElementValue = refreshAndGetVUDTrackingInfo(licenseSig);
						}
						else
						{
							vudStoreElementValue = new VUDStoreElementValue(licenseSig, vudInfo);
						}
						vudTrackingInfo = vudStoreElementValue.VUDTrackingInfo;
					}
				}
				catch (VUDStoreElementValueException)
				{
					// A stored value that fails to parse is refreshed in a WRITE transaction and
					// parsed once more; a second parse failure propagates out of this method from
					// refreshAndGetVUDTrackingInfo.
					vudStoreElementValue = refreshAndGetVUDTrackingInfo(licenseSig);
					vudTrackingInfo = vudStoreElementValue.VUDTrackingInfo;
				}
				catch (Exception)
				{
					// Any other exception from the try block is logged and replaced by
					// AutopassNException 8006.
					string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("VUDManager.consume(...)", msg);
					throw new AutopassNException(8006, msg);
				}
			}
			return vudTrackingInfo;
		}

		/// <summary>
		/// Refreshes the VUD tracking information corresponding to the given license signature, and gets the same.
		/// </summary>
		/// <param name="argLicSignature"> the signature of the license for which the VUD tracking information is required </param>
		/// <returns> the VUD tracking information
		/// @since 10.80 </returns>
		private VUDStoreElementValue refreshAndGetVUDTrackingInfo(string argLicSignature)
		{
			VUDStoreElementValue vudStoreElementValue = null;

			// The refresh runs under the manager lock in its own WRITE transaction; a null result
			// makes this method return null without parsing.
			string vudInfo = refreshAndGetVUDInfo(argLicSignature);

			if (vudInfo != null)
			{
				try
				{
					vudStoreElementValue = new VUDStoreElementValue(argLicSignature, vudInfo);
				}
				catch (VUDStoreElementValueException vudsee)
				{
					throw vudsee;
				}
				catch (Exception)
				{
					// Other failures while parsing become AutopassNException 8006, matching the
					// public caller.
					string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("VUDManager.consume(...)", msg);
					throw new AutopassNException(8006, msg);
				}
			}

			return vudStoreElementValue;
		}

		/// <summary>
		/// Reads one stored value by license ID under the manager lock in a READ transaction; a
		/// null ID returns null without touching the store, and a store failure propagates after
		/// endTransaction runs.
		/// </summary>
		private string getVUDInfo(string argLicSig)
		{
			checkVUDTrackingStore();

			string vudInfo = null;

			if (argLicSig != null)
			{
				lock (this)
				{
					try
					{
						theVUDTrackingStore.beginTransaction(MODE.READ);
					    vudInfo = theVUDTrackingStore.get(argLicSig);
					}
					catch (TrackingStoreAccessException tsae)
					{
						throw tsae;
					}
					finally
					{
						theVUDTrackingStore.endTransaction();
					}
				}
			}

			return vudInfo;
		}

		/// <summary>
		/// Asks the store to refresh the entry for one license ID and return it, using a WRITE
		/// transaction under the manager lock, unlike the plain read in getVUDInfo.
		/// </summary>
		private string refreshAndGetVUDInfo(string argLicSig)
		{
			checkVUDTrackingStore();

			string vudInfo = null;

				lock (this)
				{
					try
					{
						theVUDTrackingStore.beginTransaction(MODE.WRITE);
					    vudInfo = theVUDTrackingStore.refreshAndGet(argLicSig);
					}
					catch (TrackingStoreAccessException tsae)
					{
						throw tsae;
					}
					finally
					{
						theVUDTrackingStore.endTransaction();
					}
				}

			return vudInfo;
		}

		/// <summary>
		/// Checks if VUD consumption has occurred within VUD cycle during which the time of last consumption occurred, 
		/// in comparison to the current VUD cycle.
		/// </summary>
		/// <param name="timeOfLastConsumption">
		///            time of last consumption </param>
		/// <returns> true if the feature license can be consumed, false if the feature license cannot be consumed </returns>
		/// <exception cref="TrackingStoreAccessException">
		///             if VUD store is unavailable </exception>
		/// <exception cref="VUDStoreElementValueException"> if the VUD store value is malformed for the license </exception>
		/// <exception cref="VUDStoreKeyException"> if access of VUD store fails </exception>
		public virtual bool isConsumedDuringCurrentCycle(long timeOfLastConsumption)
		{
			// Without a cycle tracker, every time counts as outside the current cycle, so stored
			// peaks are left out when capacity is summed.
			if (theVUDCycleTracker != null)
			{
				return theVUDCycleTracker.isConsumedDuringCurrentCycle(timeOfLastConsumption);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Runs the VUD consumption algorithm.
		/// </summary>
		/// <param name="argProductContext">
		///            the context of the product </param>
		/// <param name="argConsumptionUnit">
		///            the consumption unit representing the one to be consumed </param>
		/// <returns> the consumed unit representing the result of consumption </returns>
		/// <exception cref="ConsumptionException">
		///             if error occurs during consumption </exception>
		/// <exception cref="LockException">
		///             if the lock attributes do not conform to that of the license being consumed </exception>
		/// <exception cref="ExpiredLicenseException">
		///             if the license being consumed is expired </exception>
		/// <exception cref="ConstraintViolatedException">
		///             if the license constraints mismatch </exception>
		/// <exception cref="VUDConsumptionException">
		///             if the VUD tracking store could not be found </exception>
		public virtual ConsumedUnit consume(string argProductContext, ConsumptionUnit argConsumptionUnit)
		{
			// Throws TrackingStoreAccessException 5811 when there is no store, so the availability
			// check below passes whenever it is reached, and a null result comes only from a null
			// consumption unit.
			checkVUDTrackingStore();

			ConsumedUnit cu = null;

			if (isVUDTrackingStoreAvailable())
			{
			    // Brings the tracker in line with the stored minute, which the getter reads fresh,
			    // before any cycle test below uses it.
			    if (theVUDCycleTracker.VUDStartMinute != VUDStartMinute)
			    {
				theVUDCycleTracker.VUDStartMinute = VUDStartMinute;
			    }

    			if (argConsumptionUnit != null)
    			{
    			    long capacityToConsume = argConsumptionUnit.CapacityLong;
    
    			    // A zero request returns a ConsumedUnit with no map and time 0, without
    			    // reading licenses or the store.
    			    if (capacityToConsume == 0L)
    			    {
    				return new ConsumedUnit(null, 0L, 0L);
    			    }
    			    License licenseToConsume = argConsumptionUnit.LicenseToConsume;
    
    			    // When a specific license is supplied, the request must also name a positive
    			    // feature ID and a non-empty version; otherwise it fails with
    			    // ConsumptionException 8089.
    			    if (licenseToConsume != null && (argConsumptionUnit.FeatureId <= 0 || (argConsumptionUnit.FeatureVersion == null) || (argConsumptionUnit.FeatureVersion.Length == 0)))
    			    {
    				string msg = MESSAGES.getMessage("exception.vud.license.specified.notsuppoted");
    				LOG.error("VUDManager.consume(...)", msg);
    				throw new ConsumptionException(8089, msg);
    			    }
    
    			    LicenseHandler lh = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
    			    Lock @lock = argConsumptionUnit.Lock;
    			    // Features enabled for this context, lock, feature ID and version form the
    			    // allowed set; an empty or null result leads to ConsumptionException 8015 in
    			    // the else branch below.
    			    IList<Feature> enabledFeatures = lh.getEnabledExplicitLicenses(argProductContext, @lock, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
    			    if ((enabledFeatures != null) && (enabledFeatures.Count != 0))
    			    {
    				List<Feature> explicitFeaturesToConsume = new List<Feature>(argConsumptionUnit.ExplicitFeatureList);
    				Dictionary<Feature, long> explicitFeaturesToDedupe = new Dictionary<Feature, long>();
    
    				// Only requested explicit features that are also enabled survive. For example,
    				// requesting A and B with only B enabled leaves B, while requesting only C
    				// raises 8005.
    				explicitFeaturesToConsume = explicitFeaturesToConsume.Intersect(enabledFeatures).ToList<Feature>();
    				if (explicitFeaturesToConsume.Count == 0)
    				{
    				    throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.vud.explicit.feature.list.invalid"));
    				}
    
    				// Per-call maps filled while reading capacity: license ID to license, and per
    				// feature each license's parsed store entry; consumeFromVUDStore reuses them
    				// so licenses are not read again when charging.
    				Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
    				IDictionary<Feature, IDictionary<string, VUDStoreElementValue>> featureLicSigVUDInfoMap = new Dictionary<Feature, IDictionary<string, VUDStoreElementValue>>();
    
    				// Consumption time is in UTC ticks; it is stored with the entries and compared
    				// by the cycle tracker.
    				long currentTime = DateTime.UtcNow.Ticks;
    
    				// Totals over all accepted features: store capacity still available, peak
    				// reached in the current cycle, and amount currently held.
    				long cachedCapacity = 0L;
    				long cachedPeakConsumption = 0L;
    				long currentConsumption = 0L;
    
    				// Explicit VUD features from the product definition for this context, cached
    				// in thePDFeatureMap; a missing or empty set raises 8014.
    				HashSet<Feature> featureSet = getFeatureSet(argProductContext);
    
    				if ((featureSet == null) || (featureSet.Count == 0))
    				{
    				    string msg = MESSAGES.getFormattedMessage("exception.no.vud.feature.in.pd.file", argProductContext);
    				    LOG.error("VUDManager.consume(...)", msg);
    				    throw new ConsumptionException(8014, msg);
    				}
    
    				// consume from consumption map and then VUD tracking store
    				lock (this)
    				{
    					try
    					{
    					    // One WRITE transaction covers reading every feature, charging the
    					    // store and queuing events, and the manager lock keeps consumptionMap
    					    // consistent with it.
    					    theVUDTrackingStore.beginTransaction(MODE.WRITE);
    					    foreach (Feature feature in argConsumptionUnit.ExplicitFeatureList)
    					    {
    						// A feature is charged only if it is enabled, defined for the context
    						// and not yet seen in this call. Reading each feature once matters
    						// because its license data is added to featureLicSigVUDInfoMap with
    						// Add, which throws on a repeat.
    						if (enabledFeatures.Contains(feature) && featureSet.Contains(feature) && !explicitFeaturesToDedupe.ContainsKey(feature))
    						{
    						    VUDConsumptionInfo vuddci = updateConsumptionMap(argProductContext, feature, @lock, sigLicenseMap, featureLicSigVUDInfoMap);
    
    						    if (vuddci != null)
    						    {
    							cachedCapacity += vuddci.availableCapacity;
    							cachedPeakConsumption += vuddci.peakConsumption;
    							currentConsumption += vuddci.currentConsumption;
    						    }
    
    						    explicitFeaturesToConsume.Add(feature);
    
    						    // Capacity offered per feature in insufficient-capacity events is
    						    // store capacity plus cycle peak minus what is held, for example 5
    						    // + 6 - 2 = 9.
    						    long capacityOfFeature = vuddci.availableCapacity + vuddci.peakConsumption - vuddci.currentConsumption;
    						    explicitFeaturesToDedupe.Add(feature, capacityOfFeature);
    						}
    					    }
    
    					    if (explicitFeaturesToConsume.Count == 0)
    					    {
    						throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.vud.explicit.feature.list.invalid"));
    					    }
    
    					    // diff is peak already paid for in this cycle but not currently held,
    					    // so it can be reused without a store charge. Example: request 10 with
    					    // peak 6 and 2 held gives diff 4 and leaves 6 to charge; with only 5
    					    // available this fails with 8004, reporting 5 + 4 = 9 available.
    					    long diff = cachedPeakConsumption - currentConsumption;
    					    long remainingCapacityToConsume = capacityToConsume - diff;
    
    					    // When capacity is short, events go first to listeners of the
    					    // requested implicit feature, with totals and per-feature capacities,
    					    // and then to listeners of each explicit feature, with its own
    					    // capacity, before the call fails. Nothing has been charged at this
    					    // point.
    					    if (remainingCapacityToConsume > cachedCapacity)
    					    {
    						IList<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
    
    						foreach (AutopassEventManager eventManager in eventManagerList)
    						{
    						    AutopassEventManager aem = eventManager;
    						    if (aem.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
    						    {
    							string productCode = aem.getProductCode();
    							string productVersion = aem.getProductVersion();
    							string productDescription = aem.getProductDescription();
    							AutopassEvent insufficientEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, remainingCapacityToConsume, cachedCapacity, explicitFeaturesToDedupe, @lock);
    						    aem.queueEvent(insufficientEvent);
    						}
    						}
    
    						foreach (KeyValuePair<Feature, long> explictFeatureVUDInfo in explicitFeaturesToDedupe)
    						{
    						int featureID = explictFeatureVUDInfo.Key.FeatureID;
    						string featureVersion = explictFeatureVUDInfo.Key.FeatureVersion;
    						IList<AutopassEventManager> featureEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureID, featureVersion);
    
    						foreach (AutopassEventManager eventManager in featureEventManagerList)
    						{
    						    AutopassEventManager aem = eventManager;
    						    if (aem.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
    						    {
    							string productCode = aem.getProductCode();
    							string productVersion = aem.getProductVersion();
    							string productDescription = aem.getProductDescription();
    							AutopassEvent insufficientEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, featureID, featureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, remainingCapacityToConsume, explictFeatureVUDInfo.Value, null, @lock);
    							aem.queueEvent(insufficientEvent);
    						    }
    						}
    						}
    						string msg = MESSAGES.getFormattedMessage("exception.specified.capacity.exceeds.available.capacity", capacityToConsume, cachedCapacity + diff);
    						LOG.error("VUDManager.consume(...)", msg);
    						throw new ConsumptionException(8004, msg);
    					    }
    
    					    // This is the part taken from reused headroom. If the store must be
    					    // charged, all of diff comes from headroom; otherwise the whole
    					    // request fits there. Example: request 10 with diff 4 takes 4 here and
    					    // 6 from the store; request 3 with diff 4 gives remaining -1, so 3
    					    // comes from here and nothing from the store.
    					    long remainingCapacityToConsume2 = ((remainingCapacityToConsume > 0L) ? diff : capacityToConsume);
    
    					    Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();
    					    if (remainingCapacityToConsume2 > 0)
    					    {
    						// Headroom is spent before the store, in explicit-feature list order,
    						// filling currentConsumptionMap with per-feature amounts.
    						consumeFromConsumptionMap(currentConsumptionMap, explicitFeaturesToConsume, remainingCapacityToConsume2, currentTime);
    					    }
    
    					    if (remainingCapacityToConsume > 0L)
    					    {
    						try
    						{
    						    // The store is charged only for the amount beyond headroom.
    						    // TrackingStoreAccessException passes through, any other failure
    						    // becomes AutopassNException 8006, and the finally below still
    						    // ends the transaction.
    						    consumeFromVUDStore(currentConsumptionMap, explicitFeaturesToConsume, remainingCapacityToConsume, currentTime, sigLicenseMap, featureLicSigVUDInfoMap);
    						}
    						catch (TrackingStoreAccessException tsae)
    						{
    						    throw tsae;
    						}
    						catch (Exception)
    						{
    						    string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
    						    LOG.error("VUDManager.consume(...)", msg);
    						    throw new AutopassNException(8006, msg);
    						}
    					    }
    
    					    // The returned unit records the per-feature amounts, the full
    					    // requested capacity and the consumption time; release later relies on
    					    // the map and the time.
    					    cu = new ConsumedUnit(currentConsumptionMap, capacityToConsume, currentTime);
    
    					    // Consumption events go first to listeners of the requested feature as
    					    // implicit, and further down to listeners of each feature that
    					    // received a share.
    					    IList<AutopassEventManager> eventManagers = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
    
    					    foreach (AutopassEventManager eventManager in eventManagers)
    					    {
    						AutopassEventManager aem = eventManager;
    						if (aem.isListeningTo(EventType.VUD_CONSUMPTION))
    						{
    						    string productCode = aem.getProductCode();
    						    string productVersion = aem.getProductVersion();
    						    string productDescription = aem.getProductDescription();
    
    						    AutopassEvent consumptionEvent = new ConsumableEvent(EventType.VUD_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, cu, null, null, null, null, @lock);
    						    aem.queueEvent(consumptionEvent);
    						}
    					    }
    
    					    // Peak events are queued only when the store was charged, since only
    					    // then did the cycle peak grow. The reported peak is the charged
    					    // amount plus the previous peak, for example 6 + 6 = 12, paired with
    					    // the available total read before charging.
    					    if (remainingCapacityToConsume > 0L)
    					    {
    						List<VUDLicenseCycleUsageInfo> licenseCycleInfoList = new List<VUDLicenseCycleUsageInfo>();
    						long cachedPlusCurrentPeakCapacity = remainingCapacityToConsume + cachedPeakConsumption;
    
    						// The usage record carries a License with empty raw text, along with
    						// available capacity, new peak, cycle start, consumption time and
    						// cycle end from the tracker.
    						License emptyLicense = new License();
    						emptyLicense.setRawLicense("");
    						VUDLicenseCycleUsageInfo licenseCycleUsageInfo = new VUDLicenseCycleUsageInfo(emptyLicense, cachedCapacity, cachedPlusCurrentPeakCapacity, theVUDCycleTracker.VUDCycleStartTime, currentTime, theVUDCycleTracker.VUDCycleEndTime);
    						licenseCycleInfoList.Add(licenseCycleUsageInfo);
    
    						foreach (AutopassEventManager eventManager in eventManagers)
    						{
    						    AutopassEventManager aem = eventManager;
    						    if (aem.isListeningTo(EventType.VUD_PEAK_CONSUMPTION))
    						    {
    							string productCode = aem.getProductCode();
    							string productVersion = aem.getProductVersion();
    							string productDescription = aem.getProductDescription();
    
    							AutopassEvent consumptionEvent = new ConsumableEvent(EventType.VUD_PEAK_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, null, null, null, licenseCycleInfoList, null, null);
    							aem.queueEvent(consumptionEvent);
    						    }
    						}
    					    }
    					    // Each feature in currentConsumptionMap gets a consumption event for
    					    // its own listeners and, when the store was charged, the same
    					    // aggregated peak record.
    					    foreach (KeyValuePair<Feature, long> d in currentConsumptionMap)
    					    {
    						int featureID = d.Key.FeatureID;
    						string featureVersion = d.Key.FeatureVersion;
    						IList<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureID, featureVersion);
    
    						foreach (AutopassEventManager eventManager in eventManagerList)
    						{
    						    AutopassEventManager aem = eventManager;
    						    if (aem.isListeningTo(EventType.VUD_CONSUMPTION))
    						    {
    							string productCode = aem.getProductCode();
    							string productVersion = aem.getProductVersion();
    							string productDescription = aem.getProductDescription();;
    							AutopassEvent consumptionEvent = new ConsumableEvent(EventType.VUD_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, featureID, featureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, cu, null, null, null, null, @lock);
    							aem.queueEvent(consumptionEvent);
    						    }
    						}
    						if (remainingCapacityToConsume > 0L)
    						{
    						    List<VUDLicenseCycleUsageInfo> licenseCycleInfoList = new List<VUDLicenseCycleUsageInfo>();
    						    long cachedPlusCurrentPeakCapacity = remainingCapacityToConsume + cachedPeakConsumption;
    
    						    License emptyLicense = new License();
    						    emptyLicense.setRawLicense("");
    						    VUDLicenseCycleUsageInfo licenseCycleUsageInfo = new VUDLicenseCycleUsageInfo(emptyLicense, cachedCapacity, cachedPlusCurrentPeakCapacity, theVUDCycleTracker.VUDCycleStartTime, currentTime, theVUDCycleTracker.VUDCycleEndTime);
    						    licenseCycleInfoList.Add(licenseCycleUsageInfo);
    
    						    foreach (AutopassEventManager eventManager in eventManagerList)
    						    {
    							AutopassEventManager aem = eventManager;
    							if (aem.isListeningTo(EventType.VUD_PEAK_CONSUMPTION))
    							{
    							    string productCode = aem.getProductCode();
    							    string productVersion = aem.getProductVersion();
    							    string productDescription = aem.getProductDescription();;;
    
    							    AutopassEvent consumptionEvent = new ConsumableEvent(EventType.VUD_PEAK_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, featureID, featureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, null, null, licenseCycleInfoList, null, null);
    							    aem.queueEvent(consumptionEvent);
    							}
    						    }
    						}
    					    }
    					}
    					catch (TrackingStoreAccessException tsae)
    					{
    						throw tsae;
    					}
    					finally
    					{
    						// Ends the WRITE transaction on every path, including the capacity and
    						// feature-list failures thrown inside the try.
    						theVUDTrackingStore.endTransaction();
    					}
    				}
    			    }
    			    else
    			    {
    				throw new ConsumptionException(8015, MESSAGES.getMessage("exception.specified.vud.explicit.feature.list.invalid"));
    			    }
    			}
			}

			return cu;
		}

		/// <summary>
		/// Retrieves the VUD tracking information for a feature, and updates the consumption map.
		/// </summary>
		/// <param name="argProductContext"> the product context </param>
		/// <param name="argFeature"> the feature </param>
		/// <param name="argLock"> the lock </param>
		/// <param name="argSigLicenseMap"> map of license signatures to license </param>
		/// <param name="argFeatureLicSigVUDInfoMap"> map of feature to license signature to VUD tracking information </param>
		/// <returns> the VUD consumption information.
		/// @since 10.80 </returns>
		private VUDConsumptionInfo updateConsumptionMap(string argProductContext, Feature argFeature, Lock argLock, Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, VUDStoreElementValue>> argFeatureLicSigVUDInfoMap)
		{
			VUDConsumptionInfo vuddci = null;

			// Reads the feature's current store figures and merges them into consumptionMap. An
			// existing entry only gets availableCapacity refreshed, while a new entry starts from
			// the stored peak and time with nothing held.
			VUDTrackingInfo featureVUDInfo = getVUDTrackingInfo(argProductContext, argFeature, argLock, false, argSigLicenseMap, argFeatureLicSigVUDInfoMap);

			if (consumptionMap.ContainsKey(argFeature))
			{
				consumptionMap.TryGetValue(argFeature, out vuddci);
				// Peak, held amount and time stay as tracked in memory, since consume and release
				// keep them up to date for this manager.
				vuddci.availableCapacity = featureVUDInfo.AvailableCapacityLong; //update only value
			}
			else
			{
				// Example: the store reports 20 available and a peak of 6 for the feature, so the
				// new entry is 20 available, peak 6, 0 held, and 6 units of headroom are reusable
				// at once.
				vuddci = new VUDConsumptionInfo(featureVUDInfo.AvailableCapacityLong, featureVUDInfo.PeakConsumptionLong , 0L, featureVUDInfo.TimeOfLastConsumption); //zero consumption

				consumptionMap.Add(argFeature, vuddci); //initial
			}

			return vuddci;
		}

		/// <summary>
		/// Sums a feature's stored capacity and current-cycle peak across its valid licenses, and
		/// records those licenses and their parsed entries in the caller's maps for later charging.
		/// With no matching license it returns all zeros and records nothing.
		/// </summary>
		private VUDTrackingInfo getVUDTrackingInfo(string argProductContext, Feature argFeature, Lock argLock, bool shouldSynchronize, Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, VUDStoreElementValue>> argFeatureLicSigVUDInfoMap)
		{
			VUDTrackingInfo vudTrackingInfo = new VUDTrackingInfo(0L, 0L, 0L);

			if ((argProductContext != null) && (argFeature != null))
			{
				Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
				// Only licenses for this exact feature that validate against the product
				// definition and lock are collected.
				getLicenseSignatures(argProductContext, argFeature, argLock, sigLicenseMap);

				if (sigLicenseMap.Count != 0)
				{
					var licenseKeySet = sigLicenseMap.Keys;
					HashSet<string> sigKeysToFetch = new HashSet<string>(licenseKeySet);

					IDictionary<string, VUDStoreElementValue> licenseSigVUDInfoMap = new Dictionary<string, VUDStoreElementValue>();
					IDictionary<string, string> licenseVUDInfoMap = getLicenseVUDInfo(sigKeysToFetch, shouldSynchronize);

					if (licenseVUDInfoMap != null)
					{
						// Damaged entries are refreshed once inside computeFeatureVUDInfo;
						// shouldSynchronize false means no extra lock or transaction, so the work
						// runs in the caller's transaction.
						computeFeatureVUDInfo(licenseVUDInfoMap, vudTrackingInfo, true, shouldSynchronize, licenseSigVUDInfoMap);
						foreach (KeyValuePair<string, VUDStoreElementValue> e in licenseSigVUDInfoMap)
						{
							string licenseSig = e.Key;
							VUDStoreElementValue vudStoreElementValue = e.Value;
							// A null entry marks a license with nothing stored yet, so its full
							// license capacity counts as available; for example, two such licenses
							// of 10 and 15 add 25.
							if (vudStoreElementValue == null)
							{
								License license;
								sigLicenseMap.TryGetValue(licenseSig, out license);
								vudTrackingInfo.AvailableCapacityLong = vudTrackingInfo.AvailableCapacityLong + license.CapacityLong;
							}
						}
					}
					foreach (KeyValuePair<string, License> e in sigLicenseMap)
					{
						string licenseSig = e.Key;
						License license = e.Value;
						// The indexer overwrites an existing ID instead of throwing as Add would.
						argSigLicenseMap[licenseSig] = license;
					}
					// Add throws if this feature already has an entry, so each feature must be
					// read at most once per consume call.
					argFeatureLicSigVUDInfoMap.Add(argFeature, licenseSigVUDInfoMap);
				}
			}
			return vudTrackingInfo;
		}

		/// <summary>
		/// Reporting variant: it computes the same sum over valid licenses, but damaged entries are
		/// only logged and skipped, and nothing is recorded for charging.
		/// </summary>
		private VUDTrackingInfo getVUDTrackingInfo(string argProductContext, Feature argFeature, Lock argLock)
		{
			VUDTrackingInfo vudTrackingInfo = new VUDTrackingInfo(0L, 0L, 0L);

			if ((argProductContext != null) && (argFeature != null))
			{
				Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
				getLicenseSignatures(argProductContext, argFeature, argLock, sigLicenseMap);

				if (sigLicenseMap.Count != 0)
				{
					var licenseKeySet = sigLicenseMap.Keys;
					HashSet<string> sigKeysToFetch = new HashSet<string>(licenseKeySet);

					IDictionary<string, VUDStoreElementValue> licenseSigVUDInfoMap = new Dictionary<string, VUDStoreElementValue>();
					IDictionary<string, string> licenseVUDInfoMap = getLicenseVUDInfo(sigKeysToFetch, false);

					if (licenseVUDInfoMap != null)
					{
						computeFeatureVUDInfo(licenseVUDInfoMap, vudTrackingInfo, false, licenseSigVUDInfoMap);
						foreach (KeyValuePair<string, VUDStoreElementValue> e in licenseSigVUDInfoMap)
						{
							string licenseSig = e.Key;
							VUDStoreElementValue vudStoreElementValue = e.Value;
							if (vudStoreElementValue == null)
							{
								License license;
								sigLicenseMap.TryGetValue(licenseSig, out license);
								vudTrackingInfo.AvailableCapacityLong = vudTrackingInfo.AvailableCapacityLong + license.CapacityLong;
							}
						}
					}
				}
			}
			return vudTrackingInfo;
		}

		/// <summary>
		/// Fills the map with license ID to license for each stored license of this exact feature
		/// ID and version that validates for the context's product definition and lock. A feature
		/// outside the context's VUD set adds nothing, and a repeated license ID makes Add throw.
		/// </summary>
		private void getLicenseSignatures(string argProductContext, Feature argFeature, Lock argLock, IDictionary<string, License> argSigLicenseMap)
		{
			HashSet<Feature> featureSet = getFeatureSet(argProductContext);

			if ((featureSet != null) && featureSet.Contains(argFeature))
			{
				LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
				IList<License> licenses = licenseStore.getLicenses();

				if ((licenses != null) && (licenses.Count != 0))
				{
					ProductDefinitionStore pdStore = ProductDefinitionStore.Instance;
					ProductDefinition pd = pdStore.getProductDefinition(argProductContext);

					foreach (License lic in licenses)
					{
						// Versions are compared as strings, so "1.0" and "1.00" count as different
						// features.
						if (argFeature.FeatureID == lic.FeatureID && argFeature.FeatureVersion == lic.FeatureVersion)
						{
							if (LicenseUtility.validate(pd, lic, argLock, m_autopassGroup, false, false))
							{
								argSigLicenseMap.Add(lic.LicenseID, lic);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Caches the explicit VUD features of each product context. The first lookup loads them
		/// from the product definition store, and later lookups reuse the cached set, which may be
		/// null.
		/// </summary>
		private HashSet<Feature> getFeatureSet(string argProductContext)
		{
			HashSet<Feature> featureSet = null;

			if (thePDFeatureMap.ContainsKey(argProductContext))
			{
				thePDFeatureMapLock.EnterReadLock();
				thePDFeatureMap.TryGetValue(argProductContext, out featureSet);
				thePDFeatureMapLock.ExitReadLock();
			}
			else
			{
				ProductDefinitionStore pdStore = ProductDefinitionStore.Instance;
				ProductDefinition pd = pdStore.getProductDefinition(argProductContext);

				featureSet = ProductDefinitionUtility.getExplicitVUDFeature(pd);
				thePDFeatureMapLock.EnterWriteLock();
				// Another thread may have added the context between the lookup and taking the
				// write lock, so the set is added only if still missing; this thread returns the
				// set it loaded either way.
				if (!thePDFeatureMap.ContainsKey(argProductContext))
					thePDFeatureMap.Add(argProductContext, featureSet);
				thePDFeatureMapLock.ExitWriteLock();
			}

			return featureSet;
		}

		/// <summary>
		/// Fetches stored text for a set of license IDs. With shouldSynchronize it takes the
		/// manager lock and its own READ transaction; otherwise it runs inside whatever transaction
		/// the caller opened.
		/// </summary>
		private IDictionary<string, string> getLicenseVUDInfo(HashSet<string> keySet, bool shouldSynchronize)
		{
			checkVUDTrackingStore();

			IDictionary<string, string> licenseVUDInfoMap = null;

			if (shouldSynchronize)
			{
				lock (this)
				{

					try
					{
						theVUDTrackingStore.beginTransaction(MODE.READ);
						licenseVUDInfoMap = theVUDTrackingStore.get(keySet);
					}
					catch (TrackingStoreAccessException tsae)
					{
						throw tsae;
					}
					finally
					{
						theVUDTrackingStore.endTransaction();
					}
				}
			}
			else
			{
				try
				{
					licenseVUDInfoMap = theVUDTrackingStore.get(keySet);
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
			}

			return licenseVUDInfoMap;
		}

		/// <summary>
		/// Parses each license's stored text and adds it to featureVUDInfo. Positive available
		/// capacities are summed, and peaks are summed only for licenses last consumed in the
		/// current cycle, keeping the latest such time. Parsed entries, and null for licenses
		/// without stored text, go into argLicSigVUDInfoMap.
		/// </summary>
		private void computeFeatureVUDInfo(IDictionary<string, string> licVUDInfoMap, VUDTrackingInfo featureVUDInfo, bool shouldRefresh, bool shouldSynchronize, IDictionary<string, VUDStoreElementValue> argLicSigVUDInfoMap)
		{
			VUDStoreElementValue vudStoreElementValue = null;
			HashSet<string> licenseSigsToRefresh = null;

			foreach (KeyValuePair<string, string> e in licVUDInfoMap)
			{
				// computing available capacity by adding up available capacities of licenses
				string licenseSig = e.Key;
				string licenseVUDInfo = e.Value;

				if (licenseVUDInfo != null)
				{
					try
					{
						vudStoreElementValue = new VUDStoreElementValue(licenseSig, licenseVUDInfo);

						argLicSigVUDInfoMap.Add(licenseSig, vudStoreElementValue);
					}
					catch (VUDStoreElementValueException)
					{
						// With shouldRefresh, the damaged ID is collected and skipped for now, so
						// it is not yet in argLicSigVUDInfoMap and the second pass can add it
						// without a duplicate key.
						if (shouldRefresh)
						{
							if (licenseSigsToRefresh == null)
							{
								licenseSigsToRefresh = new HashSet<string>();
							}
							LOG.error("VUDManager.computeFeatureVUDInfo(...)", MESSAGES.getFormattedMessage("error.vud.license.key.for.refresh", licenseSig));
							licenseSigsToRefresh.Add(licenseSig);
						}
						else
						{
							LOG.error("VUDManager.computeFeatureVUDInfo(...)", MESSAGES.getFormattedMessage("error.vud.license.key.ignored", licenseSig));
						}
						continue;
					}
					catch (Exception)
					{
						string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
						LOG.error("VUDManager.consume(...)", msg);
						throw new AutopassNException(8006, msg);
					}
					long availableCapacity = vudStoreElementValue.AvailableCapacityLong;

					// Zero or negative stored capacity adds nothing; for example, entries of 5, 0
					// and -2 give 5.
					if (availableCapacity > 0L)
					{
						featureVUDInfo.AvailableCapacityLong = featureVUDInfo.AvailableCapacityLong + availableCapacity;
					}

					long timeOfLastConsumption = vudStoreElementValue.TimeOfLastConsumption;
					// Example: licenses with peaks 4 and 3, where only the first was consumed this
					// cycle, give a feature peak of 4, since the other peak belongs to an earlier
					// cycle.
					if (isConsumedDuringCurrentCycle(timeOfLastConsumption))
					{
						featureVUDInfo.PeakConsumptionLong = featureVUDInfo.PeakConsumptionLong + vudStoreElementValue.PeakConsumptionLong;
						if (timeOfLastConsumption > featureVUDInfo.TimeOfLastConsumption)
						{
							featureVUDInfo.TimeOfLastConsumption = timeOfLastConsumption;
						}
					}
				}
				else
				{
					argLicSigVUDInfoMap.Add(licenseSig, null);
				}
			}

			if (shouldRefresh && licenseSigsToRefresh != null)
			{
				// The second pass uses shouldRefresh false, so entries still damaged after the
				// refresh are logged and ignored instead of being refreshed again.
				IDictionary<string, string> refreshedLicVUDInfoMap = refreshAndGetLicenseVUDInfo(licenseSigsToRefresh, shouldSynchronize);

				// computing again without refreshing but synchronization can be opted by user 
				computeFeatureVUDInfo(refreshedLicVUDInfoMap, featureVUDInfo, false, shouldSynchronize, argLicSigVUDInfoMap);
			}
		}

		/// <summary>
		/// Single-pass variant with no refresh, in which damaged entries are logged and skipped.
		/// Unlike the overload above, a license last consumed outside the current cycle also sets
		/// TimeOfLastConsumption, replacing the value held so far.
		/// </summary>
		private void computeFeatureVUDInfo(IDictionary<string, string> licVUDInfoMap, VUDTrackingInfo featureVUDInfo, bool shouldRefresh, IDictionary<string, VUDStoreElementValue> argLicSigVUDInfoMap)
		{
			VUDStoreElementValue vudStoreElementValue = null;

			foreach (KeyValuePair<string, string> e in licVUDInfoMap)
			{
				// computing available capacity by adding up available capacities of licenses
				string licenseSig = e.Key;
				string licenseVUDInfo = e.Value;

				if (licenseVUDInfo != null)
				{
					try
					{
						vudStoreElementValue = new VUDStoreElementValue(licenseSig, licenseVUDInfo);

						argLicSigVUDInfoMap.Add(licenseSig, vudStoreElementValue);
					}
					catch (VUDStoreElementValueException)
					{
						LOG.error("VUDManager.computeFeatureVUDInfo(...)", MESSAGES.getFormattedMessage("error.vud.license.key.ignored", licenseSig));
						continue;
					}
					catch (Exception)
					{
						string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
						LOG.error("VUDManager.consume(...)", msg);
						throw new AutopassNException(8006, msg);
					}
					long availableCapacity = vudStoreElementValue.AvailableCapacityLong;

					if (availableCapacity > 0L)
					{
						featureVUDInfo.AvailableCapacityLong = featureVUDInfo.AvailableCapacityLong + availableCapacity;
					}

					long timeOfLastConsumption = vudStoreElementValue.TimeOfLastConsumption;
					if (isConsumedDuringCurrentCycle(timeOfLastConsumption))
					{
						featureVUDInfo.PeakConsumptionLong = featureVUDInfo.PeakConsumptionLong + vudStoreElementValue.PeakConsumptionLong;
						if (timeOfLastConsumption > featureVUDInfo.TimeOfLastConsumption)
						{
							featureVUDInfo.TimeOfLastConsumption = timeOfLastConsumption;
						}
					}
					else
					{
						featureVUDInfo.TimeOfLastConsumption = timeOfLastConsumption;
					}
				}
				else
				{
					argLicSigVUDInfoMap.Add(licenseSig, null);
				}
			}
		}

		/// <summary>
		/// Asks the store to refresh the given IDs and return their text. Synchronized calls take
		/// the manager lock and a WRITE transaction; otherwise the caller's transaction is used.
		/// </summary>
		private IDictionary<string, string> refreshAndGetLicenseVUDInfo(HashSet<string> keySet, bool shouldSynchronize)
		{
			checkVUDTrackingStore();

			IDictionary<string, string> licenseVUDInfoMap = null;

			if (shouldSynchronize)
			{
				lock (this)
				{
					try
					{
						theVUDTrackingStore.beginTransaction(MODE.WRITE);
					    licenseVUDInfoMap = theVUDTrackingStore.refreshAndGet(keySet);
					}
					catch (TrackingStoreAccessException tsae)
					{
						throw tsae;
					}
					finally
					{
						theVUDTrackingStore.endTransaction();
					}
				}
			}
			else
			{
				try
				{
					licenseVUDInfoMap = theVUDTrackingStore.refreshAndGet(keySet);
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
			}

			return licenseVUDInfoMap;
		}

		/// <summary>
		/// Consumes from consumption map.
		/// </summary>
		/// <param name="currentConsumptionMap"> the current consumption map </param>
		/// <param name="featureList"> list of features </param>
		/// <param name="capacityToConsume"> capacity to consume </param>
		/// <param name="timeOfConsumption"> time of consumption </param>
		/// <exception cref="VUDConsumptionException"> if VUD tracking store cannot be found </exception>
		private void consumeFromConsumptionMap(IDictionary<Feature, long> currentConsumptionMap, List<Feature> featureList, long capacityToConsume, long timeOfConsumption)
		{
			// Spends cycle headroom, peak minus held, feature by feature in list order, recording
			// each used feature's amount and updating its held value and time. Example: to cover
			// 4, where A has peak 6 with 5 held and B has peak 4 with 0 held, A gives 1 and B
			// gives 3.
			VUDConsumptionInfo vddci;

			foreach (Feature feature in featureList)
			{
				consumptionMap.TryGetValue(feature, out vddci);

				long remainingCapacity = vddci.peakConsumption - vddci.currentConsumption;

				if (remainingCapacity > 0L)
				{
					long capacityConsumed = (capacityToConsume > remainingCapacity) ? remainingCapacity : capacityToConsume;

					vddci.currentConsumption += capacityConsumed;
					vddci.timeOfLastConsumption = timeOfConsumption;

					LOG.debug("VUDManager.consumeFromConsumptionMap(...)", MESSAGES.getFormattedMessage("info.consumption.map.consume", capacityConsumed, feature));
					// consumeFromVUDStore later adds its store charges to the amounts recorded
					// here.
					currentConsumptionMap.Add(feature, capacityConsumed);


					capacityToConsume = capacityToConsume - capacityConsumed;
					if (capacityToConsume == 0L)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Consumes from VUD store.
		/// </summary>
		/// <param name="currentConsumptionMap"> the current consumption map </param>
		/// <param name="featureList"> list of features </param>
		/// <param name="capacityToConsume"> capacity to consume </param>
		/// <param name="timeOfConsumption"> time of consumption </param>
		/// <param name="argSigLicenseMap"> map of license signatures to license </param>
		/// <param name="argFeatureLicSigVUDInfoMap"> map of feature to license signature to VUD tracking information </param>
		/// <exception cref="ConsumptionException"> if consumption fails </exception>
		/// <exception cref="VUDConsumptionException"> if the VUD tracking store could not be found </exception>
		private void consumeFromVUDStore(IDictionary<Feature, long> currentConsumptionMap, List<Feature> featureList, long capacityToConsume, long timeOfConsumption, Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, VUDStoreElementValue>> argFeatureLicSigVUDInfoMap)
		{
			// Charges the remainder against store capacity feature by feature in list order. Each
			// feature takes up to its available capacity, its license entries are rewritten
			// through setVUDTrackingInfo, and its in-memory available, peak and held values move
			// by the same amount. Example: to cover 6, where A has 4 available and B has 10, A
			// takes 4 and B takes 2.
			VUDConsumptionInfo vddci;

			foreach (Feature feature in featureList)
			{
				consumptionMap.TryGetValue(feature, out vddci);

				if (vddci.availableCapacity > 0L)
				{
					long capacityConsumed = (capacityToConsume > vddci.availableCapacity) ? vddci.availableCapacity : capacityToConsume;

					IDictionary<string, VUDStoreElementValue> vudInfoMap;
					argFeatureLicSigVUDInfoMap.TryGetValue(feature, out vudInfoMap);

					setVUDTrackingInfo(vudInfoMap, capacityConsumed, timeOfConsumption, argSigLicenseMap);

					vddci.availableCapacity -= capacityConsumed;
					vddci.peakConsumption += capacityConsumed;
					vddci.currentConsumption += capacityConsumed;
					vddci.timeOfLastConsumption = timeOfConsumption;

					long currentCapacityConsumed = 0L;
					if (currentConsumptionMap.ContainsKey(feature))
					{
						currentConsumptionMap.TryGetValue(feature, out currentCapacityConsumed);
					}

					// Adds to what headroom already gave this feature; for example, 1 from
					// headroom plus 4 from the store records 5.
					currentConsumptionMap[feature] = currentCapacityConsumed + capacityConsumed;


					capacityToConsume = capacityToConsume - capacityConsumed;
					if (capacityToConsume == 0L)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets the VUD information for the consumed license to the local VUD store.
		/// </summary>
		/// <param name="argVUDInfoMap"> the map of signature to VUD information pair for licenses </param>
		/// <param name="capacityToConsume"> the to be consumed capacity for the given feature. </param>
		/// <param name="timeOfLastConsumption"> the time of last consumption </param>
		/// <param name="argSigLicenseMap"> map of license signatures to license </param>
		private void setVUDTrackingInfo(IDictionary<string, VUDStoreElementValue> argVUDInfoMap, long capacityToConsume, long timeOfLastConsumption, Dictionary<string, License> argSigLicenseMap)
		{
			// Licenses are visited in the order set by VUDLicenseSignatureComparator over the
			// license map, which decides which licenses are drawn down first.
			SortedDictionary<string, VUDStoreElementValue> sortedVUDInfoMap = new SortedDictionary<string, VUDStoreElementValue>(new VUDLicenseSignatureComparator(argSigLicenseMap));

			foreach (KeyValuePair<string, VUDStoreElementValue> e in argVUDInfoMap)
			{
				sortedVUDInfoMap.Add(e.Key, e.Value);
			}

			IDictionary<string, string> updatedVUDInfoMap = new Dictionary<string, string>();

			foreach (KeyValuePair<string, VUDStoreElementValue> e in sortedVUDInfoMap)
			{
				string licenseSig = e.Key;
				VUDStoreElementValue vudStoreElementValue = e.Value;

				long availableCapacity = 0L;

				// No stored entry means nothing has been recorded for the license, so its full
				// capacity is available.
				if (vudStoreElementValue == null)
				{
					License license = argSigLicenseMap[licenseSig];

					availableCapacity = license.CapacityLong;
				}
				else
				{
					availableCapacity = vudStoreElementValue.AvailableCapacityLong;
				}

				long actualCapacityConsumed = (capacityToConsume > availableCapacity) ? availableCapacity : capacityToConsume;

				long licenseConsumption = 0L;

				if (vudStoreElementValue == null)
				{
					licenseConsumption = actualCapacityConsumed;
				}
				else
				{
					// A license's new peak is its old peak plus this charge if it was last
					// consumed in the current cycle, otherwise just this charge, so a peak from an
					// earlier cycle is dropped on first use in a new one.
					licenseConsumption = (isConsumedDuringCurrentCycle(vudStoreElementValue.TimeOfLastConsumption)) ? vudStoreElementValue.PeakConsumptionLong + actualCapacityConsumed : actualCapacityConsumed;
				}

				// Example: to cover 7, license X has 5 available and a peak of 2 this cycle, so it
				// is written as 0 available with peak 7, and license Y then supplies the other 2.
				long value = availableCapacity - actualCapacityConsumed;

				VUDStoreElementValue vsev = new VUDStoreElementValue(licenseSig, value, licenseConsumption, timeOfLastConsumption);

				updatedVUDInfoMap.Add(licenseSig, vsev.ToString());
				LOG.debug("VUDManager.setVUDTrackingInfo(...)", MESSAGES.getFormattedMessage("info.license.vud.info.write", vsev.ToString(), licenseSig));

				capacityToConsume = capacityToConsume - actualCapacityConsumed;
				if (capacityToConsume == 0L)
				{
					break;
				}
			}
			// All updated entries are written in one put; licenses after the break keep their
			// stored values.
			theVUDTrackingStore.put(updatedVUDInfoMap);
		}
		/// <summary>
		/// Runs the VUD release algorithm.
		/// </summary>
		/// <param name="argConsumedUnit">
		///            the consumed unit representing the one to be released </param>
		/// <exception cref="ConsumptionException">
		///             if release fails </exception>
		public virtual void release(ConsumedUnit argConsumedUnit)
		{
			// Only a unit consumed in the current cycle is released, and older units are ignored.
			// Release changes consumptionMap alone, never the store, so the peak stays and the
			// freed amount becomes headroom that later consumption in the cycle can reuse.
			if (argConsumedUnit != null && theVUDCycleTracker != null)
			{
			    long timeOfConsumption = argConsumedUnit.TimeOfConsumption;
			    if (theVUDCycleTracker.isConsumedDuringCurrentCycle(timeOfConsumption))
			    {
				IDictionary<Feature, long> consumedMap = argConsumedUnit.ConsumptionMap;

				if (consumedMap != null && consumedMap.Count != 0)
				{
				    lock (this)
				    {
					Dictionary<Feature, long> releasedMap = new Dictionary<Feature, long>(consumedMap.Count);
					long released = 0L;

					foreach (KeyValuePair<Feature, long> entry in consumedMap)
					{
					    Feature featureID = entry.Key;
					    long capacityToRelease = entry.Value;
					    long actualCapacityReleased = capacityToRelease;

					    // Zero amounts and features absent from consumptionMap are skipped and
					    // appear in neither the released map nor the events.
					    if ((capacityToRelease > 0L) && (consumptionMap.ContainsKey(featureID)))
					    {
						VUDConsumptionInfo vddci;
						consumptionMap.TryGetValue(featureID, out vddci);

						// Release is capped at what is held: with 3 held, releasing 5 releases 3
						// and leaves 0; with 8 held, releasing 5 leaves 3.
						if (vddci.currentConsumption > capacityToRelease)
						{
						    LOG.debug("VUDManager.release(...)", MESSAGES.getFormattedMessage("info.vud.feature.consumption.release", capacityToRelease, featureID));
						    vddci.currentConsumption -= capacityToRelease;
						}
						else
						{
						    LOG.debug("VUDManager.release(...)", MESSAGES.getFormattedMessage("info.vud.feature.consumption.release", vddci.currentConsumption, featureID));

						    actualCapacityReleased = vddci.currentConsumption;
						    vddci.currentConsumption = 0L;
						}
						releasedMap.Add(featureID, actualCapacityReleased);
						released = released + actualCapacityReleased;
					    }
					}

					// One released unit carrying the total is shared by the events of every
					// released feature.
					ConsumableReleasedUnit cru = new ConsumableReleasedUnit(releasedMap, released, timeOfConsumption);

					foreach (KeyValuePair<Feature, long> entry in releasedMap)
					{
					    Feature feature = entry.Key;
					    int featureID = feature.FeatureID;
					    string featureVersion = feature.FeatureVersion;
					    IList<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureID, featureVersion);

					    foreach (AutopassEventManager eventManager in eventManagerList)
					    {
						if (eventManager.isListeningTo(EventType.VUD_RELEASE))
						{
						    string productCode = eventManager.getProductCode();
						    string productVersion = eventManager.getProductVersion();
						    string productDescription = eventManager.getProductDescription();
						    AutopassEvent releaseEvent = new ConsumableEvent(EventType.VUD_RELEASE, m_autopassGroup, productCode, productVersion, productDescription, featureID, featureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, cru, null, null, null, null);
						    eventManager.queueEvent(releaseEvent);
						}
					    }
					}
				    } // ~ end lock
				}
			    }
			}
		}

		/// <summary>
		/// Refreshes the VUD tracking information.
		/// </summary>
		/// <exception cref="VUDConsumptionException">
		///             if the VUD tracking store could not be found </exception>
		public virtual void refreshVUDConsumptionMap()
		{
			// Zeroes held amount, peak and time for each feature in memory while keeping
			// availableCapacity, then resets peaks in the store within a WRITE transaction.
			if (theVUDTrackingStore != null)
			{
			    if (consumptionMap != null && consumptionMap.Count != 0)
			    {
				LOG.debug("VUDManager.refreshVUDConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));

				// The lock covers only the in-memory reset; the store reset below is bounded by
				// its own WRITE transaction.
				lock (this)
				{
					foreach (KeyValuePair<Feature, VUDConsumptionInfo> entry in consumptionMap)
					{
					    VUDConsumptionInfo vudStoreElementValue = entry.Value;
					    if (vudStoreElementValue != null)
					    {
						vudStoreElementValue.currentConsumption = 0L;
						vudStoreElementValue.peakConsumption = 0L;
						vudStoreElementValue.timeOfLastConsumption = 0L;
					    }
					}
				}
			    }
			    // refresh VUD consumption information in VUD store

				try
				{
					theVUDTrackingStore.beginTransaction(MODE.WRITE);
					// refreshVUDConsumptionStore calls its helpers with shouldSynchronize false,
					// so they run in this transaction.
					refreshVUDConsumptionStore();
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
				finally
				{
					theVUDTrackingStore.endTransaction();
				}
			}
		}

		/// <summary>
		/// Refreshes the VUD tracking information in VUD store.
		/// </summary>
		/// <exception cref="VUDConsumptionException">
		///             if refreshing the VUD tracking information in VUD store fails
		/// @since 10.80 </exception>
		public virtual void refreshVUDConsumptionStore()
		{
			// Collects the valid explicit-VUD licenses across all product contexts and rewrites
			// each stored entry with its available capacity kept and peak and time set to 0. When
			// cycle-end listeners and a tracker exist, it also reports each license's pre-reset
			// usage grouped by feature. Licenses with no stored entry are left as they are.
			checkVUDTrackingStore();

			Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();

			getAllLicenseSignatures(sigLicenseMap);

			List<VUDLicenseCycleUsageInfo> licenseCycleInfoList = new List<VUDLicenseCycleUsageInfo>();

			// populating event listeners
			IList<AutopassEventManager> eventManagers = ConfigurationManager.getConfiguration(m_autopassGroup).getAllAutopassEventManagers();
			IList<AutopassEventManager> cycleEndEventListeners = new List<AutopassEventManager>(eventManagers.Count);

			foreach (AutopassEventManager eventManager in eventManagers)
			{
				if (eventManager.isListeningTo(EventType.VUD_CYCLE_END))
				{
					cycleEndEventListeners.Add(eventManager);
				}
			}

			// if event listners are present then proceed 

			bool areEventListnersPresent = (cycleEndEventListeners.Count != 0) && (theVUDCycleTracker != null);

			// Cycle bounds are read only when events will be sent; otherwise they stay 0.
			long vudCycleStartTime = 0L;
			long vudCycleEndTime = 0L;

			if (areEventListnersPresent)
			{
				vudCycleStartTime = theVUDCycleTracker.VUDCycleStartTime;
				vudCycleEndTime = theVUDCycleTracker.VUDCycleEndTime;
			}

			if (sigLicenseMap.Count != 0)
			{
				HashSet<string> sigKeysToRefresh = null;

				var licenseKeySet = sigLicenseMap.Keys;
				HashSet<string> sigKeysToFetch = new HashSet<string>(licenseKeySet);
				IDictionary<string, string> licenseVUDInfoMap = getLicenseVUDInfo(sigKeysToFetch, false);
				IDictionary<string, string> updatedVUDInfoMap = new Dictionary<string, string>();

				if (licenseVUDInfoMap != null)
				{
					foreach (KeyValuePair<string, string> e in licenseVUDInfoMap)
					{
						// computing vud cycle information
						string licenseSig = e.Key;
						string licenseVUDInfo = e.Value;
						if (licenseVUDInfo != null)
						{
							try
							{
								VUDStoreElementValue vudStoreElementValue = new VUDStoreElementValue(licenseSig, licenseVUDInfo);
								if (areEventListnersPresent)
								{
									// Usage is captured from the values before the reset, so
									// listeners see the cycle's peak and last consumption time.
									VUDLicenseCycleUsageInfo licenseCycleUsageInfo = new VUDLicenseCycleUsageInfo(sigLicenseMap[licenseSig], vudStoreElementValue.AvailableCapacityLong, vudStoreElementValue.PeakConsumptionLong, vudCycleStartTime, vudStoreElementValue.TimeOfLastConsumption, vudCycleEndTime);
									licenseCycleInfoList.Add(licenseCycleUsageInfo);
								}

								VUDStoreElementValue vsev = new VUDStoreElementValue(licenseSig, vudStoreElementValue.AvailableCapacityLong, 0L, 0L);
								updatedVUDInfoMap.Add(licenseSig, vsev.ToString());
							}
							catch (VUDStoreElementValueException)
							{
								// Damaged entries get one refresh pass below; those still damaged
								// are logged and left as stored.
								if (sigKeysToRefresh == null)
								{
									sigKeysToRefresh = new HashSet<string>();
								}
								LOG.error("VUDManager.computeFeatureVUDInfo(...)", MESSAGES.getFormattedMessage("error.vud.license.key.for.refresh", licenseSig));
								sigKeysToRefresh.Add(licenseSig);
							}
							catch (Exception)
							{
								string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
								LOG.error("VUDManager.consume(...)", msg);
								throw new AutopassNException(8006, msg);
							}
						}
					}
					if (sigKeysToRefresh != null)
					{
						IDictionary<string, string> refreshedLicVUDInfoMap = refreshAndGetLicenseVUDInfo(sigKeysToRefresh, false);
						foreach (KeyValuePair<string, string> e in refreshedLicVUDInfoMap)
						{
							// computing vud cycle information
							string licenseSig = e.Key;
							string licenseVUDInfo = e.Value;
							if (licenseVUDInfo != null)
							{
								try
								{
									VUDStoreElementValue vudStoreElementValue = new VUDStoreElementValue(licenseSig, licenseVUDInfo);
									if (areEventListnersPresent)
									{
										VUDLicenseCycleUsageInfo licenseCycleUsageInfo = new VUDLicenseCycleUsageInfo(sigLicenseMap[licenseSig], vudStoreElementValue.AvailableCapacityLong, vudStoreElementValue.PeakConsumptionLong, vudCycleStartTime, vudStoreElementValue.TimeOfLastConsumption, vudCycleEndTime);
										licenseCycleInfoList.Add(licenseCycleUsageInfo);
									}

									VUDStoreElementValue vsev = new VUDStoreElementValue(licenseSig, vudStoreElementValue.AvailableCapacityLong, 0L, 0L);
									updatedVUDInfoMap.Add(licenseSig, vsev.ToString());
								}
								catch (VUDStoreElementValueException)
								{
									LOG.error("VUDManager.computeFeatureVUDInfo(...)", MESSAGES.getFormattedMessage("error.vud.license.key.ignored", licenseSig));
								}
							}
						}
					}
					// Nothing is written when no entry could be parsed. After the reset, 0 is
					// recorded as the store's last modified time, which is the time the
					// start-minute setter tests.
					if (updatedVUDInfoMap.Count > 0)
					{
						theVUDTrackingStore.put(updatedVUDInfoMap);
						long lastModifiedTime = 0L;

						theVUDTrackingStore.putLastModifiedTime(lastModifiedTime);
					}
				}
			}

			// populate an event if any eventListners present otherwise move on
			if (areEventListnersPresent)
			{
				// LicenseUtility groups the usage records by feature, and each feature's list goes
				// only to cycle-end listeners that are also registered for that feature.
				IDictionary<Feature, List<VUDLicenseCycleUsageInfo>> featureVUDLicenseCycleUsageInfoMap = LicenseUtility.computeFeatureVUDLicenseCycleUsageInfoMap(licenseCycleInfoList);

				foreach (KeyValuePair<Feature, List<VUDLicenseCycleUsageInfo>> e in featureVUDLicenseCycleUsageInfoMap)
				{
					Feature assocProductFeature = e.Key;
					List<VUDLicenseCycleUsageInfo> featureAssocLicCyleInfoList = e.Value;

					IList<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(assocProductFeature.FeatureID, assocProductFeature.FeatureVersion);
					foreach (AutopassEventManager eventManager in cycleEndEventListeners)
					{
						if (eventManagerList.Contains(eventManager))
						{
							{
								string productCode = eventManager.getProductCode();
								string productVersion = eventManager.getProductVersion();
								string productDescription = eventManager.getProductDescription();
								AutopassEvent cycleEndEvent = new ConsumableEvent(EventType.VUD_CYCLE_END, m_autopassGroup, productCode, productVersion, productDescription, assocProductFeature.FeatureID, assocProductFeature.FeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, null, null, featureAssocLicCyleInfoList, null, null);
								eventManager.queueEvent(cycleEndEvent);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Method to retrieve all available licenses.
		/// </summary>
		/// <param name="argSigLicenseMap"> the map of license sig to licenses </param>
		private void getAllLicenseSignatures(IDictionary<string, License> argSigLicenseMap)
		{
			// For each product context with explicit VUD features, fills a Lock with a fixed value
			// per node type listed in the product definition ("*.*.*.*" for node ID, "any" for CPU
			// UUID and location). It then adds each license whose feature matches one of the
			// context's features and that validates with that lock.
			HashSet<Feature> featureSet = null;

			ProductDefinitionStore pdStore = ProductDefinitionStore.Instance;
			IDictionary<string, ProductDefinition> contextToPDMap = pdStore.getAllProductContext();

			foreach (KeyValuePair<string, ProductDefinition> entry in contextToPDMap)
			{
				featureSet = ProductDefinitionUtility.getExplicitVUDFeature(entry.Value);

				if (featureSet != null)
				{
					LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
					IList<License> licenses = licenseStore.getLicenses();

					if ((licenses != null) && (licenses.Count != 0))
					{
						ProductDefinition pd = entry.Value;
						Lock @lock = new Lock();
						IList<String> nodeType = pd.NodeType;
						foreach (string n in nodeType)
						{
							// Node types are numeric strings; a non-numeric one makes
							// Convert.ToInt32 throw FormatException.
							int val = Convert.ToInt32(n);
							if (val == (int)NodeTypes.NODE_ID)
							{ //node id
								@lock.putValue((int)NodeTypes.NODE_ID, "*.*.*.*");
							}
							else if (val == (int)NodeTypes.CPU_UUID)
							{ //cpu uuid
								@lock.putValue((int)NodeTypes.CPU_UUID, "any");
							}
							else if (val == (int)NodeTypes.LOCATION)
							{ //location
								@lock.putValue((int)NodeTypes.LOCATION, "any");
							}
						}

						foreach (License lic in licenses)
						{
							foreach (Feature featureID in featureSet) //product features
							{
							if (featureID.FeatureID == lic.FeatureID && featureID.FeatureVersion == lic.FeatureVersion)
							{
								if (LicenseUtility.validate(pd, lic, @lock, m_autopassGroup, false, false))
								{
								    try
								    {
									// A license ID that was already added, for example from
									// another product context, makes Add throw, and that is logged
									// and rethrown as AutopassNException 8006.
									argSigLicenseMap.Add(lic.LicenseID, lic);
								    }
								    catch (Exception)
								    {
									string msg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
									LOG.error("VUDManager.consume(...)", msg);
									throw new AutopassNException(8006, msg);
								    }
								}
								// The inner loop stops at the first matching feature whether or
								// not the license validated, since a license has a single feature
								// ID and version.
								break;
								 }
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Releases all consumption map.
		/// </summary>
		/// <exception cref="ExpiredLicenseException">
		///             if no license could be found for the product context </exception>
		/// <exception cref="VUDConsumptionException">
		///             if the VUD tracking store could not be found </exception>
		public virtual void releaseAllConsumptionMap()
		{
			// Drops the held amount of each feature to 0 in memory, keeping peak and available,
			// and queues one release event per feature with its own amount and last consumption
			// time. A feature with nothing held still gets an event with 0.
			if (consumptionMap != null && consumptionMap.Count != 0)
			{
			    LOG.info("VUDManager.refreshVUDConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));

				lock (this)
				{
					foreach (KeyValuePair<Feature, VUDConsumptionInfo> entry in consumptionMap)
					{
					    Dictionary<Feature, long> releasedMap = new Dictionary<Feature, long>(1);

					    long released = 0L;
					    long timeOfLastConsumption = 0L;

					    Feature featureID = entry.Key;
					    VUDConsumptionInfo vudStoreElementValue = entry.Value;

					    if (vudStoreElementValue != null)
					    {
						released = vudStoreElementValue.currentConsumption;
						timeOfLastConsumption = vudStoreElementValue.timeOfLastConsumption;
						vudStoreElementValue.currentConsumption = 0L;
					    }
					    releasedMap.Add(featureID, released);

					    ConsumableReleasedUnit cru = new ConsumableReleasedUnit(releasedMap, released, timeOfLastConsumption);

					    int id = featureID.FeatureID;
					    string featureVersion = featureID.FeatureVersion;
					    IList<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(id, featureVersion);

					    foreach (AutopassEventManager eventManager in eventManagerList)
					    {
						if (eventManager.isListeningTo(EventType.VUD_RELEASE))
						{
						    string productCode = eventManager.getProductCode();
						    string productVersion = eventManager.getProductVersion();
						    string productDescription = eventManager.getProductDescription();
						    AutopassEvent releaseEvent = new ConsumableEvent(EventType.VUD_RELEASE, m_autopassGroup, productCode, productVersion, productDescription, id, featureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, cru, null, null, null, null);
						    eventManager.queueEvent(releaseEvent);
						}
					    }
					}
				}
			}
		}

		/// <summary>
		/// Retrieves the VUD tracking information of an explicit feature.
		/// </summary>
		/// <param name="featureID"> the feature ID </param>
		/// <param name="featureVersion"> the feature version </param>
		/// <returns> the VUD tracking information. </returns>
		/// <exception cref="ExpiredLicenseException"> if no license could be found for the product context. </exception>
		/// <exception cref="VUDConsumptionException"> if the VUD tracking store could not be found. </exception>
		internal virtual VUDTrackingInfo getVUDTrackingInfoByFeatureID(string argProductContext, int featureID, string featureVersion, Lock argLock)
		{
			// Reports a feature's figures. If consumptionMap has the feature, its in-memory values
			// are returned, including the held amount; otherwise the store is read without
			// charging or caching anything. A feature outside the context's explicit VUD set gives
			// all zeros.
			Feature argFeature = new Feature(featureID, featureVersion);

			VUDTrackingInfo vudTrackingInfo = new VUDTrackingInfo(0L, 0L, 0L);

			HashSet<Feature> featureSet = getFeatureSet(argProductContext);

			if ((featureSet != null) && featureSet.Contains(argFeature))
			{
				VUDConsumptionInfo vdi = new VUDConsumptionInfo(0L, 0L, 0L, 0L);
				// TryGetValue sets vdi to null when the feature is absent, so the object created
				// above never reaches the check.
				consumptionMap.TryGetValue(argFeature, out vdi);
				if (vdi != null)
				{
					vudTrackingInfo.AvailableCapacityLong = vdi.availableCapacity;
					vudTrackingInfo.PeakConsumptionLong = vdi.peakConsumption;
					vudTrackingInfo.TimeOfLastConsumption = vdi.timeOfLastConsumption;
					vudTrackingInfo.CurrentConsumption = vdi.currentConsumption;
				}
				else
				{
					vudTrackingInfo = getVUDTrackingInfo(argProductContext, argFeature, argLock);
				}
			}

			return vudTrackingInfo;
		}

		/// <summary>
		/// Deletes the VUD tracking information for a license.
		/// </summary>
		/// <exception cref="VUDConsumptionException">
		///             if the VUD tracking store could not be found </exception>
		public void clearVUDTrackingStore()
		{
			// Wipes all store entries under the manager lock in a WRITE transaction;
			// consumptionMap is not touched here.
			LOG.debug("VUDManager.clearVUDTrackingStore()", "begins clearVUDTrackingStore");
			checkVUDTrackingStore();

			if (isVUDTrackingStoreAvailable())
			{
				lock (this)
				{
					try
					{
						theVUDTrackingStore.beginTransaction(MODE.WRITE);
						LOG.debug("VUDManager.clearVUDTrackingStore()", "Inside clearVUDTrackingStore");
						theVUDTrackingStore.clear();
					}
					catch (TrackingStoreAccessException tsae)
					{
						LOG.debug("deleteVUDTrackingStore", MESSAGES.getMessage("exception.vud.store.clear.exception"), tsae);
						throw tsae;
					}
					finally
					{
						theVUDTrackingStore.endTransaction();
					}
				}
			}
		}

		/// <summary>
		/// Retrieves the start time of the current VUD cycle.
		/// </summary>
		/// <returns> the start time of the current VUD cycle, or 0 if no cycle is tracked </returns>
		public long getVUDCycleStartTime()
		{
			if (theVUDCycleTracker != null)
			{
				return theVUDCycleTracker.VUDCycleStartTime;
			}
			else
			{
				return 0L;
			}
		}

		/// <summary>
		/// Store-reading members call this first; it throws TrackingStoreAccessException with code
		/// 5811 when the manager was built without a store.
		/// </summary>
		private void checkVUDTrackingStore()
		{
			if (theVUDTrackingStore == null)
			{
				throw new TrackingStoreAccessException(new ErrorDetails() { ErrorCode = 5811, ErrorMessage = MESSAGES.getMessage("exception.vudmanager.tracking.store.unavailable"), CustomMessage = MESSAGES.getMessage("exception.vudmanager.tracking.store.unavailable") });
			}
		}

		/// <summary>
		/// Removes every feature from consumptionMap, unlike refreshVUDConsumptionMap, which only
		/// zeroes them, so the next consume rebuilds each entry from the store. Afterwards it
		/// brings the tracker's start minute in line with the stored one.
		/// </summary>
		internal void clearVUDConsumptionMap()
		{
		    if (consumptionMap != null && consumptionMap.Count != 0)
		    {
			LOG.info("VUDManager.refreshVUDConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));
			lock (this)
			{
			    consumptionMap.Clear();
			}
		    }
		    if (theVUDCycleTracker.VUDStartMinute != VUDStartMinute)
		    {
			theVUDCycleTracker.VUDStartMinute = VUDStartMinute;
		    }
		}

		/// <summary>
		/// Checks if VUD tracking store is available.
		/// </summary>
		/// <returns> true if VUD tracking store is available, false if the VUD tracking store is not available </returns>
		public bool isVUDTrackingStoreAvailable()
		{
			if (theVUDTrackingStore != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Stop the refresher thread.
		/// </summary>
		public void stopVUDTask()
		{
			// Does nothing when there is no tracker, as when the manager was built without a
			// store.
			if (theVUDCycleTracker != null)
				theVUDCycleTracker.stopVUDTask();
		}

		/// <summary>
		/// Localized representation of VUD consumption information of a feature. Used only internally.
		/// @since 10.80
		/// </summary>
		private class VUDConsumptionInfo
		{
			/// <summary>
			/// Store capacity still available for the feature; it is refreshed from the store on
			/// each consume and lowered when the store is charged.
			/// </summary>
			public long availableCapacity;
			/// <summary>
			/// Amount charged to the store so far in the current cycle; units up to this level can
			/// be reused without charging the store again.
			/// </summary>
			public long peakConsumption;
			/// <summary>
			/// Amount held by consumptions not yet released; peak minus this value is the reusable
			/// headroom.
			/// </summary>
			public long currentConsumption;
			/// <summary>
			/// UTC ticks of the latest consumption, or the stored time when the entry was created.
			/// </summary>
			public long timeOfLastConsumption;

			public VUDConsumptionInfo(long availableCapacity, long peakConsumption, long currentConsumption, long timeOfLastConsumption)
			{
				this.availableCapacity = availableCapacity;
				this.currentConsumption = currentConsumption;
				this.peakConsumption = peakConsumption;
				this.timeOfLastConsumption = timeOfLastConsumption;
			}
		}
	}
}
