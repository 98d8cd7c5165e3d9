/*
 * Tracks how much floating-license capacity explicit features hand out to implicit features. It
 * keeps running totals per explicit feature in consumptionMap and one persisted string per license
 * signature in a tracking store. Acquisition goes from acquireCapacity through
 * updateConsumptionMap and the private getTrackerTrackingInfo overloads, which total stored and
 * untracked license capacity, into consumeFromTrackerStore and setTrackerTrackingInfo, which draw
 * capacity license by license and write new strings. Release goes from releaseCapacity into
 * releaseCapacityFromConsumptionStore, which walks the licenses in reverse order. Each stored
 * string carries comma-separated implicitId:implicitVersion:capacity entries. Store access sits
 * between beginTransaction and endTransaction, and lock(this) serialises acquire and release.
 */
using System;

using System.Collections.Generic;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.autopassntracker.inmemory;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.pdf.helper;
using System.Threading;
using com.hp.autopassn.core.license.server;
using LicenseStore = com.hp.autopassn.core.license.server.LicenseStore;

namespace com.hp.autopassn.core.autopassntracker {
    public class TrackerManager {

        /// <summary>
        /// Floating license store taken from the group's configuration. The six-argument
        /// getTrackerTrackingInfo and setTrackerTrackingInfo fetch it again from configuration at
        /// their start, so they use whatever the configuration holds at call time. It answers
        /// isLicenseLocked and performs lockLicense and unlockLicense.
        /// </summary>
        private LicenseStore m_licenseStore = null;
        static readonly Assembly PACKAGE;
        static readonly string CLASS;
        private string className = string.Empty;
        static volatile TrackerManager theTrackerManager;
        /// <summary>
        /// Static, so every instance shares it. Each constructor call replaces it with its own
        /// argument, and all instances then read and write the store passed last. Only
        /// getTrackerInfo and clearSignature test it for null.
        /// </summary>
        static TrackingStore theTrackerTrackingStore;

        /// <summary>
        /// Cache from product context to the explicit tracker features defined for that product.
        /// getFeatureSet fills it lazily and reads or writes it under thePDFeatureMapLock. A
        /// context whose product yields no features is cached with a null set.
        /// </summary>
        IDictionary<string, HashSet<Feature>> thePDFeatureMap;

        /// <summary>
        /// In-memory counters per explicit feature. availableCapacity is overwritten from the store
        /// whenever acquireCapacity evaluates the feature, while currentConsumption accumulates
        /// what this process has drawn and is reduced on release. Entries are created by
        /// updateConsumptionMap and lockToLicense and removed only by clearFeature. Several query
        /// methods use its keys to decide which explicit features exist.
        /// </summary>
        IDictionary<Feature, TrackerConsumptionInfo> consumptionMap;

        FloatingLicenseStatusListener trackerLicenseListener;

        /// <summary>
        /// Configuration group key passed to every ConfigurationManager.getConfiguration call and
        /// stamped on each event this class queues.
        /// </summary>
        private string m_autopassGroup;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        private static Logger LOG;

        /// <summary>
        /// Guards thePDFeatureMap: getFeatureSet takes the read lock for cache hits and the write
        /// lock to insert.
        /// </summary>
        private ReaderWriterLockSlim thePDFeatureMapLock;

        /// <summary>
        /// Resolves the full type name once and creates the shared logger under it before any
        /// instance exists.
        /// </summary>
        static TrackerManager() {
            CLASS = typeof(TrackerManager).FullName;
            PACKAGE = typeof(TrackerManager).Assembly;
            LOG = Logger.getLogger(CLASS);
        }

        /// <summary>
        /// Wires an instance to a tracking store and a configuration group. The store goes into the
        /// static field, so constructing a second manager redirects the first one too. The maps and
        /// the reader-writer lock start empty, and the expiry listener is initialised with the
        /// group before it is registered. The floating license store is fetched last, so the
        /// group's configuration has to be obtainable when the constructor runs.
        /// </summary>
        public TrackerManager(
            TrackingStore argLCTrackingStore,
            string argAutopassGroup) {

            // GetType().Name gives the runtime class name, so log prefixes built from className
            // follow a subclass name rather than TrackerManager.
            className = this.GetType().Name;
            theTrackerTrackingStore = argLCTrackingStore;
            m_autopassGroup = argAutopassGroup;
            thePDFeatureMap = new Dictionary<string, HashSet<Feature>>();
            thePDFeatureMapLock = new ReaderWriterLockSlim();
            consumptionMap = new Dictionary<Feature, TrackerConsumptionInfo>();

            trackerLicenseListener = new TrackerLicenseExpiryListener();
            trackerLicenseListener.init(argAutopassGroup);

            FloatingLicenseStatusManager.registerFloatingLicenseListener(trackerLicenseListener);

            m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();
        }

        /// <summary>
        /// Get the tracking information stored for a license.
        /// </summary>
        /// <param name="licenseSignature"></param>
        /// <returns></returns>
        public virtual TrackerTrackingInfo getTrackerTrackingInfo(string licenseSignature) {
            // Returns null when the store field is null or holds no value for the signature.
            // Otherwise the stored string is parsed by TrackerStoreElementValue, and parse errors
            // pass to the caller. The read itself runs under lock(this) inside a READ transaction
            // through getTrackerInfo.
            TrackerTrackingInfo argLCTrackingInfo = null;
            TrackerStoreElementValue trackerStoreElementValue = null;
            string stringTrackerInfo = getTrackerInfo(licenseSignature);
            if (stringTrackerInfo != null) {
                trackerStoreElementValue = new TrackerStoreElementValue(licenseSignature, stringTrackerInfo);
                argLCTrackingInfo = trackerStoreElementValue.TrackerTrackingInfo;
            }
            return argLCTrackingInfo;
        }

        /// <summary>
        /// Get tracker information based on feature ID
        /// </summary>
        /// <param name="featureID"></param>
        /// <returns></returns>
        public TrackerTrackingInfo getTrackerTrackingInfoByFeatureID(string argProductContext, int featureID, string featureVersion, Lock argLock) {
            Feature feature = new Feature(featureID, featureVersion);
            // Returned unchanged, all zeros, when the product has no tracker features or this
            // feature is not among them.
            TrackerTrackingInfo trackerInfo = new TrackerTrackingInfo(0, 0);
            HashSet<Feature> featureSet = getFeatureSet(argProductContext);
            if (featureSet != null && featureSet.Contains(feature)) {
                TrackerConsumptionInfo trackerConsumptionInfo = new TrackerConsumptionInfo(0, 0, 0);
                // TryGetValue writes null into trackerConsumptionInfo when the feature has no
                // entry, which discards the object made on the previous line. An untracked feature
                // therefore falls through to the store-based branch at the end.
                consumptionMap.TryGetValue(feature, out trackerConsumptionInfo);
                // For the matching key the entry is read again through the indexer. Failures while
                // gathering license signatures are logged and do not stop the lookup.
                foreach (KeyValuePair<Feature, TrackerConsumptionInfo> keyValue in consumptionMap) {
                    if (keyValue.Key.Equals(feature)) {
                        Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
                        try {
                            getAllLicenseSignatures(sigLicenseMap);
                        } catch (LicenseStoreException e) {
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                        } catch (AutopassNException e) {
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                        }
                        trackerConsumptionInfo = consumptionMap[feature];
                    }
                }
                // Copies the in-memory figures, so the result includes currentConsumption tracked
                // by this process, which the store-based fallback cannot supply.
                if (trackerConsumptionInfo != null) {
                    trackerInfo.AvailableCapacity = trackerConsumptionInfo.availableCapacity;
                    trackerInfo.TimeOfLastConsumption = trackerConsumptionInfo.timeOfLastConsumption;
                    trackerInfo.CurrentConsumption = trackerConsumptionInfo.currentConsumption;
                } else {
                    // Fallback for features this process has not yet evaluated. The three-argument
                    // overload totals capacity from the store and does not set CurrentConsumption.
                    // It reads without lock(this) or a transaction.
                    trackerInfo = getTrackerTrackingInfo(argProductContext, feature, argLock);
                }
            }// if contains featureSet
            return trackerInfo;
        }

        /// <summary>
        /// Reads one raw stored string under lock(this) and a READ transaction. It returns null
        /// when the store field is null or has no entry. The finally block ends the transaction
        /// whether get succeeds or throws, and access errors propagate to the caller.
        /// </summary>
        private string getTrackerInfo(string argLicSig) {
            string stringTrackerInfo = null;
            lock (this) {
                if (theTrackerTrackingStore != null) {
                    try {
                        theTrackerTrackingStore.beginTransaction(MODE.READ);
                        stringTrackerInfo = theTrackerTrackingStore.get(argLicSig);
                    } catch (TrackingStoreAccessException e) {
                        throw e;
                    } finally {
                        theTrackerTrackingStore.endTransaction();
                    }
                }
            }
            return stringTrackerInfo;
        }

