using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// Holds one release result. The fields are set only in the constructor, but the map is stored
    /// by reference, so changes made through ReleaseMap or by the caller show through.
    /// </summary>
    public class ConsumableReleasedUnit
    {
        private IDictionary<Feature, long> releaseMap;
        private long releasedCapacity;
        private long timeOfConsumption;

        /// <summary>
        /// The time at which the consumption occurred.
        /// </summary>
        public long TimeOfConsumption
        {
            get
            {
                return timeOfConsumption;
            }
        }

        /// <summary>
        /// The total number of units released.
        /// </summary>
        public long TotalReleasedCapacity
        {
            get
            {
                return releasedCapacity;
            }
        }

        /// <summary>
        /// A map containing features as key and their release capacity as value.
        /// </summary>
        public IDictionary<Feature, long> ReleaseMap
        {
            get
            {
                return releaseMap;
            }
        }

        public ConsumableReleasedUnit(IDictionary<Feature, long> argReleaseMap,
                                      long argReleasedCapacity,
                                      long argTimeOfConsumption)
        {
            releaseMap = argReleaseMap;
            releasedCapacity = argReleasedCapacity;
            timeOfConsumption = argTimeOfConsumption;
        }
    }
}
