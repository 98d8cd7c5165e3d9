/*
 * A plain mutable holder that pairs remaining capacity with last-consumption time, both longs,
 * with no validation.
 */
namespace com.hp.autopassn.core.consumable
{
    public class ConsumptionInfo
    {
        public ConsumptionInfo(long availableCapacity, long timeOfLastConsumption)
        {
            AvailableCapacity = availableCapacity;
            TimeOfLastConsumption = timeOfLastConsumption;
        }

        public long AvailableCapacity { get; set; }

        public long TimeOfLastConsumption { get; set; }
    }
}
