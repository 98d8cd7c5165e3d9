using com.hp.autopassn.core.license;
using System;
using System.Collections.Generic;


namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the event which is fired when license on a feature expires or deleted. 
    /// </summary>
    public class LicenseEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// A list which contains the list of associated licenses of a feature.
        /// </summary>
        private List<License> associatedLicenseList = null;
        /// <summary>
        /// Both of these stay at null and 0 unless the settable properties below are assigned after
        /// construction.
        /// </summary>
        private string featureDescription = null;
        private int licenseModel = 0;
        /// <summary>
        /// Creates an instance of <code>LicenseEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="licenseList">List of associated licenses of a feature.</param>
        /// <param name="argLock">The Lock information</param>
        public LicenseEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            List<License> licenseList, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, argLock)
        {
            // The feature type is always EXPLICIT_FEATURE for this event, whatever feature the
            // licenses belong to.
            this.associatedLicenseList = licenseList;
        }

        /// <summary>
        /// Creates an instance of <code>LicenseEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event</param>
        /// <param name="argAutopassGroup">The autopass group name.</param>
        /// <param name="argProductCode">The product code.</param>
        /// <param name="argProductVersion">The product version.</param>
        /// <param name="argProductDescription">The Product Description</param>
        /// <param name="argFeatureId">The Feature Id.</param>
        /// <param name="argFeatureVersion">The Feature Version.</param>
        /// <param name="licenseList">List of associated licenses of a feature.</param>
        /// <param name="argLock">The Lock information</param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public LicenseEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            List<License> licenseList, Lock argLock, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, argLock, argEventId, argEventTimeMillis)
        {
            // The list is stored by reference and returned as-is by getAssociatedLicenses.
            this.associatedLicenseList = licenseList;
        }

        /// <summary>
        /// Returns all associated licenses
        /// </summary>
        /// <returns> the associated licenses</returns>
        public List<License> getAssociatedLicenses()
        {
            return associatedLicenseList;
        }

        /// <summary>
        /// Not set by any constructor. It remains null until assigned.
        /// </summary>
        public String FeatureDescription
        {
            get { return featureDescription; }
            set { featureDescription = value; }
        }

        /// <summary>
        /// Not set by any constructor. It remains 0 until assigned.
        /// </summary>
        public int LicenseModel
        {
            get { return licenseModel; }
            set { licenseModel = value; }
        }


    }
}