        /// <summary>
        /// Public method routine which consumes product capacities.
        /// </summary>
        /// <param name="argProductContext"></param>
        /// <param name="argLockUnit"></param>
        /// <param name="argLock_On"></param>
        public LockedUnit acquireCapacity(
            string argProductContext,
            LockUnit argLockUnit,
            Lock_On argLock_On) {

            // Stays null, and is returned as null, when argLockUnit is null.
            LockedUnit lockedUnit = null;
            if (argLockUnit != null) {

                // Example: a LockUnit asking for 7 units sets capacityToConsume to 7. That figure
                // is checked against the summed availability of the evaluated features and then
                // drawn across features and their licenses.
                long capacityToConsume = argLockUnit.CapacityLong;

                // A zero request returns an empty LockedUnit at once, without checking licenses,
                // taking the lock or touching the store.
                if (capacityToConsume == 0) {
                    return new LockedUnit(null, 0, 0, null, null, null);
                }

                LicenseHandler m_licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
                Lock lock_ = argLockUnit.Lock;
                // Explicit features whose licenses are enabled for this implicit feature and lock.
                // A null or empty result goes to the else branch and exception 8015, and nothing
                // is locked or written in that case.
                List<Feature> enabledFeatureExplicitLicenseList = m_licenseHandler.getEnabledExplicitLicenses(argProductContext, lock_, argLockUnit.FeatureId, argLockUnit.FeatureVersion);
                if (enabledFeatureExplicitLicenseList != null && (enabledFeatureExplicitLicenseList.Count != 0)) {

                    Dictionary<Feature, long> availableCapacityMap = new Dictionary<Feature, long>();

                    // Keeps the requested explicit features that are also enabled, using Feature
                    // equality; Intersect also drops duplicates from the request. An empty
                    // intersection raises 8005 before any store access. In IMPLICIT mode this list
                    // is later extended, and its final order decides which feature capacity is
                    // drawn from first.
                    List<Feature> intersection = new List<Feature>(argLockUnit.ExplicitFeatureList);
                    intersection = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Intersect<Feature>(intersection, enabledFeatureExplicitLicenseList));
                    if (intersection == null || intersection.Count == 0) {
                        throw new com.hp.autopassn.exception.core.ConsumptionException(8005,
                            MESSAGES.getMessage("exception.specified.explicit.tracker.feature.list.invalid"));
                    }

                    // Scratch maps for this call. sigLicenseMap collects signature to License for
                    // every unlocked valid license seen while evaluating features.
                    // featureLicSigVUDInfoMap holds, per feature, each signature's parsed stored
                    // value, or null for an untracked license. updateConsumptionMap fills both,
                    // and consumeFromTrackerStore and setTrackerTrackingInfo read them back.
                    Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
                    IDictionary<Feature, IDictionary<string, TrackerStoreElementValue>> featureLicSigVUDInfoMap = new Dictionary<Feature, IDictionary<string, TrackerStoreElementValue>>();

                    // One timestamp in UTC ticks is used for every store entry written by this
                    // call and for the returned LockedUnit.
                    long currentTime = DateTime.UtcNow.Ticks;
                    long totalAvailableCapacity = 0;
                    long currentConsumption = 0;
                    Feature nextFeature;
                    TrackerConsumptionInfo nextFeatureConsumptionInfo;

                    // The product's tracker features. A product with none gets the 8207 error
                    // logged and thrown before any lock is taken.
                    HashSet<Feature> featureSet = this.getFeatureSet(argProductContext);
                    if (featureSet == null || featureSet.Count == 0) {
                        string errMsg = MESSAGES.getFormattedMessage("exception.no.tracker.feature.in.pd.file", argProductContext);
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, errMsg);
                        throw new ConsumptionException(8207, errMsg);
                    }

                    // The capacity reads, the availability check and the writes of one acquisition
                    // run under lock(this) inside a single WRITE transaction. Another acquire or
                    // release on this instance therefore cannot change the stored values between
                    // the check and the draw. The inner helpers are called with shouldSynchronize
                    // false because this method already holds the lock and the transaction.
                    lock (this) {
                        try {
                            theTrackerTrackingStore.beginTransaction(MODE.WRITE);

                            // IMPLICIT mode walks the whole enabled list. Only tracker features
                            // not already in the intersection are evaluated here, and their
                            // availability and consumption feed the totals before each is appended
                            // to the intersection. Features that entered the intersection from the
                            // request are not evaluated in this branch.
                            if (argLock_On == Lock_On.IMPLICIT) {
                                foreach (Feature feature in enabledFeatureExplicitLicenseList) {

                                    nextFeature = feature;
                                    if (featureSet.Contains(nextFeature) && !intersection.Contains(nextFeature)) {
                                        nextFeatureConsumptionInfo = updateConsumptionMap(argProductContext, nextFeature, lock_, sigLicenseMap, featureLicSigVUDInfoMap);
                                        if (nextFeatureConsumptionInfo != null) {
                                            totalAvailableCapacity += nextFeatureConsumptionInfo.availableCapacity;
                                            currentConsumption += nextFeatureConsumptionInfo.currentConsumption;
                                        }
                                        intersection.Add(nextFeature);
                                    }
                                }// for

                            } else {

                                // EXPLICIT mode walks the request in its own order. It evaluates
                                // each feature that is enabled, is defined as a tracker feature
                                // for the product and has not been seen yet; availableCapacityMap
                                // records which features have been seen.
                                foreach (Feature feature in argLockUnit.ExplicitFeatureList) {

                                    nextFeature = feature;
                                    if (enabledFeatureExplicitLicenseList.Contains(nextFeature) && featureSet.Contains(nextFeature) && !availableCapacityMap.ContainsKey(nextFeature)) {

                                        nextFeatureConsumptionInfo = updateConsumptionMap(argProductContext, nextFeature, lock_, sigLicenseMap, featureLicSigVUDInfoMap);
                                        if (nextFeatureConsumptionInfo != null) {
                                            totalAvailableCapacity += nextFeatureConsumptionInfo.availableCapacity;
                                            currentConsumption += nextFeatureConsumptionInfo.currentConsumption;
                                        }
                                        // Remaining headroom for this feature, recorded for
                                        // insufficient-capacity events. Example: availableCapacity
                                        // 10 with currentConsumption 4 stores 6.
                                        long featureCapacity = nextFeatureConsumptionInfo.availableCapacity - nextFeatureConsumptionInfo.currentConsumption;

                                        if (!availableCapacityMap.ContainsKey(nextFeature)) {
                                            availableCapacityMap.Add(nextFeature, featureCapacity);
                                        } else {
                                            availableCapacityMap[nextFeature] = featureCapacity;
                                        }
                                        intersection.Add(nextFeature);
                                    }
                                }// for
                            }

                            // Kept after the mode loops. The loops only add to intersection, so it
                            // still holds at least the features that passed the earlier check.
                            if (intersection.Count == 0) {
                                throw new com.hp.autopassn.exception.core.ConsumptionException(8005,
                                    MESSAGES.getMessage("exception.specified.explicit.tracker.feature.list.invalid"));
                            }

                            // The check compares the request with the sum of availableCapacity
                            // over the evaluated features, not with the headroom figures in
                            // availableCapacityMap. Example: features offering 6 and 4 give 10, so
                            // a request of 12 raises events and fails with 8004, while a request
                            // of 10 proceeds.
                            if (capacityToConsume > totalAvailableCapacity) {

                                // First notifies listeners of the implicit feature, passing the
                                // total available and the per-feature headroom map.
                                List<AutopassEventManager> eventManagerList2 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argLockUnit.FeatureId, argLockUnit.FeatureVersion);
                                foreach (AutopassEventManager eventManager in eventManagerList2) {

                                    if (eventManager.isListeningTo(EventType.INSUFFICIENT_CAPACITY)) {
                                        string productCode = eventManager.getProductCode();
                                        string productVersion = eventManager.getProductVersion();
                                        string productDescription = eventManager.getProductDescription();
                                        AutopassEvent insufficientCapacityEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup,
                                                            productCode, productVersion, productDescription, argLockUnit.FeatureId,
                                                            argLockUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, capacityToConsume,
                                                            totalAvailableCapacity, availableCapacityMap, lock_);

                                        eventManager.queueEvent(insufficientCapacityEvent);
                                    }
                                }

                                // Then notifies listeners of each evaluated explicit feature, with
                                // that feature's own headroom and no map.
                                foreach (KeyValuePair<Feature, long> entry in availableCapacityMap) {

                                    int explicitFeatureID = entry.Key.FeatureID;
                                    string explicitFeatureVersion = entry.Key.FeatureVersion;
                                    List<AutopassEventManager> eventManagerList3 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(explicitFeatureID, explicitFeatureVersion);
                                    foreach (AutopassEventManager eventManager in eventManagerList3) {

                                        if (eventManager.isListeningTo(EventType.INSUFFICIENT_CAPACITY)) {
                                            string productCode = eventManager.getProductCode();
                                            string productVersion = eventManager.getProductVersion();
                                            string productDescription = eventManager.getProductDescription();
                                            AutopassEvent insufficientCapacityEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup,
                                                            productCode, productVersion, productDescription, explicitFeatureID,
                                                            explicitFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, capacityToConsume,
                                                            entry.Value, null, lock_);

                                            eventManager.queueEvent(insufficientCapacityEvent);
                                        }
                                    }
                                }

                                string errMsg = MESSAGES.getFormattedMessage("exception.specified.capacity.exceeds.available.capacity",
                                                                            capacityToConsume, totalAvailableCapacity);
                                LOG.error("TrackerManager.consume(...)", errMsg);
                                // Nothing has been written to the store yet, but
                                // updateConsumptionMap has already replaced availableCapacity in
                                // consumptionMap for the evaluated features. The finally block
                                // ends the transaction, and the lock is released as the exception
                                // leaves.
                                throw new ConsumptionException(8004, errMsg);
                            }

                            // consumeFromTrackerStore fills this map with the units drawn from
                            // each explicit feature, keyed by feature. The same dictionary object
                            // is handed to LockedUnit in two argument positions.
                            Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();
                            // A negative request passes the availability check and skips the draw,
                            // which yields a LockedUnit with an empty map.
                            if (capacityToConsume > 0) {
                                try {
                                    consumeFromTrackerStore(currentConsumptionMap, intersection, capacityToConsume, currentTime, sigLicenseMap, featureLicSigVUDInfoMap, argLockUnit.FeatureId, argLockUnit.FeatureVersion);
                                } catch (TrackingStoreAccessException e) {
                                    throw e;
                                } catch (System.Exception) {
                                    string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                                    LOG.error("TrackerManager.consume(...)", errMsg);
                                    throw new AutopassNException(8006, errMsg);
                                }
                            }
                            lockedUnit = new LockedUnit(currentConsumptionMap, capacityToConsume,
                                                currentTime, currentConsumptionMap,
                                                new Feature(argLockUnit.FeatureId, argLockUnit.FeatureVersion), lock_);

                            // Consumption events for the implicit feature take product code,
                            // version and description from the product definition for this
                            // context. The explicit-feature events below take them from the event
                            // manager instead.
                            List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argLockUnit.FeatureId, argLockUnit.FeatureVersion);
                            foreach (AutopassEventManager eventManager in eventManagerList) {

                                if (eventManager.isListeningTo(EventType.TRACKER_CONSUMPTION)) {
                                    ProductDefinitionStore pdFactory = ProductDefinitionStore.Instance;
                                    ProductDefinition pD = pdFactory.getProductDefinition(argProductContext);

                                    string productCode = pD.ProductCode;
                                    string productVersion = pD.ProductCurrentVersionStr;
                                    string productDescription = pD.ProductDescription;
                                    AutopassEvent consumeEvent = new ConsumableEvent(EventType.TRACKER_CONSUMPTION, m_autopassGroup,
                                                                            // For tracker consumption, FeatureDetails is at product level. Clients can derive features from ProductDefinition.
                                                                            productCode, productVersion, productDescription, argLockUnit.FeatureId,
                                                                            argLockUnit.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, null, null,
                                                                            null, null, lockedUnit, argLockUnit.Lock);
                                    eventManager.queueEvent(consumeEvent);
                                }
                            }

