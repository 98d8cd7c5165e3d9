using com.hp.autopassn.ls.ws;
using com.hp.autopassn.util;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf;
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the event which is fired when there is insufficicent capacity to complete a usage transaction.
    /// </summary> 
    public class InsufficientCapacityEvent : AbstractAutopassEvent
    {
        /// <summary> 
        /// the capacity requested. 
        /// </summary> 
        private long requestedCapacity;
        /// <summary> 
        /// the capacity available. 
        /// </summary> 
        private long availableCapacity;
        /// <summary>
        ///A map.It contain the feature as a key and prority as its value
        /// </summary>
        private Dictionary<Feature, long> featuresPriorityMap;

        /// <summary>
        /// Creates an instance of <code>InsufficientCapacityEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event like INSUFFICIENT_CAPACITY_EVENT etc. </param>
        /// <param name="argAutopassGroup">The autopass group name</param>
        /// <param name="argProductCode">The product code</param>
        /// <param name="argProductVersion">The product version</param>
        /// <param name="argProductDescription">The product Description</param>
        /// <param name="argFeatureId">The Feature Id</param>
        /// <param name="argFeatureVersion">The Feature Version</param>
        /// <param name="argFeatureType">the type of the feature</param>
        /// <param name="argRequestedCapacity">the capacity requested for the feature. </param>
        /// <param name="argAvailableCapacity">the capacity availabe for the feature. </param>
        /// <param name="argFeaturesPriorityMap">featurePriority map</param>
        /// <param name="argLock">The Lock information</param>
        public InsufficientCapacityEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            FEATURE_TYPE argFeatureType, long argRequestedCapacity, long argAvailableCapacity,
            Dictionary<Feature, long> argFeaturesPriorityMap, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {
            // The requested and available capacities are stored without any check on which is
            // larger. Deciding whether there is a shortfall is left to the caller.
            this.requestedCapacity = argRequestedCapacity;
            this.availableCapacity = argAvailableCapacity;
            // The dictionary is kept by reference. Later changes by the caller or a handler show
            // through getFeaturesPriorityMap.
            this.featuresPriorityMap = argFeaturesPriorityMap;
        }

        /// <summary>
        /// Creates an instance of <code>InsufficientCapacityEvent</code>
        /// </summary>
        /// <param name="argEventType">Type of the event like INSUFFICIENT_CAPACITY_EVENT etc. </param>
        /// <param name="argAutopassGroup">The autopass group name</param>
        /// <param name="argProductCode">The product code</param>
        /// <param name="argProductVersion">The product version</param>
        /// <param name="argProductDescription">The product Description</param>
        /// <param name="argFeatureId">The Feature Id</param>
        /// <param name="argFeatureVersion">The Feature Version</param>
        /// <param name="argFeatureType">the type of the feature</param>
        /// <param name="argRequestedCapacity">the capacity requested for the feature. </param>
        /// <param name="argAvailableCapacity">the capacity availabe for the feature. </param>
        /// <param name="argFeaturesPriorityMap">featurePriority map</param>
        /// <param name="argLock">The Lock information</param>
        /// <param name="argEventId">Event Id</param>
        /// <param name="argEventTimeMillis">Event Time</param>
        public InsufficientCapacityEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, int argFeatureId, string argFeatureVersion,
            FEATURE_TYPE argFeatureType, long argRequestedCapacity, long argAvailableCapacity,
            Dictionary<Feature, long> argFeaturesPriorityMap, Lock argLock, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // This carries the same fields as the other constructor, plus the caller-supplied
            // event id and time sent to the base class.
            this.requestedCapacity = argRequestedCapacity;
            this.availableCapacity = argAvailableCapacity;
            this.featuresPriorityMap = argFeaturesPriorityMap;
        }
        /// <summary>
        /// Returns the Requested Capacity
        /// </summary>
        public long getRequestedCapacity()
        {
            return this.requestedCapacity;
        }
        /// <summary>
        /// Returns the available Capacity
        /// </summary>
        public long getAvailableCapacity()
        {
            return this.availableCapacity;
        }
        /// <summary>
        /// Returns the featurePriority map
        /// </summary>
        public Dictionary<Feature, long> getFeaturesPriorityMap()
        {
            // May be null when none was supplied. The getter hands back the live map, not a copy.
            return featuresPriorityMap;
        }
    }
}
