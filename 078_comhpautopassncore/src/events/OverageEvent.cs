using com.hp.autopassn.common.message;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using com.hp.autopassn.core.license;
using System;
using System.Reflection;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the event which is fired when there is overage.
    /// </summary>
    public class OverageEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Retrieves the current package for resource bundle.
        /// </summary>
        private static readonly Assembly PACKAGE = typeof(OverageEvent).Assembly;
        /// <summary>
        /// Shared source for formatted messages, loaded once per type.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private long overageCapacity;
        private long requestdCapacity;
        private long overageAllowedCapacity;
        /// <summary>
        /// Holds the license signature passed as argLicenseSignature. It is exposed as
        /// getLicenseKey.
        /// </summary>
        private string licenseKey;

        /// <summary>
        /// Creates an instance of <code>OverageEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event is OVERAGE</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argOverageCapacity">The overage capacity.</param>
        /// <param name="argRequestdCapacity">The capacity requested for the feature.</param>
        /// <param name="argOverageAllowedCapacity">The overageAllowedCapacity</param>
        /// <param name="argFeatureType">the type of the feature</param>
        /// <param name="argLock">the Lock information</param>
        /// <param name="argLicenseSignature">the license key</param>
        public OverageEvent(EventType argEventType, string argAutopassGroup,
           string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, long argOverageCapacity, long argRequestdCapacity,
           long argOverageAllowedCapacity, Lock argLock, string argLicenseSignature) : base(argEventType,argAutopassGroup,argProductCode,argProductVersion,argProductDescription,argFeatureId,
           argFeatureVersion, argFeatureType,argLock)
        {
            // The overage, requested and allowed figures are stored as given. No relation between
            // them is enforced here.
            overageCapacity = argOverageCapacity;
            requestdCapacity = argRequestdCapacity;
            overageAllowedCapacity = argOverageAllowedCapacity;
            licenseKey = argLicenseSignature;
        }

        /// <summary>
        /// Creates an instance of <code>OverageEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event is OVERAGE</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="argOverageCapacity">The overage capacity.</param>
        /// <param name="argRequestdCapacity">The capacity requested for the feature.</param>
        /// <param name="argOverageAllowedCapacity">The overageAllowedCapacity</param>
        /// <param name="argFeatureType">the type of the feature</param>
        /// <param name="argLock">the Lock information</param>
        /// <param name="argLicenseSignature">the license key</param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public OverageEvent(EventType argEventType, string argAutopassGroup,
           string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, long argOverageCapacity, long argRequestdCapacity,
           long argOverageAllowedCapacity, Lock argLock, string argLicenseSignature, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId,
           argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // This takes the same values as the other constructor, plus the event id and time that
            // are forwarded to the base.
            overageCapacity = argOverageCapacity;
            requestdCapacity = argRequestdCapacity;
            overageAllowedCapacity = argOverageAllowedCapacity;
            licenseKey = argLicenseSignature;
        }


        /// <summary>
        /// The three capacity getters return the values stored at construction unchanged.
        /// </summary>
        public long getOverageCapacity() { return overageCapacity; }

        public long getRequestdCapacity() { return requestdCapacity; }

        public long getOverageAllowedCapacity() { return overageAllowedCapacity; }

        /// <summary>
        /// May be null if no signature was supplied.
        /// </summary>
        public string getLicenseKey() { return licenseKey; }

    }
}
