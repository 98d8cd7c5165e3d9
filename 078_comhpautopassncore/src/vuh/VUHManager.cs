using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.trackingstore;
using com.hp.autopassn.core.vud;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.vuh
{
    /// <summary>
    /// The instance is handed to its own VUHCycleTracker as the IVUHConsumptionRefresher. When the
    /// manager is built without a tracking store, no tracker or maps are created, and every path
    /// that calls checkVUHTrackingStore fails with error 5815.
    /// </summary>
    public class VUHManager : IVUHConsumptionRefresher
    {
        /// <summary>
        /// Store key under which the start minute is saved, produced by SignatureCalculator from a
        /// fixed text. It is left empty when there is no tracking store, in which case nothing
        /// reads it.
        /// </summary>
        private readonly string vuhStartMinuteKey;
        /// <summary>
        /// Start minute read once in the constructor to seed the cycle tracker. Later changes
        /// through the VUHStartMinute setter go to the store and the tracker, not to this field.
        /// </summary>
        private int theVUHStartMinute;
        private const int waitInSeconds = 2;
        /// <summary>
        /// Group name passed to ConfigurationManager.getConfiguration for the license handler,
        /// license store and event managers, and stamped on every event this class queues.
        /// </summary>
        private string m_autopassGroup;

        private static readonly Assembly PACKAGE;
        private static readonly String CLASS;
        /// <summary>
        /// Runs once per type, before any instance exists, so the message source and logger are
        /// ready even for constructor failures.
        /// </summary>
        static VUHManager()
        {
            PACKAGE = typeof(VUHManager).Assembly;
            PACKAGE = typeof(VUHManager).Assembly;
            CLASS = typeof(VUHManager).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
        }
        private static MessageImpl MESSAGES;
        private static Logger LOG;
        private IVUHTrackingStore theVUHTrackingStore;
        /// <summary>
        /// With a store, the store and group are kept, the caches and maps are created, the key is
        /// signed, and the start minute is read (or created) before the tracker is started with it.
        /// The order matters: the setter reached from the getter on a first run needs the maps and
        /// key, and it sees no tracker yet.
        /// </summary>
        public VUHManager(IVUHTrackingStore argVUHTrackingStore, String argAutopassGroup)
        {
            if (argVUHTrackingStore != null)
            {
                m_autopassGroup = argAutopassGroup;
                theVUHTrackingStore = argVUHTrackingStore;
                thePDFeatureMap = new Dictionary<string, HashSet<Feature>>();
                thePDFeatureMapLock = new ReaderWriterLockSlim();
                consumptionMap = new Dictionary<Feature, VUHConsumptionInfo>();
                try
                {
                    // Any failure while signing is turned into AutopassNException 8006, so a
                    // manager is never left half-built without its store key.
                    vuhStartMinuteKey = SignatureCalculator.signature("VUHStartMinute");
                }
                catch (Exception)
                {
                    String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                    LOG.error("VUHManager.consume(...)", message);
                    throw new AutopassNException(8006, message);

                }
                // On a store with no saved minute, the getter stores 0 through the setter. Because
                // theVUHCycleTracker is still null here, the setter skips its "already consumed
                // this cycle" check and the cycle-end event branch in refreshVUHConsumptionStore
                // stays off.
                theVUHStartMinute = VUHStartMinute;
                // The tracker gets the minute just resolved and this manager as its refresher, so
                // cycle boundaries are computed from the persisted value.
                theVUHCycleTracker = new VUHCycleTracker(theVUHStartMinute, this);
            }
            else
            {
                // No tracker and no maps are set on this path; isVUHTrackingStoreAvailable reports
                // false and checkVUHTrackingStore throws 5815.
                vuhStartMinuteKey = "";
            }
        }

        /// <summary>
        /// The getter reads the minute from the store on every access and does not use the cached
        /// field. The setter validates, refuses changes after consumption in the running cycle,
        /// resets the cycle accounting and then saves the new value.
        /// </summary>
        public virtual int VUHStartMinute
        {
            // to get
            get
            {
                // Throws 5815 before any store access when the manager has no store.
                checkVUHTrackingStore();
                bool shouldEndTransaction = true;
                try
                {
                    int theVUHStartMinute = 0;
                    // A short read transaction; it is closed before the setter may be called
                    // below, because the setter opens its own write transactions.
                    theVUHTrackingStore.beginTransaction(MODE.READ);
                    String stringVUHuhStartMinute = theVUHTrackingStore.getVUHStartMinute(vuhStartMinuteKey); /* It is string as to be portable */
                    theVUHTrackingStore.endTransaction();
                    // Marks the transaction as already closed so the finally block does not end it
                    // a second time.
                    shouldEndTransaction = false;

                    /* Handle for first time */
                    if (stringVUHuhStartMinute != null)
                    {
                        try
                        {
                            // The value is stored as text. For example, "15" gives 15.
                            theVUHStartMinute = int.Parse(stringVUHuhStartMinute);
                        }
                        catch (FormatException)
                        {
                            // Unparsable text falls back to 0 for this call only; nothing is
                            // written back, so the next read parses the same text again.
                            theVUHStartMinute = 0;
                        }
                    }
                    else
                    {
                        LOG.debug("VUHManager.getVUHStartMinute()", MESSAGES.getFormattedMessage("info.vuh.start.minute.init", theVUHStartMinute));
                        // First access: persist 0 as the start minute. This also runs the setter's
                        // consumption-map refresh and store rewrite.
                        this.VUHStartMinute = theVUHStartMinute;
                    }
                    return theVUHStartMinute;
                }
                finally
                {
                    // Reached only when the read itself threw, so the transaction opened above is
                    // still closed.
                    if (shouldEndTransaction)
                    {
                        theVUHTrackingStore.endTransaction();
                    }
                }
            }

            // to set
            set
            {
                /* Error condition */
                if (value < 0 || value > 59)
                {
                    // Allowed range is 0 to 59 inclusive; for example, 60 or -1 is rejected with
                    // VUHCycleStartException 15006 before the store is touched.
                    String message = MESSAGES.getFormattedMessage("exception.vuh.cycle.start.minute.out.of.range", value);
                    LOG.error("VUHManager.setVUHStartMinute(...)", message);
                    throw new VUHCycleStartException(15006, message, message);
                }

                long lastModifiedTime;
                // Without a store the setter does nothing after the range check.
                if (theVUHTrackingStore != null)
                {
                    // Held across the check, the refresh and the write so no consume can slip in
                    // between them; refreshVUHConsumptionMap locks this again, which Monitor
                    // allows on the same thread.
                    lock (this)
                    {
                        try
                        {
                            theVUHTrackingStore.beginTransaction(MODE.WRITE);
                            if (theVUHCycleTracker != null)
                            {
                                // The store's last modified time is set to 0 by
                                // refreshVUHConsumptionStore, so after a cycle reset the check
                                // below passes until the next consumption is written.
                                lastModifiedTime = theVUHTrackingStore.getLastModifiedTime();
                                // Once anything was consumed in the running cycle, moving the
                                // start minute is refused with 15007, since it would shift the
                                // boundaries of a cycle that already has a peak.
                                if (theVUHCycleTracker.isConsumedDuringCurrentCycle(lastModifiedTime))
                                {
                                    String message = MESSAGES.getMessage("exception.vuh.cycle.start.minute.cannot.be.reset");
                                    LOG.error("VUHManager.setVUHStartMinute(...)", message);
                                    throw new VUHCycleStartException(15007, message, message);
                                }
                            }
                        }
                        catch (TrackingStoreAccessException e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Closes the check transaction on both success and the 15007 throw
                            // before the refresh opens its own.
                            theVUHTrackingStore.endTransaction();
                        }
                        // Zeroes the in-memory peaks and rewrites every license record with peak
                        // and time cleared, so accounting restarts under the new cycle boundaries.
                        refreshVUHConsumptionMap();

                        try
                        {
                            theVUHTrackingStore.beginTransaction(MODE.WRITE);
                            // The minute is written as text, matching the int.Parse in the getter.
                            theVUHTrackingStore.setVUHStartMinute(vuhStartMinuteKey, System.Convert.ToString(value));
                        }
                        catch (TrackingStoreAccessException e)
                        {
                            throw e;
                        }
                        finally
                        {
                            theVUHTrackingStore.endTransaction();
                        }
                        if (theVUHCycleTracker != null)
                        {
                            // Keeps the tracker's cycle boundaries in step with the value just
                            // stored.
                            theVUHCycleTracker.VUHStartMinute = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored record for one license, looked up by its LicenseID. It returns null
        /// for a null license or when the store has no entry. An empty stored value, or a
        /// VUDStoreElementValueException while parsing, makes the store refresh that key and the
        /// refreshed text is parsed instead.
        /// </summary>
        public virtual VUHTrackingInfo getVUHTrackingInfo(License license)
        {
            VUHTrackingInfo vuhTrackingInfo = null;
            if (license != null)
            {
                VUHStoreElementValue vuhStoreElementValue = null;

                String licSig = null, vuhInfo = null;
                try
                {
                    // The license ID is the key of the license's record in the tracking store.
                    licSig = license.LicenseID;
                    vuhInfo = getVUHInfo(licSig);
                    if (vuhInfo != null)
                    {
                        // An empty string is treated as a damaged record and refreshed in the
                        // store before parsing.
                        if (vuhInfo.Equals(""))
                        {
                            vuhStoreElementValue = refreshAndGetVUHTrackingInfo(licSig);
                        }
                        else
                        {
                            // Parses the stored text into capacity, peak and time values for this
                            // signature.
                            vuhStoreElementValue = new VUHStoreElementValue(licSig, vuhInfo);
                        }
                        vuhTrackingInfo = vuhStoreElementValue.VUHTrackingInfo;
                    }
                }
                catch (VUDStoreElementValueException)
                {
                    // This retry runs outside the try, so a second failure propagates to the
                    // caller unchanged.
                    vuhStoreElementValue = refreshAndGetVUHTrackingInfo(licSig);
                    vuhTrackingInfo = vuhStoreElementValue.VUHTrackingInfo;
                }
                catch (Exception)
                {
                    // Any other exception from the block above is reported as AutopassNException
                    // 8006.
                    String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                    LOG.error("VUHManager.consume(...)", message);
                    throw new AutopassNException(8006, message);
                }
            }
            return vuhTrackingInfo;
        }

        /// <summary>
        /// Refreshes one license record in the store under a write transaction and parses the
        /// result. It returns null when the store gives back null. A VUHStoreElementValueException
        /// is passed through; any other parse failure becomes 8006.
        /// </summary>
        private VUHStoreElementValue refreshAndGetVUHTrackingInfo(string argLicSignature)
        {
            VUHStoreElementValue vuhStoreElementValue = null;
            String vuhInfo = refreshAndGetVUHInfo(argLicSignature);
            if (vuhInfo != null)
            {
                try
                {
                    vuhStoreElementValue = new VUHStoreElementValue(argLicSignature, vuhInfo);
                }
                catch (VUHStoreElementValueException ex)
                {
                    throw ex;
                }
                catch (Exception)
                {
                    String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                    LOG.error("VUHManager.consume(...)", message);
                    throw new AutopassNException(8006, message);
                }
            }
            return vuhStoreElementValue;
        }

        /// <summary>
        /// Reads the raw stored text for one signature under lock(this) and a read transaction. A
        /// null signature returns null without touching the store.
        /// </summary>
        private String getVUHInfo(String argLicSig)
        {
            checkVUHTrackingStore();
            String vuhInfo = null;
            if (argLicSig != null)
            {
                lock (this)
                {
                    try
                    {
                        theVUHTrackingStore.beginTransaction(MODE.READ);
                        vuhInfo = theVUHTrackingStore.get(argLicSig);
                    }
                    catch (TrackingStoreAccessException e)
                    {
                        throw e;
                    }
                    finally
                    {
                        theVUHTrackingStore.endTransaction();
                    }
                }
            }
            return vuhInfo;
        }

        /// <summary>
        /// Asks the store to refresh and return one license record; it needs a write transaction
        /// because the store may rewrite the entry.
        /// </summary>
        private String refreshAndGetVUHInfo(String argLicSig)
        {
            checkVUHTrackingStore();
            String vuhInfo = null;
            lock (this)
            {
                try
                {
                    theVUHTrackingStore.beginTransaction(MODE.WRITE);
                    vuhInfo = theVUHTrackingStore.refreshAndGet(argLicSig);
                }
                catch (TrackingStoreAccessException e)
                {
                    throw e;
                }
                finally
                {
                    theVUHTrackingStore.endTransaction();
                }
            }
            return vuhInfo;
        }

        /// <summary>
        /// Without a tracker, nothing counts as consumed in the current cycle, so callers treat
        /// every stored peak as belonging to an old cycle.
        /// </summary>
        public virtual Boolean isConsumedDuringCurrentCycle(long timeOfLastConsumption)
        {
            if (theVUHCycleTracker != null)
            {
                return theVUHCycleTracker.isConsumedDuringCurrentCycle(timeOfLastConsumption);
            }
            return false;
        }

        /// <summary>
        /// Consumes argConsumptionUnit.CapacityLong units spread over the explicit VUH features it
        /// lists. Capacity already in this cycle's peak but not in use is used first; only the
        /// shortfall is drawn from license balances in the store. For example, with feature peak 6
        /// and current 4, a request of 5 takes 2 from memory and 3 from the store. It returns null
        /// for a null unit, and an empty ConsumedUnit for a zero request.
        /// </summary>
        public virtual ConsumedUnit consume(String argProductContext, ConsumptionUnit argConsumptionUnit)
        {
            // Fails with 5815 when there is no store, so the availability check below passes
            // whenever it is reached.
            checkVUHTrackingStore();
            ConsumedUnit consumedUnit = null;

            /* If encounters a corrupt tracking store, it won't load it. Though
             * this "if" check is mainly needed to close Fortify issue because since we always return
             * if encounters a corrupt tracking store - it will never reach this state.
             */
            if (isVUHTrackingStoreAvailable())
            {

                /* VUH start time could have been changed - just to make sure that VUH 
                 * cycle start and end time are in sync with VUH start time
                 */
                if (theVUHCycleTracker.VUHStartMinute != VUHStartMinute)
                {
                    // The getter reads the stored minute, so a change made through another manager
                    // sharing the store moves this tracker too before the cycle checks below.
                    theVUHCycleTracker.VUHStartMinute = VUHStartMinute;
                }

                /* If either the consumption unit is not available */
                if (argConsumptionUnit != null)
                {
                    // Requested amount; 0 exits early and negative values are not checked here.
                    long capacityToConsume = argConsumptionUnit.CapacityLong;

                    /*
                     * If amount of capacity to consume is 0, just return a valid
                     * consumed unit.
                     */
                    if (capacityToConsume == 0)
                    {
                        // Zero requests return a unit with no feature map and time 0, and touch
                        // neither the store nor the in-memory map.
                        return new ConsumedUnit(null, 0, 0);
                    }
                    License licToConsume = argConsumptionUnit.LicenseToConsume;

                    // Naming a specific license needs a positive FeatureId and a non-empty
                    // FeatureVersion; otherwise 15009 is thrown.
                    if ((licToConsume != null) && ((argConsumptionUnit.FeatureId <= 0) || (argConsumptionUnit.FeatureVersion == null || argConsumptionUnit.FeatureVersion.Length == 0)))
                    {
                        String message = MESSAGES.getMessage("exception.vuh.license.specified.notsuppoted");
                        LOG.error("VUHManager.consume(...)", message);
                        throw new ConsumptionException(15009, message);
                    }

                    LicenseHandler licenseHandler = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseHandler();
                    Lock @lock = argConsumptionUnit.Lock;
                    // Features the license handler reports as enabled for this product, lock and
                    // implicit feature; the requested explicit features are filtered against this
                    // list.
                    List<Feature> vuhEnabledLicFeatures = licenseHandler.getEnabledExplicitLicenses(argProductContext, @lock, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);

                    if (vuhEnabledLicFeatures != null && vuhEnabledLicFeatures.Count != 0)
                    {
                        // A working copy, so the intersection below does not change the unit's own
                        // list.
                        List<Feature> featureSet = new List<Feature>(argConsumptionUnit.ExplicitFeatureList);


                        /* Feature to availability of current consumption */
                        Dictionary<Feature, long> currentConsumptionMap = new Dictionary<Feature, long>();

                        /* Filter those features which are enabled from given vuh license */
                        featureSet = featureSet.Intersect(vuhEnabledLicFeatures).ToList();

                        // None of the requested features is enabled by a license, so error 8005 is
                        // thrown before any lock or transaction is taken.
                        if (featureSet.Count == 0)
                        {
                            throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.vuh.explicit.feature.list.invalid"));
                        }

                        /* signature to license map */
                        Dictionary<String, License> sigLicenseMap = new Dictionary<String, License>();

                        /* List of license signature to VUH info map for each licenses related to different features */
                        IDictionary<Feature, IDictionary<String, VUHStoreElementValue>> featureLicSigVUHInfoMap = new Dictionary<Feature, IDictionary<String, VUHStoreElementValue>>();

                        /* Time used in all license and map consumption operation */
                        long timeOfConsumption = DateTime.UtcNow.Ticks;

                        /* Calculate the available capacity for all the features */
                        long appendCapacity = 0, peakConsumption = 0, currentConsumption = 0;

                        // Explicit VUH features declared in the product definition for this
                        // context (cached per context); a feature must be both licensed and
                        // declared to be consumed.
                        HashSet<Feature> featureListInProductDefinition = getFeatureSet(argProductContext);
                        if (featureListInProductDefinition == null || featureListInProductDefinition.Count == 0)
                        {
                            String message = MESSAGES.getFormattedMessage("exception.no.vuh.feature.in.pd.file", argProductContext);
                            LOG.error("VUHManager.consume(...)", message);
                            throw new ConsumptionException(15008, message);
                        }
                                // One lock and one write transaction cover loading, the capacity
                                // check, the store writes and the event queueing, so parallel
                                // consumers see a consistent per-feature state. timeOfConsumption
                                // (UTC ticks) is taken once above so every store record and the
                                // ConsumedUnit carry the same time.
                                lock (this)
                                {
                                    try
                                    {
                                        theVUHTrackingStore.beginTransaction(MODE.WRITE);
                                        // Iterates the unit's original list, not the intersection,
                                        // and skips features already handled, so a feature listed
                                        // twice is loaded and summed once.
                                        foreach (Feature feature in argConsumptionUnit.ExplicitFeatureList)
                                        {
                                            /* Whether to proceed with the feature */
                                            if (vuhEnabledLicFeatures.Contains(feature)
                                                    && featureListInProductDefinition.Contains(feature)
                                                    && (!currentConsumptionMap.ContainsKey(feature)))
                                            {
                                                // Loads the feature's license records from the store
                                                // and refreshes its in-memory entry. It also fills
                                                // sigLicenseMap and featureLicSigVUHInfoMap, which
                                                // consumeFromVUHStore later needs to write balances
                                                // back.
                                                VUHConsumptionInfo consumptionInfo = updateConsumptionMap(argProductContext,
                                                        feature, @lock, sigLicenseMap, featureLicSigVUHInfoMap);
                                                if (consumptionInfo != null)
                                                {
                                                    // Totals across features: appendCapacity is fresh
                                                    // capacity still in the licenses, peakConsumption is
                                                    // what this cycle already drew, and
                                                    // currentConsumption is what outstanding units hold.
                                                    appendCapacity += consumptionInfo.availableCapacity;
                                                    peakConsumption += consumptionInfo.peakConsumption;
                                                    currentConsumption += consumptionInfo.currentConsumption;
                                                }
                                                featureSet.Add(feature);

                                                // Headroom per feature, reported in
                                                // insufficient-capacity events. For example,
                                                // available 10, peak 6 and current 4 give 12.
                                                long currentCapacity = consumptionInfo.availableCapacity + consumptionInfo.peakConsumption - consumptionInfo.currentConsumption;
                                                currentConsumptionMap.Add(feature, currentCapacity);
                                            }
                                        }

                                        // Requested features that survive the filters leave this
                                        // list non-empty; the throw is reached only if it is empty
                                        // here.
                                        if (featureSet.Count == 0)
                                        {
                                            throw new ConsumptionException(8005, MESSAGES.getMessage("exception.specified.vuh.explicit.feature.list.invalid"));
                                        }

                                        // Capacity already counted in this cycle's peak but
                                        // released, reusable without raising the peak. For
                                        // example, peak 6 and current 4 give 2.
                                        long currentPeakCapacity = peakConsumption - currentConsumption;
                                        // Part of the request that needs new capacity. With the 2
                                        // above, a request of 5 leaves 3, and a request of 1
                                        // leaves -1, meaning no new capacity is needed.
                                        long remanainingCapacityToConsume = capacityToConsume - currentPeakCapacity;

                                        /* If available capacity is not sufficient */
                                        if (remanainingCapacityToConsume > appendCapacity)
                                        {
                                            // Managers registered for the unit's implicit feature
                                            // get one event with the shortfall, the total fresh
                                            // capacity and the per-feature headroom map.
                                            List<AutopassEventManager> autopassEventManagerList1 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
                                            foreach (AutopassEventManager autopassEventManager1 in autopassEventManagerList1)
                                            {
                                                AutopassEventManager eventManager1 = (AutopassEventManager)autopassEventManager1;
                                                if (eventManager1.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
                                                {
                                                    String productCode = eventManager1.getProductCode();
                                                    String productVersion = eventManager1.getProductVersion();
                                                    String productDescription = eventManager1.getProductDescription();
                                                    AutopassEvent autopassEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion,
                                                                                                                FEATURE_TYPE.IMPLICIT_FEATURE, remanainingCapacityToConsume, appendCapacity, currentConsumptionMap, @lock);
                                                    eventManager1.queueEvent(autopassEvent);
                                                }
                                            }

                                            /* send insufficient capacity events explicit features */
                                            foreach (KeyValuePair<Feature, long> autopassEventManager2 in currentConsumptionMap)
                                            {
                                                // Then each explicit feature's managers get an event
                                                // carrying that feature's own headroom instead of
                                                // the total.
                                                int featureId = autopassEventManager2.Key.FeatureID;
                                                String featureVersion = autopassEventManager2.Key.FeatureVersion;
                                                List<AutopassEventManager> autopassEventManagerList2 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureId, featureVersion);
                                                foreach (AutopassEventManager autopassEventManager3 in autopassEventManagerList2)
                                                {
                                                    AutopassEventManager eventManager2 = (AutopassEventManager)autopassEventManager3;
                                                    if (eventManager2.isListeningTo(EventType.INSUFFICIENT_CAPACITY))
                                                    {
                                                        String productCode = eventManager2.getProductCode();
                                                        String productVersion = eventManager2.getProductVersion();
                                                        String productDescription = eventManager2.getProductDescription();
                                                        AutopassEvent autopassEvent = new InsufficientCapacityEvent(EventType.INSUFFICIENT_CAPACITY, m_autopassGroup, productCode, productVersion, productDescription, featureId, featureVersion,
                                                                                                                    FEATURE_TYPE.EXPLICIT_FEATURE, remanainingCapacityToConsume, autopassEventManager2.Value, null, @lock);
                                                        eventManager2.queueEvent(autopassEvent);
                                                    }
                                                }
                                            }

                                            // The message reports the request against the full
                                            // available amount, fresh plus reusable peak. For
                                            // example, 5 requested against 2 + 2 = 4.
                                            String message = MESSAGES.getFormattedMessage("exception.specified.capacity.exceeds.available.capacity", capacityToConsume, appendCapacity + currentPeakCapacity);
                                            LOG.error("VUHManager.consume(...)", message);
                                            throw new ConsumptionException(8004, message);
                                        }

                                        long remainingTrackingStoreCapacityToConsume;
                                        // A positive shortfall means all reusable peak is taken
                                        // from memory; otherwise the whole request fits there. For
                                        // example, shortfall 3 takes 2 from memory, and shortfall
                                        // -1 takes the full request of 1.
                                        if (remanainingCapacityToConsume > 0)
                                        {
                                            remainingTrackingStoreCapacityToConsume = currentPeakCapacity;
                                        }
                                        else
                                        {
                                            remainingTrackingStoreCapacityToConsume = capacityToConsume;
                                        }
                                        Dictionary<Feature, long> vuhCurrentConsumptionMap = new Dictionary<Feature, long>();
                                        if (remainingTrackingStoreCapacityToConsume > 0)
                                        {
                                            // Fills vuhCurrentConsumptionMap with the amount taken
                                            // per feature from reusable peak; the store is not
                                            // written by this step.
                                            consumeFromConsumptionMap(vuhCurrentConsumptionMap, featureSet,
                                                    remainingTrackingStoreCapacityToConsume, timeOfConsumption);
                                        }
                                        if (remanainingCapacityToConsume > 0)
                                        {
                                            try
                                            {
                                                // Draws the shortfall from license balances, writing
                                                // the new per-license records to the store and
                                                // adding each feature's share to
                                                // vuhCurrentConsumptionMap.
                                                consumeFromVUHStore(vuhCurrentConsumptionMap, featureSet,
                                                        remanainingCapacityToConsume, timeOfConsumption, sigLicenseMap, featureLicSigVUHInfoMap);
                                            }
                                            catch (TrackingStoreAccessException e)
                                            {
                                                throw e;
                                            }
                                            catch (Exception)
                                            {
                                                // Any non-store failure while writing is reported as
                                                // 8006; the transaction is still ended by the outer
                                                // finally.
                                                String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                                                LOG.error("VUHManager.consume(...)", message);
                                                throw new AutopassNException(8006, message);
                                            }
                                        }
                                        // The unit records per-feature amounts, the full requested
                                        // total and the shared timestamp; release later uses the
                                        // timestamp to decide if the units still belong to the
                                        // running cycle.
                                        consumedUnit = new ConsumedUnit(vuhCurrentConsumptionMap, capacityToConsume, timeOfConsumption);

                                        /* preempt the process with events */
                                        List<AutopassEventManager> autopassEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion);
                                        // VUH_CONSUMPTION events for the implicit feature's
                                        // managers carry the unit and the caller's lock.
                                        foreach (AutopassEventManager autopassEventManager4 in autopassEventManagerList)
                                        {
                                            AutopassEventManager eventManager3 = (AutopassEventManager)autopassEventManager4;
                                            if (eventManager3.isListeningTo(EventType.VUH_CONSUMPTION))
                                            {
                                                String productCode = eventManager3.getProductCode();
                                                String productVersion = eventManager3.getProductVersion();
                                                String productDescription = eventManager3.getProductDescription();
                                                AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion,
                                                                                                FEATURE_TYPE.IMPLICIT_FEATURE, consumedUnit, (ConsumableReleasedUnit)null, (ReleasedUnit)null, (List<VUDLicenseCycleUsageInfo>)null, (LockedUnit)null, @lock);
                                                eventManager3.queueEvent(autopassEvent);
                                            }
                                        }

                                        /* send peak consumption events for new consumptions */
                                        if (remanainingCapacityToConsume > 0)
                                        {
                                            List<VUDLicenseCycleUsageInfo> vuhPeakConsumptionInfoList = new List<VUDLicenseCycleUsageInfo>();
                                            // New cycle peak across the features, for example
                                            // shortfall 3 plus earlier peak 6 gives 9.
                                            long totalPeakConsumption = remanainingCapacityToConsume + peakConsumption;
                                            // The usage info needs a License, and this one is a
                                            // placeholder with an empty raw license since the
                                            // figures are totals, not one license's.
                                            License tempLicense = new License();
                                            tempLicense.setRawLicense("");
                                            // appendCapacity is the fresh capacity measured before
                                            // this draw, and the cycle start and end come from the
                                            // tracker at the moment of consumption.
                                            VUDLicenseCycleUsageInfo vuhPeakConsumptionInfo = new VUDLicenseCycleUsageInfo(tempLicense, appendCapacity, totalPeakConsumption, theVUHCycleTracker.VUHCycleStartTime,
                                                                                                                    timeOfConsumption, theVUHCycleTracker.VUHCycleEndTime);
                                            vuhPeakConsumptionInfoList.Add(vuhPeakConsumptionInfo);
                                            foreach (AutopassEventManager autopassEventManager5 in autopassEventManagerList)
                                            {
                                                AutopassEventManager eventManager4 = (AutopassEventManager)autopassEventManager5;
                                                if (eventManager4.isListeningTo(EventType.VUH_PEAK_CONSUMPTION))
                                                {
                                                    String productCode = eventManager4.getProductCode();
                                                    String productVersion = eventManager4.getProductVersion();
                                                    String productDescription = eventManager4.getProductDescription();
                                                    AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_PEAK_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, argConsumptionUnit.FeatureId, argConsumptionUnit.FeatureVersion,
                                                        FEATURE_TYPE.IMPLICIT_FEATURE, (ConsumedUnit)null, (ConsumableReleasedUnit)null, (ReleasedUnit)null, vuhPeakConsumptionInfoList, (LockedUnit)null, (Lock)null);
                                                    eventManager4.queueEvent(autopassEvent);
                                                }
                                            }
                                        }

                                        /* send consume and peak consumption for explicit features */
                                        foreach (KeyValuePair<Feature, long> autopassEventManager6 in vuhCurrentConsumptionMap)
                                        {
                                            // Only features that actually gave capacity are in
                                            // this map, so explicit events go to those features'
                                            // managers only.
                                            int featureId = autopassEventManager6.Key.FeatureID;
                                            String featureVersion = autopassEventManager6.Key.FeatureVersion;
                                            List<AutopassEventManager> autopassEventManagerList2 = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureId, featureVersion);

                                            foreach (AutopassEventManager autopassEventManager7 in autopassEventManagerList2)
                                            {
                                                AutopassEventManager eventManager5 = (AutopassEventManager)autopassEventManager7;
                                                if (eventManager5.isListeningTo(EventType.VUH_CONSUMPTION))
                                                {
                                                    String productCode = eventManager5.getProductCode();
                                                    String productVersion = eventManager5.getProductVersion();
                                                    String productDescription = eventManager5.getProductDescription();
                                                    AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, featureId, featureVersion,
                                                                                                    FEATURE_TYPE.EXPLICIT_FEATURE, consumedUnit, (ConsumableReleasedUnit)null, (ReleasedUnit)null, (List<VUDLicenseCycleUsageInfo>)null, (LockedUnit)null, @lock);
                                                    eventManager5.queueEvent(autopassEvent);
                                                }
                                            }

                                            /* send peak consumption events for new consumptions for explicit features  */
                                            if (remanainingCapacityToConsume > 0)
                                            {
                                                // Each explicit feature's peak event carries the
                                                // same aggregate totals as the implicit one, not
                                                // that feature's share.
                                                List<VUDLicenseCycleUsageInfo> vuhPeakConsumptionInfoList = new List<VUDLicenseCycleUsageInfo>();
                                                long totalPeakConsumption = remanainingCapacityToConsume + peakConsumption;
                                                License tempLicense = new License();
                                                tempLicense.setRawLicense("");
                                                VUDLicenseCycleUsageInfo vuhPeakConsumptionInfo = new VUDLicenseCycleUsageInfo(tempLicense, appendCapacity, totalPeakConsumption, theVUHCycleTracker.VUHCycleStartTime,
                                                                                                                        timeOfConsumption, theVUHCycleTracker.VUHCycleEndTime);
                                                vuhPeakConsumptionInfoList.Add(vuhPeakConsumptionInfo);
                                                foreach (AutopassEventManager autopassEventManager8 in autopassEventManagerList2)
                                                {
                                                    AutopassEventManager eventManager6 = (AutopassEventManager)autopassEventManager8;
                                                    if (eventManager6.isListeningTo(EventType.VUH_PEAK_CONSUMPTION))
                                                    {
                                                        String productCode = eventManager6.getProductCode();
                                                        String productVersion = eventManager6.getProductVersion();
                                                        String productDescription = eventManager6.getProductDescription();
                                                        AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_PEAK_CONSUMPTION, m_autopassGroup, productCode, productVersion, productDescription, featureId, featureVersion,
                                                                            FEATURE_TYPE.EXPLICIT_FEATURE, (ConsumedUnit)null, (ConsumableReleasedUnit)null, (ReleasedUnit)null, vuhPeakConsumptionInfoList, (LockedUnit)null, (Lock)null);
                                                        eventManager6.queueEvent(autopassEvent);
                                                    }
                                                }
                                            }


                                        }



                                    }
                                    catch (TrackingStoreAccessException e)
                                    {
                                        throw e;
                                    }
                                    finally
                                    {
                                        // Ends the write transaction on success and on every throw
                                        // after it was opened, including 8004 and 8006.
                                        theVUHTrackingStore.endTransaction();
                                    }
                                }
                    }
                    else
                    {
                        // 8015 means the license handler reported no enabled features for this
                        // product and lock.
                        throw new ConsumptionException(8015, MESSAGES.getMessage("exception.specified.vuh.explicit.feature.list.invalid"));
                    }
                }
            }
            // Null only when argConsumptionUnit was null.
            return consumedUnit;
        }

        /// <summary>
        /// Brings one feature's in-memory entry up to date with the store and returns it. An
        /// existing entry only gets a fresh availableCapacity, because its peak and current
        /// consumption are tracked in memory during the cycle. A new entry takes the stored peak
        /// and starts with current consumption 0.
        /// </summary>
        private VUHConsumptionInfo updateConsumptionMap(String argProductContext, Feature argFeature, Lock argLock,
                            Dictionary<String, License> argSigLicenseMap, IDictionary<Feature, IDictionary<String, VUHStoreElementValue>> argFeatureLicSigVUHInfoMap)
        {
            VUHConsumptionInfo vuhConsumptionInfo = null;

            // shouldSynchronize is false because consume already holds lock(this) and the write
            // transaction.
            VUHTrackingInfo featureCurrentVUHInfo = getVUHTrackingInfo(argProductContext, argFeature, argLock, false, argSigLicenseMap,
                    argFeatureLicSigVUHInfoMap);
            if (this.consumptionMap.ContainsKey(argFeature))
            {
                consumptionMap.TryGetValue(argFeature, out vuhConsumptionInfo);
                // Peak and current stay as kept in memory: after a cycle reset both are 0 there,
                // while the store's peak is also cleared, so the two agree.
                vuhConsumptionInfo.availableCapacity = featureCurrentVUHInfo.AvailableCapacityLong;
            }
            else
            {
                // First sight of the feature: the stored peak for the running cycle is reusable
                // capacity now, since current consumption starts at 0.
                vuhConsumptionInfo = new VUHConsumptionInfo(featureCurrentVUHInfo.AvailableCapacityLong,
                        featureCurrentVUHInfo.PeakConsumptionLong, 0,
                        featureCurrentVUHInfo.TimeOfLastConsumption);
                consumptionMap.Add(argFeature, vuhConsumptionInfo);
            }
            return vuhConsumptionInfo;
        }

        /// <summary>
        /// Sums, for one feature, the fresh capacity and current-cycle peak across all of its valid
        /// licenses. A license with no store record counts with its full CapacityLong. For example,
        /// license A with record (available 4, peak 6) and license B with no record and capacity 5
        /// give available 9 and peak 6. It also records the licenses and parsed records in the two
        /// caller maps for the later write.
        /// </summary>
        private VUHTrackingInfo getVUHTrackingInfo(String argProductContext, Feature argFeature, Lock argLock, Boolean shouldSynchronize
                            , Dictionary<String, License> argSigLicenseMap, IDictionary<Feature, IDictionary<String, VUHStoreElementValue>> argFeatureLicSigVUHInfoMap)
        {
            VUHTrackingInfo vuhInfo = new VUHTrackingInfo(0, 0, 0);
            if (argProductContext != null && argFeature != null)
            {
                Dictionary<String, License> licenseMap = new Dictionary<String, License>();
                // Collects the valid licenses for this feature keyed by LicenseID; an empty result
                // leaves the zero info and records nothing.
                getLicenseSignatures(argProductContext, argFeature, argLock, licenseMap);

                if (licenseMap.Count != 0)
                {
                    Dictionary<string, License>.KeyCollection lisKeySet = licenseMap.Keys;
                    HashSet<String> keySet = new HashSet<String>(lisKeySet);
                    IDictionary<String, VUHStoreElementValue> licSigVUHInfoMap = new Dictionary<String, VUHStoreElementValue>();
                    // Values can be null for signatures that have no record in the store.
                    IDictionary<String, String> licVUHInfoMap = getLicenseVUHInfo(keySet, shouldSynchronize);
                    if (licVUHInfoMap != null)
                    {
                        // Parses and sums the records, refreshing damaged ones once;
                        // licSigVUHInfoMap ends up with one entry per usable signature, null for
                        // missing records.
                        computeFeatureVUHInfo(licVUHInfoMap, vuhInfo, true, shouldSynchronize, licSigVUHInfoMap);

                        foreach (var currentKey in licSigVUHInfoMap)
                        {
                            string signature = currentKey.Key;
                            VUHStoreElementValue vuhStoreElementValue = currentKey.Value;

                            if (vuhStoreElementValue == null)
                            {
                                licenseMap.TryGetValue(signature, out var license);
                                // A missing record means the license was never drawn from, so its
                                // whole capacity is fresh.
                                vuhInfo.AvailableCapacityLong = vuhInfo.AvailableCapacityLong + license.CapacityLong;
                            }
                        }
                    }
                    foreach (var currentSig in licenseMap)
                    {
                        string licSig = currentSig.Key;
                        License license = currentSig.Value;
                        // The indexer is used because licenses of other features may already be in
                        // the map.
                        argSigLicenseMap[licSig] = license;
                    }
                    // Add throws on a repeated feature, so each feature may pass through here once
                    // per map; consume ensures this by skipping features already in
                    // currentConsumptionMap.
                    argFeatureLicSigVUHInfoMap.Add(argFeature, licSigVUHInfoMap);

                }
            }
            return vuhInfo;
        }

        /// <summary>
        /// Read-only variant of the summing above for one feature: it does not refresh damaged
        /// records, fills no caller maps and opens no lock or transaction itself. Missing records
        /// still count with full license capacity.
        /// </summary>
        private VUHTrackingInfo getVUHTrackingInfo(String argProductContext, Feature argFeature, Lock argLock)
        {
            VUHTrackingInfo vuhInfo = new VUHTrackingInfo(0, 0, 0);
            if (argProductContext != null && argFeature != null)
            {
                Dictionary<String, License> licenseMap = new Dictionary<String, License>();
                getLicenseSignatures(argProductContext, argFeature, argLock, licenseMap);

                if (licenseMap.Count != 0)
                {
                    Dictionary<string, License>.KeyCollection lisKeySet = licenseMap.Keys;
                    HashSet<String> keySet = new HashSet<String>(lisKeySet);
                    IDictionary<String, VUHStoreElementValue> licSigVUHInfoMap = new Dictionary<String, VUHStoreElementValue>();
                    IDictionary<String, String> licVUHInfoMap = getLicenseVUHInfo(keySet, false);
                    if (licVUHInfoMap != null)
                    {
                        // Uses the variant that skips damaged records and also copies the time of
                        // out-of-cycle records.
                        computeFeatureVUHInfo(licVUHInfoMap, vuhInfo, false, licSigVUHInfoMap);

                        foreach (var currentKey in licSigVUHInfoMap)
                        {
                            string signature = currentKey.Key;
                            VUHStoreElementValue vuhStoreElementValue = currentKey.Value;

                            if (vuhStoreElementValue == null)
                            {
                                licenseMap.TryGetValue(signature, out var license);
                                vuhInfo.AvailableCapacityLong = vuhInfo.AvailableCapacityLong + license.CapacityLong;
                            }
                        }
                    }
                }
            }
            return vuhInfo;
        }

        /// <summary>
        /// Adds to argSigLicenseMap every license in the configured store whose feature ID and
        /// version match argFeature and that LicenseUtility.validate accepts for the product
        /// definition and lock. Nothing is added when the feature is not a VUH feature of the
        /// product context.
        /// </summary>
        private void getLicenseSignatures(String argProductContext, Feature argFeature, Lock argLock, IDictionary<String, License> argSigLicenseMap)
        {
            HashSet<Feature> featureSet = getFeatureSet(argProductContext);
            if (featureSet != null && featureSet.Contains(argFeature))
            {
                LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
                List<License> licenseList = licenseStore.getLicenses();
                if (licenseList != null && licenseList.Count != 0)
                {
                    ProductDefinitionStore productDefinitionStore = ProductDefinitionStore
                            .Instance;
                    ProductDefinition pd = productDefinitionStore.getProductDefinition(argProductContext);

                    foreach (License license in licenseList)
                    {
                        // Versions are compared as strings by value, so "1.0" and "1.00" are
                        // different features.
                        if ((argFeature.FeatureID == license.FeatureID) && (argFeature.FeatureVersion == license.FeatureVersion))
                        {
                            if (LicenseUtility.validate(pd, license, argLock, m_autopassGroup, false, false))
                            {
                                argSigLicenseMap.Add(license.LicenseID, license);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the product context's explicit VUH features, caching them (null included) in
        /// thePDFeatureMap. The first call for a context loads the product definition; later calls
        /// read the cache under a read lock.
        /// </summary>
        private HashSet<Feature> getFeatureSet(String argProductContext)
        {
            HashSet<Feature> vuhFeatures = null;
            // The presence check runs without the lock, so two threads can both miss and both
            // compute the set; the recheck under the write lock keeps the first one.
            if (thePDFeatureMap.ContainsKey(argProductContext))
            {
                thePDFeatureMapLock.EnterReadLock();
                thePDFeatureMap.TryGetValue(argProductContext, out vuhFeatures);
                thePDFeatureMapLock.ExitReadLock();
            }
            else
            {
                ProductDefinitionStore productDefinitionStore = ProductDefinitionStore.Instance;
                ProductDefinition pd = productDefinitionStore.getProductDefinition(argProductContext);
                vuhFeatures = ProductDefinitionUtility.getExplicitVUHFeature(pd);

                thePDFeatureMapLock.EnterWriteLock();
                // Adds only if another thread did not add first, because Add throws on a duplicate
                // key.
                if (!thePDFeatureMap.ContainsKey(argProductContext))
                    thePDFeatureMap.Add(argProductContext, vuhFeatures);
                thePDFeatureMapLock.ExitWriteLock();
            }
            return vuhFeatures;
        }

        /// <summary>
        /// Reads stored records for many signatures at once. With shouldSynchronize it takes
        /// lock(this) and a read transaction. Without it, the caller must already hold a
        /// transaction.
        /// </summary>
        private IDictionary<String, String> getLicenseVUHInfo(HashSet<String> keySet, Boolean shouldSynchronize)
        {
            checkVUHTrackingStore();
            IDictionary<String, String> licVUHInfoMap = null;
            if (shouldSynchronize)
            {
                lock (this)
                {
                    try
                    {
                        theVUHTrackingStore.beginTransaction(MODE.READ);
                        licVUHInfoMap = theVUHTrackingStore.get(keySet);
                    }
                    catch (TrackingStoreAccessException e)
                    {
                        throw e;
                    }
                    finally
                    {
                        theVUHTrackingStore.endTransaction();
                    }
                }
            }
            else
            {
                try
                {
                    licVUHInfoMap = theVUHTrackingStore.get(keySet);
                }
                catch (TrackingStoreAccessException e)
                {
                    throw e;
                }
            }
            return licVUHInfoMap;
        }

        /// <summary>
        /// Parses each stored record and adds its positive available capacity to featureVUHInfo.
        /// Its peak is added only when its last consumption falls in the current cycle, and the
        /// latest such time is kept. Signatures with no record get a null entry in
        /// argLicSigVUHInfoMap. Damaged records are either collected for one refresh or logged and
        /// skipped, depending on shouldRefresh.
        /// </summary>
        private void computeFeatureVUHInfo(IDictionary<String, String> licVUHInfoMap,

                                            VUHTrackingInfo featureVUHInfo, Boolean shouldRefresh,
                                            Boolean shouldSynchronize, IDictionary<String, VUHStoreElementValue> argLicSigVUHInfoMap)
        {
            VUHStoreElementValue vuhStoreElementValue = null;
            HashSet<String> refreshLicKeys = null;
            foreach (var currentVUHInfo in licVUHInfoMap)
            {
                String licSignature = currentVUHInfo.Key;
                String licVUHInfo = currentVUHInfo.Value;
                /* if entry is present in vuh tracking store */
                if (licVUHInfo != null)
                {
                    try
                    {
                        // The entry is added only after parsing succeeds, so a damaged signature
                        // is not in the map yet when it is retried after the refresh.
                        vuhStoreElementValue = new VUHStoreElementValue(licSignature, licVUHInfo);
                        argLicSigVUHInfoMap.Add(licSignature, vuhStoreElementValue);
                    }
                    catch (VUHStoreElementValueException)
                    {
                        /* if entry is corrupt in vuh tracking store */
                        if (shouldRefresh)
                        {
                            // The set is created only on the first damaged record; a null set
                            // later means there is nothing to refresh.
                            if (refreshLicKeys == null)
                            {
                                refreshLicKeys = new HashSet<String>();
                            }
                            LOG.error("VUHManager.computeFeatureVUHInfo(...)", MESSAGES.getFormattedMessage("error.vuh.license.key.for.refresh", licSignature));
                            refreshLicKeys.Add(licSignature);
                            continue;
                        }
                        else
                        {
                            // Second pass after a refresh, or refresh not allowed: the damaged
                            // record adds nothing to the totals.
                            LOG.error("VUHManager.computeFeatureVUHInfo(...)", MESSAGES.getFormattedMessage("error.vuh.license.key.ignored", licSignature));
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                        LOG.error("VUHManager.consume(...)", message);
                        throw new AutopassNException(8006, message);
                    }

                    /* Calculate for availability */
                    long capacity = vuhStoreElementValue.AvailableCapacityLong;
                    // Zero or negative balances add nothing to the available total.
                    if (capacity > 0)
                    {
                        featureVUHInfo.AvailableCapacityLong = featureVUHInfo.AvailableCapacityLong + capacity;
                    }

                    /* Calculate peak consumption */
                    long lastModifiedTime = vuhStoreElementValue.TimeOfLastConsumption;
                    // Peaks from earlier cycles are ignored, since a new cycle starts counting
                    // from zero.
                    if (isConsumedDuringCurrentCycle(lastModifiedTime))
                    {
                        featureVUHInfo.PeakConsumptionLong = featureVUHInfo.PeakConsumptionLong + vuhStoreElementValue.PeakConsumptionLong;
                        if (lastModifiedTime > featureVUHInfo.TimeOfLastConsumption)
                        {
                            featureVUHInfo.TimeOfLastConsumption = lastModifiedTime;
                        }
                    }
                }
                else
                {
                    /* if entry is not present in vuh tracking store */
                    argLicSigVUHInfoMap.Add(licSignature, null);
                }
            }

            /* if refresh is allowed */
            if (shouldRefresh && refreshLicKeys != null)
            {
                // Recurses with shouldRefresh false, so a record still damaged after the refresh
                // is logged and skipped instead of looping.
                IDictionary<String, String> licVUHInfoMap2 = refreshAndGetLicenseVUHInfo(refreshLicKeys, shouldSynchronize);
                computeFeatureVUHInfo(licVUHInfoMap2, featureVUHInfo, false, shouldSynchronize, argLicSigVUHInfoMap);
            }
        }

        /// <summary>
        /// Same summing as the refreshing variant but with no refresh: damaged records are logged
        /// and skipped. The time of a record outside the current cycle is still copied into
        /// TimeOfLastConsumption.
        /// </summary>
        private void computeFeatureVUHInfo(IDictionary<String, String> licVUHInfoMap,
                VUHTrackingInfo featureVUHInfo, Boolean shouldRefresh, IDictionary<String, VUHStoreElementValue> argLicSigVUHInfoMap)
        {
            VUHStoreElementValue vuhStoreElementValue = null;
            foreach (var currentVUHInfo in licVUHInfoMap)
            {
                string signature = currentVUHInfo.Key;
                string vuhInfo = currentVUHInfo.Value;

                /* if entry is present in vuh tracking store */
                if (vuhInfo != null)
                {
                    try
                    {
                        vuhStoreElementValue = new VUHStoreElementValue(signature, vuhInfo);
                        argLicSigVUHInfoMap.Add(signature, vuhStoreElementValue);
                    }
                    catch (VUHStoreElementValueException)
                    {
                        // The damaged record adds neither capacity nor peak.
                        LOG.error("VUHManager.computeFeatureVUHInfo(...)", MESSAGES.getFormattedMessage("error.vuh.license.key.ignored", signature));
                        continue;
                    }
                    catch (Exception)
                    {
                        String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                        LOG.error("VUHManager.consume(...)", message);
                        throw new AutopassNException(8006, message);
                    }

                    long capacity = vuhStoreElementValue.AvailableCapacityLong;
                    if (capacity > 0)
                    {
                        featureVUHInfo.AvailableCapacityLong = featureVUHInfo.AvailableCapacityLong + capacity;
                    }

                    long lastModifiedTime = vuhStoreElementValue.TimeOfLastConsumption;
                    if (isConsumedDuringCurrentCycle(lastModifiedTime))
                    {
                        featureVUHInfo.PeakConsumptionLong = featureVUHInfo.PeakConsumptionLong + vuhStoreElementValue.PeakConsumptionLong;
                        if (lastModifiedTime > featureVUHInfo.TimeOfLastConsumption)
                        {
                            featureVUHInfo.TimeOfLastConsumption = lastModifiedTime;
                        }
                    }
                    else
                    {
                        // An out-of-cycle record overwrites the time even when it is older than
                        // one already kept.
                        featureVUHInfo.TimeOfLastConsumption = lastModifiedTime;
                    }
                }
                else
                {
                    /* if entry is not present in vuh tracking store */
                    argLicSigVUHInfoMap.Add(signature, null);
                }
            }
        }

        /// <summary>
        /// Asks the store to rebuild the given records and returns their new text. With
        /// shouldSynchronize it takes lock(this) and a write transaction. Otherwise the caller must
        /// hold one.
        /// </summary>
        private IDictionary<String, String> refreshAndGetLicenseVUHInfo(HashSet<String> keySet, Boolean shouldSynchronize)
        {
            checkVUHTrackingStore();
            IDictionary<String, String> licVUHInfoMap = null;
            if (shouldSynchronize)
            {
                lock (this)
                {
                    try
                    {
                        theVUHTrackingStore.beginTransaction(MODE.WRITE);
                        licVUHInfoMap = theVUHTrackingStore.refreshAndGet(keySet);
                    }
                    catch (TrackingStoreAccessException e)
                    {
                        throw e;
                    }
                    finally
                    {
                        theVUHTrackingStore.endTransaction();
                    }
                }
            }
            else
            {
                try
                {
                    licVUHInfoMap = theVUHTrackingStore.refreshAndGet(keySet);
                }
                catch (TrackingStoreAccessException e)
                {
                    throw e;
                }
            }
            return licVUHInfoMap;
        }

        /// <summary>
        /// Takes capacityToConsume out of the reusable peak of the features in list order, raising
        /// each feature's currentConsumption and recording the amount in currentConsumptionMap. For
        /// example, request 5 with headroom 2 on F1 and 4 on F2 gives F1 2 and F2 3. Each feature
        /// in the list must already be in consumptionMap; consume passes at most the total
        /// headroom, so the loop ends at 0.
        /// </summary>
        private void consumeFromConsumptionMap(IDictionary<Feature, long> currentConsumptionMap, List<Feature> featureList,
                                        long capacityToConsume, long timeOfConsumption)
        {
            VUHConsumptionInfo vuhConsumptionInfo;
            foreach (Feature feature in featureList)
            {
                consumptionMap.TryGetValue(feature, out vuhConsumptionInfo);
                // Headroom is peak minus current: capacity this cycle has already paid for that no
                // outstanding unit holds.
                long currentCapacity = vuhConsumptionInfo.peakConsumption
                        - vuhConsumptionInfo.currentConsumption;
                if (currentCapacity > 0)
                {
                    // Takes the smaller of what is left to serve and this feature's headroom.
                    long capacity = capacityToConsume > currentCapacity ? currentCapacity : capacityToConsume;
                    vuhConsumptionInfo.currentConsumption += capacity;
                    vuhConsumptionInfo.timeOfLastConsumption = timeOfConsumption;
                    LOG.debug("VUHManager.consumeFromConsumptionMap(...)", MESSAGES.getFormattedMessage("info.consumption.map.consume", capacity, feature));

                    currentConsumptionMap.Add(feature, capacity);
                    capacityToConsume = capacityToConsume - capacity;
                    // Stops once the request is met, leaving later features untouched.
                    if (capacityToConsume == 0)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws capacityToConsume from the fresh license capacity of the features in list order.
        /// Each feature's share is written to its license records in the store, and the in-memory
        /// entry and currentConsumptionMap are updated. For example, with available 2 on F1 and 10
        /// on F2, a draw of 3 takes 2 from F1 and 1 from F2.
        /// </summary>
        private void consumeFromVUHStore(IDictionary<Feature, long> currentConsumptionMap, List<Feature> featureList,
                long capacityToConsume, long timeOfConsumption, Dictionary<String, License> argSigLicenseMap
                                , IDictionary<Feature, IDictionary<String, VUHStoreElementValue>> argFeatureLicSigVUHInfoMap)
        {
            VUHConsumptionInfo vuhConsumptionInfo;
            foreach (Feature feature in featureList)
            {
                consumptionMap.TryGetValue(feature, out vuhConsumptionInfo);
                // Features with no fresh capacity left are skipped.
                if (vuhConsumptionInfo.availableCapacity > 0)
                {
                    // The share for this feature is the smaller of the remaining draw and its
                    // fresh capacity.
                    long capacity = capacityToConsume > vuhConsumptionInfo.availableCapacity ? vuhConsumptionInfo.availableCapacity : capacityToConsume;
                    IDictionary<String, VUHStoreElementValue> licSigVUHInfoMap;
                    argFeatureLicSigVUHInfoMap.TryGetValue(feature, out licSigVUHInfoMap);
                    // Writes the draw to this feature's license records, using the records and
                    // licenses gathered while the entry was loaded.
                    setVUHTrackingInfo(licSigVUHInfoMap, capacity, timeOfConsumption, argSigLicenseMap);
                    // New capacity moves from available into both peak and current, so headroom
                    // (peak minus current) is unchanged by the draw.
                    vuhConsumptionInfo.availableCapacity -= capacity;
                    vuhConsumptionInfo.peakConsumption += capacity;
                    vuhConsumptionInfo.currentConsumption += capacity;
                    vuhConsumptionInfo.timeOfLastConsumption = timeOfConsumption;

                    long previousCapacity = 0L;
                    if (currentConsumptionMap.ContainsKey(feature))
                    {
                        currentConsumptionMap.TryGetValue(feature, out previousCapacity);
                    }
                    // Adds to any amount the feature already got from reusable peak, so the unit
                    // holds one total per feature.
                    currentConsumptionMap[feature] = previousCapacity + capacity;
                    capacityToConsume -= capacity;
                    if (capacityToConsume == 0)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Spreads capacityToConsume over one feature's licenses in the order set by
        /// VUDLicenseSignatureComparator. For each license it writes a new record with the reduced
        /// balance, the updated peak and the consumption time, and stops when the draw is met. For
        /// example, A (available 4, peak 6, this cycle) and B (no record, capacity 5) with a draw
        /// of 7 give A (0, 10) and B (2, 3). All new records are written in one put.
        /// </summary>
        private void setVUHTrackingInfo(IDictionary<String, VUHStoreElementValue> argVUHInfoMap,
                            long capacityToConsume, long timeOfLastConsumption, Dictionary<String, License> argSigLicenseMap)
        {
            // The comparator is given the license map so it can order signatures by their
            // licenses.
            SortedDictionary<string, VUHStoreElementValue> sortedVUHMap = new SortedDictionary<string, VUHStoreElementValue>(new VUDLicenseSignatureComparator(argSigLicenseMap));
            foreach (var autopassEventManager in argVUHInfoMap)
            {
                KeyValuePair<string, VUHStoreElementValue> entry1 = (KeyValuePair<string, VUHStoreElementValue>)autopassEventManager;
                sortedVUHMap.Add(entry1.Key, entry1.Value);
            }

            IDictionary<String, String> licSigVUHInfoMap = new Dictionary<string, String>();
            foreach (var autopassEventManager in sortedVUHMap)
            {
                KeyValuePair<string, VUHStoreElementValue> entry1 = (KeyValuePair<string, VUHStoreElementValue>)autopassEventManager;
                String signature = entry1.Key;
                VUHStoreElementValue vuhStoreElementValue = entry1.Value;
                long capacity = 0;
                if (vuhStoreElementValue == null)
                {
                    // A license without a record starts from its full capacity; the signature is
                    // in the map because getVUHTrackingInfo copied every license of this feature
                    // into it.
                    License license = argSigLicenseMap[signature];
                    capacity = license.CapacityLong;
                }
                else
                {
                    capacity = vuhStoreElementValue.AvailableCapacityLong;
                }
                // Takes the smaller of the remaining draw and this license's balance; a balance of
                // 0 takes nothing, but its record is still rewritten with the new time.
                long appendableCapacity = capacityToConsume > capacity ? capacity : capacityToConsume;
                long peakConsumpiton = 0L;
                if (vuhStoreElementValue == null)
                {
                    peakConsumpiton = appendableCapacity;
                }
                else
                {
                    // A record last used in an earlier cycle restarts its peak at this draw
                    // instead of adding to the old peak.
                    peakConsumpiton = isConsumedDuringCurrentCycle(vuhStoreElementValue.TimeOfLastConsumption) ? vuhStoreElementValue.PeakConsumptionLong + appendableCapacity : appendableCapacity;
                }
                // The balance left on the license; for example, 5 - 3 = 2.
                long remnantCapacity = capacity - appendableCapacity;
                // The time written is the shared consumption time, which later decides whether
                // this peak counts in the current cycle.
                VUHStoreElementValue updatedVUHStoreValue = new VUHStoreElementValue(signature, remnantCapacity, peakConsumpiton, timeOfLastConsumption);

                licSigVUHInfoMap.Add(signature, updatedVUHStoreValue.ToString());
                LOG.debug("VUHManager.setVUHTrackingInfo(...)", MESSAGES.getFormattedMessage("info.license.vuh.info.write", updatedVUHStoreValue.ToString(), signature));

                capacityToConsume = capacityToConsume - appendableCapacity;
                if (capacityToConsume == 0)
                {
                    break;
                }
            }

            // Relies on the caller's open write transaction; licenses after the stop point keep
            // their old records.
            theVUHTrackingStore.put(licSigVUHInfoMap);
        }

        /// <summary>
        /// Gives back the consumption held by a unit, in memory only: each feature's
        /// currentConsumption drops by the unit's amount, with 0 as the floor, and the store and
        /// the peak stay as they are. Units from an earlier cycle are ignored, since the cycle
        /// reset already zeroed current consumption. For example, current 3 with a release of 5
        /// releases 3 and leaves 0.
        /// </summary>
        public virtual void release(ConsumedUnit argConsumedUnit)
        {
            if (argConsumedUnit != null && theVUHCycleTracker != null)
            {
                long timeOfConsumption = argConsumedUnit.TimeOfConsumption;
                // The unit's timestamp, the one consume wrote to the store, decides whether it
                // still counts against the running cycle.
                if (theVUHCycleTracker.isConsumedDuringCurrentCycle(timeOfConsumption))
                {
                    IDictionary<Feature, long> consumptionMap = argConsumedUnit.ConsumptionMap;
                    if (consumptionMap != null && consumptionMap.Count != 0)
                    {
                        lock (this)
                        {

                            Dictionary<Feature, long> releaseMap = new Dictionary<Feature, long>(consumptionMap.Count);
                            long releaseTotal = 0;
                            foreach (var consumption in consumptionMap)
                            {
                                KeyValuePair<Feature, long> entry = (KeyValuePair<Feature, long>)consumption;
                                Feature feature = entry.Key;
                                long consumptionValue = entry.Value;
                                long releaseAmount = consumptionValue;
                                // Zero amounts and features no longer in memory, such as after
                                // clearVUHConsumptionMap, are skipped and get no release event.
                                if (consumptionValue > 0 && this.consumptionMap.ContainsKey(feature))
                                {
                                    this.consumptionMap.TryGetValue(feature, out var vuhConsumptionInfo);
                                    // An amount equal to the current value goes to the clamp
                                    // branch, which has the same result.
                                    if (vuhConsumptionInfo.currentConsumption > consumptionValue)
                                    {
                                        LOG.debug("VUHManager.release(...)", MESSAGES.getFormattedMessage("info.vuh.feature.consumption.release", consumptionValue, feature));
                                        vuhConsumptionInfo.currentConsumption -= consumptionValue;
                                    }
                                    else
                                    {
                                        // The release is capped at what the feature still holds,
                                        // and releaseMap records the capped amount.
                                        LOG.debug("VUHManager.release(...)", MESSAGES.getFormattedMessage("info.vuh.feature.consumption.release", vuhConsumptionInfo.currentConsumption, feature));
                                        releaseAmount = vuhConsumptionInfo.currentConsumption;
                                        vuhConsumptionInfo.currentConsumption = 0;
                                    }
                                    releaseMap.Add(feature, releaseAmount);
                                    releaseTotal += releaseAmount;
                                }
                            }
                            // One released unit with all features and the total is shared by every
                            // feature's VUH_RELEASE event.
                            ConsumableReleasedUnit consumableReleasedUnit = new ConsumableReleasedUnit(releaseMap, releaseTotal, timeOfConsumption);

                            foreach (var consumption in releaseMap)
                            {
                                KeyValuePair<Feature, long> entry = (KeyValuePair<Feature, long>)consumption;
                                Feature feature = entry.Key;
                                int featureId = feature.FeatureID;
                                String featureVersion = feature.FeatureVersion;
                                List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureId, featureVersion);
                                foreach (AutopassEventManager autopassEventManager in eventManagerList)
                                {
                                    // Only managers registered for a released feature and
                                    // listening to VUH_RELEASE are notified.
                                    if (autopassEventManager.isListeningTo(EventType.VUH_RELEASE))
                                    {
                                        String productCode = autopassEventManager.getProductCode();
                                        String productVersion = autopassEventManager.getProductVersion();
                                        String productDescription = autopassEventManager.getProductDescription();
                                        AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_RELEASE, m_autopassGroup, productCode, productVersion, productDescription, featureId, featureVersion,
                                                                                    FEATURE_TYPE.EXPLICIT_FEATURE, (ConsumedUnit)null, consumableReleasedUnit, (ReleasedUnit)null, (List<VUDLicenseCycleUsageInfo>)null, (LockedUnit)null, (Lock)null);
                                        autopassEventManager.queueEvent(autopassEvent);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new accounting cycle. Every in-memory entry loses its current consumption, peak
        /// and time but keeps its available capacity. The store records are then rewritten by
        /// refreshVUHConsumptionStore inside a write transaction. Outstanding units from before are
        /// ignored by release afterwards, because their timestamps fall in the old cycle.
        /// </summary>
        public virtual void refreshVUHConsumptionMap()
        {
            if (theVUHTrackingStore != null)
            {
                if (consumptionMap != null && consumptionMap.Count != 0)
                {
                    LOG.debug("VUHManager.refreshVUHConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));
                    lock (this)
                    {
                        foreach (var entry in consumptionMap)
                        {
                            VUHConsumptionInfo consumptionInfo = entry.Value;
                            if (consumptionInfo != null)
                            {
                                // Keeping availableCapacity means the next consume only needs to
                                // refresh it from the store.
                                consumptionInfo.currentConsumption = 0L;
                                consumptionInfo.peakConsumption = 0L;
                                consumptionInfo.timeOfLastConsumption = 0L;
                            }
                        }
                    }
                }
                try
                {
                    // refreshVUHConsumptionStore opens no transaction of its own, so this one
                    // covers its reads and writes.
                    theVUHTrackingStore.beginTransaction(MODE.WRITE);
                    refreshVUHConsumptionStore();
                }
                catch (TrackingStoreAccessException e)
                {
                    throw e;
                }
                finally
                {
                    theVUHTrackingStore.endTransaction();
                }
            }
        }

        /// <summary>
        /// Rewrites the store record of every valid VUH license of every product context with its
        /// balance kept and its peak and time set to 0, then sets the store's last modified time to
        /// 0. When a tracker exists and a manager listens to VUH_CYCLE_END, the old balances and
        /// peaks are sent first, grouped per feature. The caller must hold a write transaction.
        /// </summary>
        public virtual void refreshVUHConsumptionStore()
        {
            checkVUHTrackingStore();
            Dictionary<String, License> sigLicenseMap = new Dictionary<String, License>();
            // Builds the license list from all product definitions with a wildcard lock, not from
            // the licenses loaded by consume.
            getAllLicenseSignatures(sigLicenseMap);

            List<VUDLicenseCycleUsageInfo> vuhInfoUsage = new List<VUDLicenseCycleUsageInfo>();
            List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAllAutopassEventManagers();
            List<AutopassEventManager> cycleEventListeners = new List<AutopassEventManager>(eventManagerList.Count);
            foreach (AutopassEventManager autopassEventManager in eventManagerList)
            {
                if (autopassEventManager.isListeningTo(EventType.VUH_CYCLE_END))
                {
                    cycleEventListeners.Add(autopassEventManager);
                }
            }
            // Cycle-end usage is only gathered when someone listens and a tracker can supply the
            // cycle boundaries; during construction the tracker is still null.
            Boolean shouldSend = cycleEventListeners.Count != 0 && theVUHCycleTracker != null;
            long startTime = 0, endTime = 0;
            if (shouldSend)
            {
                // The boundaries are read from the tracker at the moment of the reset.
                startTime = theVUHCycleTracker.VUHCycleStartTime;
                endTime = theVUHCycleTracker.VUHCycleEndTime;
            }
            if (sigLicenseMap.Count != 0)
            {
                HashSet<String> keySet = null;
                Dictionary<string, License>.KeyCollection temp = sigLicenseMap.Keys;
                HashSet<String> licSignatures = new HashSet<String>(temp);
                // No own transaction here (false); licenses with no record come back null and are
                // left as they are.
                IDictionary<String, String> licVUHInfoMap = getLicenseVUHInfo(licSignatures, false);
                IDictionary<String, String> updateVUHInfoMap = new Dictionary<String, String>();
                VUHStoreElementValue vuhStoreElementValue;
                if (licVUHInfoMap != null)
                {
                    foreach (var currentVUHInfo in licVUHInfoMap)
                    {
                        KeyValuePair<string, string> entry = (KeyValuePair<string, string>)currentVUHInfo;
                        String licSignature = entry.Key;
                        String licVUHInfo = entry.Value;
                        /* if entry is present in vuh tracking store */
                        if (licVUHInfo != null)
                        {
                            try
                            {
                                // Damaged records are collected below, refreshed once and handled
                                // again.
                                vuhStoreElementValue = new VUHStoreElementValue(licSignature, licVUHInfo);
                                if (shouldSend)
                                {
                                    // The usage info carries the record's values before they are
                                    // cleared, for the cycle-end event.
                                    VUDLicenseCycleUsageInfo vuhCycleUsageInfo = new VUDLicenseCycleUsageInfo(sigLicenseMap[licSignature], vuhStoreElementValue.AvailableCapacityLong,
                                            vuhStoreElementValue.PeakConsumptionLong, startTime,
                                            vuhStoreElementValue.TimeOfLastConsumption, endTime);
                                    vuhInfoUsage.Add(vuhCycleUsageInfo);
                                }
                                // Balance kept, peak and time set to 0, so the record contributes
                                // no peak in the next cycle.
                                VUHStoreElementValue updatedVUHStoreValue = new VUHStoreElementValue(licSignature, vuhStoreElementValue.AvailableCapacityLong, 0, 0);
                                updateVUHInfoMap.Add(licSignature, updatedVUHStoreValue.ToString());
                            }
                            catch (VUHStoreElementValueException)
                            {
                                /* if entry is corrupt in vuh tracking store */
                                if (keySet == null)
                                {
                                    keySet = new HashSet<String>();
                                }
                                LOG.error("VUHManager.computeFeatureVUHInfo(...)", MESSAGES.getFormattedMessage("error.vuh.license.key.for.refresh", licSignature));
                                keySet.Add(licSignature);
                            }
                            catch (Exception)
                            {
                                String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                                LOG.error("VUHManager.consume(...)", message);
                                throw new AutopassNException(8006, message);
                            }
                        }
                    }
                    if (keySet != null)
                    {
                        // The second pass refreshes the damaged records without its own
                        // transaction; a record still damaged afterwards is logged and left
                        // unchanged.
                        IDictionary<String, String> licVUHInfoMap2 = refreshAndGetLicenseVUHInfo(keySet, false);
                        foreach (var currentVUHInfo in licVUHInfoMap2)
                        {
                            KeyValuePair<string, string> entry = (KeyValuePair<string, string>)currentVUHInfo;
                            String licSignature = entry.Key;
                            String licVUHInfo = entry.Value;
                            /* if entry is present in vuh tracking store */
                            if (licVUHInfo != null)
                            {
                                try
                                {
                                    vuhStoreElementValue = new VUHStoreElementValue(licSignature, licVUHInfo);
                                    if (shouldSend)
                                    {
                                        VUDLicenseCycleUsageInfo vuhCycleUsageInfo = new VUDLicenseCycleUsageInfo(sigLicenseMap[licSignature], vuhStoreElementValue.AvailableCapacityLong,
                                                vuhStoreElementValue.PeakConsumptionLong, startTime,
                                                vuhStoreElementValue.TimeOfLastConsumption, endTime);
                                        vuhInfoUsage.Add(vuhCycleUsageInfo);
                                    }
                                    VUHStoreElementValue updatedVUHStoreValue = new VUHStoreElementValue(licSignature, vuhStoreElementValue.AvailableCapacityLong, 0, 0);
                                    updateVUHInfoMap.Add(licSignature, updatedVUHStoreValue.ToString());
                                }
                                catch (VUHStoreElementValueException)
                                {
                                    /* if entry is corrupt in vuh tracking store */
                                    LOG.error("VUHManager.computeFeatureVUHInfo(...)", MESSAGES.getFormattedMessage("error.vuh.license.key.ignored", licSignature));
                                    // Other exceptions are not caught in this second pass and
                                    // propagate to the caller.
                                    continue;
                                }
                            }
                        }
                    }
                    if (updateVUHInfoMap.Count > 0)
                    {
                        // All updated records are written together, and only when at least one was
                        // read successfully.
                        theVUHTrackingStore.put(updateVUHInfoMap);
                        long duration = 0;

                        // A last modified time of 0 lets the VUHStartMinute setter change the
                        // minute until the next consumption writes a record.
                        theVUHTrackingStore.putLastModifiedTime(duration);
                    }
                }
            }
            if (shouldSend)
            {
                // Groups the per-license usage by feature, so each feature gets one event listing
                // all its licenses.
                IDictionary<Feature, List<VUDLicenseCycleUsageInfo>> featureVUHInfoMap = LicenseUtility.computeFeatureVUDLicenseCycleUsageInfoMap(vuhInfoUsage);
                foreach (var featureVUHInfo in featureVUHInfoMap)
                {
                    KeyValuePair<Feature, List<VUDLicenseCycleUsageInfo>> featureInfo = (KeyValuePair<Feature, List<VUDLicenseCycleUsageInfo>>)featureVUHInfo;
                    Feature feature = featureInfo.Key;
                    List<VUDLicenseCycleUsageInfo> licUsageInfoList = featureInfo.Value;
                    List<AutopassEventManager> autopassEventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(feature.FeatureID, feature.FeatureVersion);
                    foreach (AutopassEventManager eventManager in cycleEventListeners)
                    {
                        // A manager gets a feature's cycle-end event only if it listens to
                        // VUH_CYCLE_END and is also registered for that feature.
                        if (autopassEventManagerList.Contains(eventManager))
                        {
                            String productCode = eventManager.getProductCode();
                            String productVersion = eventManager.getProductVersion();
                            String productDescription = eventManager.getProductDescription();
                            ConsumableEvent autopassEvent = new ConsumableEvent(EventType.VUH_CYCLE_END, m_autopassGroup, productCode, productVersion, productDescription, feature.FeatureID, feature.FeatureVersion,
                                                                                FEATURE_TYPE.EXPLICIT_FEATURE, (ConsumedUnit)null, (ConsumableReleasedUnit)null, (ReleasedUnit)null, licUsageInfoList, (LockedUnit)null, (Lock)null);
                            eventManager.queueEvent(autopassEvent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects, across all product contexts, every license in the configured store that
        /// matches one of the context's explicit VUH features and passes validation with a wildcard
        /// lock built from the context's node types.
        /// </summary>
        private void getAllLicenseSignatures(IDictionary<String, License> argSigLicenseMap)
        {
            HashSet<Feature> featureSet = null;
            ProductDefinitionStore productDefinitionStore = ProductDefinitionStore
                    .Instance;
            Dictionary<String, ProductDefinition> productContexts = productDefinitionStore.getAllProductContext();

            foreach (var entry in productContexts)
            {
                // Contexts with no VUH features (null set) are skipped.
                featureSet = ProductDefinitionUtility.getExplicitVUHFeature(entry.Value);
                if (featureSet != null)
                {

                    LicenseStore licenseStore = ConfigurationManager.getConfiguration(m_autopassGroup).getLicenseStore();
                    List<License> licenseList = licenseStore.getLicenses();
                    if (licenseList != null && licenseList.Count != 0)
                    {
                        ProductDefinition pd = entry.Value;

                        // A wildcard lock with one entry per declared node type, so validation
                        // does not depend on a real machine lock.
                        Lock lock1 = new Lock();
                        List<String> nodeTypeList = pd.NodeType;
                        foreach (String nodeType in nodeTypeList)
                        {
                            // Convert.ToInt32 throws FormatException on non-numeric node type
                            // text; types other than 1, 2 and 4 add no entry.
                            int iNodeType = Convert.ToInt32(nodeType);
                            if (iNodeType == 1)
                                lock1.putValue(1, "*.*.*.*");
                            else if (iNodeType == 2)
                                lock1.putValue(2, "any");
                            else if (iNodeType == 4)
                                lock1.putValue(4, "any");
                        }
                        foreach (License license in licenseList)
                        {

                            foreach (Feature feature in featureSet)
                            {
                                // Only the first feature with matching ID and version is checked
                                // for each license.
                                if (feature.FeatureID == license.FeatureID && feature.FeatureVersion == license.FeatureVersion)
                                {
                                    // A license that fails validation for this context adds
                                    // nothing here, although another context may still add it.
                                    if (LicenseUtility.validate(pd, license, lock1, m_autopassGroup, false, false))
                                    {
                                        try
                                        {
                                            // Add throws on a license ID already present, such as
                                            // one valid for two product contexts, and that is
                                            // reported as 8006.
                                            argSigLicenseMap.Add(license.LicenseID, license);
                                        }
                                        catch (Exception)
                                        {
                                            String message = MESSAGES.getMessage("exception.crypto.algorithm.not.available");
                                            LOG.error("VUHManager.consume(...)", message);
                                            throw new AutopassNException(8006, message);
                                        }
                                    }
                                    // Leaves the feature loop after the first matching feature,
                                    // whether or not validation passed.
                                    break;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases everything held in memory: each feature's currentConsumption becomes 0 while
        /// its peak and balance stay. A VUH_RELEASE event per feature reports the amount released,
        /// 0 included, and the feature's last consumption time. The store is not touched.
        /// </summary>
        public virtual void releaseAllConsumptionMap()
        {
            if (consumptionMap != null && consumptionMap.Count != 0)
            {
                LOG.debug("VUHManager.refreshVUHConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));
                lock (this)
                {
                    foreach (var entry in consumptionMap)
                    {
                        Dictionary<Feature, Int64> releaseMap = new Dictionary<Feature, Int64>(1);
                        long releaseTotal = 0;
                        long timeOfConsumption = 0;
                        Feature feature = entry.Key;
                        VUHConsumptionInfo consumptionInfo = entry.Value;
                        if (consumptionInfo != null)
                        {
                            // The total released is the whole current consumption, so features
                            // that held nothing still produce an event with 0.
                            releaseTotal = consumptionInfo.currentConsumption;
                            timeOfConsumption = consumptionInfo.timeOfLastConsumption;
                            consumptionInfo.currentConsumption = 0L;
                        }
                        // A separate release map per feature, so each feature's event reports only
                        // its own amount.
                        releaseMap.Add(feature, releaseTotal);
                        ConsumableReleasedUnit consumableReleasedUnit = new ConsumableReleasedUnit(releaseMap, releaseTotal, timeOfConsumption);

                        int featureId = feature.FeatureID;
                        String featureVersion = feature.FeatureVersion;
                        List<AutopassEventManager> eventManagerList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(featureId, featureVersion);
                        foreach (AutopassEventManager autopassEventManager in eventManagerList)
                        {
                            if (autopassEventManager.isListeningTo(EventType.VUH_RELEASE))
                            {
                                String productCode = autopassEventManager.getProductCode();
                                String productVersion = autopassEventManager.getProductVersion();
                                String productDescription = autopassEventManager.getProductDescription();
                                AutopassEvent autopassEvent = new ConsumableEvent(EventType.VUH_RELEASE, m_autopassGroup, productCode, productVersion, productDescription, featureId, featureVersion,
                                                                                FEATURE_TYPE.EXPLICIT_FEATURE, (ConsumedUnit)null, consumableReleasedUnit, (ReleasedUnit)null, (List<VUDLicenseCycleUsageInfo>)null, (LockedUnit)null, (Lock)null);
                                autopassEventManager.queueEvent(autopassEvent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In-memory state of one feature for the running cycle, kept in consumptionMap and changed
        /// under lock(this) by consume, release and the refresh methods.
        /// </summary>
        private class VUHConsumptionInfo
        {
            /// <summary>
            /// Fresh capacity left across the feature's licenses, as last read from the store and
            /// lowered by each draw.
            /// </summary>
            public long availableCapacity;
            /// <summary>
            /// Capacity drawn from the licenses in this cycle; raised by store draws and set to 0
            /// at a cycle reset.
            /// </summary>
            public long peakConsumption;
            /// <summary>
            /// Capacity held by outstanding consumed units; peakConsumption minus this is the
            /// reusable headroom.
            /// </summary>
            public long currentConsumption;
            /// <summary>
            /// UTC ticks of the last consume touching this feature; 0 after a reset.
            /// </summary>
            public long timeOfLastConsumption;

            public VUHConsumptionInfo(long availableCapacity,
                        long peakConsumption, long currentConsumption,
                        long timeOfLastConsumption)
            {
                this.availableCapacity = availableCapacity;
                this.currentConsumption = currentConsumption;
                this.peakConsumption = peakConsumption;
                this.timeOfLastConsumption = timeOfLastConsumption;
            }
        }

        /// <summary>
        /// Per-feature cycle state shared by consume, release, the refresh methods and
        /// getVUHTrackingInfoByFeatureID; created empty in the constructor and filled by
        /// updateConsumptionMap.
        /// </summary>
        private IDictionary<Feature, VUHConsumptionInfo> consumptionMap;

        /* Instance of vuh cycle tracker */
        private VUHCycleTracker theVUHCycleTracker;

        /// <summary>
        /// Cache from product context to its explicit VUH features (null allowed), guarded by
        /// thePDFeatureMapLock.
        /// </summary>
        private IDictionary<String, HashSet<Feature>> thePDFeatureMap;
        private ReaderWriterLockSlim thePDFeatureMapLock;

        /// <summary>
        /// Reports one feature's state for a product context, or a zero info when the feature is
        /// not a VUH feature of that context. A feature already in memory reports its live values,
        /// current consumption included. Otherwise the values are summed from the store, and
        /// current consumption stays 0.
        /// </summary>
        internal virtual VUHTrackingInfo getVUHTrackingInfoByFeatureID(String argProductContext, int featureID, String featureVersion, Lock argLock)
        {
            Feature argFeature = new Feature(featureID, featureVersion);
            VUHTrackingInfo vuhInfo = new VUHTrackingInfo(0, 0, 0);
            HashSet<Feature> vuhEnabledFeatures = getFeatureSet(argProductContext);
            if (vuhEnabledFeatures != null && vuhEnabledFeatures.Contains(argFeature))
            {
                VUHConsumptionInfo consumptionInfo = new VUHConsumptionInfo(0, 0, 0, 0);
                // TryGetValue sets the out variable to null when the feature is absent, so the
                // object built just above is discarded and the store path below runs.
                consumptionMap.TryGetValue(argFeature, out consumptionInfo);
                if (consumptionInfo != null)
                {
                    vuhInfo.AvailableCapacityLong = consumptionInfo.availableCapacity;
                    vuhInfo.PeakConsumptionLong = consumptionInfo.peakConsumption;
                    vuhInfo.TimeOfLastConsumption = consumptionInfo.timeOfLastConsumption;
                    vuhInfo.CurrentConsumptionLong = consumptionInfo.currentConsumption;
                }
                else
                {
                    // Reads the store without its own lock or transaction and does not add the
                    // feature to consumptionMap.
                    vuhInfo = getVUHTrackingInfo(argProductContext, argFeature, argLock);
                }
            }
            return vuhInfo;
        }

        /**
         * This method is used to clear the entire VUH trackingstore
         */
        public void clearVUHTrackingStore()
        {
            LOG.debug("VUHManager.clearVUHTrackingStore()", "begins clearVUHTrackingStore");
            checkVUHTrackingStore();
            // Passes whenever the store check above did, since both test the same field.
            if (isVUHTrackingStoreAvailable())
            {
                lock (this)
                {
                    try
                    {
                        theVUHTrackingStore.beginTransaction(MODE.WRITE);
                        LOG.debug("VUHManager.clearVUHTrackingStore()", "Inside clearVUHTrackingStore");
                        // Empties the store only; consumptionMap keeps its entries, and their
                        // availableCapacity is refreshed on the next consume.
                        theVUHTrackingStore.clear();
                    }
                    catch (TrackingStoreAccessException e)
                    {
                        // The failure is logged at debug level before it propagates, and the
                        // finally still ends the transaction.
                        LOG.debug("deleteVUHTrackingStore", MESSAGES.getMessage("exception.vuh.store.clear.exception"), e);
                        throw e;
                    }
                    finally
                    {
                        theVUHTrackingStore.endTransaction();
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when there is no tracker, that is when the manager has no store.
        /// </summary>
        public long getVUHCycleStartTime()
        {
            if (theVUHCycleTracker != null)
            {
                return theVUHCycleTracker.VUHCycleStartTime;
            }
            return 0L;
        }

        /// <summary>
        /// Common guard for store access: a missing store raises TrackingStoreAccessException 5815
        /// with the unavailable-store message as both error and custom message.
        /// </summary>
        private void checkVUHTrackingStore()
        {
            if (null == theVUHTrackingStore)
            {
                throw new TrackingStoreAccessException(new ErrorDetails() { ErrorCode = 5815, ErrorMessage = MESSAGES.getMessage("exception.vuhmanager.tracking.store.unavailable"), CustomMessage = MESSAGES.getMessage("exception.vuhmanager.tracking.store.unavailable") });
            }
        }

        /// <summary>
        /// Drops every in-memory feature entry, so the next consume reloads peak and balance from
        /// the store as a new entry. The tracker's start minute is then resynced with the store.
        /// </summary>
        internal void clearVUHConsumptionMap()
        {
            if (consumptionMap != null && consumptionMap.Count != 0)
            {
                LOG.info("VUHManager.refreshVUHConsumptionMap()", MESSAGES.getMessage("info.consumption.map.refresh"));
                lock (this)
                {
                    // Under lock(this), so no consume or release is midway through an entry when
                    // it is removed.
                    consumptionMap.Clear();
                }
            }
            // Reads the stored minute twice through the getter; the tracker is only updated when
            // the values differ.
            if (theVUHCycleTracker.VUHStartMinute != VUHStartMinute)
            {
                theVUHCycleTracker.VUHStartMinute = VUHStartMinute;
            }
        }

        /// <summary>
        /// True only when the constructor got a tracking store; this is also the condition for the
        /// tracker and maps to exist.
        /// </summary>
        public Boolean isVUHTrackingStoreAvailable()
        {
            if (theVUHTrackingStore != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops the tracker's task; does nothing when there is no tracker.
        /// </summary>
        public void stopVUHTask()
        {
            if (theVUHCycleTracker != null) theVUHCycleTracker.stopVUHTask();
        }
    }
}
