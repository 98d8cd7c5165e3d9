/*
 * Persists engine events under a lock, dispatching by event type to the persistence object given
 * at construction. notifyAutopassEvent locks the listener instance, reads the event type, casts
 * the event to the subclass that type implies and calls the matching persist method, including
 * persistUsageEvent and persistOverageEvent for USAGE_EVENT and OVERAGE_EVENT. The persistence
 * object is held in a static field set by the constructor, so the constructor must run first and
 * all instances share the last object passed in. Types with no case are ignored.
 */
using com.hp.autopassn.core.events;
using System.Data.SqlClient;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// Holds no state besides the shared persistence object; the lock in notifyAutopassEvent is the
    /// only coordination between concurrent notifications.
    /// </summary>
    public class UsagePersistenceListener: AutopassEventListener
    {
        /// <summary>
        /// Static, shared by every instance of this class and separate from the field of the same
        /// name in AutoPassRegisterEventListeners; null until a constructor runs.
        /// </summary>
        private static AutoPassUsagePersistence api = null;

        /// <summary>
        /// Parameterized constructor.
        /// Constructor for UsagePersistenceListener class.
        /// </summary>
        /// <param name="autoPassUsagePersistenceLocal">autoPassUsagePersistenceLocal</param>
        public UsagePersistenceListener(AutoPassUsagePersistence autoPassUsagePersistenceLocal)
        {
            // Replaces the shared object for all instances; a null argument is accepted and fails
            // only on the first notification.
            api = autoPassUsagePersistenceLocal;
        }

        #region AutopassEventListener Members
        /// <summary>
        /// Function to notifyAutopassEvent.
        /// </summary>
        /// <param name="argAnAutopassEvent">argAnAutopassEvent</param>
        public void notifyAutopassEvent(AutopassEvent argAnAutopassEvent)
        {
            // The lock object is this instance, so two notifications on one listener run one at a
            // time and never overlap their persist calls; calls through different instances take
            // different locks. An exception from a cast or persist call releases the lock as it
            // leaves the block.
            lock (this)
            {
                // Only the local that matches the event's type is assigned; the others stay null.
                ConsumableEvent aConsumableEvent = null;
                CustomEvent aCustomEvent = null;
                LicenseEvent aLicenseEvent = null;
                FloatingEvent aFloatingEvent = null;
                FeatureActivationEvent aFeatureActivationEvent = null;
                FeatureExpiryEvent aFeatureExpiryEvent = null;
                FeatureCapacityChangedEvent aFeatureCapacityChangedEvent = null;
                InsufficientCapacityEvent aInsufficientCapacityEvent = null;
                UsageEvent aUsageEvent = null;
                OverageEvent aOverageEvent = null;

                // A null event throws NullReferenceException here, inside the lock, which is then
                // released. There is no default branch, so an unlisted type returns without
                // persisting.
                switch (argAnAutopassEvent.getEventType())
                {
                    // License added, deleted, about to expire, just expired and expiry all cast to
                    // LicenseEvent and share persistLicenseEvent; an event of a mismatched class
                    // throws InvalidCastException.
                    case EventType.LICENSE_ADDED:
                        aLicenseEvent = (LicenseEvent)argAnAutopassEvent;
                        api.persistLicenseEvent(aLicenseEvent);
                        break;

                    case EventType.LICENSE_DELETED:
                        aLicenseEvent = (LicenseEvent)argAnAutopassEvent;
                        api.persistLicenseEvent(aLicenseEvent);
                        break;

                    case EventType.LICENSE_ABOUT_TO_EXPIRE:
                        aLicenseEvent = (LicenseEvent)argAnAutopassEvent;
                        api.persistLicenseEvent(aLicenseEvent);
                        break;

                    case EventType.LICENSE_JUST_EXPIRED:
                        aLicenseEvent = (LicenseEvent)argAnAutopassEvent;
                        api.persistLicenseEvent(aLicenseEvent);
                        break;

                    case EventType.LICENSE_EXPIRY:
                        aLicenseEvent = (LicenseEvent)argAnAutopassEvent;
                        api.persistLicenseEvent(aLicenseEvent);
                        break;

                    // Ten floating, commuter and remote commuter types,
                    // REMOTE_COMMUTER_LICENSE_ADDED among them, all need a FloatingEvent and go to
                    // persistFloatingEvent.
                    case EventType.FLOATING_CHECKOUT:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.FLOATING_CHECKIN:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.FLOATING_RENEW:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.FLOATING_REVOKE:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.COMMUTER_CHECKOUT:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.COMMUTER_CHECKIN:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.COMMUTER_RENEW:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.REMOTE_COMMUTER_CHECKOUT:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.REMOTE_COMMUTER_LICENSE_ADDED:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    case EventType.REMOTE_COMMUTER_CHECKIN:
                        aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                        api.persistFloatingEvent(aFloatingEvent);
                        break;

                    // Twelve consumable types, covering plain consumables, VUD, VUH and trackers,
                    // share the ConsumableEvent cast and persistConsumableEvent; cycle end and
                    // peak consumption are stored the same way as ordinary consumption.
                    case EventType.CONSUMABLE_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.CONSUMABLE_RELEASE:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUD_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUD_RELEASE:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUD_CYCLE_END:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUD_PEAK_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUH_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUH_RELEASE:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUH_CYCLE_END:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.VUH_PEAK_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break; 
                    
                    case EventType.TRACKER_CONSUMPTION:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    case EventType.TRACKER_RELEASE:
                        aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                        api.persistConsumableEvent(aConsumableEvent);
                        break;

                    // CUSTOM alone is routed to persistCustomEvent.
                    case EventType.CUSTOM:
                        aCustomEvent = (CustomEvent)argAnAutopassEvent;
                        api.persistCustomEvent(aCustomEvent);
                        break;

                    // Explicit and implicit activation both cast to FeatureActivationEvent and
                    // share one persist method.
                    case EventType.EXPLICIT_FEATURE_ACTIVATION:
                        aFeatureActivationEvent = (FeatureActivationEvent)argAnAutopassEvent;
                        api.persistFeatureActivationEvent(aFeatureActivationEvent);
                        break;

                    case EventType.IMPLICIT_FEATURE_ACTIVATION:
                        aFeatureActivationEvent = (FeatureActivationEvent)argAnAutopassEvent;
                        api.persistFeatureActivationEvent(aFeatureActivationEvent);
                        break;

                    // Implicit and explicit expiry share persistFeatureExpiryEvent; case order has
                    // no effect because every case ends with break.
                    case EventType.IMPLICIT_FEATURE_EXPIRY:
                        aFeatureExpiryEvent = (FeatureExpiryEvent)argAnAutopassEvent;
                        api.persistFeatureExpiryEvent(aFeatureExpiryEvent);
                        break;

                    case EventType.EXPLICIT_FEATURE_EXPIRY:
                        aFeatureExpiryEvent = (FeatureExpiryEvent)argAnAutopassEvent;
                        api.persistFeatureExpiryEvent(aFeatureExpiryEvent);
                        break;

                    // Capacity change and insufficient capacity each use their own subclass and
                    // persist method.
                    case EventType.FEATURE_CAPACITY_CHANGED:
                        aFeatureCapacityChangedEvent = (FeatureCapacityChangedEvent)argAnAutopassEvent;
                        api.persistFeatureCapacityChangedEvent(aFeatureCapacityChangedEvent);
                        break;

                    case EventType.INSUFFICIENT_CAPACITY:
                        aInsufficientCapacityEvent = (InsufficientCapacityEvent)argAnAutopassEvent;
                        api.persistInsufficientCapacityEvent(aInsufficientCapacityEvent);
                        break;

                    // USAGE_EVENT and OVERAGE_EVENT have cases here but not in
                    // AutoPassRegisterEventListeners, so only this listener stores these two
                    // types.
                    case EventType.USAGE_EVENT:
                        aUsageEvent = (UsageEvent)argAnAutopassEvent;
                        api.persistUsageEvent(aUsageEvent);
                        break;

                    // Overage events get their own subclass and persist method; this is the last
                    // case, after which the lock is released.
                    case EventType.OVERAGE_EVENT:
                        aOverageEvent = (OverageEvent)argAnAutopassEvent;
                        api.persistOverageEvent(aOverageEvent);
                        break;

                }
            }
        }
        #endregion
    }
}
