using com.hp.autopassn.core.license;
using System;


namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This event should be fired when license for a floating feature is needed.
    /// </summary>
    public class FloatingEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// May be null when the caller passes no license. The getter returns it unchanged.
        /// </summary>
        private License floatingLicense;

        /// <summary>
        /// Creates an instance of <code>FloatingLicenseEvent</code>.
        /// </summary>
        /// <param name="argEventType">The type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The product description.</param>
        /// <param name="argLicense">The floating license being fetched.</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argFeatureType">The FEATURE_TYPE value.</param>
        /// <param name="argLock">The Lock object.</param>
        public FloatingEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, License argLicense, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {
            // The license reference is kept as given and is not copied.
            this.floatingLicense = argLicense;
        }

        /// <summary>
        /// Creates an instance of <code>FloatingLicenseEvent</code>.
        /// </summary>
        /// <param name="argEventType">The type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The product description.</param>
        /// <param name="argLicense">The floating license being fetched.</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argFeatureType">The FEATURE_TYPE of the feature</param>
        /// <param name="argLock">The Lock object.</param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public FloatingEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, License argLicense, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, Lock argLock, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // This is the same as the other constructor except that the event id and time are
            // supplied by the caller.
            this.floatingLicense = argLicense;
        }

        /// <summary>
        /// Returns the License object fetched for the Floating feature.
        /// </summary>
        /// <returns>License object.</returns>
        public License getFloatingLicenseDetails()
        {
            // Returns the same reference that was passed in, so changes made by handlers are
            // visible to other holders.
            return floatingLicense;
        }
    }
}
