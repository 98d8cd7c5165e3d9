/*
 * Tracks and changes the remaining capacity of consumable licenses in a tracking store. Each entry
 * is keyed by the license's ID and holds an encoded available capacity and time of last
 * consumption. Consumption is either charged to one named license or spread across the explicit
 * features of a consumption unit in list order, and within each feature across its valid licenses
 * in the order set by VUDLicenseSignatureComparator; release walks that order backwards. Every
 * write path takes syncLock, opens a WRITE transaction, reads, decides and writes, then ends the
 * transaction in a finally block, and the helpers it calls are passed shouldSynchronize false so
 * they reuse that transaction. Unreadable stored entries are refreshed once and then ignored, and
 * consumption, insufficient-capacity and release events are queued to the event managers that
 * listen for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.core.trackingstore.registry;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.consumable
{
	/// <summary>
	/// This class manages Consumable licenses and features with all operations that can be performed on 
	/// them. The <code>ConsumableManager</code> controls all access to Consumable licenses and features. All Consumable
	/// transaction must go through this class.
	/// </summary>
	public class ConsumableManager
	{
		/// <summary>
		/// Serializes every tracking-store transaction made through this instance. Monitor is
		/// re-entrant for the owning thread, but helpers called while it is held are passed
		/// shouldSynchronize false, so they neither take it again nor open a second transaction.
		/// </summary>
		private object syncLock = new object();

        /// <summary>
        /// Creates an instance of the <code>ConsumableManager</code> class.
        /// </summary>
		/// <param name="argTrackingStore"> Consumable tracking store that is used to get and set consumption information
		///            of Consumable licenses. </param>
		/// <param name="argAutopassGroup">  the AutoPass group of the client process </param>
		public ConsumableManager(TrackingStore argTrackingStore, string argAutopassGroup)
		{
			// A null store is accepted here; consume, release and clearConsumableStore then fail
			// through checkConsumableTrackingStore with error 5812.
			theConsumableTrackingStore = argTrackingStore;
			m_autopassGroup = argAutopassGroup;
			// Cache from product context to that product's explicit consumable feature set, filled
			// lazily by getFeatureSet and guarded by thePDFeatureMapLock.
			thePDFeatureMap = new Dictionary<string, HashSet<Feature>>();
			thePDFeatureMapLock = new ReaderWriterLockSlim();
		}

        /// <summary>
		/// Consume capacity from Autopass Group configuration
		/// </summary>
		/// <param name="argProductContext">  Context of the product (code, version, vendor) </param>
		/// <param name="argConsumptionUnit"> the <seealso cref="ConsumptionUnit"/> object </param>
		/// <returns> a ConsumedUnit object </returns>
		/// <exception cref="ConsumptionException">  if the specified capacity is more than the available capacity among
		///                           applicable Consumable licenses </exception>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		public ConsumedUnit consume(string argProductContext, ConsumptionUnit argConsumptionUnit)
		{

			// Stays null, and is returned as null, when argConsumptionUnit is null.
			ConsumedUnit cu = null;
			// Throws TrackingStoreAccessException 5812 when no store was supplied to the
			// constructor.
			checkConsumableTrackingStore();
			if (isConsumableTrackingStoreAvailable())
			{
				if (argConsumptionUnit != null)
				{
					long capacityToConsume = argConsumptionUnit.CapacityLong;
					//Skipping the consumption as the consumption capacity is zero.
					if (capacityToConsume == 0)
					{
						// A zero request returns a unit with no feature map, zero capacity and
						// zero time, without opening a transaction or queuing any event.
						return new ConsumedUnit(null, 0, 0);
					}
					License explicitLicense = argConsumptionUnit.LicenseToConsume;
					// A named license bypasses feature selection entirely and is charged alone
					// through consumeFromLicense.
					if (explicitLicense != null)
					{
						// The whole request goes to that license; no other license of the same
						// feature is drawn on, even if it has capacity.
						return consumeFromLicense(argProductContext, argConsumptionUnit, explicitLicense);
					}
					else
					{
						LicenseHandler licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
						Lock theLock = argConsumptionUnit.Lock;
						// Only features whose licenses are enabled for this product, lock and
						// requested feature can be charged; a null or empty result ends in
						// ConsumptionException 8015.
						IList<Feature> enabledLicenseFeatureList = licenseHandler.getEnabledExplicitLicenses(argProductContext, theLock, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
						if (enabledLicenseFeatureList != null && enabledLicenseFeatureList.Count != 0)
						{
							// Copies the caller's explicit feature list so the intersection does
							// not alter the consumption unit; Intersect keeps the order of this
							// first list, and that order decides which feature is charged first.
							IList<Feature> featureList = new List<Feature>(argConsumptionUnit.ExplicitFeatureList);
							Dictionary<Feature, long> featureConsumptionMap = new Dictionary<Feature, long>();
							// Example: explicit list [A, B, C] with enabled features [B, C, D]
							// leaves [B, C]; with enabled [D] nothing remains and 8005 is thrown
							// before the store is touched.
							featureList = featureList.Intersect(enabledLicenseFeatureList).ToList();
							if (featureList == null || featureList.Count == 0)
							{
								throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.consumable.explicit.feature.list.invalid"));
							}
							Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
							IDictionary<Feature, IDictionary<string, ConsumableStoreElementValue>> featureLicSigConsumableInfoMap = new Dictionary<Feature, IDictionary<string, ConsumableStoreElementValue>>();
							// Ticks of the current UTC time, in 100-nanosecond units, stamped on
							// every license entry this call writes.
							long timeOfConsumption = DateTime.UtcNow.Ticks;
							long availableCapacity = 0;
							// The product definition must list at least one explicit consumable
							// feature, otherwise ConsumptionException 8208 is thrown.
							HashSet<Feature> featureSet = getFeatureSet(argProductContext);
							if (featureSet == null || featureSet.Count == 0)
							{
								string errMsg = MESSAGES.getFormattedMessage("exception.no.consumable.feature.in.pd.file", argProductContext);
								LOG.error("ConsumableManager.consume(...)", errMsg);
								throw new ConsumptionException(8208, errMsg);
							}
							// lockTaken lets the finally block release syncLock only if
							// Monitor.Enter actually acquired it.
							bool lockTaken = false;
							try
							{
								Monitor.Enter(syncLock, ref lockTaken);
								// All reads and writes below share this one WRITE transaction,
								// which the finally block ends on success and on every exception.
								theConsumableTrackingStore.beginTransaction(MODE.WRITE);

								foreach (Feature feature in argConsumptionUnit.ExplicitFeatureList)
								{
									// A feature counts only if it is enabled, appears in the
									// product definition's consumable set and has not been seen
									// yet. The map check skips repeats in the caller's list, so a
									// repeated feature's capacity is not added twice.
									if (enabledLicenseFeatureList.Contains(feature) && featureSet.Contains(feature) && !featureConsumptionMap.ContainsKey(feature))
									{
										// Collects this feature's valid licenses and parsed store
										// entries into sigLicenseMap and
										// featureLicSigConsumableInfoMap;
										// consumeFromConsumableStore later reuses these instead of
										// reading the store again. shouldSynchronize is false
										// because the transaction is already open.
										ConsumptionInfo consumptionInfo = getConsumptionInfo(argProductContext, feature, theLock, false, sigLicenseMap, featureLicSigConsumableInfoMap);
										if (consumptionInfo != null)
										{
											// availableCapacity is the total over all counted
											// features; features holding 5 and 3 units give 8.
											availableCapacity += consumptionInfo.AvailableCapacity;
										}
										featureList.Add(feature);
										long featureAvailableCapacity = consumptionInfo.AvailableCapacity;
										// Each feature's own capacity is kept for the per-feature
										// insufficient-capacity events.
										featureConsumptionMap.Add(feature, featureAvailableCapacity);
									}
								}

								if (featureList != null && featureList.Count == 0)
								{
									throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.consumable.explicit.feature.list.invalid"));
								}
								// The whole request must fit in the combined capacity, and no
								// partial consumption is done. Requesting 10 against 8 available
								// queues the events and throws 8004 without writing to the store.
								if (capacityToConsume > availableCapacity)
								{
									// Listeners of the requested feature get the total available
									// and the per-feature breakdown, reported as the implicit
									// feature.
									IList<AutopassEventManager> imaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
									foreach (AutopassEventManager ima in imaList)
									{
										if (ima.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
										{
											string productCode = ima.getProductCode();
											string productVersion = ima.getProductVersion();
											string productDescription = ima.getProductDescription();

											AutopassEvent theEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, capacityToConsume, availableCapacity, featureConsumptionMap, theLock);
											ima.queueEvent(theEvent);
										}
									}
									// Then listeners of each counted explicit feature are told
									// that feature's own capacity.
									foreach (KeyValuePair<Feature, long> featureConsumptionEntry in featureConsumptionMap)
									{
										Feature eventFeature = featureConsumptionEntry.Key;
										int eventFeatureID = eventFeature.FeatureID;
										string eventFeatureVersion = eventFeature.FeatureVersion;
										IList<AutopassEventManager> featureImaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(eventFeatureID, eventFeatureVersion);
										foreach (AutopassEventManager ima in featureImaList)
										{
											if (ima.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
											{
												string productCode = ima.getProductCode();
												string productVersion = ima.getProductVersion();
												string productDescription = ima.getProductDescription();
												AutopassEvent theEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, eventFeatureID, eventFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, capacityToConsume, featureConsumptionEntry.Value, null, theLock);
												ima.queueEvent(theEvent);
											}
										}
									}

									string errMsg = MESSAGES.getFormattedMessage("exception.specified.capacity.exceeds.available.capacity", argConsumptionUnit.CapacityLong, availableCapacity);
									LOG.error("ConsumableManager.consume(...)", errMsg);
									throw new ConsumptionException(8004, errMsg);
								} //if(capacityToConsume > availableCapacity)
								// Filled by consumeFromConsumableStore with the amount charged to
								// each feature.
								Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();
								try
								{
									// A store failure during the write is logged and rethrown
									// unchanged; any other failure is logged and rethrown as
									// AutopassNException 8006.
									consumeFromConsumableStore(currentConsumptionMap, featureList, capacityToConsume, timeOfConsumption, sigLicenseMap, featureLicSigConsumableInfoMap);
								}
								catch (TrackingStoreAccessException tsae)
								{
									LOG.error("ConsumableManager.consume(...)", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
									throw tsae;
								}
								catch (Exception)
								{
									string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
									LOG.error("ConsumableManager.consume(...)", errMsg);
									throw new AutopassNException(8006, errMsg);
								}
								// The result carries the per-feature amounts, the total requested
								// and the timestamp written to the store.
								cu = new ConsumedUnit(currentConsumptionMap, capacityToConsume, timeOfConsumption);

								// Consumption events are queued only after the store has been
								// written.
								IList<AutopassEventManager> productImaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
								foreach (AutopassEventManager ima in productImaList)
								{
									if (ima.isListeningTo(EventType.CONSUMABLE_CONSUMPTION))
									{
										// For the requested feature, the product code, version and
										// description come from the product definition of
										// argProductContext, not from the event manager.
										ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
										ProductDefinition pd = productDefinitionStore.getProductDefinition(argProductContext);
										string productCode = pd.ProductCode;
										string productVersion = pd.ProductCurrentVersionStr;
										string productDescription = pd.ProductDescription;
										AutopassEvent theEvent = new ConsumableEvent(EventType.CONSUMABLE_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, cu, null, null, null, null, theLock);
										ima.queueEvent(theEvent);
									}
								}
								// Each feature that was charged gets its own consumption event
								// carrying the same consumed unit.
								foreach (KeyValuePair<Feature, long> featureConsumptionEntry in currentConsumptionMap)
								{
									Feature eventFeature = featureConsumptionEntry.Key;
									int eventFeatureID = eventFeature.FeatureID;
									string eventFeatureVersion = eventFeature.FeatureVersion;
									IList<AutopassEventManager> featureImaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(eventFeatureID, eventFeatureVersion);
									foreach (AutopassEventManager ima in featureImaList)
									{
										if (ima.isListeningTo(EventType.CONSUMABLE_CONSUMPTION))
										{
											string productCode = ima.getProductCode();
											string productVersion = ima.getProductVersion();
											string productDescription = ima.getProductDescription();
											AutopassEvent theEvent = new ConsumableEvent(EventType.CONSUMABLE_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, eventFeatureID, eventFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, cu, null, null, null, null, theLock);
											ima.queueEvent(theEvent);
										}
									}
								}
							}
							catch (TrackingStoreAccessException tsae)
							{
								// Store access failures from any step of the transaction are
								// logged here and rethrown unchanged.
								LOG.error("ConsumableManager.consume(...)", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
								throw tsae;
							}
							finally
							{
								// Ends the transaction before releasing syncLock, the reverse of
								// the order in which they were taken.
								theConsumableTrackingStore.endTransaction();
								if (lockTaken) Monitor.Exit(syncLock);
							}
						}
						else
						{
							// No enabled explicit license matched the requested feature and lock.
							throw new ConsumptionException(8015, MESSAGES.getMessage("exception.specified.consumable.explicit.feature.list.invalid"));
						}
					}
				}
			}
			return cu;
		}

		/// <summary>
		/// Consumes from license
		/// </summary>
		/// <param name="argProductContext"> product context </param>
		/// <param name="argConsumptionUnit"> Consumption unit </param>
		/// <param name="argLicenseToConsume"> license to consume from </param>
		/// <returns> ConsumedUnit </returns>
		private ConsumedUnit consumeFromLicense(string argProductContext, ConsumptionUnit argConsumptionUnit, License argLicenseToConsume)
		{
			// Fails with 5812 before any product lookup if there is no store.
			checkConsumableTrackingStore();
			ConsumedUnit cu = null;

			HashSet<Feature> featureSet = getFeatureSet(argProductContext);
			if (featureSet == null || featureSet.Count == 0)
			{
				// Same rule as in consume: a product with no explicit consumable features gives
				// ConsumptionException 8208.
				string errMsg = MESSAGES.getFormattedMessage("exception.no.consumable.feature.in.pd.file", argProductContext);
				LOG.error("ConsumableManager.consumeFromLicense(...)", errMsg);
				throw new ConsumptionException(8208, errMsg);
			}

			// The license's feature is rebuilt as a Feature so it can be checked against the
			// product's consumable set; a license for a feature outside that set is refused with
			// 8017.
			Feature consumeLicenseFeature = new Feature(argLicenseToConsume.FeatureID, argLicenseToConsume.FeatureVersion, true);
			string licenseId = argLicenseToConsume.LicenseID;
			if (!featureSet.Contains(consumeLicenseFeature))
			{
				string errMsg = MESSAGES.getFormattedMessage("exception.invalid.consumable.license.specified", licenseId);
				LOG.error("ConsumableManager.consumeFromLicense(...)", errMsg);
				throw new ConsumptionException(8017, errMsg);
			}

			long timeOfConsumption = DateTime.UtcNow.Ticks;
			long capacityToConsume = argConsumptionUnit.CapacityLong;
			long availableCapacity = 0;
			Dictionary<Feature, long> featureConsumptionMap = new Dictionary<Feature, long>();

			bool lockTaken = false;
			try
			{
				Monitor.Enter(syncLock, ref lockTaken);
				theConsumableTrackingStore.beginTransaction(MODE.WRITE);

				// Resolves the store key for the license after validating it against the product
				// definition and lock; getLicenseSignature throws 8018 when no valid matching
				// license exists.
				string licSignature = getLicenseSignature(argProductContext, licenseId, argConsumptionUnit.Lock);
				// Reads the stored entry inside the open transaction; a null value means no entry
				// exists yet for this license.
				string licConsumableInfo = getLicenseConsumableInfo(licSignature, false);
				ConsumableStoreElementValue licConsumableStoreElementValueFromRefresh = null;
				if (licConsumableInfo != null)
				{
					// Parses the entry and, if it cannot be read, refreshes it from the store and
					// tries once more; a null result after that makes the license unusable and
					// gives ConsumptionException 8019.
					licConsumableStoreElementValueFromRefresh = computeLicenseConsumableInfo(licSignature, licConsumableInfo, true, false);
					if (licConsumableStoreElementValueFromRefresh != null)
					{
						availableCapacity = licConsumableStoreElementValueFromRefresh.AvailableCapacity;
						if (!featureConsumptionMap.ContainsKey(consumeLicenseFeature))
						{
							// The map has a single entry here, used only for the
							// insufficient-capacity event.
							featureConsumptionMap.Add(consumeLicenseFeature, availableCapacity);
						}
					}
					else
					{
						string errMsg = MESSAGES.getFormattedMessage("exception.cannot.consume.from.specified.license", licenseId);
						LOG.error("ConsumableManager.consumeFromLicense(...)", errMsg);
						throw new ConsumptionException(8019, errMsg);
					}
				}
				else //licConsumableInfo == null
				{
					// A license with no stored entry starts from its full ActualCapacity, for
					// example 10 units.
					availableCapacity = argLicenseToConsume.ActualCapacity;
					if (!featureConsumptionMap.ContainsKey(consumeLicenseFeature))
					{
						featureConsumptionMap.Add(consumeLicenseFeature, availableCapacity);
					}
				}

				// With 10 available and 12 requested, insufficient-capacity events are queued for
				// this license's feature and 8004 is thrown with nothing written.
				if (capacityToConsume > availableCapacity)
				{

					foreach (KeyValuePair<Feature, long> featureConsumptionEntry in featureConsumptionMap)
					{
						Feature eventFeature = featureConsumptionEntry.Key;
						int eventFeatureID = eventFeature.FeatureID;
						string eventFeatureVersion = eventFeature.FeatureVersion;

						IList<AutopassEventManager> imaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(eventFeatureID, eventFeatureVersion);
						foreach (AutopassEventManager ima in imaList)
						{
							if (ima.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
							{
								string productCode = ima.getProductCode();
								string productVersion = ima.getProductVersion();
								string productDescription = ima.getProductDescription();
								AutopassEvent theEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, eventFeatureID, eventFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, capacityToConsume, featureConsumptionEntry.Value, null, argConsumptionUnit.Lock);
								ima.queueEvent(theEvent);
							}
						}
					}
					string errMsg = MESSAGES.getFormattedMessage("exception.specified.capacity.exceeds.available.capacity", capacityToConsume, availableCapacity);
					LOG.error("ConsumableManager.consumeFromLicense(...)", errMsg);
					throw new ConsumptionException(8004, errMsg);
				} //if(capacityToConsume > availableCapacity)

				string msg = MESSAGES.getFormattedMessage("info.license.consumption", capacityToConsume, licenseId);
				LOG.debug("ConsumableManager.consumeFromLicense(...)", msg);

				try
				{
					// Writes available minus requested, so 10 available minus 4 requested stores
					// 6, stamped with this call's time.
					consumeFromConsumableStore(licSignature, availableCapacity, capacityToConsume, timeOfConsumption);
				}
				catch (TrackingStoreAccessException tsae)
				{
					LOG.error("ConsumableManager.consumeFromLicense(...)", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
					throw tsae;
				}
				catch (Exception)
				{
					// Any non-store failure while building or writing the entry becomes
					// AutopassNException 8006.
					string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("ConsumableManager.consume(...)", errMsg);
					throw new AutopassNException(8006, errMsg);
				}

				Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();
				// The whole request is recorded against the single license's feature.
				currentConsumptionMap.Add(consumeLicenseFeature, capacityToConsume);
				cu = new ConsumedUnit(currentConsumptionMap, capacityToConsume, timeOfConsumption);
				foreach (KeyValuePair<Feature, long> featureConsumptionEntry in currentConsumptionMap)
				{

					Feature eventFeature = featureConsumptionEntry.Key;
					int eventFeatureID = eventFeature.FeatureID;
					string eventFeatureVersion = eventFeature.FeatureVersion;

					IList<AutopassEventManager> imaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(eventFeatureID, eventFeatureVersion);
					foreach (AutopassEventManager ima in imaList)
					{
						if (ima.isListeningTo(EventType.CONSUMABLE_CONSUMPTION))
						{
							string productCode = ima.getProductCode();
							string productVersion = ima.getProductVersion();
							string productDescription = ima.getProductDescription();
							AutopassEvent theEvent = new ConsumableEvent(EventType.CONSUMABLE_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, eventFeatureID, eventFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, cu, null, null, null, null, argConsumptionUnit.Lock);
							ima.queueEvent(theEvent);
						}
					}
				}

			}
			finally
			{
				// Runs on every path, including the 8004 and 8019 throws, so the transaction and
				// syncLock are always given back.
				theConsumableTrackingStore.endTransaction();
				if (lockTaken) Monitor.Exit(syncLock);
			}
			return cu;
		}

		/// <summary>
		/// This method returns the consumption information corresponding to the specified feature and the lock.
		/// It returns a <code>ConsumptionInfo</code> object containing the sum of the available capacities of the applicable
		/// Consumable licenses and the time of last consumption among them.
		/// </summary>
		/// <param name="argProductContext">  Context of the product (Code, Version, Vendor) </param>
		/// <param name="argFeature">  the specified <seealso cref="Feature"/> </param>
		/// <param name="argLock">          the specified <seealso cref="Lock"/> </param>
		/// <param name="shouldSynchronize"> boolean indicating whether it should synchronize </param>
		/// <param name="argSigLicenseMap">  Signature ( Consumable info key) to License map </param>
		/// <param name="argFeatureLicSigConsumableInfoMap">  Feature to signature (consumable info key) to consumable info map </param>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		private ConsumptionInfo getConsumptionInfo(string argProductContext, Feature argFeature, Lock argLock, bool shouldSynchronize, Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, ConsumableStoreElementValue>> argFeatureLicSigConsumableInfoMap)
		{
			// Starts at zero capacity and zero time. A null context or feature, or a feature with
			// no valid licenses, returns it unchanged and adds nothing to the caller's maps.
			ConsumptionInfo featureConsumptionInfo = new ConsumptionInfo(0, 0);
			if (argProductContext != null && argFeature != null)
			{
				Dictionary<string, License> licSigLicenseMap = new Dictionary<string, License>();
				// Fills licSigLicenseMap with this feature's valid licenses, keyed by LicenseID.
				getLicenseSignatures(argProductContext, argFeature, argLock, licSigLicenseMap);

				if (licSigLicenseMap.Count != 0)
				{
					ICollection<string> licenseSigCollection = licSigLicenseMap.Keys;
					HashSet<string> licenseSigSet = new HashSet<string>(licenseSigCollection);
					IDictionary<string, ConsumableStoreElementValue> licSigConsumableInfoMap = new Dictionary<string, ConsumableStoreElementValue>();
					// Reads all of the feature's license entries in one call; shouldSynchronize is
					// passed through, so callers already inside a transaction do not open another.
					IDictionary<string, string> licConsumableInfoMap = getLicenseConsumableInfo(licenseSigSet, shouldSynchronize);
					if (licConsumableInfoMap != null)
					{
						// Sums the positive stored capacities and tracks the latest consumption
						// time, refreshing unreadable entries once; each parsed entry, and each
						// missing entry as null, is recorded in licSigConsumableInfoMap.
						computeFeatureConsumableInfo(licConsumableInfoMap, featureConsumptionInfo, true, shouldSynchronize, licSigConsumableInfoMap);

						foreach (KeyValuePair<string, ConsumableStoreElementValue> licSigConsumableInfo in licSigConsumableInfoMap)
						{
							string licSig = licSigConsumableInfo.Key;
							ConsumableStoreElementValue csev = licSigConsumableInfo.Value;
							// A null value means the store has no entry for that license, so its
							// full license Capacity counts as available. Stored entries of 3 and 0
							// plus one unstored license of capacity 5 give 8.
							if (csev == null)
							{
								License license;
								licSigLicenseMap.TryGetValue(licSig, out license);
								featureConsumptionInfo.AvailableCapacity = featureConsumptionInfo.AvailableCapacity + license.Capacity;
							}
						}
					}

					// Merges this feature's licenses into the caller's shared map; assigning
					// through the indexer tolerates a license ID already added for another
					// feature.
					foreach (KeyValuePair<string, License> entry in licSigLicenseMap)
					{
						string licSig = entry.Key;
						License lic = entry.Value;
						argSigLicenseMap[licSig] = lic;
					}
					// Add throws if the same feature is added twice to the same map; consume skips
					// features already in featureConsumptionMap before calling here.
					argFeatureLicSigConsumableInfoMap.Add(argFeature, licSigConsumableInfoMap);

				} //if(licSigLicenseMap.Count != 0)
			}
			return featureConsumptionInfo;
		}

		/// <summary>
		/// compute feature available capacity based on the feature consumable info by adding up the available capacity on each license.
		/// </summary>
		/// <param name="licConsumableInfoMap"> </param>
		/// <param name="featureConsumptionInfo"> </param>
		/// <param name="shouldRefresh"> </param>
		/// <param name="shouldSynchronize"> </param>
		/// <param name="argLicSigaConsumptionInfoMap"> </param>
		/// <exception cref="TrackingStoreAccessException"> </exception>
		private void computeFeatureConsumableInfo(IDictionary<string, string> licConsumableInfoMap, ConsumptionInfo featureConsumptionInfo, bool shouldRefresh, bool shouldSynchronize, IDictionary<string, ConsumableStoreElementValue> argLicSigaConsumptionInfoMap)
		{
			// csev is reused across iterations and is read only after a successful parse in the
			// same iteration.
			ConsumableStoreElementValue csev = null;
			HashSet<string> keyToRefreshSet = null;
			foreach (KeyValuePair<string, string> entry in licConsumableInfoMap)
			{
				string licSignature = entry.Key;
				string licConsumableInfo = entry.Value;
				if (licConsumableInfo != null)
				{
					try
					{
						// Parsing throws ConsumableStoreElementValueException for an unreadable
						// entry; such an entry is neither added to the map nor counted.
						csev = new ConsumableStoreElementValue(licSignature, licConsumableInfo);
						argLicSigaConsumptionInfoMap.Add(licSignature, csev);
					}
					catch (ConsumableStoreElementValueException)
					{
						// On the first pass unreadable keys are collected for one refresh; on the
						// second pass they are only logged, which limits the recursion to one
						// level.
						if (shouldRefresh)
						{
							if (keyToRefreshSet == null)
							{
								keyToRefreshSet = new HashSet<string>();
							}
							LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", MESSAGES.getFormattedMessage("error.consumable.license.key.for.refresh", licSignature));
							keyToRefreshSet.Add(licSignature);
						}
						else
						{
							LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", MESSAGES.getFormattedMessage("error.consumable.license.key.ignored", licSignature));
						}
						continue;
					}
					catch (TrackingStoreAccessException tsae)
					{
						LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
						throw tsae;
					}
					catch (Exception)
					{
						string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
						LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", errMsg);
						throw new AutopassNException(8006, errMsg);
					}
					long licAvailableCapacity = csev.AvailableCapacity;
					// Zero or negative stored capacities add nothing to the total.
					if (licAvailableCapacity > 0)
					{
						featureConsumptionInfo.AvailableCapacity = featureConsumptionInfo.AvailableCapacity + licAvailableCapacity;
					}
					long licTimeOfLastConsumption = csev.TimeOfLastConsumption;
					// Keeps the latest consumption time across the feature's licenses.
					if (licTimeOfLastConsumption > featureConsumptionInfo.TimeOfLastConsumption)
					{
						featureConsumptionInfo.TimeOfLastConsumption = licTimeOfLastConsumption;
					}

				} //if(licConsumableInfo != null)
				else
				{
					// A missing entry is recorded as null so the caller can fall back to the
					// license's full capacity.
					argLicSigaConsumptionInfoMap.Add(licSignature, null);
				}
			}
			if (shouldRefresh && keyToRefreshSet != null)
			{
				// Refreshed values go through the same parsing and summing with shouldRefresh
				// false, adding to the same ConsumptionInfo and map. Keys K1 (readable, 4) and K2
				// (unreadable) give 4; K2 is then refreshed, and if it now reads 6 the total
				// becomes 10, otherwise K2 is logged and left out.
				IDictionary<string, string> refreshedLicConsumableInfoMap = refreshAndGetLicenseConsumableInfo(keyToRefreshSet, shouldSynchronize);
				computeFeatureConsumableInfo(refreshedLicConsumableInfoMap, featureConsumptionInfo, false, shouldSynchronize, argLicSigaConsumptionInfoMap);
			}
		}

		/// <summary>
		/// Parses one license's stored entry. If the entry cannot be read, or no entry was passed
		/// while shouldRefresh is true, the key is refreshed and parsing is tried once more.
		/// Returns null if the retry still fails or the refreshed entry is null. Clearing
		/// shouldRefresh after a successful parse makes a good entry skip the refresh.
		/// </summary>
		private ConsumableStoreElementValue computeLicenseConsumableInfo(string argLicSignature, string argLicConsumableInfo, bool shouldRefresh, bool shouldSynchronize)
		{
			ConsumableStoreElementValue csev = null;
			if (argLicConsumableInfo != null)
			{
				try
				{
					csev = new ConsumableStoreElementValue(argLicSignature, argLicConsumableInfo);
					shouldRefresh = false;
				}
				catch (ConsumableStoreElementValueException)
				{
					if (shouldRefresh)
					{
						LOG.error("ConsumableManager.computeLicenseConsumableInfo(...)", MESSAGES.getFormattedMessage("error.consumable.license.key.for.refresh", argLicSignature));
					}
					else
					{
						LOG.error("ConsumableManager.computeLicenseConsumableInfo(...)", MESSAGES.getFormattedMessage("error.consumable.license.key.ignored", argLicSignature));
					}
				}
				catch (TrackingStoreAccessException tsae)
				{
					LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
					throw tsae;
				}
				catch (Exception)
				{
					string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("ConsumableManager.computeLicenseConsumableInfo(...)", errMsg);
					throw new AutopassNException(8006, errMsg);
				}
			}
			if (shouldRefresh)
			{
				string refreshedLicConsumableInfo = refreshAndGetLicenseConsumableInfo(argLicSignature, shouldSynchronize);
				return computeLicenseConsumableInfo(argLicSignature, refreshedLicConsumableInfo, false, shouldSynchronize);
			}
			return csev;
		}

		/// <summary>
		/// This method returns the specified licenses consumable info from Consumable tracking store after refreshing the same
		/// Implicit assumption is that consumption tracking store is open
		/// It may be noted that specified licenses consumable info may be null
		/// </summary>
		/// <param name="keySet"> Collection of signature of license's relevant info </param>
		/// <param name="shouldSynchronize"> boolean indicating whether it should synchronize </param>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		/// <returns> IDictionary of specified key set (signature of license's relevant info) to consumable info. </returns>
		private IDictionary<string, string> refreshAndGetLicenseConsumableInfo(HashSet<string> keySet, bool shouldSynchronize)
		{
			checkConsumableTrackingStore();
			IDictionary<string, string> licConsumableInfoMap = null;
			if (shouldSynchronize)
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(syncLock, ref lockTaken);
					theConsumableTrackingStore.beginTransaction(MODE.WRITE);
					licConsumableInfoMap = theConsumableTrackingStore.refreshAndGet(keySet);
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
				finally
				{
					// Ended in finally even when refreshAndGet throws, before syncLock is
					// released.
					theConsumableTrackingStore.endTransaction();
					if (lockTaken) Monitor.Exit(syncLock);
				}
			}
			else
			{
				try
				{
					licConsumableInfoMap = theConsumableTrackingStore.refreshAndGet(keySet);
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
			}
			return licConsumableInfoMap;
		}

		/// <summary>
		/// Single-key form of the refresh above, with the same locking rule.
		/// </summary>
		private string refreshAndGetLicenseConsumableInfo(string key, bool shouldSynchronize)
		{
			string licConsumableInfo = null;
			if (shouldSynchronize)
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(syncLock, ref lockTaken);
					theConsumableTrackingStore.beginTransaction(MODE.WRITE);
					licConsumableInfo = theConsumableTrackingStore.refreshAndGet(key);
				}
				finally
				{
					theConsumableTrackingStore.endTransaction();
					if (lockTaken) Monitor.Exit(syncLock);
				}
			}
			else
			{
				licConsumableInfo = theConsumableTrackingStore.refreshAndGet(key);
			}
			return licConsumableInfo;
		}

		/// <summary>
		/// gets the consumable info from tracking store and determines consumption info.
		/// Should be invoked inside transaction.
		/// </summary>
		/// <param name="currentConsumptionMap"> feature to consumption amount mapping which provide
		/// information related to amount consumption from each contributing license </param>
		/// <param name="featureList"> features to consume from depending on the feature consumption priority </param>
		/// <param name="capacityToConsume"> capacity of consumption </param>
		/// <param name="timeOfConsumption"> consumption time </param>
		private void consumeFromConsumableStore(IDictionary<Feature, long> currentConsumptionMap, IList<Feature> featureList, long capacityToConsume, long timeOfConsumption, Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, ConsumableStoreElementValue>> argFeatureLicSigaConsumptionInfoMap)
		{
			// Charges features in featureList order until the request is met, using the license
			// maps built by getConsumptionInfo, and records each feature's share. With 7
			// requested, F1 holding 5 and F2 holding 4, F1 gives 5, F2 gives 2, and the loop
			// stops.
			foreach (Feature feature in featureList)
			{
				IDictionary<string, ConsumableStoreElementValue> sigConsumableInfoMap;
				// Features with no valid licenses have no map of their own and are skipped.
				if (!argFeatureLicSigaConsumptionInfoMap.TryGetValue(feature, out sigConsumableInfoMap) || sigConsumableInfoMap == null)
				{
					continue;
				}
				// setConsumptionInfo writes the new license values to the store immediately,
				// inside the caller's transaction.
				long consumedCapacity = setConsumptionInfo(sigConsumableInfoMap, capacityToConsume, timeOfConsumption, argSigLicenseMap);
				currentConsumptionMap[feature] = consumedCapacity;
				capacityToConsume -= consumedCapacity;
				// Stops as soon as the full amount has been charged, leaving later features
				// untouched.
				if (capacityToConsume == 0)
				{
					break;
				}
			}

		}

		/// <summary>
		/// Writes a fresh entry for one license; consumeFromLicense has already checked that the
		/// request does not exceed what is available, so the stored value does not go below zero.
		/// </summary>
		private void consumeFromConsumableStore(string argLicSignature, long argAvailableCapacity, long argCapacityToConsume, long argTimeOfConsumption)
		{
			checkConsumableTrackingStore();
			long availableCapacity = argAvailableCapacity - argCapacityToConsume;
			ConsumableStoreElementValue csev = new ConsumableStoreElementValue(argLicSignature, availableCapacity, argTimeOfConsumption);

			theConsumableTrackingStore.put(argLicSignature, csev.ToString());

		}

		/// <summary>
		/// get the consumable info for a license from consumable tracking store and 
		/// update the consumable info after consumption
		/// should only be called inside a transaction
		/// </summary>
		/// <param name="argConsumableInfoMap"> signature to consumable info map </param>
		/// <param name="capacityToConsume"> capacity to consume </param>
		/// <param name="timeOfLastConsumption"> the time at which consumption takes place </param>
		/// <returns> capacity that is consumed </returns>
		private long setConsumptionInfo(IDictionary<string, ConsumableStoreElementValue> argConsumableInfoMap, long capacityToConsume, long timeOfLastConsumption, Dictionary<string, License> argSigLicenseMap)
		{
			// Charges one feature's licenses in comparator order and returns how much was charged,
			// which can be less than capacityToConsume when the licenses run out.
			long consumedCapacity = 0;
			if (theConsumableTrackingStore != null)
			{
				// Re-sorts the license entries with VUDLicenseSignatureComparator, built from the
				// license map; this order decides which licenses are drawn down first.
				IDictionary<string, ConsumableStoreElementValue> consumableInfoMap = new SortedDictionary<string, ConsumableStoreElementValue>(new VUDLicenseSignatureComparator(argSigLicenseMap));
				foreach (KeyValuePair<string, ConsumableStoreElementValue> entry in argConsumableInfoMap)
				{
					consumableInfoMap.Add(entry.Key, entry.Value);
				}
				IDictionary<string, string> sigToCsevStringMap = new Dictionary<string, string>();
				foreach (KeyValuePair<string, ConsumableStoreElementValue> entry in consumableInfoMap)
				{
					string licSignature = entry.Key;
					ConsumableStoreElementValue csev = entry.Value;
					long licAvailableCapacity = 0;
					if (csev == null)
					{
						// No stored entry yet, so the license's full Capacity is available.
						License license = argSigLicenseMap[licSignature];
						licAvailableCapacity = license.Capacity;
					}
					else
					{
						licAvailableCapacity = csev.AvailableCapacity;
					}
					// Licenses with nothing left are skipped and not rewritten.
					if (licAvailableCapacity > 0)
					{
						// Takes the smaller of the remaining request and this license's capacity.
						// With 7 requested, license A holding 5 and B holding 4, A drops to 0, B
						// to 2, and 7 is returned.
						long licConsumedCapacity = (capacityToConsume > licAvailableCapacity) ? licAvailableCapacity : capacityToConsume;
						consumedCapacity += licConsumedCapacity;
						long newLicAvailableCapacity = licAvailableCapacity - licConsumedCapacity;
						ConsumableStoreElementValue newCsev = new ConsumableStoreElementValue(licSignature, newLicAvailableCapacity, timeOfLastConsumption);
						sigToCsevStringMap.Add(licSignature, newCsev.ToString());
						LOG.debug("ConsumableManager.setConsumptionInfo(...)", MESSAGES.getFormattedMessage("info.license.consumable.info.write", newCsev.ToString(), licSignature));
						capacityToConsume -= licConsumedCapacity;
						if (capacityToConsume == 0)
						{
							break;
						}
					}
				} //.end foreach
				// All changed entries are written in one put after the loop.
				if (sigToCsevStringMap.Count > 0)
				{
					theConsumableTrackingStore.put(sigToCsevStringMap);
				}
			} //if (theConsumableTrackingStore != null)
			return consumedCapacity;
		}

		private HashSet<Feature> getFeatureSet(string argProductContext)
		{
			// Returns the cached set for the context, or loads it from the product definition and
			// caches it. The check under the write lock keeps a set that another thread added in
			// the meantime; this call then returns its own freshly loaded set.
			HashSet<Feature> theFeatureSet = null;
			if (thePDFeatureMap.ContainsKey(argProductContext))
			{
				// Readers take the shared lock so they can run concurrently.
				thePDFeatureMapLock.EnterReadLock();
                thePDFeatureMap.TryGetValue(argProductContext, out theFeatureSet);
				thePDFeatureMapLock.ExitReadLock();
			}
			else
			{
				ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
				ProductDefinition productDefinition = productDefinitionStore.getProductDefinition(argProductContext);
				// On a cache miss, the explicit consumable features are loaded from the product
				// definition before the write lock is taken.
				theFeatureSet = ProductDefinitionUtility.getExplicitConsumableFeature(productDefinition);
				thePDFeatureMapLock.EnterWriteLock();
				if (thePDFeatureMap.ContainsKey(argProductContext) == false)
					thePDFeatureMap.Add(argProductContext, theFeatureSet);
				thePDFeatureMapLock.ExitWriteLock();
			}
			return theFeatureSet;
		}

		private TrackingStoreFactory createPlatformSpecificFactory()
		{
			// Builds a registry-based tracking-store factory for this AutoPass group.
			return new RegistryTrackingStoreFactory(m_autopassGroup);
		}

		/// <summary>
		/// Overload of computeFeatureConsumableInfo that does not refresh. Unreadable entries are
		/// logged and skipped, missing entries are recorded as null, and positive capacities and
		/// the latest time are added into featureConsumableInfo.
		/// </summary>
		private void computeFeatureConsumableInfo(IDictionary<string, string> licConsumableInfoMap, ConsumptionInfo featureConsumableInfo, bool shouldRefresh, IDictionary<string, ConsumableStoreElementValue> argLicSigConsumableInfoMap)
		{
			ConsumableStoreElementValue csev = null;
			foreach (KeyValuePair<string, string> licConsumableInfo in licConsumableInfoMap)
			{
				string licSignature = licConsumableInfo.Key;
				string licConsumableInfoStr = licConsumableInfo.Value;
				if (licConsumableInfoStr != null)
				{
					try
					{
						csev = new ConsumableStoreElementValue(licSignature, licConsumableInfoStr);
						argLicSigConsumableInfoMap.Add(licSignature, csev);
					}
					catch (ConsumableStoreElementValueException)
					{
						LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", MESSAGES.getFormattedMessage("error.consumable.license.key.ignored", licSignature));
						continue;
					}
					catch (Exception)
					{
						string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
						LOG.error("ConsumableManager.computeFeatureConsumableInfo(...)", errMsg);
						throw new AutopassNException(8006, errMsg);
					}
					long licAvailableCapacity = csev.AvailableCapacity;
					if (licAvailableCapacity > 0)
					{
						featureConsumableInfo.AvailableCapacity = featureConsumableInfo.AvailableCapacity + licAvailableCapacity;
					}
					long licTimeOfLastConsumption = csev.TimeOfLastConsumption;
					if (licTimeOfLastConsumption > featureConsumableInfo.TimeOfLastConsumption)
					{
						featureConsumableInfo.TimeOfLastConsumption = licTimeOfLastConsumption;
					}
				} //if(licConsumableInfoStr != null)
				else
				{
					argLicSigConsumableInfoMap.Add(licSignature, null);
				}
			}
		}

		/// <summary>
		/// Reads the stored entries for a set of license keys. With shouldSynchronize true it opens
		/// its own READ transaction under syncLock; with false it runs inside the caller's
		/// transaction.
		/// </summary>
		private IDictionary<string, string> getLicenseConsumableInfo(HashSet<string> keySet, bool shouldSynchronize)
		{
			checkConsumableTrackingStore();
			IDictionary<string, string> licConsumableInfoMap = null;
			if (shouldSynchronize)
			{
				bool lockTaken = false;
				try {
					Monitor.Enter(syncLock, ref lockTaken);
					theConsumableTrackingStore.beginTransaction(MODE.READ);
					licConsumableInfoMap = theConsumableTrackingStore.get(keySet);
				}
				catch (TrackingStoreAccessException tsae)
				{
					throw tsae;
				}
				finally
				{
					theConsumableTrackingStore.endTransaction();
					if (lockTaken) Monitor.Exit(syncLock);
				}
			}
			else
			{
				licConsumableInfoMap = theConsumableTrackingStore.get(keySet);
			}
			return licConsumableInfoMap;
		}

		/// <summary>
		/// Single-key form of the read above, with the same locking rule.
		/// </summary>
		private string getLicenseConsumableInfo(string key, bool shouldSynchronize)
		{
			checkConsumableTrackingStore();
			string licConsumableInfo = null;
			if (shouldSynchronize)
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(syncLock, ref lockTaken);
					theConsumableTrackingStore.beginTransaction(MODE.READ);
					licConsumableInfo = theConsumableTrackingStore.get(key);
				}
				finally
				{
					theConsumableTrackingStore.endTransaction();
					if (lockTaken) Monitor.Exit(syncLock);
				}
			}
			else
			{
				licConsumableInfo = theConsumableTrackingStore.get(key);
			}
			return licConsumableInfo;
		}

		/// <summary>
		/// Adds each license from the license store whose feature ID and version equal argFeature
		/// and that validates against the product definition and lock, keyed by LicenseID. Nothing
		/// is added when the feature is not in the product's consumable set. A repeated LicenseID
		/// makes Dictionary.Add throw, and that is reported as AutopassNException 8006.
		/// </summary>
		private void getLicenseSignatures(string argProductContext, Feature argFeature, Lock argLock, IDictionary<string, License> argSigLicenseMap)
		{
			HashSet<Feature> featureSet = getFeatureSet(argProductContext);
			if (featureSet != null && featureSet.Contains(argFeature))
			{
				LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
				IList<License> licList = licenseStore.getLicenses();

				if (licList != null && licList.Count != 0)
				{
					ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
					ProductDefinition productDefinition = productDefinitionStore.getProductDefinition(argProductContext);
					foreach (License license in licList)
					{
						// Feature ID and version must both match; versions are compared as
						// strings.
						if (argFeature.FeatureID == license.FeatureID && argFeature.FeatureVersion == license.FeatureVersion)
						{
							// Licenses that fail validation for this product and lock are left out
							// and contribute no capacity.
							if (LicenseUtility.validate(productDefinition, license, argLock, m_autopassGroup, false, false))
							{
								string licSignature;
								try
								{
									licSignature = license.LicenseID;
									argSigLicenseMap.Add(licSignature, license);
								}
								catch (Exception)
								{
									string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
									LOG.error("ConsumableManager.consume(...)", errMsg);
									throw new AutopassNException(8006, errMsg);
								}
							}
						}
					} //for(License license : licList)
				} //if(licList != null)
			} //if(featureSet.contains(argFeature)
		}

		/// <summary>
		/// Finds the license with argLicenseId and returns its ID as the store key if it validates
		/// for the product and lock. The scan stops at the first license with that ID that fails
		/// validation. A missing or invalid license raises ConsumptionException 8018, while an
		/// empty license store returns null without error.
		/// </summary>
		private string getLicenseSignature(string argProductContext, string argLicenseId, Lock argLock)
		{
			string licSignature = null;
			LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
			IList<License> licList = licenseStore.getLicenses();
			if (licList != null && licList.Count != 0)
			{
				ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
				ProductDefinition productDefinition = productDefinitionStore.getProductDefinition(argProductContext);
				foreach (License license in licList)
				{
					// License IDs are compared with an ordinal, case-sensitive Equals.
					if (argLicenseId.Equals(license.LicenseID))
					{
						if (LicenseUtility.validate(productDefinition, license, argLock, m_autopassGroup, false, false))
						{
							try
							{
								licSignature = license.LicenseID;
							}
							catch (Exception)
							{
								string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
								LOG.error("ConsumableManager.getLicenseSignature(...)", errMsg);
								throw new AutopassNException(8006, errMsg);
							}
						}
						else
						{
							break;
						}

					} //if(argLicenseId.equals(license.getLicenseID()))
				} //for(License license : licList)
				if (licSignature == null)
				{
					string errMsg = MESSAGES.getFormattedMessage("exception.no.matching.license.found", argLicenseId);
					LOG.error("ConsumableManager.getLicenseSignature(...)", errMsg);
					throw new ConsumptionException(8018, errMsg);
				}
			} //if(licList != null)

			return licSignature;
		}

		/// <summary>
		/// Reads one stored entry inside its own locked READ transaction, for callers that are not
		/// already in a transaction.
		/// </summary>
		private string getConsumptionInfo(string argLicSig)
		{
			checkConsumableTrackingStore();
			string licConsumableInfo = null;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(syncLock, ref lockTaken);
				theConsumableTrackingStore.beginTransaction(MODE.READ);
				licConsumableInfo = theConsumableTrackingStore.get(argLicSig);
			}
			finally
			{
				theConsumableTrackingStore.endTransaction();
				if (lockTaken) Monitor.Exit(syncLock);
			}
			return licConsumableInfo;
		}

		/// <summary>
		/// This method returns the consumption information corresponding to the specified license.
		/// It returns a <code>ConsumptionInfo</code> object containing the available capacity and time of last consumption
		/// read from the consumable info stored for the license. If the stored consumable info is empty or cannot be
		/// read, it is refreshed first. If no consumable info is stored for the license, null is returned.
		/// </summary>
		/// <param name="license"> the specified <seealso cref="License"/> </param>
		/// <returns> a ConsumptionInfo object containing the available capacity of the license
		///         and its time of last consumption </returns>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		public virtual ConsumptionInfo getConsumptionTrackingInfo(License license)
		{
			// Stays null for a null license or when the store returns no entry for it.
			ConsumptionInfo featureConsumptionInfo = null;
			if (license != null)
			{
				ConsumableStoreElementValue csev = null;
				string licSignature = null;
				string licConsumableInfo = null;
				try
				{
					licSignature = license.LicenseID;
					licConsumableInfo = getConsumptionInfo(licSignature);
					if (licConsumableInfo != null)
					{
						// An empty stored string is treated as unreadable and refreshed before
						// parsing.
						if (licConsumableInfo.Equals(""))
						{
							csev = refreshAndGetConsumptionTrackingInfo(licSignature);
						}
						else
						{
							csev = new ConsumableStoreElementValue(licSignature, licConsumableInfo);
						}
						featureConsumptionInfo = new ConsumptionInfo(csev.AvailableCapacity, csev.TimeOfLastConsumption);
					} //if(licConsumableInfo != null)
				}
				catch (ConsumableStoreElementValueException)
				{
					// A parse failure is retried once from refreshed data; an exception thrown
					// during the retry leaves this method, because it is raised inside the catch
					// block.
					csev = refreshAndGetConsumptionTrackingInfo(licSignature);
					featureConsumptionInfo = new ConsumptionInfo(csev.AvailableCapacity, csev.TimeOfLastConsumption);
				}
				catch (Exception)
				{
					// Any other failure, including a TrackingStoreAccessException from the read,
					// is reported as AutopassNException 8006.
					string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("ConsumableManager.getConsumptionTrackingInfo(...)", errMsg);
					throw new AutopassNException(8006, errMsg);
				}
			} //if(license != null)
			return featureConsumptionInfo;
		}

		/// <summary>
		/// refreshes the consumable store element value from the tracking store
		/// </summary>
		/// <param name="argLicSignature"> license signature </param>
		/// <exception cref="ConsumableStoreElementValueException"> </exception>
		/// <exception cref="TrackingStoreAccessException"> </exception>
		private ConsumableStoreElementValue refreshAndGetConsumptionTrackingInfo(string argLicSignature)
		{
			ConsumableStoreElementValue csev = null;
			// Refreshes and reads the key in its own locked WRITE transaction.
			string licConsumableInfo = refreshAndGetConsumptionInfo(argLicSignature);
			// Returns null when the refreshed entry is null; parse failures propagate as
			// ConsumableStoreElementValueException and other failures as AutopassNException 8006.
			if (licConsumableInfo != null)
			{
				try
				{
					csev = new ConsumableStoreElementValue(argLicSignature, licConsumableInfo);
				}
				catch (ConsumableStoreElementValueException cse)
				{
					throw cse;
				}
				catch (Exception)
				{
					string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
					LOG.error("ConsumableManager.refreshAndGetConsumptionTrackingInfo(...)", errMsg);
					throw new AutopassNException(8006, errMsg);
				}
			}
			return csev;
		}

		private string refreshAndGetConsumptionInfo(string argLicSig)
		{
			checkConsumableTrackingStore();
			string licConsumableInfo = null;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(syncLock, ref lockTaken);
				// Refresh is done under a WRITE transaction, as in the other refresh helpers.
				theConsumableTrackingStore.beginTransaction(MODE.WRITE);
				licConsumableInfo = theConsumableTrackingStore.refreshAndGet(argLicSig);
			}
			catch (TrackingStoreAccessException tsae)
			{
				throw tsae;
			}
			finally
			{
				theConsumableTrackingStore.endTransaction();
				if (lockTaken) Monitor.Exit(syncLock);
			}
			return licConsumableInfo;
		}

		/// <summary>
		/// Returns the consumption information (available capacity and time of last consumption) of the
		/// Consumable licenses of the specified feature that are valid for the specified lock.
		/// </summary>
		/// <param name="argProductContext"> Context of the product (Code, Version, Vendor) </param>
		/// <param name="argFeatureID"> feature ID </param>
		/// <param name="argFeatureVersion"> feature version </param>
		/// <param name="argLock"> the specified <seealso cref="Lock"/> </param>
		/// <returns> a ConsumptionInfo object </returns>
		internal ConsumptionInfo getConsumptionInfoByFeatureID(string argProductContext, int argFeatureID, string argFeatureVersion, Lock argLock)
		{
			// Computes the same total as the private getConsumptionInfo, but without filling
			// shared maps. The store is read with shouldSynchronize false, so no lock or
			// transaction is taken here.
			Feature theFeature = new Feature(argFeatureID, argFeatureVersion);
			ConsumptionInfo featureConsumptionInfo = new ConsumptionInfo(0, 0);
			if (argProductContext != null)
			{
				Dictionary<string, License> licSigLicenseMap = new Dictionary<string, License>();
				getLicenseSignatures(argProductContext, theFeature, argLock, licSigLicenseMap);

				if (licSigLicenseMap.Count != 0)
				{
					ICollection<string> licenseSigCollection = licSigLicenseMap.Keys;
					HashSet<string> licenseSigSet = new HashSet<string>(licenseSigCollection);
					IDictionary<string, ConsumableStoreElementValue> licSigConsumableInfoMap = new Dictionary<string, ConsumableStoreElementValue>();
					IDictionary<string, string> licConsumableInfoMap = getLicenseConsumableInfo(licenseSigSet, false);
					if (licConsumableInfoMap != null)
					{
						// Uses the four-argument overload, which logs and skips unreadable entries
						// instead of refreshing them.
						computeFeatureConsumableInfo(licConsumableInfoMap, featureConsumptionInfo, true, licSigConsumableInfoMap);

						foreach (KeyValuePair<string, ConsumableStoreElementValue> licSigConsumableInfo in licSigConsumableInfoMap)
						{
							string licSig = licSigConsumableInfo.Key;
							ConsumableStoreElementValue csev = licSigConsumableInfo.Value;
							// Licenses with no stored entry count at their full Capacity, as in
							// getConsumptionInfo.
							if (csev == null)
							{
								License license;
								licSigLicenseMap.TryGetValue(licSig, out license);
								featureConsumptionInfo.AvailableCapacity = featureConsumptionInfo.AvailableCapacity + license.Capacity;
							}
						}
					}
				}
			}
			return featureConsumptionInfo;
		}

		/// <summary>
		/// This method clears all the content in Consumable tracking store. This method may be invoked when there is a 
		/// Consumable tracking store merge or a situation of registry corruption where the store cannot be synchronized
		/// any more. In all such cases, the whole content should be cleared.
		/// </summary>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		public void clearConsumableStore()
		{
			// Removes all stored entries within a locked WRITE transaction; a store failure is
			// logged at debug level and rethrown.
			checkConsumableTrackingStore();
			if (isConsumableTrackingStoreAvailable())
			{
				bool lockTaken = false;
				try
				{
					Monitor.Enter(syncLock, ref lockTaken);
					theConsumableTrackingStore.beginTransaction(MODE.WRITE);
					theConsumableTrackingStore.clear();
				}
				catch (TrackingStoreAccessException tsae)
				{
					LOG.debug("clearConsumableStore", MESSAGES.getMessage("exception.consumable.store.clear.exception"), tsae);
					throw tsae;
				}
				finally
				{
					theConsumableTrackingStore.endTransaction();
					if (lockTaken) Monitor.Exit(syncLock);
				}
			} //if(isConsumableTrackingStoreAvailable())
		}

		/// <summary>
		/// This method releases the revert capacity of the specified <code>ConsumableRevertUnit</code> back to the
		/// Consumable tracking store. When a revert license is specified, the capacity is returned to that license,
		/// up to its consumed capacity. Otherwise the capacity is returned to the applicable licenses of the revert
		/// feature in reverse license order, each up to its consumed capacity.
		/// </summary>
		/// <param name="argProductContext"> Product context (product Code, Version, Vendor) </param>
		/// <param name="argConsumableRevertUnit"> the valid <code>ConsumableRevertUnit</code> for the intended release of capacity </param>
		/// <returns> a map of license to released capacity </returns>
		/// <exception cref="ConsumptionException"> if no license is found for the revert feature and lock </exception>
		/// <exception cref="TrackingStoreAccessException"> if Consumable store fails to synchronize with Consumable tracking store </exception>
		public IDictionary<string, long> release(string argProductContext, ConsumableRevertUnit argConsumableRevertUnit)
		{
			checkConsumableTrackingStore();
			// argConsumableRevertUnit is dereferenced directly, so it must not be null.
			License revertLicense = argConsumableRevertUnit.RevertLicense;
			bool isRevertLicenseSpecified = (revertLicense != null);
			IDictionary<string, long> lic2ReleaseMap = new Dictionary<string, long>();

			// Timestamp used only for the released-unit event; stored entries get their own time
			// from the release helpers.
			long timeOfConsumption = DateTime.UtcNow.Ticks;

			if (isRevertLicenseSpecified)
			{
				// A named license gets back as much of the revert capacity as it can take, up to
				// the amount consumed from it.
				lic2ReleaseMap = releaseFromLicense(argProductContext, argConsumableRevertUnit, revertLicense);
			}
			else
			{
				long revertCapacity = argConsumableRevertUnit.RevertCapacityLong;
				// Zero or negative revert capacity releases nothing and returns an empty map, so
				// no event is queued.
				if (revertCapacity > 0)
				{
					LicenseHandler licHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
					if (licHandler != null)
					{
						IDictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
						Lock theLock = argConsumableRevertUnit.TheLock;
						Feature revertLicFeature = argConsumableRevertUnit.RevertFeature;

						bool lockTaken = false;
						try
						{
							Monitor.Enter(syncLock, ref lockTaken);
							theConsumableTrackingStore.beginTransaction(MODE.WRITE);

							// Valid licenses of the revert feature are collected inside the
							// transaction; finding none gives ConsumptionException 8088.
							getLicenseSignatures(argProductContext, revertLicFeature, theLock, sigLicenseMap);
							if (sigLicenseMap.Count == 0)
							{
								throw new ConsumptionException(8088, MESSAGES.getFormattedMessage("exception.no.license.found.for.specified.explicit.feature.and.lock", revertLicFeature.ToString()));
							}

							ICollection<string> licenseSigCollection = sigLicenseMap.Keys;
							HashSet<string> licenseSigSet = new HashSet<string>(licenseSigCollection);
							IDictionary<string, string> licSigConsumableInfoMap = getLicenseConsumableInfo(licenseSigSet, false);
							IDictionary<string, ConsumableStoreElementValue> csevMap = new Dictionary<string, ConsumableStoreElementValue>();
							ConsumptionInfo ci = new ConsumptionInfo(0, 0);
							// Parses the stored entries into csevMap, refreshing unreadable ones
							// once inside this transaction.
							computeFeatureConsumableInfo(licSigConsumableInfoMap, ci, true, false, csevMap);
							if (csevMap.Count > 0)
							{
								// With no parsed or missing entries nothing can be released, and
								// the map stays empty.
								lic2ReleaseMap = releaseFromConsumableStore(sigLicenseMap, csevMap, argConsumableRevertUnit);
							}
						}
						finally
						{
							theConsumableTrackingStore.endTransaction();
							if (lockTaken) Monitor.Exit(syncLock);
						}
					} //if(licHandler != null)
				} //if(revertCapacity > 0)
			} //if(isRevertLicenseSpecified)

			// A release event is queued only if something was released, and it reports the
			// requested revert capacity for the revert feature.
			if (lic2ReleaseMap != null && lic2ReleaseMap.Count > 0)
			{
				IList<AutopassEventManager> productImaList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumableRevertUnit.RevertFeature.FeatureID, argConsumableRevertUnit.RevertFeature.FeatureVersion);
				foreach (AutopassEventManager ima in productImaList)
				{
					if (ima.isListeningTo(EventType.CONSUMABLE_RELEASE))
					{
						string productCode = ima.getProductCode();
						string productVersion = ima.getProductVersion();
						string productDescription = ima.getProductDescription();
						Dictionary<Feature, long> featureToCapacity = new Dictionary<Feature, long>();
						featureToCapacity.Add(argConsumableRevertUnit.RevertFeature, argConsumableRevertUnit.RevertCapacityLong);
						int eventFeatureID = argConsumableRevertUnit.RevertFeature.FeatureID;
						string eventFeatureVersion = argConsumableRevertUnit.RevertFeature.FeatureVersion;
						ConsumableReleasedUnit ru = new ConsumableReleasedUnit(featureToCapacity, argConsumableRevertUnit.RevertCapacityLong, timeOfConsumption);
						AutopassEvent theEvent = new ConsumableEvent(EventType.CONSUMABLE_RELEASE, m_autopassGroup, productCode, productVersion, productDescription, eventFeatureID, eventFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, ru, null, null, null, argConsumableRevertUnit.TheLock);
						ima.queueEvent(theEvent);
					}
				}
			}

			return lic2ReleaseMap;
		}

		/// <summary>
		/// Gives capacity back to one named license, never more than was consumed from it. With
		/// ActualCapacity 10 and 3 stored as available, 7 has been consumed; a revert of 5 writes
		/// 8, and a revert of 9 writes 10 and reports 7.
		/// </summary>
		private IDictionary<string, long> releaseFromLicense(string argProductContext, ConsumableRevertUnit argConsumableRevertUnit, License argRevertLicense)
		{
			checkConsumableTrackingStore();
			IDictionary<string, long> lic2ReleaseMap = new Dictionary<string, long>();
			long revertCapacity = argConsumableRevertUnit.RevertCapacityLong;
			if (revertCapacity > 0)
			{
				LicenseHandler licHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
				if (licHandler != null)
				{
					Lock theLock = argConsumableRevertUnit.TheLock;
					Feature revertLicFeature = argConsumableRevertUnit.RevertFeature;
					string revertLicenseId = argRevertLicense.LicenseID;
					HashSet<Feature> featureSet = getFeatureSet(argProductContext);
					if (featureSet == null || featureSet.Count == 0)
					{
						string errMsg = MESSAGES.getFormattedMessage("exception.no.consumable.feature.in.pd.file", argProductContext);
						LOG.error("ConsumableManager.releaseFromLicense(...)", errMsg);
						throw new ConsumptionException(8208, errMsg);
					}
					// The revert feature, not the license's own feature, is checked against the
					// product's consumable set; failure raises AutopassNException 8017.
					if (!featureSet.Contains(revertLicFeature))
					{
						string errMsg = MESSAGES.getFormattedMessage("exception.invalid.consumable.license.specified", revertLicenseId);
						LOG.error("ConsumableManager.releaseFromLicense(...)", errMsg);
						throw new AutopassNException(8017, errMsg);
					}
					long timeOfConsumption = DateTime.UtcNow.Ticks;
					long availableCapacity = 0;
					long capacityToRelease = 0;
					bool lockTaken = false;
					try
					{
						Monitor.Enter(syncLock, ref lockTaken);
						theConsumableTrackingStore.beginTransaction(MODE.WRITE);

						string licSignature = getLicenseSignature(argProductContext, revertLicenseId, theLock);
						string licConsumableInfo = getLicenseConsumableInfo(licSignature, false);
						ConsumableStoreElementValue csevFromRefresh = null;
						// Without a stored entry the license was never charged, so
						// capacityToRelease stays 0 and nothing is written.
						if (licConsumableInfo != null)
						{
							csevFromRefresh = computeLicenseConsumableInfo(licSignature, licConsumableInfo, true, false);
							if (csevFromRefresh != null)
							{
								availableCapacity = csevFromRefresh.AvailableCapacity;
								// The consumed amount is the license's full capacity minus what
								// remains available.
								capacityToRelease = argRevertLicense.ActualCapacity - availableCapacity;
							}
							else
							{
								string errMsg = MESSAGES.getFormattedMessage("exception.cannot.release.from.specified.license", revertLicenseId);
								LOG.error("ConsumableManager.releaseFromLicense(...)", errMsg);
								throw new ConsumptionException(8020, errMsg);
							}
						}

						if (capacityToRelease > 0)
						{
							// Caps the release at the consumed amount.
							long licReleasedCapacity = (revertCapacity > capacityToRelease) ? capacityToRelease : revertCapacity;
							string msg = MESSAGES.getFormattedMessage("info.license.release", licReleasedCapacity, revertLicenseId);
							LOG.debug("ConsumableManager.releaseFromLicense(...)", msg);
							try
							{
								releaseFromConsumableStore(licSignature, availableCapacity, licReleasedCapacity, timeOfConsumption);
							}
							catch (TrackingStoreAccessException tsae)
							{
								throw tsae;
							}
							catch (Exception)
							{
								string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
								LOG.error("ConsumableManager.releaseFromLicense(...)", errMsg);
								throw new AutopassNException(8006, errMsg);
							}
							// The result holds one entry keyed by the license ID, while the
							// feature path keys its result by raw license text.
							lic2ReleaseMap = new Dictionary<string, long>(1);
							lic2ReleaseMap.Add(revertLicenseId, licReleasedCapacity);
						}
					}
					finally
					{
						theConsumableTrackingStore.endTransaction();
						if (lockTaken) Monitor.Exit(syncLock);
					}
				} //if(licHandler != null)
			} //if(revertCapacity > 0)
			return lic2ReleaseMap;
		}

		/// <summary>
		/// releases the revert capacity to the given licenses.
		/// </summary>
		/// <param name="argSigLicenseMap"> </param>
		/// <param name="argLicSigConsumableInfoMap"> </param>
		/// <param name="argConsumableRevertUnit"> </param>
		/// <returns> map of raw license to released capacity </returns>
		/// <exception cref="TrackingStoreAccessException"> </exception>
		/// <exception cref="AutopassNException"> </exception>
		private IDictionary<string, long> releaseFromConsumableStore(IDictionary<string, License> argSigLicenseMap, IDictionary<string, ConsumableStoreElementValue> argLicSigConsumableInfoMap, ConsumableRevertUnit argConsumableRevertUnit)
		{
			checkConsumableTrackingStore();
			// Gives capacity back to licenses in reverse comparator order, so the licenses
			// setConsumptionInfo draws down last are refilled first.
			IDictionary<string, long> lic2ReleaseMap = new Dictionary<string, long>(argLicSigConsumableInfoMap.Count);
			IDictionary<string, ConsumableStoreElementValue> sortedLicSigConsumableInfoMap = new SortedDictionary<string, ConsumableStoreElementValue>(argLicSigConsumableInfoMap, new VUDLicenseSignatureComparator(argSigLicenseMap));
			// Enumerable.Reverse yields the sorted entries from last to first.
			IEnumerable<KeyValuePair<string, ConsumableStoreElementValue>> revSortedLicSigConsumableInfoList = sortedLicSigConsumableInfoMap.Reverse();

			IDictionary<string, string> sigToCsevStringMap = new Dictionary<string, string>();
			long revertCapacity = argConsumableRevertUnit.RevertCapacityLong;
			long timeOfRelease = DateTime.UtcNow.Ticks;
			foreach (KeyValuePair<string, ConsumableStoreElementValue> entry in revSortedLicSigConsumableInfoList)
			{
				if (revertCapacity > 0)
				{
					string licSignature = entry.Key;
					ConsumableStoreElementValue csev = entry.Value;
					// Licenses with no stored entry were never charged and are skipped.
					if (csev != null)
					{
						License license;
						argSigLicenseMap.TryGetValue(licSignature, out license);
						long availableCapacity = csev.AvailableCapacity;
						// With ActualCapacity 10 and 4 available, 6 can be released; with 8 to
						// revert, this license goes back to 10 and 2 remain for the next license.
						long capacityToRelease = license.ActualCapacity - availableCapacity;
						if (capacityToRelease > 0)
						{
							if (capacityToRelease > revertCapacity)
							{
								capacityToRelease = revertCapacity;
							}
							revertCapacity -= capacityToRelease;
							ConsumableStoreElementValue newCSEV = null;
							try
							{
								// The new entry is stamped with the release time, which becomes
								// the license's time of last consumption.
								newCSEV = new ConsumableStoreElementValue(licSignature, availableCapacity + capacityToRelease, timeOfRelease);
							}
							catch (TrackingStoreAccessException tsae)
							{
								throw tsae;
							}
							catch (Exception)
							{
								string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
								LOG.error("ConsumableManager.releaseFromConsumableStore(...)", errMsg);
								throw new AutopassNException(8006, errMsg);
							}
							// All changed entries are collected and written in one put after the
							// loop.
							sigToCsevStringMap.Add(licSignature, newCSEV.ToString());

							string licRaw = license.RawLicense;
							// The result is keyed by the license's raw text.
							lic2ReleaseMap.Add(licRaw, capacityToRelease);
						}
					}
				} //if(revertCapacity > 0)
				else
				{
					break;
				}
			}
			if (sigToCsevStringMap.Count > 0)
			{
				theConsumableTrackingStore.put(sigToCsevStringMap);
			}
			return lic2ReleaseMap;
		}

		/// <summary>
		/// Writes available plus released for one license; releaseFromLicense caps the release at
		/// the consumed amount, so the stored value does not exceed ActualCapacity.
		/// </summary>
		private void releaseFromConsumableStore(string argLicSignature, long argAvailableCapacity, long argCapacityToRelease, long argTimeOfRelease)
		{
			long newAvailableCapacity = argAvailableCapacity + argCapacityToRelease;
			ConsumableStoreElementValue csev = new ConsumableStoreElementValue(argLicSignature, newAvailableCapacity, argTimeOfRelease);

			theConsumableTrackingStore.put(argLicSignature, csev.ToString());
		}

		private void checkConsumableTrackingStore()
		{
			// Guards the store access paths; a store that was missing at construction is reported
			// as TrackingStoreAccessException with code 5812.
			if (theConsumableTrackingStore == null)
			{
				throw new TrackingStoreAccessException(new ErrorDetails()
				{
					ErrorCode = 5812,
					ErrorMessage = MESSAGES.getMessage("exception.consumablemanager.tracking.store.unavailable")
				});
			}
		}

		/// <summary>
		/// Returns whether Consumable tracking store is available
		/// </summary>
		public bool isConsumableTrackingStoreAvailable()
		{
			if (theConsumableTrackingStore != null)
			{
				return true;
			}
			return false;
		}

		// -------------------
		// --- Constants -----
		// -------------------

		/// Class' name.
		private static readonly string CLASS;
		/// Errors and descriptions messages.
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		/// Package of this class.
		private static readonly Assembly PACKAGE;
		/// Logger instance.
		private static Logger LOG = Logger.getLogger(typeof(ConsumableManager).FullName);
		// -------------------
		// --- Class fields---
		// -------------------

		private static volatile ConsumableManager theConsumableManager = null;

		/// <summary>
		/// Shared by every operation; null means there is no tracking store.
		/// </summary>
		private TrackingStore theConsumableTrackingStore;
		/// <summary>
		/// Maps a product context to its explicit consumable features; it is read under the read
		/// lock and written under the write lock in getFeatureSet.
		/// </summary>
		private IDictionary<string, HashSet<Feature>> thePDFeatureMap;
		private ReaderWriterLockSlim thePDFeatureMapLock;
		/// <summary>
		/// AutoPass group used to look up the configuration, license store, license handler and
		/// event managers.
		/// </summary>
		private string m_autopassGroup = null;

	}
}
