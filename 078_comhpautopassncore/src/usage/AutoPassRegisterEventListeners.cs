/*
 * Receives engine events through the AutopassEventListener callback and records each one through a
 * persistence object handed in at construction. notifyAutopassEvent reads the event's type, casts
 * the event to the subclass that type implies, and calls the persist method for that family:
 * license, floating and commuter, consumable, custom, feature activation, feature expiry, capacity
 * change or insufficient capacity. The persistence object sits in a static field, so the
 * constructor must run before any notification, and every instance writes through whichever object
 * was passed to the most recent constructor. Event types with no case are dropped without error.
 */
using com.hp.autopassn.core.events;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// Implements only the listener callback and keeps no per-event state, so each notification is
    /// handled independently of earlier ones.
    /// </summary>
    public class AutoPassRegisterEventListeners : AutopassEventListener
    {
       
        /// <summary>
        /// Static, so it is shared by all instances; it stays null until a constructor runs, and a
        /// notification before that throws a NullReferenceException at the first persist call.
        /// </summary>
        private static AutoPassUsagePersistence api = null;

        /// <summary>
        /// Parameterized constructor.
        /// Constructor for AutoPassRegisterEventListeners class.
        /// </summary>
        /// <param name="autoPassUsagePersistenceLocal">autoPassUsagePersistenceLocal</param>
        /// 
        public AutoPassRegisterEventListeners(AutoPassUsagePersistence autoPassUsagePersistenceLocal)
        {
            // Overwrites the shared static field, so an instance built earlier also persists
            // through this object from now on. Null is not checked here; it surfaces only when an
            // event arrives.
            api = autoPassUsagePersistenceLocal;
        }

        #region AutopassEventListener Members
        /// <summary>
        /// Function to notifyAutopassEvent.
        /// </summary>
        /// <param name="argAnAutopassEvent">argAnAutopassEvent</param>
        public void notifyAutopassEvent(AutopassEvent argAnAutopassEvent)
        {
            // Only one of these locals is assigned on any call, by the case that matches; the rest
            // stay null and unused.
            ConsumableEvent aConsumableEvent = null;
            CustomEvent aCustomEvent = null;
            LicenseEvent aLicenseEvent = null;
            FloatingEvent aFloatingEvent = null;
            FeatureActivationEvent aFeatureActivationEvent = null;
            FeatureExpiryEvent aFeatureExpiryEvent = null;
            FeatureCapacityChangedEvent aFeatureCapacityChangedEvent = null;
            InsufficientCapacityEvent aInsufficientCapacityEvent = null;



            // A null event throws a NullReferenceException here. There is no default branch, so a
            // type not listed below, such as USAGE_EVENT or OVERAGE_EVENT, which
            // UsagePersistenceListener does handle, returns without persisting anything.
            switch (argAnAutopassEvent.getEventType())
            {
                
                // Each case casts to the subclass its type implies; if the event object is of
                // another class, the cast throws InvalidCastException and nothing is persisted.
                // The five license types all go to persistLicenseEvent, and this method passes
                // nothing to tell them apart beyond the event object itself.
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
                   
                // Floating checkout, checkin, renew and revoke share persistFloatingEvent with the
                // commuter and remote commuter cases below, so all ten of these types must arrive
                // as FloatingEvent instances.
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

                // Commuter events are cast to FloatingEvent as well, not to a commuter-specific
                // class; an event raised with a commuter type but a different class fails the
                // cast.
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

                // REMOTE_COMMUTER_LICENSE_ADDED is routed to the floating path, not to
                // persistLicenseEvent, so its event must be a FloatingEvent.
                case EventType.REMOTE_COMMUTER_LICENSE_ADDED:
                    aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                    api.persistFloatingEvent(aFloatingEvent);
                    break;

                case EventType.REMOTE_COMMUTER_CHECKIN:
                    aFloatingEvent = (FloatingEvent)argAnAutopassEvent;
                    api.persistFloatingEvent(aFloatingEvent);
                    break;

                // From here to TRACKER_RELEASE, twelve types (plain consumable, VUD, VUH and
                // tracker) all cast to ConsumableEvent and go to persistConsumableEvent.
                case EventType.CONSUMABLE_CONSUMPTION:
                    aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                    api.persistConsumableEvent(aConsumableEvent);
                    break;
                    
                case EventType.CONSUMABLE_RELEASE:
                    aConsumableEvent = (ConsumableEvent)argAnAutopassEvent;
                    api.persistConsumableEvent(aConsumableEvent);
                    break;

                // VUD consumption, release, cycle end and peak consumption differ only in event
                // type; this listener treats them identically.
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

                // The VUH group mirrors the VUD group case for case.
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
                    
                // CUSTOM is the only type routed to persistCustomEvent.
                case EventType.CUSTOM:
                    aCustomEvent = (CustomEvent)argAnAutopassEvent;
                    api.persistCustomEvent(aCustomEvent);
                    break;

                // Explicit and implicit activation share one persist method, as do the two expiry
                // types that follow.
                case EventType.EXPLICIT_FEATURE_ACTIVATION:
                    aFeatureActivationEvent = (FeatureActivationEvent)argAnAutopassEvent;
                    api.persistFeatureActivationEvent(aFeatureActivationEvent);
                    break;

                case EventType.IMPLICIT_FEATURE_ACTIVATION:
                    aFeatureActivationEvent = (FeatureActivationEvent)argAnAutopassEvent;
                    api.persistFeatureActivationEvent(aFeatureActivationEvent);
                    break;

                case EventType.IMPLICIT_FEATURE_EXPIRY:
                    aFeatureExpiryEvent = (FeatureExpiryEvent)argAnAutopassEvent;
                    api.persistFeatureExpiryEvent(aFeatureExpiryEvent);
                    break;

                case EventType.EXPLICIT_FEATURE_EXPIRY:
                    aFeatureExpiryEvent = (FeatureExpiryEvent)argAnAutopassEvent;
                    api.persistFeatureExpiryEvent(aFeatureExpiryEvent);
                    break;

                // Capacity changes and insufficient capacity each have their own subclass and
                // persist method.
                case EventType.FEATURE_CAPACITY_CHANGED:
                    aFeatureCapacityChangedEvent = (FeatureCapacityChangedEvent)argAnAutopassEvent;
                    api.persistFeatureCapacityChangedEvent(aFeatureCapacityChangedEvent);
                    break;

                // Last handled type; the method returns nothing, so a caller learns of a failed
                // cast or persist call only through the exception.
                case EventType.INSUFFICIENT_CAPACITY:
                    aInsufficientCapacityEvent = (InsufficientCapacityEvent)argAnAutopassEvent;
                    api.persistInsufficientCapacityEvent(aInsufficientCapacityEvent);
                    break;
                    
                   
            }
        }
        #endregion

    }
}
