/*
 * Carries the payload of a consumption-related autopass event; the event type picks the single
 * field that the constructor fills from its arguments. Both constructors run the same switch, and
 * the second also hands an explicit event id and timestamp to the base class. Plain getters return
 * the field as stored, which is null for event types that did not set it. The VUH cycle list is
 * instead converted into VUH info objects on each read.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
    public class ConsumableEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Consumed units are split by event family: VUD, VUH and consumable consumption each get
        /// their own field, although all three are filled from the same aConsumedUnit argument.
        /// </summary>
        private ConsumedUnit aVUDConsumedUnit;

        private ConsumedUnit aVUHConsumedUnit;

        private ConsumedUnit aConsumableConsumedUnit;

        /// <summary>
        /// Release fields are split the same way, and all three are filled from argReleasedUnit.
        /// </summary>
        private ConsumableReleasedUnit aVUDReleasedUnit;

        private ConsumableReleasedUnit aVUHReleasedUnit;

        private ConsumableReleasedUnit aConsumableReleasedUnit;

        /// <summary>
        /// Set only for TRACKER_CONSUMPTION, from aLockedUnit.
        /// </summary>
        private LockedUnit aTrackerAcquiredCapacityLockedUnit;

        /// <summary>
        /// Filled for VUD_CYCLE_END and VUD_PEAK_CONSUMPTION.
        /// </summary>
        private List<VUDLicenseCycleUsageInfo> vudLicenseCycleUsageInfoList;

        /// <summary>
        /// Holds VUD-typed entries for VUH_CYCLE_END and VUH_PEAK_CONSUMPTION;
        /// getVUHLicenseCycleUsageInfoList converts them when read.
        /// </summary>
        private List<VUDLicenseCycleUsageInfo> vuhLicenseCycleUsageInfoList;

        /// <summary>
        /// Set only for TRACKER_RELEASE, from argTrackerReleaseLockedUnit.
        /// </summary>
        private ReleasedUnit aTrackerReleaseLockedUnit;

        /// <summary>
        /// Creates a new ConsumableEvent, type of consumable event is determined by the passed in event type.
        /// </summary>
        public ConsumableEvent(EventType argEventType, String argAutopassGroup, String argProductCode, String argProductVersion, String argProductDescription, int argFeatureId, String argFeatureVersion, FEATURE_TYPE argFeatureType, ConsumedUnit aConsumedUnit, ConsumableReleasedUnit argReleasedUnit, ReleasedUnit argTrackerReleaseLockedUnit, List<VUDLicenseCycleUsageInfo> argVUDLicenseCycleUsageInfoList, LockedUnit aLockedUnit, Lock argLock)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
        {

            // Exactly one field is assigned for each listed type. Arguments that do not belong to
            // the chosen type are ignored, and any other event type falls to default and leaves
            // every payload field null.
            switch (argEventType)
            {
                case EventType.VUD_CONSUMPTION:
                    aVUDConsumedUnit = aConsumedUnit;
                    break;
                case EventType.VUD_RELEASE:
                    aVUDReleasedUnit = argReleasedUnit;
                    break;
                case EventType.VUD_CYCLE_END:
                    vudLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUD_PEAK_CONSUMPTION:
                    vudLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUH_CONSUMPTION:
                    aVUHConsumedUnit = aConsumedUnit;
                    break;
                case EventType.VUH_RELEASE:
                    aVUHReleasedUnit = argReleasedUnit;
                    break;
                case EventType.VUH_CYCLE_END:
                    // The VUH cycle cases store the same list argument as the VUD ones; the type
                    // conversion happens later in getVUHLicenseCycleUsageInfoList.
                    vuhLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUH_PEAK_CONSUMPTION:
                    vuhLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.CONSUMABLE_CONSUMPTION:
                    aConsumableConsumedUnit = aConsumedUnit;
                    break;
                case EventType.CONSUMABLE_RELEASE:
                    aConsumableReleasedUnit = argReleasedUnit;
                    break;
                case EventType.TRACKER_CONSUMPTION:
                    aTrackerAcquiredCapacityLockedUnit = aLockedUnit;
                    break;
                case EventType.TRACKER_RELEASE:
                    aTrackerReleaseLockedUnit = argTrackerReleaseLockedUnit;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates a new ConsumableEvent, type of consumable event is determined by the passed in event type.
        /// </summary>
        public ConsumableEvent(EventType argEventType, String argAutopassGroup, String argProductCode,
                               String argProductVersion, String argProductDescription, int argFeatureId, 
                               String argFeatureVersion, FEATURE_TYPE argFeatureType, ConsumedUnit aConsumedUnit,
                               ConsumableReleasedUnit argReleasedUnit, ReleasedUnit argTrackerReleaseLockedUnit,
                               List<VUDLicenseCycleUsageInfo> argVUDLicenseCycleUsageInfoList, LockedUnit aLockedUnit,
                               Lock argLock, String argEventId, long argEventTimeMillis)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
        {
            // Same mapping as the first constructor; only the base call differs, taking the
            // caller's event id and time.
            switch (argEventType)
            {
                case EventType.VUD_CONSUMPTION:
                    aVUDConsumedUnit = aConsumedUnit;
                    break;
                case EventType.VUD_RELEASE:
                    aVUDReleasedUnit = argReleasedUnit;
                    break;
                case EventType.VUD_CYCLE_END:
                    vudLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUD_PEAK_CONSUMPTION:
                    vudLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUH_CONSUMPTION:
                    aVUHConsumedUnit = aConsumedUnit;
                    break;
                case EventType.VUH_RELEASE:
                    aVUHReleasedUnit = argReleasedUnit;
                    break;
                case EventType.VUH_CYCLE_END:
                    vuhLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.VUH_PEAK_CONSUMPTION:
                    vuhLicenseCycleUsageInfoList = argVUDLicenseCycleUsageInfoList;
                    break;
                case EventType.CONSUMABLE_CONSUMPTION:
                    aConsumableConsumedUnit = aConsumedUnit;
                    break;
                case EventType.CONSUMABLE_RELEASE:
                    aConsumableReleasedUnit = argReleasedUnit;
                    break;
                case EventType.TRACKER_CONSUMPTION:
                    aTrackerAcquiredCapacityLockedUnit = aLockedUnit;
                    break;
                case EventType.TRACKER_RELEASE:
                    aTrackerReleaseLockedUnit = argTrackerReleaseLockedUnit;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the ConsumedUnit object for VUD Consumed Event.
        /// </summary>
        public ConsumedUnit getVUDConsumedUnit()
        {
            // Null unless the event type was VUD_CONSUMPTION.
            return aVUDConsumedUnit;
        }

        /// <summary>
        /// Gets the ConsumableReleasedUnit object for VUD Release Event.
        /// </summary>
        public ConsumableReleasedUnit getVUDReleaseUnit()
        {
            return aVUDReleasedUnit;
        }

        /// <summary>
        /// Gets the List of VUDLicenseCycleUsageInfo object for VUD Cycle End and Peak Consumption Events.
        /// </summary>
        public List<VUDLicenseCycleUsageInfo> getVUDLicenseCycleUsageInfoList()
        {
            // Returns the stored list itself rather than a copy, unlike the VUH accessor; it is
            // null unless the type was VUD_CYCLE_END or VUD_PEAK_CONSUMPTION.
            return vudLicenseCycleUsageInfoList;
        }

        /// <summary>
        /// Gets the ConsumedUnit object for VUH Consumed Event.
        /// </summary>
        public ConsumedUnit getVUHConsumedUnit()
        {
            return aVUHConsumedUnit;
        }

        /// <summary>
        /// Gets the ConsumableReleasedUnit object for VUH Release Event.
        /// </summary>
        public ConsumableReleasedUnit getVUHReleaseUnit()
        {
            return aVUHReleasedUnit;
        }

        /// <summary>
        /// Gets the List of VUHLicenseCycleUsageInfo object for VUH Cycle End and Peak Consumption Events.
        /// </summary>
        public List<VUHLicenseCycleUsageInfo> getVUHLicenseCycleUsageInfoList()
        {
            // Builds a new list on every call, so changes to the returned list do not reach the
            // stored one.
            List< VUHLicenseCycleUsageInfo> VUHLicenseCycleUsageInfoList= new List< VUHLicenseCycleUsageInfo>();
            VUHLicenseCycleUsageInfo aVUHLicenseCycleUsageInfo;
            // Relies on the field being set, which happens only for VUH_CYCLE_END and
            // VUH_PEAK_CONSUMPTION events.
            foreach (VUDLicenseCycleUsageInfo aVUDLicenseCycleUsageInfo in vuhLicenseCycleUsageInfoList)
            {
                // Null entries are skipped, so the result can be shorter than the stored list.
                if(aVUDLicenseCycleUsageInfo != null){
                    // Passes license, available capacity, peak consumption, cycle start, last
                    // consumption time and cycle end, in that order, into the VUH constructor.
                    aVUHLicenseCycleUsageInfo = new VUHLicenseCycleUsageInfo(aVUDLicenseCycleUsageInfo.getVUDLicense(),aVUDLicenseCycleUsageInfo.getAvailableCapacityLong(),aVUDLicenseCycleUsageInfo.getPeakConsumptionLong(),aVUDLicenseCycleUsageInfo.getVUDCycleStartTime(),aVUDLicenseCycleUsageInfo.getTimeOfLastConsumption(),aVUDLicenseCycleUsageInfo.getVUDCycleEndTime());
                    VUHLicenseCycleUsageInfoList.Add(aVUHLicenseCycleUsageInfo);
                }
            }
            return VUHLicenseCycleUsageInfoList;
        }

        /// <summary>
        /// Gets the ConsumedUnit object for Consumable Consumed Event.
        /// </summary>
        public ConsumedUnit getConsumableConsumedUnit()
        {
            // Null unless the event type was CONSUMABLE_CONSUMPTION.
            return aConsumableConsumedUnit;
        }

        /// <summary>
        /// Gets the ConsumableReleasedUnit object for Consumable Release Event.
        /// </summary>
        public ConsumableReleasedUnit getConsumableReleasedUnit()
        {
            return aConsumableReleasedUnit;
        }

        /// <summary>
        /// Gets the LockedUnit object for Tracker Consumed Event.
        /// </summary>
        public LockedUnit getTrackerAcquiredCapacity()
        {
            // Null unless the event type was TRACKER_CONSUMPTION.
            return aTrackerAcquiredCapacityLockedUnit;
        }

        /// <summary>
        /// Gets the ReleasedUnit object for Tracker Release Event.
        /// </summary>
        public ReleasedUnit getTrackerRelease()
        {
            // Null unless the event type was TRACKER_RELEASE.
            return aTrackerReleaseLockedUnit;
        }

    }
}
