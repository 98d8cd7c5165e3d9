using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// 
    /// <summary>
    /// 
    /// This class is used to keep track different unit consumption requests
    /// and the units that are consumed in each of them. This is useful in
    /// reverting a particular consumption transaction, especially if one or
    /// more licenses is not active at that point in time when we require a
    /// revert to happen.
    /// 
    /// </summary>
    public class ConsumedUnit
    {
        private Dictionary<Feature, long> consumptionMap;
        private long consumedCapacity;
        private long timeOfConsumption;

        public ConsumedUnit(Dictionary<Feature, long> currentConsumptionMap, long argConsumedCapacity, long argTimeOfConsumption)
        {
            // The caller's dictionary is kept as is, so setFeatureCapacityToRelease changes it,
            // and callers that still hold it see the change.
            consumptionMap = currentConsumptionMap;
            consumedCapacity = argConsumedCapacity;
            timeOfConsumption = argTimeOfConsumption;

        }

        public int TotalConsumedCapacity
        {
            get
            {
                // This cast wraps silently above int.MaxValue, the same as RevertCapacity.
                return (int)consumedCapacity;
            }

        }


        public long TotalConsumedCapacityLong
        {
            get
            {
                return consumedCapacity;
            }

        }

        public IDictionary<Feature, long> ConsumptionMap
        {
            get
            {
                return consumptionMap;
            }

        }

        /// 
        /// <returns> Long</returns>
        /// <param name="argFeature"> Feature</param>
        /// <summary>
        /// 
        /// Method to get the total capacity of a feature that was consumed in
        /// this point in time.
        /// 
        /// </summary>
        public long getFeatureCapacityConsumed(Feature argFeature)
        {
            // A feature not in the map reports 0 consumed instead of throwing. The lookup depends
            // on Feature's equality and hash code.
            if (consumptionMap.ContainsKey(argFeature))
            {
                long retValue;
                consumptionMap.TryGetValue(argFeature, out retValue);
                return retValue;
            }
            else
            {
                return 0;
            }
        }

        /// 
        /// <summary>
        /// 
        /// This method is used to keep track of how much more capacity we require
        /// to release from the amount already consumed.
        /// 
        /// </summary>
        public void setFeatureCapacityToRelease(Feature argFeature, long argReleaseCapacity)
        {
            // Overwrites rather than adds, so a feature's stored value becomes what is still left
            // to release, not what was first consumed.
            if (!consumptionMap.ContainsKey(argFeature))
                consumptionMap.Add(argFeature, argReleaseCapacity);
            else
                consumptionMap[argFeature] = argReleaseCapacity;
        }

        /// 
        /// <summary>Replaces the map of capacities per feature.
        /// </summary>
        /// <param name="argReleaseMap"></param>
        public void setReleaseMap(Dictionary<Feature, long> argReleaseMap)
        {
            // Replaces the map by reference and does not copy it. The total consumed capacity is
            // not recomputed.
            consumptionMap = argReleaseMap;
        }

        public long TimeOfConsumption
        {
            get
            {
                return timeOfConsumption;
            }

        }

    }
}
