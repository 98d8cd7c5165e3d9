using System;
using com.hp.autopassn.core.events;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// AutoPassUsagePersistence interface allow client to persist different type of event.It avoids giving EventType as parameter
    /// to persist as a way to avoid a runtime exception.
    /// </summary>
    public interface AutoPassUsagePersistence : AutopassEventRetrieval, AutoPassEventClean, IDisposable
    {

        /// <summary>
        /// Persists the license event to UsageService
        /// </summary>
        /// <param name="argLicenseEvent"></param>
        void persistLicenseEvent(LicenseEvent argLicenseEvent);

        /// <summary>
        /// Persists the Floating event to UsageService
        /// </summary>
        /// <param name="argFloatingEvent"></param>
        void persistFloatingEvent(FloatingEvent argFloatingEvent);

        /// <summary>
        /// Persists the Consumable event to UsaegeService
        /// </summary>
        /// <param name="argConsumableEvent"></param>
        void persistConsumableEvent(ConsumableEvent argConsumableEvent);

        /// <summary>
        /// Persists the FeatureActivation event to UsaegeService
        /// </summary>
        /// <param name="argFeatureActivationEvent"></param>
        void persistFeatureActivationEvent(FeatureActivationEvent argFeatureActivationEvent);

        /// <summary>
        /// Persists the FeatureExpiry event to UsaegeService
        /// </summary>
        /// <param name="argFeatureExpiryEvent"></param>
        void persistFeatureExpiryEvent(FeatureExpiryEvent argFeatureExpiryEvent);

        /// <summary>
        /// Persists the FeatureCapacityChanged event to UsaegeService
        /// </summary>
        /// <param name="argFeatureCapacityChangedEvent"></param>
        void persistFeatureCapacityChangedEvent(FeatureCapacityChangedEvent argFeatureCapacityChangedEvent);

        /// <summary>
        /// Persists the CustomEvent event to UsaegeService
        /// </summary>
        /// <param name="argCustomEvent"></param>
        void persistCustomEvent(CustomEvent argCustomEvent);

        /// <summary>
        /// Persists the InsufficientCapacity event to UsaegeService
        /// </summary>
        /// <param name="argInsufficientCapacityEvent"></param>
        void persistInsufficientCapacityEvent(InsufficientCapacityEvent argInsufficientCapacityEvent);

        /// <summary>
        /// Usage and overage events have dedicated methods like the others, so callers never pass
        /// an EventType and cannot mismatch it.
        /// </summary>
        void persistUsageEvent(UsageEvent argUsageEvent);
        void persistOverageEvent(OverageEvent argOverageEvent);
    }
}
