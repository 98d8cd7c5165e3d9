/*
 * Holds one license together with its capacity, peak consumption and three time stamps for a usage
 * cycle, all fixed by the constructor because the class offers no setters. The int getters narrow
 * the stored long values, while the Long getters return them whole.
 */
namespace com.hp.autopassn.core.license
{
    public class VUDLicenseCycleUsageInfo
    {
        private License aLicense = null;
        private long availableCapacity = 0;
        private long peakConsumption = 0;
        private long vudCycleStartTime = 0;
        private long timeOfLastConsumption = 0;
        private long vudCycleEndTime = 0;

       /// <summary>
       /// Stores every argument as given, with no range or null checks, so a null license or
       /// negative counts pass through unchanged.
       /// </summary>
       public VUDLicenseCycleUsageInfo(License argLicense, long argAvailableCapacity, long argPeakConsumption, long argVUDCycleStartTime, long argTimeOfLastConsumption, long argVUDCycleEndTime)
        {
            aLicense=argLicense;
            availableCapacity = argAvailableCapacity;
            peakConsumption=argPeakConsumption;
            vudCycleStartTime = argVUDCycleStartTime;
            timeOfLastConsumption = argTimeOfLastConsumption;
            vudCycleEndTime = argVUDCycleEndTime;
        }

        public License getVUDLicense()
        {
            return aLicense;
        }

        /// <summary>
        /// The cast to int fits only values up to int.MaxValue; larger capacities need
        /// getAvailableCapacityLong.
        /// </summary>
        public int getAvailableCapacity()
        {
            return (int)availableCapacity;
        }

        public long getAvailableCapacityLong()
        {
            return availableCapacity;
        }

        /// <summary>
        /// Same narrowing as getAvailableCapacity; use getPeakConsumptionLong for peaks above
        /// int.MaxValue.
        /// </summary>
        public int getPeakConsumption()
        {
            return (int)peakConsumption;
        }

        public long getPeakConsumptionLong()
        {
            return peakConsumption;
        }

        public long getVUDCycleStartTime()
        {
            return vudCycleStartTime;
        }

        public long getTimeOfLastConsumption()
        {
            return timeOfLastConsumption;
        }

        public long getVUDCycleEndTime()
        {
            return vudCycleEndTime;
        }
    }
}
