/*
 * Plain mutable holder for the capacity, peak and last-consumption time of a usage record, plus a
 * current consumption value that the constructor leaves at zero. None of the setters validates its
 * value.
 */
namespace com.hp.autopassn.core.vuh
{
    public class VUHTrackingInfo
    {
        private long availableCapacity;
        private long peakConsumption;
        private long timeOfLastConsumption;
        /// <summary>
        /// Public and also reachable through CurrentConsumptionLong. It is not part of the string
        /// that VUHStoreElementValue builds, so it is not persisted through that form.
        /// </summary>
        public long currentConsumption;

        public VUHTrackingInfo(long availableCapacity, long peakConsumption, long timeOfLastConsumption)
        {
            this.availableCapacity = availableCapacity;
            this.peakConsumption = peakConsumption;
            this.timeOfLastConsumption = timeOfLastConsumption;
        }
       
        public virtual long AvailableCapacityLong
        {
            get
            {
                return availableCapacity;
            }
            set
            {
                this.availableCapacity = value;
            }
        }

        public virtual long PeakConsumptionLong
        {
            get
            {
                return peakConsumption;
            }
            set
            {
                this.peakConsumption = value;
            }
        }


        public virtual long TimeOfLastConsumption
        {
            get
            {
                return timeOfLastConsumption;
            }
            set
            {
                this.timeOfLastConsumption = value;
            }
        }

        public virtual long CurrentConsumptionLong
        {
            get
            {
                return currentConsumption;
            }
            set
            {
                this.currentConsumption = value;
            }
        }
    }
}
