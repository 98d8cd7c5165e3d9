using com.hp.autopassn.common.message;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using System;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the event which is fired when a license expires.
    /// This event is fired either when the license is expired.
    /// </summary>

    public class FeatureExpiryEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Kept alongside the id and version passed to the base class so that handlers receive the
        /// full Feature object.
        /// </summary>
        private Feature expiredFeature;

        /// <summary>
        /// Creates an instance of <code>FeatureExpiryEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description.</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argFeature">The Feature instance .</param>
        /// <param name="argFeatureType">Type of the Feature Id.</param>
        /// <param name="argLock">The Lock information.</param>
        public FeatureExpiryEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            FEATURE_TYPE argFeatureType, Feature argFeature, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {
            // The feature is stored as given, without checking that it matches argFeatureId and
            // argFeatureVersion.
            this.expiredFeature = argFeature;
        }

        /// <summary>
        /// Returns the Expired Feature instance
        /// </summary>
        public Feature getExpiredFeature()
        {
            return this.expiredFeature;
        }

        /// <summary>
        /// Creates an instance of <code>FeatureExpiryEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description.</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argFeatureType">Type of the Feature Id.</param>
        /// <param name="argLock">The Lock information.</param>
        /// <param name="argFeature">The Expired Feature instance </param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public FeatureExpiryEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            FEATURE_TYPE argFeatureType, Feature argFeature, Lock argLock, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // This overload differs only by taking an explicit event id and time, which are
            // forwarded to the base class.
            this.expiredFeature = argFeature;
        }
    }
}
