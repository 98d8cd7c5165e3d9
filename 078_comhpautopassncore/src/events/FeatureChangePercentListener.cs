using System;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class contains the listener of FeatureCapacityChangeEvent and percentChange to be considered for firing an event.
    /// </summary>
    public class FeatureChangePercentListener
    {
        /// <summary>
        /// Holds the listener to notify together with the percent threshold that applies to it.
        /// </summary>
        private AutopassEventListener featureCapacityChangeEventListener;
        private static int HASH_MULTIPLIER = 31;
        private int percentChange;
        private int hashCode;
        /// <summary>
        /// Creates an instance of <code>FeatureChangePercentListener</code>
        /// </summary>
        /// <param name="argAutopassEventListerner">AutopassEventListener instance to be registered for FeatureCapacityChangeEvent</param>
        /// <param name="argPercentChange">The percent change of feature capacity when this event must be fired.</param>
        public FeatureChangePercentListener(AutopassEventListener argAutopassEventListerner, int argPercentChange)
        {
            featureCapacityChangeEventListener = argAutopassEventListerner;
            percentChange = argPercentChange;
            // A null listener throws here. The hash is fixed at construction, so the listener's
            // own hash must not change while this object sits in a hashed collection.
            hashCode = HASH_MULTIPLIER * argAutopassEventListerner.GetHashCode() + argPercentChange;
        }
        /// <summary>
        /// Returns the featureCapacityChange EventListener
        /// </summary>
        /// <returns>the featureCapacityChange EventListener</returns>
        public AutopassEventListener getFeatureCapacityChangeEventListener()
        {
            return featureCapacityChangeEventListener;
        }
        /// <summary>
        /// Returns the Percentage Change
        /// </summary>
        /// <returns> The percentageChange</returns>
        public int getPercentChange()
        {
            return percentChange;
        }
        /// <summary>
        /// Generates the hashcode.
        /// </summary>
        /// <returns> The hashCode</returns>
        public override int GetHashCode()
        {
            return hashCode;
        }
        /// <summary>
        /// Compares the given object with the instance.
        /// </summary>
        /// <param name="argFeatureListenerChangePercent">The object to be compared with the FeatureChangePercentListener</param>
        /// <returns> true if the objects are same, false otherwise</returns>
        public override bool Equals(Object argFeatureListenerChangePercent)
        {
            if(this == argFeatureListenerChangePercent) return true;
            if(argFeatureListenerChangePercent == null || GetType() != argFeatureListenerChangePercent.GetType()) return false;
            FeatureChangePercentListener anObj = (FeatureChangePercentListener)argFeatureListenerChangePercent;
            // Two entries match only when both the listener and the percent are equal. The same
            // listener may therefore be registered once for each distinct percent.
            return featureCapacityChangeEventListener.Equals(anObj.featureCapacityChangeEventListener) && percentChange.Equals(anObj.percentChange);
        }
    }
}