                            // One consumption event per explicit feature that actually supplied
                            // capacity, since only those have keys in currentConsumptionMap.
                            foreach (KeyValuePair<Feature, long> entry in currentConsumptionMap) {
                                int explicitFeatureID = entry.Key.FeatureID;
                                string explicitFeatureVersion = entry.Key.FeatureVersion;

                                List<AutopassEventManager> eventManagerList1 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(explicitFeatureID, explicitFeatureVersion);
                                foreach (AutopassEventManager eventManager in eventManagerList1) {
                                    if (eventManager.isListeningTo(EventType.TRACKER_CONSUMPTION)) {
                                        string productCode = eventManager.getProductCode();
                                        string productVersion = eventManager.getProductVersion();
                                        string productDescription = eventManager.getProductDescription();
                                        AutopassEvent consumeEvent = new ConsumableEvent(EventType.TRACKER_CONSUMPTION, m_autopassGroup,
                                                                                productCode, productVersion, productDescription, explicitFeatureID,
                                                                                explicitFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, null,
                                                                                null, null, lockedUnit, argLockUnit.Lock);
                                        eventManager.queueEvent(consumeEvent);
                                    }
                                }
                            }
                        } catch (TrackingStoreAccessException e) {
                            throw e;
                        } finally {
                            // Ends the WRITE transaction on success and on every exception raised
                            // inside the try, including the capacity and validation errors.
                            theTrackerTrackingStore.endTransaction();
                        }
                    }// lock
                } else {
                    // Reached when no explicit licenses are enabled for the implicit feature and
                    // lock.
                    throw new com.hp.autopassn.exception.core.ConsumptionException(8015,
                        MESSAGES.getMessage("exception.specified.explicit.tracker.feature.list.invalid"));
                }
            }
            return lockedUnit;
        }

        //Method routine which consumes product capacities.
        public List<LockedUnit> acquireCapacity(Lock argLock, List<FeatureDetails> argImplcitFeatureCollection,
                string argProductContext) {
            // Acquires capacity for several implicit features in turn, each in IMPLICIT mode. The
            // same featureExplicitList object is passed to every LockUnit and keeps growing, so
            // the entry at position i carries the features of entries 0 to i. Example: details for
            // features 5 and 6 give the second LockUnit the list [5, 6].
            LockUnit lockUnit = null;
            List<LockedUnit> lockedUnit = new List<LockedUnit>();

            List<Feature> featureExplicitList = new List<Feature>();

            try {
                foreach (FeatureDetails featureDetails in argImplcitFeatureCollection) {
                    featureExplicitList.Add(new Feature(featureDetails.FeatureID, featureDetails.FeatureVersion));
                    lockUnit = new LockUnit(featureDetails.FeatureID, featureDetails.FeatureVersion, featureExplicitList, argLock, featureDetails.Capacity);
                    lockedUnit.Add(acquireCapacity(argProductContext, lockUnit, Lock_On.IMPLICIT));
                }// foreach
            } catch (AutopassNException e) {
                // The first AutopassNException ends the loop and is only logged. Units already
                // acquired for earlier entries stay in the returned list and are not released.
                LOG.error("acquireCapacity", e.ToString());
            }
            return lockedUnit;
        }

        /// <summary>
        /// Refreshes one explicit feature's availability from the store and returns its live
        /// consumptionMap entry. An existing entry keeps currentConsumption and only has
        /// availableCapacity overwritten. A new entry starts with zero consumption and the store's
        /// last consumption time. Example: an entry with 5 available and 3 consumed, against a
        /// store total of 8, becomes 8 available and 3 consumed.
        /// </summary>
        private TrackerConsumptionInfo updateConsumptionMap(string argProductContext, Feature argFeature, Lock argLock,
            Dictionary<string, License> argSigLicenseMap, IDictionary<Feature, IDictionary<string, TrackerStoreElementValue>> argFeatureLicSigVUDInfoMap) {

            TrackerConsumptionInfo consumptionInfo = null;
            TrackerTrackingInfo trackerInfo = getTrackerTrackingInfo(argProductContext, argFeature, argLock,
                                                false, argSigLicenseMap, argFeatureLicSigVUDInfoMap);
            if (consumptionMap.ContainsKey(argFeature)) {
                consumptionMap.TryGetValue(argFeature, out consumptionInfo);
                consumptionInfo.availableCapacity = trackerInfo.AvailableCapacity;
            } else {
                consumptionInfo = new TrackerConsumptionInfo(trackerInfo.AvailableCapacity, (long)0,
                                                                trackerInfo.TimeOfLastConsumption);
                consumptionMap.Add(argFeature, consumptionInfo);
            }
            return consumptionInfo;
        }

        /// <summary>
        /// Totals what the store says a feature can still supply under the given lock, and records
        /// for the caller which licenses were used. getLicenseSignatures finds the valid licenses.
        /// Stored entries contribute their positive available capacity, and licenses with no stored
        /// entry contribute their full CapacityLong unless the license store reports them locked.
        /// Unlocked licenses go into argSigLicenseMap, and the per-signature parsed values go into
        /// argFeatureLicSigVUDInfoMap under argFeature.
        /// </summary>
        private TrackerTrackingInfo getTrackerTrackingInfo(
            string argProductContext, Feature argFeature, Lock argLock, bool shouldSynchronize,
            Dictionary<string, License> argSigLicenseMap,
            IDictionary<Feature, IDictionary<string, TrackerStoreElementValue>> argFeatureLicSigVUDInfoMap) {

            TrackerTrackingInfo featureTrackerInfo = new TrackerTrackingInfo(0, 0);
            // Fetched again on each call, so the lock checks below use the store currently
            // configured for the group.
            m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();

            if ((argProductContext != null) && (argFeature != null)) {

                Dictionary<string, License> enabledSigLicenseMap = new Dictionary<string, License>();

                getLicenseSignatures(argProductContext, argFeature, argLock, enabledSigLicenseMap);

                if (!(enabledSigLicenseMap.Count == 0)) {

                    Dictionary<string, License>.KeyCollection keyCollection =
                                (Dictionary<string, License>.KeyCollection)enabledSigLicenseMap.Keys;

                    HashSet<string> keySet = new HashSet<string>(keyCollection);
                    IDictionary<string, TrackerStoreElementValue> licSigTrackerInfoMap =
                                    new Dictionary<string, TrackerStoreElementValue>();

                    // One batched store read for all valid signatures. With shouldSynchronize
                    // false it relies on the caller's lock and transaction.
                    IDictionary<string, string> licTrackerInfoMap = getLicenseTrackerInfo(keySet, shouldSynchronize);

                    if (licTrackerInfoMap != null) {
                        // Passing true for shouldRefresh lets entries that fail to parse be
                        // re-read once through refreshAndGet before they are given up.
                        computeFeatureTrackerInfo(licTrackerInfoMap, featureTrackerInfo, true, shouldSynchronize, licSigTrackerInfoMap);
                        foreach (KeyValuePair<string, TrackerStoreElementValue> value in licSigTrackerInfoMap) {
                            string licenseSignature = value.Key;
                            TrackerStoreElementValue licSigTrackerStoreValue = value.Value;
                            // A null value marks a license the store has no entry for, so all of
                            // its capacity is still free. Example: license A stored with 3
                            // available and license B untracked with capacity 10 give
                            // AvailableCapacity 13. If the license store marks B as locked, the
                            // result stays 3.
                            if (licSigTrackerStoreValue == null) {
                                License lic;
                                enabledSigLicenseMap.TryGetValue(licenseSignature, out lic);
                                if (m_licenseStore.isLicenseLocked(lic)) {
                                    continue;
                                }
                                featureTrackerInfo.AvailableCapacity += lic.CapacityLong;
                            }
                        }
                    }

                    // Only unlocked licenses are handed to the caller, so setTrackerTrackingInfo
                    // locks and unlocks just those. A signature already present is replaced by
                    // this License object.
                    foreach (KeyValuePair<string, License> value in enabledSigLicenseMap) {
                        string licenseSignature = value.Key;
                        License lic = value.Value;
                        if (m_licenseStore.isLicenseLocked(lic)) {
                            continue;
                        }
                        if (!argSigLicenseMap.ContainsKey(licenseSignature)) {
                            argSigLicenseMap.Add(licenseSignature, lic);
                        } else {
                            argSigLicenseMap[licenseSignature] = lic;
                        }
                    }

                    // Replaces any map recorded earlier for the feature, so
                    // consumeFromTrackerStore writes from the values read during this evaluation.
                    if (argFeatureLicSigVUDInfoMap.ContainsKey(argFeature)) {
                        argFeatureLicSigVUDInfoMap[argFeature] = licSigTrackerInfoMap;
                    } else {
                        argFeatureLicSigVUDInfoMap.Add(argFeature, licSigTrackerInfoMap);
                    }
                }
            }
            return featureTrackerInfo;
        }

        /// <summary>
        /// Read-only variant used by getTrackerTrackingInfoByFeatureID. It totals capacity the same
        /// way, but it skips the license-lock check, records nothing for a caller and reads without
        /// lock(this) or a transaction. It also uses the computeFeatureTrackerInfo overload that
        /// drops unparsable entries instead of refreshing them.
        /// </summary>
        private TrackerTrackingInfo getTrackerTrackingInfo(
            string argProductContext, Feature argFeature, Lock argLock) {

            TrackerTrackingInfo featureTrackerInfo = new TrackerTrackingInfo(0, 0);

            if ((argProductContext != null) && (argFeature != null)) {

                Dictionary<string, License> enabledSigLicenseMap = new Dictionary<string, License>();

                getLicenseSignatures(argProductContext, argFeature, argLock, enabledSigLicenseMap);

                if (!(enabledSigLicenseMap.Count == 0)) {

                    Dictionary<string, License>.KeyCollection keyCollection =
                                (Dictionary<string, License>.KeyCollection)enabledSigLicenseMap.Keys;

                    HashSet<string> keySet = new HashSet<string>(keyCollection);
                    IDictionary<string, TrackerStoreElementValue> licSigTrackerInfoMap =
                                    new Dictionary<string, TrackerStoreElementValue>();

                    IDictionary<string, string> licTrackerInfoMap = getLicenseTrackerInfo(keySet, false);

                    if (licTrackerInfoMap != null) {

                        computeFeatureTrackerInfo(licTrackerInfoMap, featureTrackerInfo, true, licSigTrackerInfoMap);
                        foreach (KeyValuePair<string, TrackerStoreElementValue> value in licSigTrackerInfoMap) {
                            string licenseSignature = value.Key;
                            TrackerStoreElementValue licSigTrackerStoreValue = value.Value;
                            if (licSigTrackerStoreValue == null) {
                                License lic;
                                enabledSigLicenseMap.TryGetValue(licenseSignature, out lic);
                                // Untracked licenses count at full capacity here even if the
                                // license store marks them locked. Example: stored entries with 2
                                // and 0 available plus an untracked license of capacity 5 give 7,
                                // since the zero entry adds nothing.
                                featureTrackerInfo.AvailableCapacity += lic.CapacityLong;
                            }
                        }
                    }
                }
            }
            return featureTrackerInfo;
        }

        /// <summary>
        /// Collects every license, across all product definitions that have tracker features, which
        /// belongs to one of those features and passes validation against a synthetic lock built
        /// from the product's node types. The map is keyed by signature, and Add throws
        /// ArgumentException if the same signature is reached twice.
        /// </summary>
        private void getAllLicenseSignatures(IDictionary<string, License> argSigLicenseMap) {
            HashSet<Feature> featureSet = null;
            ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
            Dictionary<string, ProductDefinition> wlist = myFactory.getAllProductContext();

            foreach (KeyValuePair<string, ProductDefinition> pKeyVal in wlist) {

                featureSet = ProductDefinitionUtility.getExplicitLCFeature(pKeyVal.Value);
                if (featureSet != null) {
                    ProductDefinition pD = pKeyVal.Value;
                    string productContext = pKeyVal.Key;

                    List<License> licsInPD = new List<License>(LicenseUtility.getLicenses(pD, m_autopassGroup).Values);

                    if (licsInPD != null && (licsInPD.Count != 0)) {
                        // One synthetic lock is built per product from the node types. Codes 1, 2
                        // and 4 get fixed values and any other code is ignored, while a
                        // non-numeric code makes Convert.ToInt32 throw FormatException. The lock
                        // is shared by all licenses of the product, so server lock values added
                        // for a license with model 1 stay set for the licenses validated after it.
                        Lock dummyLock = new Lock();

                        IList<string> nodeList = pD.NodeType;
                        foreach (string key1 in nodeList) {
                            string key = key1;
                            int _type = System.Convert.ToInt32(key);
                            if (_type == 1)
                                dummyLock.putValue(1, "*.*.*.*");
                            else if (_type == 2)
                                dummyLock.putValue(2, "any");
                            else if (_type == 4)
                                dummyLock.putValue(4, "any");
                        }

                        foreach (License datLicense in licsInPD) {
                            foreach (Feature item in featureSet) {
                                // String == compares versions by value. The break stops after the
                                // first matching tracker feature, so each license is validated at
                                // most once per product.
                                if (item.FeatureID == datLicense.FeatureID && item.FeatureVersion == datLicense.FeatureVersion) {

                                    if (datLicense.getLicenseModel() == 1) {
                                        // server-locked license
                                        IList<string> svrTypeList = pD.ServerLockType;
                                        foreach (string key1 in svrTypeList) {
                                            string key = key1;
                                            int _type = System.Convert.ToInt32(key);
                                            if (_type == 1)
                                                dummyLock.putValue(1, "*.*.*.*");
                                            else if (_type == 2)
                                                dummyLock.putValue(2, "any");
                                            else if (_type == 4)
                                                dummyLock.putValue(4, "any");
                                        }
                                    }
                                    bool isValidProdKey = false;
                                    isValidProdKey = LicenseUtility.validate(pD, datLicense, dummyLock, m_autopassGroup, false, false);
                                    if (isValidProdKey) {
                                        argSigLicenseMap.Add(datLicense.Signature, datLicense);
                                    }
                                    // break as we have found the license entry for the tracker feature
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds to argSigLicenseMap each license of the product whose feature ID and version equal
        /// argFeature and that validates against argLock; a repeated signature overwrites the
        /// earlier one. Nothing is added when argFeature is not one of the product's tracker
        /// features.
        /// </summary>
        private void getLicenseSignatures(string argProductContext, Feature argFeature, Lock argLock,
            IDictionary<string, License> argSigLicenseMap) {
            HashSet<Feature> featureSet = getFeatureSet(argProductContext);

            if (featureSet != null && featureSet.Contains(argFeature)) {
                Dictionary<string, License> licArrMap = null;
                ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                ProductDefinition pD = myFactory.getProductDefinition(argProductContext);

                licArrMap = LicenseUtility.getLicenses(pD, m_autopassGroup);

                List<License> licsInPD = new List<License>(licArrMap.Values);

                if (licsInPD != null && (licsInPD.Count != 0)) {
                    foreach (License datLicense in licsInPD) {
                        if ((argFeature.FeatureID == datLicense.FeatureID) &&
                            (argFeature.FeatureVersion == datLicense.FeatureVersion)) {
                            bool isValidLK = LicenseUtility.validate(pD, datLicense, argLock, m_autopassGroup, false, false);
                            if (isValidLK) {
                                if (!argSigLicenseMap.ContainsKey(datLicense.Signature)) {
                                    argSigLicenseMap.Add(datLicense.Signature, datLicense);
                                } else {
                                    argSigLicenseMap[datLicense.Signature] = datLicense;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached tracker feature set for a product, loading and caching it on first
        /// use. The ContainsKey test runs before any lock is taken. When two threads miss at once,
        /// both load the definition and the later write replaces the earlier set through the
        /// indexer. A null set is cached as it is and returned on later calls without reloading.
        /// </summary>
        private HashSet<Feature> getFeatureSet(string argProductContext) {
            HashSet<Feature> featureSet = null;
            if (thePDFeatureMap.ContainsKey(argProductContext)) {
                thePDFeatureMapLock.EnterReadLock();
                thePDFeatureMap.TryGetValue(argProductContext, out featureSet);
                thePDFeatureMapLock.ExitReadLock();
            } else {
                ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                ProductDefinition pD = myFactory.getProductDefinition(argProductContext);
                featureSet = ProductDefinitionUtility.getExplicitLCFeature(pD);
                thePDFeatureMapLock.EnterWriteLock();
                if (!thePDFeatureMap.ContainsKey(argProductContext)) {
                    thePDFeatureMap.Add(argProductContext, featureSet);
                } else {
                    thePDFeatureMap[argProductContext] = featureSet;
                }
                thePDFeatureMapLock.ExitWriteLock();
            }
            return featureSet;
        }

        /// <summary>
        /// Batched read of stored strings for a set of signatures. With shouldSynchronize true it
        /// takes lock(this) and its own READ transaction. With false it is a bare read that depends
        /// on whatever lock and transaction the caller holds.
        /// </summary>
        private IDictionary<string, string> getLicenseTrackerInfo(HashSet<string> keySet, bool shouldSynchronize) {
            IDictionary<string, string> licTrackerInfoMap = null;
            if (shouldSynchronize) {
                lock (this) {
                    try {
                        theTrackerTrackingStore.beginTransaction(MODE.READ);
                        licTrackerInfoMap = theTrackerTrackingStore.get(keySet);
                    } catch (TrackingStoreAccessException e) {
                        throw e;
                    } finally {
                        theTrackerTrackingStore.endTransaction();
                    }
                }
            } else {
                try {
                    licTrackerInfoMap = theTrackerTrackingStore.get(keySet);
                } catch (TrackingStoreAccessException e) {
                    throw e;
                }
            }
            return licTrackerInfoMap;
        }

        /// <summary>
        /// Parses each stored string, adds positive available capacities into featureTrackerInfo
        /// and keeps the latest consumption time. Parsed values go into argLicSigTrackerInfoMap,
        /// and signatures with no stored string get a null placeholder. Strings that fail to parse
        /// are logged and, when shouldRefresh is true, gathered for one refreshAndGet pass; the
        /// recursive call passes false, so a second failure is only logged. Any other exception
        /// becomes AutopassNException 8006.
        /// </summary>
        private void computeFeatureTrackerInfo(IDictionary<string, string> licTrackerInfoMap,
            TrackerTrackingInfo featureTrackerInfo, bool shouldRefresh, bool shouldSynchronize,
            IDictionary<string, TrackerStoreElementValue> argLicSigTrackerInfoMap) {

            TrackerStoreElementValue trackerStoreElementValue = null;
            HashSet<string> refreshSigSet = null;

            foreach (KeyValuePair<string, string> entry in licTrackerInfoMap) {
                string licenseSignature = entry.Key;
                string stringTrackerInfo = entry.Value;

                if (stringTrackerInfo != null) {

                    try {
                        trackerStoreElementValue = new TrackerStoreElementValue(licenseSignature, stringTrackerInfo);
                        argLicSigTrackerInfoMap.Add(licenseSignature, trackerStoreElementValue);
                    } catch (TrackerStoreElementValueException) {
                        if (shouldRefresh) {
                            if (refreshSigSet == null) {
                                refreshSigSet = new HashSet<string>();
                            }
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("error.tracker.license.key.for.refresh", licenseSignature));
                            refreshSigSet.Add(licenseSignature);
                        } else {
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("error.tracker.license.key.ignored", licenseSignature));
                        }
                        continue;
                    } catch (System.Exception) {
                        string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, errMsg);
                        throw new AutopassNException(8006, errMsg);
                    }
                    long availableCapChanged = trackerStoreElementValue.AvailableCapacityLong;

                    // Zero or negative stored availability adds nothing. Example: entries with 4,
                    // 0 and 3 available give 7.
                    if (availableCapChanged > 0) {
                        featureTrackerInfo.AvailableCapacity += availableCapChanged;
                    }

                    // The larger tick value wins, so the total reports the most recent consumption
                    // time among the licenses.
                    long timeOfLastRelease = trackerStoreElementValue.TimeOfLastConsumption;
                    if (timeOfLastRelease > featureTrackerInfo.TimeOfLastConsumption) {
                        featureTrackerInfo.TimeOfLastConsumption = timeOfLastRelease;
                    }
                } else {
                    // The null placeholder tells the caller to count this license at its full
                    // license capacity.
                    if (!argLicSigTrackerInfoMap.ContainsKey(licenseSignature)) {
                        argLicSigTrackerInfoMap.Add(licenseSignature, null);
                    } else {
                        argLicSigTrackerInfoMap[licenseSignature] = null;
                    }
                }
            }

            if (shouldRefresh && refreshSigSet != null) {
                IDictionary<string, string> localLicTrackerInfoMap = refreshAndGetLicenseTrackerInfo(refreshSigSet, shouldSynchronize);
                computeFeatureTrackerInfo(localLicTrackerInfoMap, featureTrackerInfo, false, shouldSynchronize, argLicSigTrackerInfoMap);
            }
        }

        /// <summary>
        /// Same totalling without the refresh step. An unparsable entry is logged and skipped, so
        /// it adds nothing and gets no null placeholder, and the caller does not count it at full
        /// capacity either.
        /// </summary>
        private void computeFeatureTrackerInfo(IDictionary<string, string> licTrackerInfoMap,
            TrackerTrackingInfo featureTrackerInfo, bool shouldRefresh,
            IDictionary<string, TrackerStoreElementValue> argLicSigTrackerInfoMap) {
            TrackerStoreElementValue trackerStoreElementValue = null;

            foreach (KeyValuePair<string, string> entry in licTrackerInfoMap) {
                string licenseSignature = entry.Key;
                string stringTrackerInfo = entry.Value;

                if (stringTrackerInfo != null) {
                    try {
                        trackerStoreElementValue = new TrackerStoreElementValue(licenseSignature, stringTrackerInfo);
                        argLicSigTrackerInfoMap.Add(licenseSignature, trackerStoreElementValue);
                    } catch (TrackerStoreElementValueException) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("error.tracker.license.key.ignored", licenseSignature));
                        continue;
                    } catch (System.Exception) {
                        string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, errMsg);
                        throw new AutopassNException(8006, errMsg);
                    }
                    long availableCapChanged = trackerStoreElementValue.AvailableCapacityLong;

                    if (availableCapChanged > 0) {
                        featureTrackerInfo.AvailableCapacity += availableCapChanged;
                    }

                    long timeOfLastRelease = trackerStoreElementValue.TimeOfLastConsumption;
                    if (timeOfLastRelease > featureTrackerInfo.TimeOfLastConsumption) {
                        featureTrackerInfo.TimeOfLastConsumption = timeOfLastRelease;
                    }
                } else {
                    argLicSigTrackerInfoMap.Add(licenseSignature, null);
                }
            }
        }

        /// <summary>
        /// Same shape as getLicenseTrackerInfo, but it calls refreshAndGet, and when synchronising
        /// it opens a WRITE transaction rather than a READ one.
        /// </summary>
        private IDictionary<string, string> refreshAndGetLicenseTrackerInfo(HashSet<string> keySet, bool shouldSynchronize) {
            IDictionary<string, string> licTrackerInfoMap = null;
            if (shouldSynchronize) {
                lock (this) {
                    try {
                        theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                        licTrackerInfoMap = theTrackerTrackingStore.refreshAndGet(keySet);
                    } catch (TrackingStoreAccessException e) {
                        throw e;
                    } finally {
                        theTrackerTrackingStore.endTransaction();
                    }
                }
            } else {
                try {
                    licTrackerInfoMap = theTrackerTrackingStore.refreshAndGet(keySet);
                } catch (TrackingStoreAccessException e) {
                    throw e;
                }
            }
            return licTrackerInfoMap;
        }

        /// <summary>
        /// Draws the requested units greedily across featureList in order. Each feature with
        /// positive availableCapacity gives the smaller of what is still needed and what it has;
        /// that amount is written to the store through setTrackerTrackingInfo, and the in-memory
        /// counters and currentConsumptionMap are updated. Example: X with 4 and Y with 10
        /// available and a request of 6 give X 4 and Y 2, leaving X at 0 and Y at 8. The loop stops
        /// once the request reaches zero.
        /// </summary>
        private void consumeFromTrackerStore(IDictionary<Feature, long> currentConsumptionMap,
            List<Feature> featureList, long capacityToConsume, long timeOfConsumption,
            Dictionary<string, License> argSigLicenseMap,
            IDictionary<Feature, IDictionary<string, TrackerStoreElementValue>> argFeatureLicSigTrackerInfoMap,
            int implFeatureId, string implFeatureVersion) {

            foreach (Feature nextFeature in featureList) {
                TrackerConsumptionInfo consumptionInfo;
                // availableCapacity here is the store-derived total that updateConsumptionMap set
                // during this acquisition.
                consumptionMap.TryGetValue(nextFeature, out consumptionInfo);
                if (consumptionInfo.availableCapacity > 0) {

                    long cons_capacity = capacityToConsume > consumptionInfo.availableCapacity ?
                                        consumptionInfo.availableCapacity : capacityToConsume;

                    IDictionary<string, TrackerStoreElementValue> licenseSigTrackerInfoMap;
                    argFeatureLicSigTrackerInfoMap.TryGetValue(nextFeature, out licenseSigTrackerInfoMap);
                    setTrackerTrackingInfo(licenseSigTrackerInfoMap, cons_capacity, timeOfConsumption, argSigLicenseMap, implFeatureId, implFeatureVersion);

                    consumptionInfo.availableCapacity -= cons_capacity;
                    consumptionInfo.currentConsumption += cons_capacity;
                    consumptionInfo.timeOfLastConsumption = timeOfConsumption;

                    long currentConsumption = 0;
                    if (currentConsumptionMap.ContainsKey(nextFeature)) {
                        currentConsumptionMap.TryGetValue(nextFeature, out currentConsumption);
                    }
                    // The indexer adds or updates, so a feature listed twice accumulates both
                    // draws in one entry.
                    currentConsumptionMap[nextFeature] = currentConsumption + cons_capacity;
                    capacityToConsume -= cons_capacity;
                    if (capacityToConsume == 0) {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one feature's share of a draw to the store, license by license. Every license
        /// collected during this acquisition is locked in the license store first and unlocked
        /// after the batched put. The feature's entries are ordered by
        /// TrackerLicenseSignatureComparator. Each license gives the smaller of what is still
        /// needed and what it has left, and the taken amount is added to its implicit-feature list.
        /// </summary>
        private void setTrackerTrackingInfo(IDictionary<string, TrackerStoreElementValue> argTrackerInfoMap,
        long capacityToConsume, long timeOfLastConsumption, Dictionary<string, License> argSigLicenseMap,
            int implFeatureId, string implFeatureVersion) {

            m_licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getFloatingLicenseStore();

            /*
             * Lock the licenses while the tracker information is written, so that
             * other threads do not update them meanwhile. */
            foreach (KeyValuePair<string, License> value in argSigLicenseMap) {
                License lic = value.Value;
                // Locks all licenses gathered for every feature evaluated in this call, not only
                // the licenses of the feature being written.
                m_licenseStore.lockLicense(lic);
            }

            // The comparator, built from the license map, decides which license is drawn from
            // first. SortedDictionary.Add throws if the comparator reports two signatures as
            // equal.
            SortedDictionary<string, TrackerStoreElementValue> sortedTrackerInfoMap =
                new SortedDictionary<string, TrackerStoreElementValue>(new TrackerLicenseSignatureComparator(argSigLicenseMap));

            foreach (KeyValuePair<string, TrackerStoreElementValue> value in argTrackerInfoMap) {
                sortedTrackerInfoMap.Add(value.Key, value.Value);
            }

            IDictionary<string, string> trackerInfoToWriteMap = new Dictionary<string, string>();

            foreach (KeyValuePair<string, TrackerStoreElementValue> value in sortedTrackerInfoMap) {
                // foreach license
                string licenseSignature = value.Key;
                TrackerStoreElementValue trackerStoreElementValue = value.Value;
                long availableCapacity = 0;
                string mapBetweenImplicitAndExplicit = string.Empty;

                // A null value means the license has no stored entry yet, so it starts from its
                // full CapacityLong with an empty implicit-feature list. The signature is looked
                // up in argSigLicenseMap, which the six-argument getTrackerTrackingInfo filled
                // with unlocked licenses.
                if (trackerStoreElementValue == null) {

                    License license = argSigLicenseMap[licenseSignature];
                    availableCapacity = license.CapacityLong;

                } else {
                    availableCapacity = trackerStoreElementValue.AvailableCapacityLong;
                    mapBetweenImplicitAndExplicit = trackerStoreElementValue.MapBetweenImplicitAndExplicit;
                }

                // Example: licenses offering 3 and 10 and a request of 5 take 3 from the first,
                // leaving 0, then 2 from the second, leaving 8. With implicit feature 7 version
                // 1.0, the first list gains 7:1.0:3 and the second 7:1.0:2.
                long cur_cons_cap = capacityToConsume > availableCapacity ? availableCapacity : capacityToConsume;

                mapBetweenImplicitAndExplicit = formNewMapBetweenImplAndCapacity(mapBetweenImplicitAndExplicit, cur_cons_cap, implFeatureId, implFeatureVersion);

                long availableCapChanged = availableCapacity - cur_cons_cap;

                // The new entry carries the reduced availability, this call's timestamp and the
                // updated implicit-feature list, with 0 passed in the third position.
                TrackerStoreElementValue newTrackerStoreElementValue = new TrackerStoreElementValue(licenseSignature,
                                        availableCapChanged, 0, timeOfLastConsumption, mapBetweenImplicitAndExplicit);

                trackerInfoToWriteMap.Add(licenseSignature, newTrackerStoreElementValue.ToString());

                LOG.debug(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("info.license.tracker.info.write", newTrackerStoreElementValue.ToString(), licenseSignature));

                // Licenses after the one that completes the draw are not rewritten.
                capacityToConsume -= cur_cons_cap;
                if (capacityToConsume == 0) {
                    break;
                }
            }
            // One put for all changed licenses; the enclosing acquireCapacity supplies the WRITE
            // transaction.
            theTrackerTrackingStore.put(trackerInfoToWriteMap);

            foreach (KeyValuePair<string, License> value in argSigLicenseMap) {
                License lic = value.Value;
                m_licenseStore.unlockLicense(lic);
            }
        }

        /// <summary>
        /// Method to remove a mapping.
        /// </summary>
        /// <param name="expFeatureID"></param>
        /// <param name="expFeatureVersion"></param>
        /// <param name="implFeatureId"></param>
        /// <param name="implFeatureVersion"></param>
        /// <param name="argProductContext"></param>
        public void removeMapping(int expFeatureID, string expFeatureVersion, int implFeatureId,
                string implFeatureVersion, string argProductContext) {
            // Returns to the store all capacity the implicit feature holds on licenses of the
            // given explicit feature within one product, and removes those entries from the
            // licenses' lists. It acts only when the explicit feature has a consumptionMap entry,
            // and it leaves the in-memory counters unchanged. Example: a stored list
            // 7:1.0:3,9:2.0:5 with implicit 7 version 1.0 yields recapacity 3, raises available
            // capacity by 3 and leaves the list 9:2.0:5 with a trailing comma.
            Feature feature = new Feature(expFeatureID, expFeatureVersion);

            foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {
                if (entry.Key.Equals(feature)) {
                    Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();

                    try {
                        getAllLicenseSignatures(sigLicenseMap);
                    } catch (LicenseStoreException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    } catch (AutopassNException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }

                    if (sigLicenseMap.Count > 0) {
                        try {

                            ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                            ProductDefinition pD = myFactory.getProductDefinition(argProductContext);
                            List<License> licsInPD = new List<License>(LicenseUtility.getLicenses(pD, m_autopassGroup).Values);

                            string licSeperator = ",";
                            Dictionary<string, string> trackerInfoToWriteMap = new Dictionary<string, string>();

                            // The write block sits inside this loop, so the growing map is put
                            // once per signature visited, each time in its own WRITE transaction.
                            // The reads above run outside any transaction or lock(this).
                            foreach (KeyValuePair<string, License> entry1 in sigLicenseMap) {

                                if (licsInPD.Contains(entry1.Value)) {
                                    if (entry1.Value.FeatureID == expFeatureID && entry1.Value.FeatureVersion.Equals(expFeatureVersion)) {

                                        string trackedInfoString = theTrackerTrackingStore.get(entry1.Key);
                                        if (trackedInfoString != null) {

                                            TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfoString);
                                            string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                            // Splitting on the comma yields an empty string for a
                                            // trailing comma, and the Length test skips it.
                                            string[] mapArr = mapBetweenImplAndCapacity.Split(licSeperator.ToCharArray());
                                            long recapacity = 0;
                                            string newMapBetweenImplicitAndExplicit = "";

                                            foreach (string pair in mapArr) {
                                                if (pair.Length == 0) { continue; }
                                                string[] implArr = pair.Split(':');
                                                if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                                                    recapacity += long.Parse(implArr[2]);
                                                } else {
                                                    // Entries for other implicit features are rebuilt
                                                    // with the capacity reparsed, so a value such as 05
                                                    // is written back as 5.
                                                    newMapBetweenImplicitAndExplicit += implArr[0] + ":" + implArr[1] + ":" + long.Parse(implArr[2]) + licSeperator;
                                                }
                                            }

                                            if (recapacity > 0) {
                                                trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfo.AvailableCapacityLong + recapacity, 0, trackedInfo.TimeOfLastConsumption, newMapBetweenImplicitAndExplicit);
                                                trackerInfoToWriteMap.Add(entry1.Key, trackedInfo.ToString());
                                            }
                                        }
                                    }
                                }
                                if (trackerInfoToWriteMap != null && !trackerInfoToWriteMap.Equals("")) {
                                    try {
                                        theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                                        theTrackerTrackingStore.put(trackerInfoToWriteMap);
                                    } finally {
                                        theTrackerTrackingStore.endTransaction();
                                    }
                                }
                            }// licsInPD foreach.
                        } catch (System.Exception e) {
                            // Any exception, including a parse failure in a stored list, is logged
                            // and swallowed. Puts already done stay in the store.
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                        }
                    }
                }// ExplicitfeatureID check
            }
        }

        /// <summary>
        /// Lists explicit features linked to an implicit feature within one product. For every
        /// consumptionMap key it scans the product's valid licenses and adds that key when any
        /// license's stored list has an entry for the implicit feature; the license's own feature
        /// is not compared with the key. Signatures are gathered again for each key, and errors are
        /// logged while the list built so far is returned.
        /// </summary>
        public List<com.hp.autopassn.core.Feature> getAllExplicitFeatures(int implFeatureId,
                string implFeatureVersion,
            string argProductContext) {

            List<com.hp.autopassn.core.Feature> featureList = new List<com.hp.autopassn.core.Feature>();
            foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {

                Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
                try {
                    getAllLicenseSignatures(sigLicenseMap);
                } catch (LicenseStoreException e) {
                    LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                } catch (AutopassNException e) {
                    LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                }

                if (sigLicenseMap.Count > 0) {
                    try {

                        ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                        ProductDefinition pD = myFactory.getProductDefinition(argProductContext);
                        List<License> licsInPD = new List<License>(LicenseUtility.getLicenses(pD, m_autopassGroup).Values);

                        foreach (KeyValuePair<string, License> entry1 in sigLicenseMap) {

                            if (licsInPD.Contains(entry1.Value)) {

                                string trackedInfoString = theTrackerTrackingStore.get(entry1.Key);
                                if (trackedInfoString != null) {

                                    TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfoString);
                                    string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                    string[] mapArr = mapBetweenImplAndCapacity.Split(',');
                                    foreach (string pair in mapArr) {
                                        if (pair.Length == 0) {
                                            continue;
                                        }

                                        string[] implArr = pair.Split(':');

                                        if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                                            com.hp.autopassn.core.Feature newFeature = new com.hp.autopassn.core.Feature();
                                            newFeature.FeatureID = entry.Key.FeatureID;
                                            newFeature.FeatureVersion = entry.Key.FeatureVersion;
                                            // Duplicates are filtered with the public Feature
                                            // type's Equals.
                                            if (!featureList.Contains(newFeature)) {
                                                featureList.Add(newFeature);
                                            }
                                        }
                                    }
                                }
                            }
                        }// licsInPD foreach.
                    } catch (System.Exception e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }
                }
            }
            return featureList;
        }

        /// <summary>
        /// Adds consumed units for an implicit feature to a license's list of id:version:capacity
        /// entries. An empty list becomes a single entry, and a matching entry is summed in place.
        /// Otherwise a new entry is appended, and the other entries keep their order. Example:
        /// 7:1.0:3,9:2.0:5 plus 2 for 7 version 1.0 gives 7:1.0:5,9:2.0:5, while plus 2 for 8
        /// version 1.0 gives 7:1.0:3,9:2.0:5,8:1.0:2.
        /// </summary>
        private static string formNewMapBetweenImplAndCapacity(string mapBetweenImplAndCapacity,
            long consumptionCapacity, int implFeatureId, string implFeatureVersion) {
            string implToCapMap = "";
            if (mapBetweenImplAndCapacity.Equals("")) {
                implToCapMap = implFeatureId + ":" + implFeatureVersion + ":" + consumptionCapacity;
            } else {
                string[] mapArr = mapBetweenImplAndCapacity.Split(',');
                string licSeperator = ",";
                bool found = false;
                foreach (string pair in mapArr) {
                    if (pair.Length == 0) {
                        continue;
                    }
                    string[] implArr = pair.Split(':');
                    if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                        implToCapMap += implFeatureId + ":" + implFeatureVersion + ":" + (long.Parse(implArr[2]) + consumptionCapacity) + licSeperator;
                        found = true;
                    } else {
                        implToCapMap += pair + licSeperator;
                    }
                }
                if (!found) {
                    implToCapMap = implToCapMap + implFeatureId + ":" + implFeatureVersion + ":" + consumptionCapacity + licSeperator;
                }
            }

            // Drops the separator left after the last entry, so the returned list does not end
            // with a comma.
            if (implToCapMap.EndsWith(",")) {
                implToCapMap = implToCapMap.Substring(0, implToCapMap.Length - 1);
            }

            return implToCapMap;
        }

        /// <summary>
        /// Reverse of formNewMapBetweenImplAndCapacity: subtracts the released units from the
        /// matching entry and drops the entry when nothing remains. Example: 7:1.0:3,9:2.0:5
        /// releasing 2 for 7 version 1.0 gives 7:1.0:1,9:2.0:5, and releasing 3 gives 9:2.0:5. An
        /// empty list stays empty.
        /// </summary>
        private static string releaseNewMapBetweenImplAndCapacity(string mapBetweenImplAndCapacity,
    long releaseCapacity, int implFeatureId, string implFeatureVersion) {
            string implToCapMap = string.Empty;
            if (!mapBetweenImplAndCapacity.Equals("")) {
                string[] mapArr = mapBetweenImplAndCapacity.Split(',');
                string licSeperator = ",";
                foreach (string pair in mapArr) {
                    if (pair.Length == 0) {
                        continue;
                    }
                    string[] implArr = pair.Split(':');
                    if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                        if ((long.Parse(implArr[2]) - releaseCapacity) > 0) {
                            implToCapMap += implFeatureId + ":" + implFeatureVersion + ":" + (long.Parse(implArr[2]) - releaseCapacity) + licSeperator;
                        }
                    } else {
                        implToCapMap = implToCapMap + pair + licSeperator;
                    }
                }
            }

            if (implToCapMap.EndsWith(",")) {
                implToCapMap = implToCapMap.Substring(0, implToCapMap.Length - 1);
            }

            return implToCapMap;
        }

        /// <summary>
        /// Returns the capacity recorded for the implicit feature in one license's list, or 0 when
        /// it has no entry or the list is blank. With several matching entries the last one wins;
        /// they are not summed.
        /// </summary>
        private static long getLockedCapacityForImplicit(string mapBetweenImplAndCapacity, int implFeatureId, string implFeatureVersion) {
            long lockedCapacity = 0;
            if (!mapBetweenImplAndCapacity.Trim().Equals("")) {
                string[] mapArr = mapBetweenImplAndCapacity.Split(',');

                foreach (string pair in mapArr) {
                    if (pair.Length == 0) {
                        continue;
                    }
                    string[] implArr = pair.Split(':');
                    if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                        lockedCapacity = long.Parse(implArr[2]);
                    }
                }
            }
            return lockedCapacity;
        }

        /// <summary>
        /// Public method to release the capacity held by a locked unit.
        /// </summary>
        /// <param name="argLockedUnit"> Locked unit whose capacity is to be released.
        /// </param>
        public ReleasedUnit releaseCapacity(LockedUnit argLockedUnit) {
            // Gives back capacity held by a LockedUnit. Under lock(this), each release map entry
            // that asks for a positive amount or -1 and names a tracked feature is passed alone to
            // releaseCapacityFromConsumptionStore. The units actually freed move from
            // currentConsumption back to availableCapacity. Events for the implicit feature and
            // for each explicit feature are queued after the lock is released.
            ReleasedUnit releasedUnit = null;

            long totalCapacityReleased = 0, currentTime = System.DateTime.UtcNow.Ticks;
            Dictionary<License, long> releaseLicensesMap = new Dictionary<License, long>();
            List<License> releaseLicenseList = new List<License>();

            if (argLockedUnit != null) {

                Dictionary<Feature, long> releasedCapacityMap = new Dictionary<Feature, long>();
                Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();

                Dictionary<Feature, long> releaseMap = argLockedUnit.ReleaseMap;

                if ((releaseMap != null) && (releaseMap.Count != 0)) {
                    lock (this) {
                        long consump_capacity = 0;
                        foreach (KeyValuePair<Feature, long> entry in releaseMap) {

                            Feature nextFeature = entry.Key;
                            long release_capacity = entry.Value;

                            // This scratch map holds exactly one entry per pass and is cleared at
                            // the end, because releaseCapacityFromConsumptionStore takes its
                            // explicit feature and amount from the map's entry.
                            currentConsumptionMap.Add(nextFeature, release_capacity);


                            // -1 asks for everything the implicit feature holds on the matching
                            // licenses. A feature without a consumptionMap entry is recorded as
                            // releasing 0 and the store is not touched.
                            if ((release_capacity > 0 || release_capacity == -1) && consumptionMap.ContainsKey(nextFeature)) {
                                TrackerConsumptionInfo consumptionInfo;
                                consumptionMap.TryGetValue(nextFeature, out consumptionInfo);

                                //Release floating license capacities from the tracker tracking store.
                                releaseLicensesMap = releaseCapacityFromConsumptionStore(argLockedUnit.ImplcitFeature, currentConsumptionMap, argLockedUnit.LockType);

                                // Licenses freed for every feature collect in one list, which both
                                // ReleasedUnit constructions below receive.
                                foreach (KeyValuePair<License, long> entry1 in releaseLicensesMap) {
                                    consump_capacity += entry1.Value;
                                    releaseLicenseList.Add(entry1.Key);
                                }
                                // A feature for which no license freed anything gets no
                                // releasedCapacityMap entry. A feature skipped by the condition
                                // above gets an entry of 0.
                                if (consump_capacity != 0) {
                                    LOG.debug("TrackerManager.release(...)", MESSAGES.getFormattedMessage("info.tracker.feature.consumption.release", release_capacity, nextFeature));

                                    // Example: currentConsumption 5 and availableCapacity 2, with
                                    // 3 units freed, become 2 and 5.
                                    consumptionInfo.currentConsumption -= consump_capacity;
                                    consumptionInfo.availableCapacity += consump_capacity;
                                    totalCapacityReleased += consump_capacity;

                                    releasedCapacityMap.Add(nextFeature, consump_capacity);
                                }
                            } else {
                                releasedCapacityMap.Add(nextFeature, 0);
                            }
                            currentConsumptionMap.Clear();
                            consump_capacity = 0;
                        }
                        releasedUnit = new ReleasedUnit(releasedCapacityMap, currentTime, argLockedUnit.ImplcitFeature, releaseLicenseList, totalCapacityReleased);

                    }// lock
                }// releaseMap
            }// argLockedUnit
            // Runs even when nothing was released. When releaseMap is empty, releasedUnit stays
            // null and implicit-feature listeners receive null.
            List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argLockedUnit.ImplcitFeature.FeatureID, argLockedUnit.ImplcitFeature.FeatureVersion);
            foreach (AutopassEventManager eventManager in eventManagerList) {
                if (eventManager.isListeningTo(EventType.TRACKER_RELEASE)) {
                    string productCode = eventManager.getProductCode();
                    string productVersion = eventManager.getProductVersion();
                    string productDescription = eventManager.getProductDescription();
                    AutopassEvent releaseEvent = new ConsumableEvent(EventType.TRACKER_RELEASE, m_autopassGroup,
                                                            // For tracker consumption, FeatureDetails is at product level. Clients can derive features from ProductDefinition.
                                                            productCode, productVersion, productDescription, argLockedUnit.ImplcitFeature.FeatureID,
                                                            argLockedUnit.ImplcitFeature.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, null, null,
                                                            releasedUnit, null, null, argLockedUnit.LockType);
                    eventManager.queueEvent(releaseEvent);
                }
            }
            // Each explicit feature's listeners get a ReleasedUnit narrowed to their feature,
            // though it carries the shared license list and the overall released total.
            if (releasedUnit != null && releasedUnit.ReleaseMap != null && releasedUnit.ReleaseMap.Count > 0) {
                foreach (KeyValuePair<Feature, long> entry in releasedUnit.ReleaseMap) {
                    int explicitFeatureID = entry.Key.FeatureID;
                    string explicitFeatureVersion = entry.Key.FeatureVersion;
                    Dictionary<Feature, long> exReleaseMap = new Dictionary<Feature, long>();
                    exReleaseMap.Add(entry.Key, entry.Value);
                    ReleasedUnit exRelUnit = new ReleasedUnit(exReleaseMap, currentTime, argLockedUnit.ImplcitFeature, releaseLicenseList, totalCapacityReleased);

                    List<AutopassEventManager> eventManagerList1 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(explicitFeatureID, explicitFeatureVersion);
                    foreach (AutopassEventManager eventManager in eventManagerList1) {
                        if (eventManager.isListeningTo(EventType.TRACKER_RELEASE)) {
                            string productCode = eventManager.getProductCode();
                            string productVersion = eventManager.getProductVersion();
                            string productDescription = eventManager.getProductDescription();
                            AutopassEvent releaseEvent = new ConsumableEvent(EventType.TRACKER_RELEASE, m_autopassGroup,
                                                                    // For tracker consumption, FeatureDetails is at product level. Clients can derive features from ProductDefinition.
                                                                    productCode, productVersion, productDescription, explicitFeatureID,
                                                                    explicitFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, null, null,
                                                                    exRelUnit, null, null, argLockedUnit.LockType);
                            eventManager.queueEvent(releaseEvent);
                        }
                    }
                }
            }
            return releasedUnit;
        }

        /// <summary>
        /// Releases capacity that implicit features hold, one FeatureDetails entry at a time. For
        /// each enabled explicit feature it builds a LockedUnit asking for the remaining amount and
        /// calls releaseCapacity. The call is skipped when getLockedCapacity finds nothing held for
        /// the implicit feature in this product. A capacity of -1 releases everything held, and a
        /// positive capacity counts down and stops at zero.
        /// </summary>
        public virtual List<ReleasedUnit> releaseCapacity(Lock argLock, List<FeatureDetails> argFeatureDetails,
            string argProductContext) {
            List<ReleasedUnit> lst = new List<ReleasedUnit>();

            List<Feature> enabledFeatureExplicitLicenseList = new List<Feature>();
            long capacityToConsume = 0;

            Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();
            Dictionary<Feature, long> implReleaseMap = new Dictionary<Feature, long>();
            LockedUnit lockedUnit = null;
            LicenseHandler m_licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
            List<License> releaseLicenseList = new List<License>();
            // Placeholder so TimeOfLastRelease can be read at the end even when no release call
            // was made.
            ReleasedUnit releasedUnit = new ReleasedUnit(null, 0, null, null, 0);

            foreach (FeatureDetails entry in argFeatureDetails) {

                enabledFeatureExplicitLicenseList = m_licenseHandler.getEnabledExplicitLicenses(argProductContext, argLock, entry.FeatureID, entry.FeatureVersion);
                if (enabledFeatureExplicitLicenseList.Count > 0) {
                    capacityToConsume = entry.Capacity;
                    long currentConsumption = 0;
                    if (enabledFeatureExplicitLicenseList != null) {
                        foreach (Feature featureItem in enabledFeatureExplicitLicenseList) {
                            // The amount asked of each explicit feature is what is still
                            // outstanding when the feature is added. A key already present keeps
                            // its earlier amount.
                            if (!currentConsumptionMap.ContainsKey(featureItem)) {
                                currentConsumptionMap.Add(featureItem, capacityToConsume);
                            }

                            lockedUnit = new LockedUnit(currentConsumptionMap, 0, 0, currentConsumptionMap, new Feature(entry.FeatureID, entry.FeatureVersion), argLock);
                            Feature impFeature = new Feature(entry.FeatureID, entry.FeatureVersion);
                            // Summed across the product's licenses for the implicit feature. Zero
                            // means nothing is left to release, so this explicit feature is
                            // skipped without clearing the map, and the next one is added beside
                            // it.
                            long cap = getLockedCapacity(argProductContext, impFeature);

                            if (cap == 0) {
                                continue;
                            }

                            releasedUnit = releaseCapacity(lockedUnit);
                            // The scratch map is now the map returned by releasedUnit.ReleaseMap,
                            // and the Clear below runs on that object.
                            currentConsumptionMap = releasedUnit.ReleaseMap;
                            if (releasedUnit.TotalReleasedCapacityLong != 0) {
                                if (capacityToConsume == -1) {
                                    implReleaseMap.Add(featureItem, releasedUnit.TotalReleasedCapacityLong);
                                    releaseLicenseList.AddRange(releasedUnit.ReleaseLicenses);
                                    currentConsumption += releasedUnit.TotalReleasedCapacityLong;

                                } else if (capacityToConsume > 0) {
                                    // Example: for a request of 5, if the first feature frees 3,
                                    // the remainder is 2. The next enabled feature is then asked
                                    // for 2, and the loop stops once the remainder reaches zero.
                                    capacityToConsume -= releasedUnit.TotalReleasedCapacityLong;
                                    implReleaseMap.Add(featureItem, releasedUnit.TotalReleasedCapacityLong);
                                    releaseLicenseList.AddRange(releasedUnit.ReleaseLicenses);
                                    currentConsumption += releasedUnit.TotalReleasedCapacityLong;
                                }
                            }

                            if (capacityToConsume == 0)
                                break;

                            currentConsumptionMap.Clear();
                        }// foreach
                    }
                    // implReleaseMap and releaseLicenseList are created once for the whole call,
                    // so each ReleasedUnit in the result refers to the same growing collections.
                    // currentConsumption is counted per entry.
                    lst.Add(new ReleasedUnit(implReleaseMap, releasedUnit != null ? releasedUnit.TimeOfLastRelease : 0, new Feature(entry.FeatureID, entry.FeatureVersion), releaseLicenseList, currentConsumption));
                }//enabledFeatureExplicitLicenseList
            }// foreach
            return lst;
        }

        /// <summary>
        /// Totals what an implicit feature holds across the licenses of one product, reading each
        /// license's stored list inside a READ transaction. Example: lists 7:1.0:3 on one license
        /// and 7:1.0:2,9:2.0:4 on another give 5 for feature 7 version 1.0. Errors while reading or
        /// parsing are logged, and the sum so far is returned.
        /// </summary>
        public long getLockedCapacity(string argProductContext, Feature impFeature) {

            long lockedCapacity = 0;
            Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();

            try {
                getAllLicenseSignatures(sigLicenseMap);
            } catch (LicenseStoreException e) {
                LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
            } catch (AutopassNException e) {
                LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
            }

            if (sigLicenseMap.Count > 0) {
                try {
                    try {
                        theTrackerTrackingStore.beginTransaction(MODE.READ);

                        ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                        ProductDefinition pD = myFactory.getProductDefinition(argProductContext);
                        List<License> licsInPD = new List<License>(LicenseUtility.getLicenses(pD, m_autopassGroup).Values);

                        foreach (KeyValuePair<string, License> entry in sigLicenseMap) {

                            if (licsInPD.Contains(entry.Value)) {
                                string trackedInfoString = string.Empty;
                                trackedInfoString = theTrackerTrackingStore.get(entry.Key);
                                if (trackedInfoString != null) {

                                    TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry.Key, trackedInfoString);
                                    string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                    if (!mapBetweenImplAndCapacity.Trim().Equals("")) {
                                        string[] mapArr = mapBetweenImplAndCapacity.Split(',');

                                        foreach (string pair in mapArr) {
                                            if (pair.Length == 0) {
                                                continue;
                                            }
                                            string[] implArr = pair.Split(':');
                                            if ((int.Parse(implArr[0]) == impFeature.FeatureID) && (implArr[1]).Equals(impFeature.FeatureVersion)) {
                                                lockedCapacity += long.Parse(implArr[2]);
                                            }
                                        }
                                    }
                                }
                            }
                        }// licsInPD foreach.
                    } catch (System.Exception e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }
                } finally {
                    // Ends the transaction even when an exception was logged above, including a
                    // failure of beginTransaction itself.
                    theTrackerTrackingStore.endTransaction();
                }
            }
            return lockedCapacity;
        }

        /// Public Method for releasing capacity from the tracker store.
        /// 
        /// @param impFeature
        ///            Implicit feature the capacity was locked for
        /// @param releaseMap
        ///            Map of {explicit Feature, quantity of capacity to release}
        /// @param argLockType
        ///            Lock that the licenses must match
        /// @return Map of {License, quantity of capacity released}
        /// 
        public virtual Dictionary<License, long> releaseCapacityFromConsumptionStore(Feature impFeature,
                    Dictionary<Feature, long> releaseMap, Lock argLockType) {
            // The loop keeps the last entry enumerated, so with several entries only that one
            // decides the explicit feature and the amount. releaseCapacity passes a single-entry
            // map.
            Feature explicit_feature = null;
            long releaseCapacity = 0;

            foreach (KeyValuePair<Feature, long> entry in releaseMap) {
                explicit_feature = entry.Key;
                releaseCapacity = entry.Value;
            }

            string stringTrackerInfo = string.Empty;
            Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
            Dictionary<License, long> licenseReleaseCapacityMap = new Dictionary<License, long>();

            if (releaseMap != null && (releaseMap.Count > 0)) {
                // Failures from gathering signatures are not caught here and reach the caller.
                getAllLicenseSignatures(sigLicenseMap);
                if (sigLicenseMap.Count > 0) {
                    Dictionary<string, License>.KeyCollection keyCollection =
                                (Dictionary<string, License>.KeyCollection)sigLicenseMap.Keys;

                    List<string> sortedSigList = new List<string>();
                    HashSet<string> keySet = new HashSet<string>(keyCollection);
                    // Bare read with no lock or transaction of its own. releaseCapacity calls this
                    // method while holding lock(this).
                    IDictionary<string, string> licTrackerInfoMap = getLicenseTrackerInfo(keySet, false);
                    Dictionary<string, string> trackerInforToWriteMap = new Dictionary<string, string>();
                    Dictionary<string, string> trackerInforToDeleteMap = new Dictionary<string, string>();
                    TrackerStoreElementValue trackerStoreElementValue = null;
                    TrackerStoreElementValue newTrackerStoreElementValue = null;
                    License license = null;
                    long trackingCapacity = 0;
                    long timeOfLastConsumption = 0;
                    if (licTrackerInfoMap != null) {

                        //sort the license signatures
                        Dictionary<string, TrackerStoreElementValue> licSigTrackerInfoMap = new Dictionary<string, TrackerStoreElementValue>();
                        foreach (KeyValuePair<string, string> entry in licTrackerInfoMap) {
                            licSigTrackerInfoMap.Add(entry.Key, null);
                        }
                        // The signatures are ordered with the same comparator type
                        // setTrackerTrackingInfo uses, only to produce sortedSigList; the null
                        // values play no part.
                        SortedDictionary<string, TrackerStoreElementValue> sortedTrackerInfoMap =
                                new SortedDictionary<string, TrackerStoreElementValue>(new TrackerLicenseSignatureComparator(sigLicenseMap));
                        foreach (KeyValuePair<string, TrackerStoreElementValue> value in licSigTrackerInfoMap) {
                            sortedTrackerInfoMap.Add(value.Key, value.Value);
                        }

                        foreach (KeyValuePair<string, TrackerStoreElementValue> value in sortedTrackerInfoMap) {
                            sortedSigList.Add(value.Key.ToString());
                        }

                        try {
                            // Walks sortedSigList from last to first, so release takes capacity
                            // back in the reverse of the order the comparator gives during
                            // acquisition. Only signatures with a stored string are kept, inserted
                            // from the last signature in sort order to the first.
                            for (int n = licTrackerInfoMap.Count - 1; n >= 0; n--) {
                                string chk = licTrackerInfoMap[sortedSigList[n]];
                                if (chk != null) {
                                    trackerInforToWriteMap.Add(sortedSigList[n], licTrackerInfoMap[sortedSigList[n]]);
                                }//if
                            }//for
                            foreach (KeyValuePair<string, string> entry in trackerInforToWriteMap) {

                                string licenseSignature = entry.Key;
                                if (entry.Value == null) {
                                    continue;

                                }

                                if (sigLicenseMap.ContainsKey(licenseSignature)) {
                                    license = sigLicenseMap[licenseSignature];

                                    // A license has to match the lock on one of the identifiers
                                    // compareLock checks; a null lock matches every license.
                                    if (compareLock(license, argLockType)) {
                                        if (releaseMap != null && releaseMap.Count != 0) {
                                            foreach (KeyValuePair<Feature, long> entry1 in releaseMap) {
                                                Feature nextFeature = entry1.Key;
                                                if (releaseCapacity > 0 || releaseCapacity == -1) {

                                                    // Only licenses of the explicit feature being
                                                    // released are touched.
                                                    if (license.FeatureID == nextFeature.FeatureID && license.FeatureVersion == nextFeature.FeatureVersion &&
                                                        (explicit_feature.FeatureID == nextFeature.FeatureID &&
                                                        nextFeature.FeatureVersion.Equals(license.FeatureVersion))) {

                                                        trackerStoreElementValue = new TrackerStoreElementValue(entry.Key,
                                                                                    entry.Value);
                                                        trackingCapacity = trackerStoreElementValue.AvailableCapacityLong;
                                                        timeOfLastConsumption =
                                                            trackerStoreElementValue.TimeOfLastConsumption;
                                                        stringTrackerInfo = trackerStoreElementValue.MapBetweenImplicitAndExplicit;

                                                        //Check if the license was ever locked to the implicit feature
                                                        long lockedCapacity = getLockedCapacityForImplicit(stringTrackerInfo, impFeature.FeatureID, impFeature.FeatureVersion);
                                                        // A license holding nothing for this implicit
                                                        // feature is skipped and keeps its stored value.
                                                        if (lockedCapacity == 0)
                                                            continue;

                                                        if (trackerStoreElementValue != null) {

                                                            long rel_cap = 0;

                                                            // Examples: with -1 the whole locked amount is freed
                                                            // and the request stays -1. Asking 4 from a license
                                                            // holding 6 frees 4 and sets the request to 0, after
                                                            // which later licenses fall into the else branch
                                                            // below and break. Asking 4 from a license holding 3
                                                            // frees 3 and leaves 1 for the next license.
                                                            if (releaseCapacity == -1) {
                                                                rel_cap = lockedCapacity;
                                                            } else if (lockedCapacity > releaseCapacity) {
                                                                rel_cap = releaseCapacity;
                                                                releaseCapacity = 0;
                                                            } else {
                                                                rel_cap = lockedCapacity;
                                                                releaseCapacity -= lockedCapacity;
                                                            }

                                                            stringTrackerInfo = releaseNewMapBetweenImplAndCapacity(stringTrackerInfo, rel_cap, impFeature.FeatureID, impFeature.FeatureVersion);
                                                            // Freed units are added back to the license's stored
                                                            // availability and removed from its implicit-feature
                                                            // list.
                                                            newTrackerStoreElementValue = new TrackerStoreElementValue(licenseSignature, trackingCapacity + rel_cap, 0,
                                                                                        timeOfLastConsumption, stringTrackerInfo);

                                                            // Despite its name, this map holds the rewritten
                                                            // entries that are put back into the store.
                                                            trackerInforToDeleteMap.Add(licenseSignature,
                                                                    newTrackerStoreElementValue.ToString());

                                                            sigLicenseMap.TryGetValue(licenseSignature, out license);
                                                            if (license != null) {
                                                                licenseReleaseCapacityMap.Add(license, rel_cap);
                                                            }

                                                        }
                                                    }
                                                } else {
                                                    break;
                                                }
                                            }// releaseMap foreach
                                        }// releaseMap
                                    }// compareLock
                                }// lic sigmap
                            }// licTrackerInfo foreach

                        } catch (com.hp.autopassn.exception.core.TrackerStoreElementValueException te) {
                            // Parse errors are rethrown, and any other failure becomes
                            // AutopassNException 8006. In both cases nothing has been written,
                            // because the write comes after this block.
                            throw te;
                        } catch (System.Exception) {
                            string errMsg = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, errMsg);
                            throw new AutopassNException(8006, errMsg);
                        }

                        // All changed licenses are written in one WRITE transaction.
                        if (trackerInforToDeleteMap != null && trackerInforToDeleteMap.Count > 0) {
                            try {
                                theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                                theTrackerTrackingStore.put(trackerInforToDeleteMap);
                            } finally {
                                theTrackerTrackingStore.endTransaction();
                            }
                        }
                    }// licTracker!=null
                }// if license store has license signatures.
            }// releaseMap.size!=0
            return licenseReleaseCapacityMap;
        }

        /// <summary>
        /// Writes a null value for a signature inside a WRITE transaction. A null or empty key does
        /// nothing, and store access errors are logged rather than thrown. In-memory counters are
        /// left alone.
        /// </summary>
        public void clearSignature(string key) {
            if (theTrackerTrackingStore != null) {
                try {
                    if (key != null && !key.Equals("")) {
                        try {
                            theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                            theTrackerTrackingStore.put(key, null);
                        } finally {
                            theTrackerTrackingStore.endTransaction();
                        }
                    }
                } catch (TrackingStoreAccessException e) {
                    LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                }
            }
        }

        /// <summary>
        /// Adjusts in-memory consumption only. When the license's stored availability is below
        /// capacityToRelease, currentConsumption for argFeature is reduced by the shortfall,
        /// provided it is positive. Example: stored 3 with 5 to release gives an excess of 2, so a
        /// consumption of 4 becomes 2 and a consumption of 1 becomes -1. The store is not written.
        /// </summary>
        public void clearFeatureDetails(Feature argFeature, long capacityToRelease, string licenseSignature) {
            TrackerTrackingInfo trackerTrackingInfo = getTrackerTrackingInfo(licenseSignature);
            if (trackerTrackingInfo != null) {
                long excess = 0;
                if (trackerTrackingInfo.AvailableCapacity < capacityToRelease) {
                    excess = capacityToRelease - trackerTrackingInfo.AvailableCapacity;
                    TrackerConsumptionInfo trackerConsumptionInfo = null;
                    consumptionMap.TryGetValue(argFeature, out trackerConsumptionInfo);
                    if (trackerConsumptionInfo != null) {
                        if (trackerConsumptionInfo.currentConsumption > 0) {
                            trackerConsumptionInfo.currentConsumption -= excess;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops the feature's in-memory counters, locking on consumptionMap itself rather than on
        /// this. The next acquisition that evaluates the feature recreates the entry with zero
        /// consumption.
        /// </summary>
        public void clearFeature(int featureID, string featureVersion) {
            Feature feature = new Feature(featureID, featureVersion);

            if (consumptionMap != null) {
                lock (consumptionMap) {
                    consumptionMap.Remove(feature);
                }
            }
        }

        /// <summary>
        /// Resets currentConsumption to 0 for every tracked feature under lock(this), leaving
        /// availableCapacity and the store unchanged.
        /// </summary>
        public void releaseAllConsumptionMap() {
            if (consumptionMap != null && consumptionMap.Count != 0) {
                LOG.debug(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("info.consumption.map.refresh"));
                lock (this) {
                    foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {
                        TrackerConsumptionInfo consumptionInfo = entry.Value;
                        if (consumptionInfo != null) {
                            consumptionInfo.currentConsumption = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects every implicit feature, by ID and version, that appears in the stored lists of
        /// licenses for the given explicit feature across all products; capacities are ignored. The
        /// set stays empty unless the explicit feature has a consumptionMap entry. Errors are
        /// logged, and the set built so far is returned.
        /// </summary>
        public HashSet<com.hp.autopassn.core.Feature> getExplicitImplicitMappingSet(int featureID, string featureVersion) {
            HashSet<com.hp.autopassn.core.Feature> explicitImplicitMappingSet = new HashSet<com.hp.autopassn.core.Feature>();
            Feature feature = new Feature(featureID, featureVersion);

            foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {
                if (entry.Key.Equals(feature)) {
                    Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
                    try {
                        getAllLicenseSignatures(sigLicenseMap);
                    } catch (LicenseStoreException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    } catch (AutopassNException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }

                    if (sigLicenseMap.Count > 0) {
                        try {
                            foreach (KeyValuePair<string, License> entry1 in sigLicenseMap) {

                                if (entry1.Value.FeatureID == featureID && entry1.Value.FeatureVersion.Equals(featureVersion)) {
                                    string trackedInfoString = theTrackerTrackingStore.get(entry1.Key);
                                    if (trackedInfoString != null) {
                                        TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfoString);
                                        string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                        string[] mapArr = mapBetweenImplAndCapacity.Split(',');
                                        foreach (string pair in mapArr) {
                                            if (pair.Length == 0) {
                                                continue;
                                            }
                                            string[] implArr = pair.Split(':');
                                            com.hp.autopassn.core.Feature newFeature = new com.hp.autopassn.core.Feature();
                                            newFeature.FeatureID = int.Parse(implArr[0]);
                                            newFeature.FeatureVersion = implArr[1];
                                            explicitImplicitMappingSet.Add(newFeature);
                                        }
                                    }
                                }
                            }
                        } catch (System.Exception e) {
                            LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                        }
                    }
                }// if key feature matches
            }
            return explicitImplicitMappingSet;
        }

        /// <summary>
        /// Builds a set of implicit features for each consumptionMap key from the stored lists of
        /// all valid licenses. The licenses are not filtered by the key's feature, so each key is
        /// given implicit features from all licenses rather than only its own. Signatures and
        /// stored strings are read again for each key, and errors are logged.
        /// </summary>
        public Dictionary<com.hp.autopassn.core.Feature, HashSet<com.hp.autopassn.core.Feature>> getAllMapppings() {
            Dictionary<com.hp.autopassn.core.Feature, HashSet<com.hp.autopassn.core.Feature>> featureMappingSet =
                new Dictionary<com.hp.autopassn.core.Feature, HashSet<com.hp.autopassn.core.Feature>>();
            foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {
                com.hp.autopassn.core.Feature feature = new com.hp.autopassn.core.Feature();
                feature.FeatureID = entry.Key.FeatureID;
                feature.FeatureVersion = entry.Key.FeatureVersion;
                HashSet<com.hp.autopassn.core.Feature> explicitImplicitMappingSet = new HashSet<com.hp.autopassn.core.Feature>();

                Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();
                try {
                    getAllLicenseSignatures(sigLicenseMap);
                } catch (LicenseStoreException e) {
                    LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                } catch (AutopassNException e) {
                    LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                }

                if (sigLicenseMap.Count > 0) {
                    try {
                        foreach (KeyValuePair<string, License> entry1 in sigLicenseMap) {
                            string trackedInfoString = theTrackerTrackingStore.get(entry1.Key);
                            if (trackedInfoString != null) {
                                TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfoString);
                                string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                string[] mapArr = mapBetweenImplAndCapacity.Split(',');
                                foreach (string pair in mapArr) {
                                    if (pair.Length == 0) {
                                        continue;
                                    }
                                    string[] implArr = pair.Split(':');
                                    com.hp.autopassn.core.Feature newFeature = new com.hp.autopassn.core.Feature();
                                    newFeature.FeatureID = int.Parse(implArr[0]);
                                    newFeature.FeatureVersion = implArr[1];
                                    explicitImplicitMappingSet.Add(newFeature);
                                }
                            }
                        }
                    } catch (System.Exception e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }
                }

                featureMappingSet.Add(feature, explicitImplicitMappingSet);
            }
            return featureMappingSet;
        }

        /// <summary>
        /// Returns true at the first stored entry for the implicit feature on a license of the
        /// explicit feature, searching all products. It returns false when the explicit feature has
        /// no consumptionMap entry, when no entry matches, or when reading fails; a failure is only
        /// logged.
        /// </summary>
        public bool checkIfMappingExists(int expFeatureID, string expFeatureVersion, int implFeatureId, string implFeatureVersion) {

            Feature feature = new Feature(expFeatureID, expFeatureVersion);

            foreach (KeyValuePair<Feature, TrackerConsumptionInfo> entry in consumptionMap) {
                if (entry.Key.Equals(feature)) {
                    Dictionary<string, License> sigLicenseMap = new Dictionary<string, License>();

                    try {
                        getAllLicenseSignatures(sigLicenseMap);
                    } catch (LicenseStoreException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    } catch (AutopassNException e) {
                        LOG.error(className + "." + MethodBase.GetCurrentMethod().Name, e.Message);
                    }

                    if (sigLicenseMap.Count > 0) {
                        try {

                            foreach (KeyValuePair<string, License> entry1 in sigLicenseMap) {

                                if (entry1.Value.FeatureID == expFeatureID && entry1.Value.FeatureVersion.Equals(expFeatureVersion)) {

                                    string trackedInfoString = theTrackerTrackingStore.get(entry1.Key);
                                    if (trackedInfoString != null) {

                                        TrackerStoreElementValue trackedInfo = new TrackerStoreElementValue(entry1.Key, trackedInfoString);
                                        string mapBetweenImplAndCapacity = trackedInfo.MapBetweenImplicitAndExplicit;

                                        string[] mapArr = mapBetweenImplAndCapacity.Split(',');

                                        foreach (string pair in mapArr) {
                                            if (pair.Length == 0) {
                                                continue;
                                            }
                                            string[] implArr = pair.Split(':');
                                            if ((int.Parse(implArr[0]) == implFeatureId) && (implArr[1]).Equals(implFeatureVersion)) {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        } catch (Exception e) {
                            LOG.error(className + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the whole tracking store under lock(this) and a WRITE transaction. A failure is
        /// logged at debug level and rethrown, and consumptionMap is left as it is.
        /// </summary>
        public void clearTrackerTrackingStore() {
            lock (this) {
                try {
                    theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                    theTrackerTrackingStore.clear();
                } catch (TrackingStoreAccessException e) {
                    LOG.debug(className + "." + MethodBase.GetCurrentMethod().Name, MESSAGES.getMessage("exception.tracker.store.clear.exception"), e);
                    throw e;
                } finally {
                    theTrackerTrackingStore.endTransaction();
                }
            }
        }

        /// <summary>
        /// Selects the acquireCapacity branch: IMPLICIT extends the request with the product's
        /// other enabled tracker features, while EXPLICIT keeps to the requested list.
        /// </summary>
        public enum Lock_On {
            IMPLICIT,
            EXPLICIT
        }

        /// <summary>
        /// Mutable counters for one explicit feature. Callers take the object from consumptionMap
        /// and change its public fields in place, so updates are visible without writing the entry
        /// back.
        /// </summary>
        private class TrackerConsumptionInfo {

            public long availableCapacity;
            public long currentConsumption;
            public long timeOfLastConsumption;

            public TrackerConsumptionInfo(long availableCapacity, long currentConsumption, long timeOfLastConsumption) {
                this.availableCapacity = availableCapacity;
                this.currentConsumption = currentConsumption;
                this.timeOfLastConsumption = timeOfLastConsumption;
            }
        }

        /// <summary>
        /// For each entry in argFeatureDetails, appends the tracker feature set of every product
        /// definition. Features therefore repeat once per entry and once per product that defines
        /// them.
        /// </summary>
        private List<Feature> getFeatureSet(Lock argLock, List<FeatureDetails> argFeatureDetails) {
            LicenseHandler m_licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
            List<Feature> lst = new List<Feature>();
            foreach (FeatureDetails fd in argFeatureDetails) {
                HashSet<Feature> featureSet = null;
                ProductDefinitionStore myFactory = ProductDefinitionStore.Instance;
                Dictionary<string, ProductDefinition> wlist = myFactory.getAllProductContext();

                foreach (KeyValuePair<string, ProductDefinition> pKeyVal in wlist) {
                    featureSet = ProductDefinitionUtility.getExplicitLCFeature(pKeyVal.Value);
                    if (featureSet != null) {
                        lst.AddRange(featureSet);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Reports whether a license matches a lock. A null lock matches any license. Otherwise a
        /// trimmed, case-sensitive match returns true: any value in slot 4 against DeviceID, slot
        /// 16 against MACAdd, slot 2 against HostID or slot 1 against IPAddress, checked in that
        /// order.
        /// </summary>
        private bool compareLock(License argLicense, Lock argLock) {
            if (argLock == null) {
                return true;
            }

            IList<string> localLockVal = argLock.getValue(4);
            if (localLockVal != null) {
                foreach (string entry in localLockVal) {
                    string nextLockVal = entry;
                    if (nextLockVal.Trim().Equals(argLicense.DeviceID.Trim())) {
                        return true;
                    }
                }
            }

            localLockVal = argLock.getValue(16);
            if (localLockVal != null) {
                foreach (string entry in localLockVal) {
                    string nextLockVal = entry;
                    if (nextLockVal.Trim().Equals(argLicense.MACAdd.Trim())) {
                        return true;
                    }
                }
            }

            localLockVal = argLock.getValue(2);
            if (localLockVal != null) {
                foreach (string entry in localLockVal) {
                    string nextLockVal = entry;
                    if (nextLockVal.Trim().Equals(argLicense.HostID.Trim())) {
                        return true;
                    }
                }
            }

            localLockVal = argLock.getValue(1);
            if (localLockVal != null) {
                foreach (string entry in localLockVal) {
                    string nextLockVal = entry;
                    if (nextLockVal.Trim().Equals(argLicense.IPAddress.Trim())) {
                        return true;
                    }
                }
            }

            localLockVal = argLock.getValue(8);
            if (localLockVal != null) {
                if (localLockVal.Equals(argLicense.MACAdd)) {
                    return true;
                }
            }

            return false;
        }

        /**
         * This method locks capacity of a license to an implicit feature and
         * records it in the tracker store.
         * 
         * @param argLicense
         *            - License whose capacity is locked
         * @param argArgFeatureDetails
         *            - Implicit feature the capacity is locked for
         * @param argExplicitFeature
         *            - Explicit feature of the license
         * @param argCapacity
         *            - capacity units to be locked
         * @param argLock2
         *            - Lock of the locked unit
         * @return: void
         */
        public void lockToLicense(License argLicense, FeatureDetails argArgFeatureDetails, Feature argExplicitFeature,
            long argCapacity, Lock argLock2) {

            // Locks a given amount of one license to an implicit feature directly, records it in
            // the store and in consumptionMap, and queues a consumption event. The stored entry is
            // read in its own READ transaction and written in a separate WRITE transaction, with
            // no lock(this) around the pair.
            long currentTime = DateTime.UtcNow.Ticks;
            LockedUnit lockedUnit = null;
            string stringTrackerInfo = string.Empty;
            TrackerStoreElementValue newTrackerStoreElementValue = null;

            string stringTrackerInfo_in_store = string.Empty;
            try {
                try {
                    theTrackerTrackingStore.beginTransaction(MODE.READ);
                    stringTrackerInfo_in_store = theTrackerTrackingStore.get(argLicense.Signature);
                } catch (TrackingStoreAccessException e) {
                    throw e;
                }
            } finally {
                theTrackerTrackingStore.endTransaction();
            }

            long availableCapacityChange = 0;
            // A license with no stored entry starts from ActualCapacityLong. Example: capacity 10
            // locked for 4 stores 6 available and a list with 4 for the implicit feature; the
            // explicit feature's in-memory availableCapacity grows by 6 and its consumption by 4.
            if (stringTrackerInfo_in_store == null || stringTrackerInfo_in_store.Equals("")) {
                availableCapacityChange = argLicense.ActualCapacityLong - argCapacity;
                stringTrackerInfo = formNewMapBetweenImplAndCapacity("", argCapacity, argArgFeatureDetails.FeatureID, argArgFeatureDetails.FeatureVersion);
                newTrackerStoreElementValue = new TrackerStoreElementValue(argLicense.Signature,
                        availableCapacityChange, 0, currentTime, stringTrackerInfo);

                if (consumptionMap.ContainsKey(argExplicitFeature)) {
                    TrackerConsumptionInfo consumptionInfo;
                    consumptionMap.TryGetValue(argExplicitFeature, out consumptionInfo);
                    consumptionInfo.availableCapacity += availableCapacityChange;
                    consumptionInfo.currentConsumption += argCapacity;
                    consumptionInfo.timeOfLastConsumption = currentTime;
                } else {
                    TrackerConsumptionInfo consumptionInfo = new TrackerConsumptionInfo(availableCapacityChange,
                        argCapacity, currentTime);
                    consumptionMap.Add(argExplicitFeature, consumptionInfo);
                }
            } else {//Entry exists in the tracker tracking store for the license signature.
                newTrackerStoreElementValue = new TrackerStoreElementValue(argLicense.Signature, stringTrackerInfo_in_store);
                availableCapacityChange = newTrackerStoreElementValue.AvailableCapacity;
                // An existing entry must have strictly more available than requested; otherwise a
                // plain Exception is thrown before anything is written. Example: 5 available and 5
                // requested throws, while 6 available leaves 1. The in-memory counters change here
                // only when the explicit feature already has an entry.
                if (availableCapacityChange > argCapacity) {
                    stringTrackerInfo = formNewMapBetweenImplAndCapacity(newTrackerStoreElementValue.MapBetweenImplicitAndExplicit, argCapacity, argArgFeatureDetails.FeatureID, argArgFeatureDetails.FeatureVersion);
                    newTrackerStoreElementValue = new TrackerStoreElementValue(argLicense.Signature, availableCapacityChange - argCapacity, 0,
                    currentTime, stringTrackerInfo);

                    if (consumptionMap.ContainsKey(argExplicitFeature)) {
                        TrackerConsumptionInfo consumptionInfo;
                        consumptionMap.TryGetValue(argExplicitFeature, out consumptionInfo);
                        consumptionInfo.availableCapacity -= argCapacity;
                        consumptionInfo.currentConsumption += argCapacity;
                        consumptionInfo.timeOfLastConsumption = currentTime;
                    }
                } else {
                    throw new Exception();
                }
            }
            try {
                try {
                    //Write to the tracker tracking store.
                    theTrackerTrackingStore.beginTransaction(MODE.WRITE);
                    theTrackerTrackingStore.put(argLicense.Signature, newTrackerStoreElementValue.ToString());
                    Feature implFeature = new Feature(argArgFeatureDetails.FeatureID, argArgFeatureDetails.FeatureVersion);
                    // The LockedUnit carries the consumption details in the event and is not
                    // returned.
                    lockedUnit = new LockedUnit(new Dictionary<Feature, long>() { { argExplicitFeature, argCapacity } },
                            argCapacity, currentTime, null, implFeature, argLock2);

                    List<AutopassEventManager> eventManagerList2 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argArgFeatureDetails.FeatureID, argArgFeatureDetails.FeatureVersion);
                    foreach (AutopassEventManager eventManager in eventManagerList2) {
                        if (eventManager.isListeningTo(EventType.TRACKER_CONSUMPTION)) {
                            string productCode = eventManager.getProductCode();
                            string productVersion = eventManager.getProductVersion();
                            string productDescription = eventManager.getProductDescription();
                            AutopassEvent consumeEvent = new ConsumableEvent(EventType.TRACKER_CONSUMPTION, m_autopassGroup,
                                                                // For tracker consumption, FeatureDetails is at product level. Clients can derive features from ProductDefinition.
                                                                productCode, productVersion, productDescription, argArgFeatureDetails.FeatureID,
                                                                argArgFeatureDetails.FeatureVersion, FEATURE_TYPE.IMPLICIT_FEATURE, null, null,
                                                                null, null, lockedUnit, argLock2);
                            eventManager.queueEvent(consumeEvent);
                        }
                    }
                } catch (TrackingStoreAccessException e) {
                    throw e;
                }
            } finally {
                theTrackerTrackingStore.endTransaction();
            }
        }

        /// <summary>
        /// Returns an in-memory tracking store factory bound to this instance's group.
        /// </summary>
        private TrackingStoreFactory createPlatformSpecificFactory() {
            return new InMemoryTrackingStoreFactory(m_autopassGroup);
        }// createPlatformSpecificFactory
    }
}
