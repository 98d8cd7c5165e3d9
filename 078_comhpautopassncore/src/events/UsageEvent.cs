using com.hp.autopassn.common.message;
using System;
using System.Linq;
using com.hp.autopassn.core.license;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using System.Reflection;
namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the event which is fired when usage is consumed from the license.
    /// </summary>
    public class UsageEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Retrieves the current package for resource bundle.
        /// </summary>
        private static readonly Assembly PACKAGE = typeof(UsageEvent).Assembly;
        /// <summary>
        /// Shared by all usage events.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private long usedCapacity;
        private long availableCapacity;
        private long requestedCapacity;
        private long overageAllowedCapacity;
        private string licenseKey;

        /// <summary>
        /// Creates an instance of <code>UsageEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event is USAGE_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="argFeatureId">Feature Id.</param>
        /// <param name="argFeatureVersion">Version of the Feature.</param>
        /// <param name="argUsedCapacity">The used capacity from the license.</param>
        /// <param name="argAvailableCapacity">The available capacity from the license.</param>
        /// <param name="argRequestedCapacity">The requested capacity from the license.</param>
        /// <param name="argOverageAllowedCapacity">The allowed overage capacity.</param>
        /// <param name="argFeatureType">The type of the feature</param>
        /// <param name="argLock">The Lock information.</param>
        /// <param name="argLicenseSignature">The license key of the license which is an identifier</param>
        public UsageEvent(com.hp.autopassn.core.events.EventType argEventType, string argAutopassGroup,
            string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, long argUsedCapacity, long argAvailableCapacity,
            long argRequestedCapacity, long argOverageAllowedCapacity, Lock argLock, string argLicenseSignature)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription,
            argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {
            // Values are assigned as given. Nothing checks that usedCapacity fits within
            // availableCapacity plus overageAllowedCapacity.
            usedCapacity = argUsedCapacity;
            requestedCapacity = argRequestedCapacity;
            availableCapacity = argAvailableCapacity;
            overageAllowedCapacity = argOverageAllowedCapacity;
            // The signature identifies which license the usage was taken from.
            licenseKey = argLicenseSignature;
        }
        /// <summary>
        /// Creates an instance of <code>UsageEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event is USAGE_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="argFeatureId">Feature Id.</param>
        /// <param name="argFeatureVersion">Version of the Feature.</param>
        /// <param name="argUsedCapacity">The used capacity from the license.</param>
        /// <param name="argAvailableCapacity">The available capacity from the license.</param>
        /// <param name="argRequestedCapacity">The requested capacity from the license.</param>
        /// <param name="argOverageAllowedCapacity">The allowed overage capacity.</param>
        /// <param name="argFeatureType">The type of the feature</param>
        /// <param name="argLock">The Lock information.</param>
        /// <param name="argLicenseSignature">The license key of the license which is an identifier</param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public UsageEvent(com.hp.autopassn.core.events.EventType argEventType, string argAutopassGroup,
            string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId,
            string argFeatureVersion, FEATURE_TYPE argFeatureType, long argUsedCapacity, long argAvailableCapacity,
            long argRequestedCapacity, long argOverageAllowedCapacity, Lock argLock, string argLicenseSignature, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription,
            argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // This matches the other constructor, except that the event id and time are supplied
            // instead of generated by the base.
            usedCapacity = argUsedCapacity;
            requestedCapacity = argRequestedCapacity;
            availableCapacity = argAvailableCapacity;
            overageAllowedCapacity = argOverageAllowedCapacity;
            licenseKey = argLicenseSignature;
        }

        /// <summary>
        /// These return the values captured when the event was built.
        /// </summary>
        public long getUsedCapacity() { return usedCapacity; }
        public long getAvailableCapacity() { return availableCapacity; }
        public long getRequestedCapacity() { return requestedCapacity; }
        public long getOverageAllowedCapacity() { return overageAllowedCapacity; }
        public string getLicenseKey() { return licenseKey; }
    }
}
