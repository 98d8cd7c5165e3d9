/*
 * Carries the same six values as the VUD cycle record but exposes them through read-only
 * properties, and only as long, with no narrowing int variants. Values are fixed at construction.
 */
namespace com.hp.autopassn.core.license
{
    public class VUHLicenseCycleUsageInfo
    {
        private License aLicense = null;
        private long availableCapacity = 0;
        private long peakConsumption = 0;
        private long vuhCycleStartTime = 0;
        private long timeOfLastConsumption = 0;
        private long vuhCycleEndTime = 0;

        /// <summary>
        /// Copies the arguments without validation; the properties below only read these fields
        /// back.
        /// </summary>
        public VUHLicenseCycleUsageInfo(License argLicense, long argAvailableCapacity, long argPeakConsumption, long argVUHCycleStartTime, long argTimeOfLastConsumption, long argVUHCycleEndTime)
        {
            aLicense = argLicense;
            availableCapacity = argAvailableCapacity;
            peakConsumption = argPeakConsumption;
            vuhCycleStartTime = argVUHCycleStartTime;
            timeOfLastConsumption = argTimeOfLastConsumption;
            vuhCycleEndTime = argVUHCycleEndTime;
        }

        public License VUHLicense
        {
            get { return aLicense; }
        }

        public long AvailableCapacityLong
        {
            get { return availableCapacity; }
        }

        public long PeakConsumptionLong
        {
            get { return peakConsumption; }
        }

        public long VUHCycleStartTime
        {
            get { return vuhCycleStartTime; }
        }

        public long TimeOfLastConsumption
        {
            get { return timeOfLastConsumption; }
        }

        public long VUHCycleEndTime
        {
            get { return vuhCycleEndTime; }
        }
    }
}
