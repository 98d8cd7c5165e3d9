using com.hp.autopassn.common.message;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// Tracks which listeners want which event types, and which listeners want capacity changes per
    /// feature. It also records the interested type set that drives what is generated.
    /// </summary>
    public class AutopassEventManager : EventListenerRegistrar
    {
        #region Private Constants
        private static readonly Assembly PACKAGE;
        private static readonly string CLASS;
        /// <summary>
        /// Set once in the static constructor. Static field initialisers run before it, so the
        /// lists filled below already exist.
        /// </summary>
        private static MessageImpl MESSAGES;
        private static Logger LOG;

        #endregion

        #region Static Initialization

        static AutopassEventManager()
        {
            PACKAGE = typeof(AutopassEventManager).Assembly;
            CLASS = typeof(AutopassEventManager).FullName;

            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);

            // Common types: licence add, delete and expiry. Any feature event or capacity listener
            // needs the internal feature listener on these.
            featureAffectingCommonEventTypeList.Add(EventType.LICENSE_ADDED);
            featureAffectingCommonEventTypeList.Add(EventType.LICENSE_DELETED);
            featureAffectingCommonEventTypeList.Add(EventType.LICENSE_EXPIRY);

            // Exclusive types, 20 of them. Only capacity-change listeners need these, so they are
            // dropped once the last capacity listener goes.
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUD_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUD_PEAK_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUD_RELEASE);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUH_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUH_PEAK_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.VUH_RELEASE);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.CONSUMABLE_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.CONSUMABLE_RELEASE);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.TRACKER_CONSUMPTION);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.TRACKER_RELEASE);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.FLOATING_CHECKOUT);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.FLOATING_CHECKIN);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.FLOATING_RENEW);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.FLOATING_REVOKE);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.COMMUTER_CHECKOUT);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.COMMUTER_CHECKIN);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.COMMUTER_RENEW);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.REMOTE_COMMUTER_CHECKOUT);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.REMOTE_COMMUTER_CHECKIN);
            featureCapacityAffectingExclusiveEventTypeList.Add(EventType.REMOTE_COMMUTER_LICENSE_ADDED);

            // Union of common and exclusive: 3 + 20 = 23 types. It holds no
            // FEATURE_CAPACITY_CHANGED, so passing it to registerEventListeners never throws.
            featureCapacityAffectingEventTypeList.AddRange(featureAffectingCommonEventTypeList);
            featureCapacityAffectingEventTypeList.AddRange(featureCapacityAffectingExclusiveEventTypeList);

            // The external feature event types. Registering any of them pulls in the internal
            // feature listener.
            featureEventType.Add(EventType.IMPLICIT_FEATURE_ACTIVATION);
            featureEventType.Add(EventType.IMPLICIT_FEATURE_EXPIRY);
            featureEventType.Add(EventType.EXPLICIT_FEATURE_ACTIVATION);
            featureEventType.Add(EventType.EXPLICIT_FEATURE_EXPIRY);
            featureEventType.Add(EventType.USAGE_EVENT);
            featureEventType.Add(EventType.INSUFFICIENT_CAPACITY);
            featureEventType.Add(EventType.OVERAGE_EVENT);
        }
        #endregion

        #region Private Members

        private Dictionary<EventType, HashSet<AutopassEventListener>> eventTypeListenerMap = new Dictionary<EventType, HashSet<AutopassEventListener>>();

        private Dictionary<Feature, HashSet<FeatureChangePercentListener>> featureCapacityChangeListenerMap = new Dictionary<Feature, HashSet<FeatureChangePercentListener>>();

        /// <summary>
        /// Recursion is needed: registerEventListeners re-enters itself through
        /// registerIfFeatureEvent, and isListentingToFeatureEvent takes a read lock while the write
        /// lock is already held.
        /// </summary>
        private ReaderWriterLockSlim eventTypeListenerLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>
        /// When both locks are taken, this one is taken first and the event-type lock second. Keep
        /// that order in any new path.
        /// </summary>
        private ReaderWriterLockSlim featureCapacityChangeListenerLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        private string productDefinitionPath;
        private string productCode;
        private string productVersion;
        private string productDescription;
        private ProductDefinition productDefinition;

        /// <summary>
        /// Stays null until the first successful registration. Until then queueEvent drops events.
        /// </summary>
        private EventQueueManager theEventQueueManager = null;

        /// <summary>
        /// Event types with at least one listener, plus FEATURE_CAPACITY_CHANGED while any capacity
        /// listener exists. isListeningTo answers from this set, not from the listener map.
        /// </summary>
        private HashSet<EventType> interestedEventTypeSet = new HashSet<EventType>();

        private static List<EventType> featureAffectingCommonEventTypeList = new List<EventType>();
        private static List<EventType> featureCapacityAffectingExclusiveEventTypeList = new List<EventType>();
        private static List<EventType> featureCapacityAffectingEventTypeList = new List<EventType>();

        private static HashSet<EventType> featureEventType = new HashSet<EventType>();

        /// <summary>
        /// Created lazily and shared by all internal registrations. It is set back to null when no
        /// longer needed, so the next registration creates a new one.
        /// </summary>
        private AutopassFeatureEventListener anAutopassFeatureEventListener;

        private string theAutopassGroup;

        /// <summary>
        /// Static, so it is shared by every manager. Each constructor overwrites it, and the last
        /// one built wins. It is null if the host lookup threw.
        /// </summary>
        private static List<IPAddress> inetAddressList;
        #endregion

        #region Constructors

        public AutopassEventManager(string argProductDefinitionPath, string argAutopassGroup)
        {
            var pdefStore = ProductDefinitionStore.Instance;
            productDefinition = pdefStore.getProductDefinition(argProductDefinitionPath);
            productCode = productDefinition.ProductCode;
            productVersion = productDefinition.ProductCurrentVersionStr;
            productDescription = productDefinition.ProductDescription;
            theAutopassGroup = argAutopassGroup;
            productDefinitionPath = argProductDefinitionPath;

            var theHost = new com.hp.autopassn.core.license.host.Host(productDefinition, argAutopassGroup);
            try
            {
                // An address lookup failure does not fail construction. The list is left null
                // instead.
                inetAddressList = theHost.getFilteredLocalHostInetAddresses();
            }
            catch (IPAddressException)
            {
                inetAddressList = null;
            }
        }
        #endregion

        #region Feature Capacity Change Listener Registration Method(s)

        /// <summary>
        /// Adds one percent-change entry per feature. Null or empty input is ignored silently.
        /// </summary>
        public void registerFeatureCapacityChangeEventListener(AutopassEventListener aListener, List<FeatureCapacityEventParameters> featureCapacityEventParametersList)
        {
            if (aListener != null && featureCapacityEventParametersList != null && featureCapacityEventParametersList.Count != 0)
            {
                try
                {
                    featureCapacityChangeListenerLock.EnterWriteLock();

                    foreach (var aFeatureCapacityEventParameters in featureCapacityEventParametersList)
                    {
                        var aFeature = aFeatureCapacityEventParameters.getFeature();
                        HashSet<FeatureChangePercentListener> listenerSet = null;
                        // The feature is used as a dictionary key, so Feature equality and hashing
                        // decide which entries share a set.
                        featureCapacityChangeListenerMap.TryGetValue(aFeature, out listenerSet);
                        if (listenerSet == null)
                        {
                            listenerSet = new HashSet<FeatureChangePercentListener>();
                            featureCapacityChangeListenerMap.Add(aFeature, listenerSet);
                        }

                        var percentChange = aFeatureCapacityEventParameters.getPercentChange();
                        // Duplicate listener/percent pairs collapse only if
                        // FeatureChangePercentListener compares equal by value.
                        var featureChangePercentListener = new FeatureChangePercentListener(aListener, percentChange);
                        listenerSet.Add(featureChangePercentListener);
                    }

                    // Make sure that the internal event handlers are in place to generate and listen to internal FeatureEvent events.
                    // This is a precondition for the Feature capacity change events to take effect.
                    registerEventListeners(getAutopassFeatureEventListener(), featureCapacityAffectingEventTypeList);

                    // Signal that the manager is interested in FEATURE_CAPACITY_CHANGED events to ensure that the proper aggregation logic
                    // comes to take effect in the server side. We do not want to unnecessarily evaluate the Feature Capacity Change Event aggregation
                    // logic in the server side the in absence of any registration at the SDK side.
                    try
                    {
                        eventTypeListenerLock.EnterWriteLock();

                        interestedEventTypeSet.Add(EventType.FEATURE_CAPACITY_CHANGED);
                    }
                    finally
                    {
                        eventTypeListenerLock.ExitWriteLock();
                    }
                }
                catch (AutopassNException)
                {
                    // The AutopassNException should not be propagated outside.
                }
                finally
                {
                    featureCapacityChangeListenerLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Undoes registerFeatureCapacityChangeEventListener. A pair removes only the entry that
        /// equals a new listener built from the same listener and percent.
        /// </summary>
        public void unregisterFeatureCapacityChangeEventListener(AutopassEventListener aListener, List<FeatureCapacityEventParameters> featureCapacityEventParametersList)
        {
            if (aListener != null && featureCapacityEventParametersList != null && featureCapacityEventParametersList.Count != 0)
            {
                try
                {
                    featureCapacityChangeListenerLock.EnterWriteLock();

                    foreach (var aFeatureCapacityEventParameters in featureCapacityEventParametersList)
                    {
                        var aFeature = aFeatureCapacityEventParameters.getFeature();
                        HashSet<FeatureChangePercentListener> listenerSet = null;
                        featureCapacityChangeListenerMap.TryGetValue(aFeature, out listenerSet);
                        if (listenerSet != null)
                        {
                            var percentChange = aFeatureCapacityEventParameters.getPercentChange();
                            var featureChangePercentListener = new FeatureChangePercentListener(aListener, percentChange);
                            // If no equal entry exists, the set is left unchanged.
                            listenerSet.Remove(featureChangePercentListener);
                            if (listenerSet.Count == 0)
                            {
                                featureCapacityChangeListenerMap.Remove(aFeature);
                                // Internal teardown runs only when the very last capacity entry
                                // across all features is gone.
                                if (featureCapacityChangeListenerMap.Count == 0)
                                {
                                    // remove all event type that were added to listen for FeatureEvent and hence
                                    // remove the associated Feature event listener

                                    try
                                    {
                                        // The exclusive types are always dropped. The common types
                                        // may still be needed by external feature event listeners.
                                        unregisterEventListeners(anAutopassFeatureEventListener, featureCapacityAffectingExclusiveEventTypeList);

                                        // This takes the event-type read lock while the capacity
                                        // write lock is held, which matches the fixed lock order.
                                        if (!isListentingToFeatureEvent())
                                        {
                                            // eternal feature affecting events are withheld from listening, only if it was
                                            // not initiated owing to other feature event requirements
                                            unregisterEventListeners(anAutopassFeatureEventListener, featureAffectingCommonEventTypeList);

                                            // nullify the reference so as to enable its recreation when the need arises
                                            anAutopassFeatureEventListener = null;
                                        }
                                    }
                                    catch (AutopassNException)
                                    {
                                        // The AutopassNException should not be propagated outside.
                                    }

                                    // Signal that the manager is no longer interested in FEATURE_CAPACITY_CHANGED events
                                    try
                                    {
                                        eventTypeListenerLock.EnterWriteLock();

                                        interestedEventTypeSet.Remove(EventType.FEATURE_CAPACITY_CHANGED);
                                    }
                                    finally
                                    {
                                        eventTypeListenerLock.ExitWriteLock();
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    featureCapacityChangeListenerLock.ExitWriteLock();
                }
            }
        }
        #endregion

        #region Event Listener Registration / Unregistration Methods

        /// <summary>
        /// Registers an AutopassEvent listener so that it can receive notification of AutopassEvents.
        /// </summary>
        /// <param name="aListener">The listener to register.</param>
        /// <param name="eventTypeList">The event types for which this listener is to receive
        ///                                                          notification.</param>
        public void registerEventListeners(AutopassEventListener aListener, List<EventType> eventTypeList)
        {
            // FEATURE_CAPACITY_CHANGED cannot be registered here; use
            // registerFeatureCapacityChangeEventListener. The exception is thrown before any lock
            // is taken, and no partial registration happens.
            if (aListener != null && eventTypeList != null && eventTypeList.Count > 0)
            {
                var beingUsedEventTypeFound = checkForEventType(eventTypeList, EventType.FEATURE_CAPACITY_CHANGED);
                if (beingUsedEventTypeFound)
                {
                    var errorMessage = MESSAGES.getFormattedMessage("exception.registration.bad.event.type.specified", EventType.FEATURE_CAPACITY_CHANGED.ToString());
                    LOG.error("AutopassEventManager.registerEventListeners(...)", errorMessage);
                    throw new AutopassNException(11000, errorMessage);
                }

                // for encapsulating any kind of internal feature related events that the 
                // internal client space SDK component can use to collate the external
                // feature capacity change events
                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var anEventType in eventTypeList)
                    {
                        // For a feature event type, this recursively registers the internal
                        // listener on the common licence types. Recursion depth is one, because
                        // the common list has no feature event types.
                        registerIfFeatureEvent(anEventType);

                        HashSet<AutopassEventListener> listenerSet = null;
                        eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);
                        if (listenerSet == null)
                        {
                            listenerSet = new HashSet<AutopassEventListener>();
                            eventTypeListenerMap.Add(anEventType, listenerSet);
                        }
                        listenerSet.Add(aListener);

                        // The queue manager is fetched on the first registration. The expiry
                        // clearing below depends on it being set.
                        if (theEventQueueManager == null)
                        {
                            theEventQueueManager = EventQueueManager.getInstance();
                        }

                        // if the licence expiry event to be listened to, clear the memory of previously generated
                        // expiry varieties of licence expiry events
                        checkAndClearLicenseExpiryNotifications(anEventType);
                       
                        // add the event type to keep track of statistics of the listened products at the client SDK end
                        interestedEventTypeSet.Add(anEventType);
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Registers a list of AutopassEvent listeners so that it can receive notification of 
        /// AutopassEvents.
        /// </summary>
        /// <param name="listenerList">The listeners to register for same event types.</param>
        /// <param name="eventTypeList">The event types for which the list of listeners are to 
        /// receive notification.</param>
        public void registerEventListeners(List<AutopassEventListener> listenerList, List<EventType> eventTypeList)
        {
            if (listenerList != null && listenerList.Count > 0 && eventTypeList != null && eventTypeList.Count > 0)
            {
                var beingUsedEventTypeFound = checkForEventType(eventTypeList, EventType.FEATURE_CAPACITY_CHANGED);
                if (beingUsedEventTypeFound)
                {
                    var errorMessage = MESSAGES.getFormattedMessage("exception.registration.bad.event.type.specified", EventType.FEATURE_CAPACITY_CHANGED.ToString());
                    LOG.error("AutopassEventManager.registerEventListeners(...)", errorMessage);
                    throw new AutopassNException(11000, errorMessage);
                }

                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var anEventType in eventTypeList)
                    {
                        registerIfFeatureEvent(anEventType);

                        HashSet<AutopassEventListener> listenerSet = null;
                        eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);
                        if (listenerSet == null)
                        {
                            listenerSet = new HashSet<AutopassEventListener>();
                            eventTypeListenerMap.Add(anEventType, listenerSet);
                        }
                        foreach (var aListener in listenerList)
                        {
                            listenerSet.Add(aListener);
                        }

                        if (theEventQueueManager == null)
                        {
                            theEventQueueManager = EventQueueManager.getInstance();
                        }

                        // if the licence expiry event to be listened to, clear the memory of previously generated
                        // expiry varieties of licence expiry events
                        checkAndClearLicenseExpiryNotifications(anEventType);

                        // add the event type to keep track of statistics of the listened products at the client SDK end
                        interestedEventTypeSet.Add(anEventType);
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Registers a map of the event-listeners map for associating (different) listeners with (same/different)
        /// event types
        /// </summary>
        public void registerEventListeners(Dictionary<EventType, List<AutopassEventListener>> eventListenerRegMap)
        {
            if (eventListenerRegMap != null && eventListenerRegMap.Count > 0)
            {
                var eventTypeList = eventListenerRegMap.Keys.ToList();
                var beingUsedEventTypeFound = checkForEventType(eventTypeList, EventType.FEATURE_CAPACITY_CHANGED);
                if (beingUsedEventTypeFound)
                {
                    var errorMessage = MESSAGES.getFormattedMessage("exception.registration.bad.event.type.specified", EventType.FEATURE_CAPACITY_CHANGED.ToString());
                    LOG.error("AutopassEventManager.registerEventListeners(...)", errorMessage);
                    throw new AutopassNException(11000, errorMessage);
                }

                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var entry in eventListenerRegMap)
                    {
                        var anEventType = entry.Key;

                        // This runs even when the entry's list is null or empty. A feature event
                        // type then still pulls in the internal listener but is not added to the
                        // interested set.
                        registerIfFeatureEvent(anEventType);

                        var listenerList = entry.Value;                      
                        if (listenerList != null && 0 < listenerList.Count)
                        {
                            HashSet<AutopassEventListener> listenerSet = null;
                            eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);
                            if (listenerSet == null)
                            {
                                listenerSet = new HashSet<AutopassEventListener>();
                                eventTypeListenerMap.Add(anEventType, listenerSet);
                            }
                            foreach (var aListener in listenerList)
                            {
                                listenerSet.Add(aListener);
                            }

                            if (theEventQueueManager == null)
                            {
                                theEventQueueManager = EventQueueManager.getInstance();
                            }

                            // if the licence expiry event to be listened to, clear the memory of previously generated
                            // expiry varieties of licence expiry events
                            checkAndClearLicenseExpiryNotifications(anEventType);

                            // add the event type to keep track of statistics of the listened products at the client SDK end
                            interestedEventTypeSet.Add(anEventType);
                        }
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }
        
        /// <summary>
        /// Unregisters an AutopassEvent listener so that it no longer receives notifications of 
        /// AutopassEvents.
        /// </summary>
        /// <param name="aListener">The listener to unregister.</param>
        /// <param name="eventTypeList">The event types for which this listener is to type no 
        /// longer being notified.</param>
        public void unregisterEventListeners(AutopassEventListener aListener, List<EventType> eventTypeList)
        {
            if (aListener != null && eventTypeList != null && eventTypeList.Count > 0)
            {
                var beingUsedEventTypeFound = checkForEventType(eventTypeList, EventType.FEATURE_CAPACITY_CHANGED);
                if (beingUsedEventTypeFound)
                {
                    var errorMessage = MESSAGES.getFormattedMessage("exception.registration.bad.event.type.specified", EventType.FEATURE_CAPACITY_CHANGED.ToString());
                    LOG.error("unregisterEventListeners(...)", errorMessage);
                    throw new AutopassNException(11000, errorMessage);
                }

                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var anEventType in eventTypeList)
                    {
                        HashSet<AutopassEventListener> listenerSet = null;
                        eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);

                        if (listenerSet != null)
                        {
                            listenerSet.Remove(aListener);

                            // this empty check in below is to move in to the Feature Event specific internal handling part, only when
                            // the last externally-subscribed listener to a category of Feature Events listener is being unregistered

                            if (listenerSet.Count == 0)
                            {
                                interestedEventTypeSet.Remove(anEventType);
                                
                                // Internal teardown runs only when no feature event type and no
                                // capacity listener remains.
                                if (checkForFeatureEvent(anEventType))
                                {
                                    unregisterFurtherForFeatureEvent();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Unregisters a list of AutopassEvent listeners so that they no longer receive notification of 
        /// AutopassEvents.
        /// </summary>
        /// <param name="listenerList">The list of listeners for the same event types to no longer receive
        /// notification.</param>
        /// <param name="eventTypeList">The event types for which all this list of listeners are no longer
        /// receiving notifications</param>
        public void unregisterEventListeners(List<AutopassEventListener> listenerList, List<EventType> eventTypeList)
        {
            if (listenerList != null && listenerList.Count > 0 && eventTypeList != null && eventTypeList.Count > 0)
            {
                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var anEventType in eventTypeList)
                    {
                        HashSet<AutopassEventListener> listenerSet = null;
                        eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);
                        if (listenerSet != null)
                        {
                            foreach (var aListener in listenerList)
                            {
                                listenerSet.Remove(aListener);
                            }

                            // this empty check in below is to move in to the Feature Event specific internal handling part, only when
                            // the last externally-subscribed listener to a category of Feature Events listener is being unregistered

                            if (listenerSet.Count == 0)
                            {
                                interestedEventTypeSet.Remove(anEventType);

                                if (checkForFeatureEvent(anEventType))
                                {
                                    unregisterFurtherForFeatureEvent();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Unregister the map of event-listeners, for bulk cleanup of event-listener combinations
        /// </summary>
        public void unregisterEventListeners(Dictionary<EventType, List<AutopassEventListener>> eventListenerUnregMap)
        {     
            if (eventListenerUnregMap != null && eventListenerUnregMap.Count > 0)
            {
                try
                {
                    eventTypeListenerLock.EnterWriteLock();

                    foreach (var entry in eventListenerUnregMap)
                    {
                        var anEventType = entry.Key;

                        var listenerList = entry.Value;
                        // Entries with a null or empty list are skipped entirely.
                        if (listenerList != null && 0 < listenerList.Count)
                        {
                            HashSet<AutopassEventListener> listenerSet = null;
                            eventTypeListenerMap.TryGetValue(anEventType, out listenerSet);
                            if (listenerSet != null)
                            {
                                foreach (var aListener in listenerList)
                                {
                                    listenerSet.Remove(aListener);
                                }

                                // this empty check in below is to move in to the Feature Event specific internal handling part, only when
                                // the last externally-subscribed listener to a category of Feature Events listener is being unregistered

                                if (listenerSet.Count == 0)
                                {
                                    interestedEventTypeSet.Remove(anEventType);

                                    if (checkForFeatureEvent(anEventType))
                                    {
                                        unregisterFurtherForFeatureEvent();
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    eventTypeListenerLock.ExitWriteLock();
                }
            }
        }
        #endregion

        #region Other Public Methods

        /// <summary>
        /// Gets the current list of listeners for an AutopassEvent.
        /// </summary>
        /// <param name="anEventType">The type of event the listeners are registered for.</param>
        /// <returns>The list of listeners currently registered for the AutopassEvent eventType 
        /// specified.</returns>
        public HashSet<AutopassEventListener> getListeners(EventType anEventType)
        {
            if (eventTypeListenerMap.ContainsKey(anEventType))
            {
                return eventTypeListenerMap[anEventType];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Places the event in the EventQueueManager queue.
        /// </summary>
        /// <param name="anAutopassEvent">The AutopassEvent being placed on the queue for notifying the 
        /// AutopassEvent listeners.</param>
        public void queueEvent(AutopassEvent anAutopassEvent)
        {
            if (theEventQueueManager != null)
            {
                theEventQueueManager.queueEvent(anAutopassEvent);
            }
        }

        /// <summary>
        /// Returns true if an event of the type specified has been registered for listening, otherwise
        /// it returns false.
        /// </summary>
        /// <param name="anEventType">EventType to check for.</param>
        /// <returns>True if the EventType has been registered.</returns>
        public bool isListeningTo(EventType anEventType)
        {
            var result = false;

            try
            {
                eventTypeListenerLock.EnterReadLock();
                result = interestedEventTypeSet.Contains(anEventType);
            }
            finally
            {
                eventTypeListenerLock.ExitReadLock();
            }
            return result;
        }

        /// <summary>
        /// True if any external feature event type is in the interested set. Safe to call under the
        /// write lock because of recursion support.
        /// </summary>
        private bool isListentingToFeatureEvent()
        {
            var result = false;
            try
            {
                eventTypeListenerLock.EnterReadLock();
                foreach (var anEventType in featureEventType)
                {
                    if (interestedEventTypeSet.Contains(anEventType))
                    {
                        result = true;
                        break;
                    }
                }
            }
            finally
            {
                eventTypeListenerLock.ExitReadLock();
            }
            return result;
        }

        /// <summary>
        /// Gets read lock on event type listeners map.
        /// </summary>
        public void eventTypeListenerReadLock()
        {
            eventTypeListenerLock.EnterReadLock();
        }

        /// <summary>
        /// Releases read lock on event type listeners map.
        /// </summary>
        public void eventTypeListenerReadUnlock()
        {
            eventTypeListenerLock.ExitReadLock();
        }

        public string getProductCode()
        {
            return productCode;
        }

        public string getProductContext()
        {
            return productDefinitionPath;
        }

        public string getProductVersion()
        {
            return productVersion;
        }

        public string getProductDescription()
        {
            return productDescription;
        }

        /// <summary>
        /// Gets read lock on Feature Capacity Change event type listeners map.
        /// </summary>
        public void featureCapacityChangeListenerReadLock()
        {
            featureCapacityChangeListenerLock.EnterReadLock();
        }

        /// <summary>
        /// Releases read lock on Feature Capacity Change  event type listeners map.
        /// </summary>
        public void featureCapacityChangeListenerReadUnlock()
        {
            featureCapacityChangeListenerLock.ExitReadLock();
        }

        /// <summary>
        /// Gets the list of Internet addresses with which the Host associated with this event-manager
        /// is bound.
        /// </summary>
        /// <returns>List of Internet addresses.</returns>
        public List<IPAddress> getFilteredHostInetAddresses()
        {
            return inetAddressList;
        }

        #endregion

        #region Private Supporting Methods

        /// <summary>
        /// Returns whether the type is a feature event. Errors from the internal registration are
        /// swallowed.
        /// </summary>
        private bool registerIfFeatureEvent(EventType argEventType)
        {
            var registeredAsFeatureEvent = checkForFeatureEvent(argEventType);
            if (registeredAsFeatureEvent)
            {
                try
                {
                    registerEventListeners(getAutopassFeatureEventListener(), featureAffectingCommonEventTypeList);
                }
                catch (AutopassNException)
                {
                    // The AutopassNException should not be propagated outside.
                }
            }
            return registeredAsFeatureEvent;
        }

        private bool checkForFeatureEvent(EventType argEventType)
        {
            var registeredAsFeatureEvent = featureEventType.Contains(argEventType);
            return registeredAsFeatureEvent;
        }

        private bool unregisterFurtherForFeatureEvent()
        {
            // Both conditions must hold: no external feature event interest and no capacity
            // listener. Otherwise the common types remain registered.
            var unregisteredFeatureEvent = !isListentingToFeatureEvent() && featureCapacityChangeListenerMap.Count == 0;
            if (unregisteredFeatureEvent)
            {
                try
                {
                    unregisterEventListeners(anAutopassFeatureEventListener, featureAffectingCommonEventTypeList);

                    // nullify the reference so as to enable its recreation when the need arises
                    anAutopassFeatureEventListener = null;
                }
                catch (AutopassNException)
                {
                    // The AutopassNException should not be propagated outside.
                }
            }
            return unregisteredFeatureEvent;
        }

        private bool checkForEventType(List<EventType> argEventTypeList, EventType argEventType)
        {
            var eventTypeFound = false;
            if (argEventTypeList != null && (argEventTypeList.Count != 0))
            {
                foreach (var anEventType in argEventTypeList)
                {
                    if (anEventType.Equals(argEventType))
                    {
                        eventTypeFound = true;
                        break;
                    }
                }
            }
            return eventTypeFound;
        }
        #endregion
        
        #region Internal Use/Test Methods

        /// <summary>
        /// Used internally because of the initiated registration requirement (for Feature provoked event listening)
        /// </summary>
        private AutopassEventListener getAutopassFeatureEventListener()
        {
            if (anAutopassFeatureEventListener == null) {
                anAutopassFeatureEventListener = new AutopassFeatureEventListener(this, productDefinition,productDefinitionPath, theAutopassGroup);
            }

            return anAutopassFeatureEventListener;
        }

        /// <summary>
        /// Internal use method for managing client-end getting-cleared memory of notified expiry varieties.
        /// </summary>
        private void checkAndClearLicenseExpiryNotifications(EventType argEventType)
        {
            switch (argEventType)
            {
                case EventType.LICENSE_ABOUT_TO_EXPIRE:
                    theEventQueueManager.clearNotifiedPreExpiryLicenseSet();
                    break;
                case EventType.LICENSE_EXPIRY:
                    theEventQueueManager.clearNotifiedExpiredLicenseSet();
                    break;
                case EventType.LICENSE_JUST_EXPIRED:
                    theEventQueueManager.clearNotifiedPostExpiryLicenseSet();
                    break;
                default:
                    // No-Op
                    break;
            }
        }

        /// <summary>
        /// Exposes the live map. Readers should hold featureCapacityChangeListenerReadLock.
        /// </summary>
        public Dictionary<Feature, HashSet<FeatureChangePercentListener>> FeatureCapacityChangeListenerMap
        {
            get
            {
                return featureCapacityChangeListenerMap;
            }
        }

        
        #endregion

        /// <summary>
        /// Forces a halt of the currently ongoing (Feature Event) subscriptions by stopping the listener task.
        /// </summary>
        public void stopAutopassFeatureEventListenerTask()
        {
            if (anAutopassFeatureEventListener != null)
            {
                anAutopassFeatureEventListener.stopListenerTask();
            }
        }
    }
}
