/*
 * Holds the data of a custom autopass event, whose type is CUSTOM whichever of the three
 * constructors is used. Two constructors tie the event to a feature, and one of these also takes a
 * fixed event id and timestamp. The remaining constructor ties the event to a named custom metric
 * and passes feature id 0, a null feature version and FEATURE_TYPE.NONE to the base class.
 * Accessors return the stored values unchanged.
 */
using System.Collections.Generic;
using com.hp.autopassn.core.license;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.core.events
{
    public class CustomEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Stays null after the feature-based constructors unless it is set through
        /// CustomMetricName.
        /// </summary>
        private string customMetricName = null;
        private string customerID;
        private string userID;
        private string customEventType;
        private string module;
        private string activity;
        /// <summary>
        /// Kept as the caller's dictionary reference, and getCustomAttributeMap returns that same
        /// object, so changes made by either side are shared.
        /// </summary>
        private Dictionary<string, string> customAttributeMap;
        private long userCapacity;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        public CustomEvent(string argAutopassGroup, string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Lock argLock, string argCustomerID, string argUserID, string argCustomEventType,
            string argModule, string argActivity, Dictionary<string, string> argCustomAttributeMap, long userCapacity)
            : base(EventType.CUSTOM, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {
            customerID = argCustomerID;
            userID = argUserID;
            customEventType = argCustomEventType;
            module = argModule;
            activity = argActivity;
            customAttributeMap = argCustomAttributeMap;
            // The this qualifier is needed because the parameter has the same name as the field.
            this.userCapacity = userCapacity;
        }

        public CustomEvent(string argAutopassGroup, string argProductCode, string argProductVersion,
            string argProductDescription, string argCustomMetricName, Lock argLock, string argCustomerID,
            string argUserID, string argCustomEventType, string argModule, string argActivity,
            Dictionary<string, string> argCustomAttributeMap, long userCapacity)
            : base(EventType.CUSTOM, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, 0,
                null, FEATURE_TYPE.NONE, argLock)
        {
            customMetricName = argCustomMetricName;
            customerID = argCustomerID;
            userID = argUserID;
            customEventType = argCustomEventType;
            module = argModule;
            activity = argActivity;
            customAttributeMap = argCustomAttributeMap;
            this.userCapacity = userCapacity;
        }

        public CustomEvent(string argAutopassGroup, string argProductCode, string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Lock argLock, string argCustomerID, string argUserID, string argCustomEventType,
            string argModule, string argActivity, Dictionary<string, string> argCustomAttributeMap, long userCapacity, string argEventId, long argEventTimeMillis)
            : base(EventType.CUSTOM, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            customerID = argCustomerID;
            userID = argUserID;
            customEventType = argCustomEventType;
            module = argModule;
            activity = argActivity;
            customAttributeMap = argCustomAttributeMap;
            this.userCapacity = userCapacity;
        }

        public string CustomMetricName
        {
            // Settable after construction, so a feature-based event can also carry a metric name.
            set { customMetricName = value; }
            get { return customMetricName; }
        }

        public string getCustomerID()
        {
            return customerID;
        }

        public string getUserID()
        {
            return userID;
        }

        public string getCustomEventType()
        {
            return customEventType;
        }

        public string getModule()
        {
            return module;
        }

        public string getActivity()
        {
            return activity;
        }

        public Dictionary<string, string> getCustomAttributeMap()
        {
            return customAttributeMap;
        }

        public long getUserCapacity()
        {
            return userCapacity;
        }
    }
}
