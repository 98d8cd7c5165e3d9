using System.Collections.Generic;
using com.hp.autopassn.core.pdf;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// Mutable holder for a release result. Every member has a setter, and maps and lists are
    /// stored by reference.
    /// </summary>
    public class ReleasedUnit
    {
        //This member signifies that the enablers started releasing units
        //at the time denoted by the member.
        private long timeOfLastRelease = 0;

        /// <summary>
        /// The time of last release or the time at which the feature expired.
        /// </summary>
        public long TimeOfLastRelease
        {
            get
            {
                return timeOfLastRelease;
            }
            set
            {
                this.timeOfLastRelease = value;
            }
        }


        /// <summary>
        /// Null until set by the constructor or the setter.
        /// </summary>
        private Dictionary<Feature, long> releaseMap = null;
        /// <summary>
        /// A map containing the release map, that is features as key and their release capacity as value.
        /// </summary>
        public Dictionary<Feature, long> ReleaseMap
        {
            get
            {
                return releaseMap;
            }
            set
            {
                this.releaseMap = value;
            }
        }

        private Feature implicitFeature;
        /// <summary>
        /// The implicit feature associated with this released unit.
        /// </summary>
        public Feature ImplicitFeature
        {
            get
            {
                return implicitFeature;
            }
            set
            {
                this.implicitFeature = value;
            }
        }

        private List<License> releasedLicenseList = null;
        public List<License> ReleaseLicenses
        {
            get
            {
                return releasedLicenseList;
            }
            set
            {
                this.releasedLicenseList = value;
            }
        }
        /// <summary>
        /// returns the total number of units released by all the enablers
        /// </summary>
        public int TotalReleasedCapacity
        {
            get
            {
                // The cast truncates totals outside the int range; use TotalReleasedCapacityLong
                // for the full value.
                return (int)totalReleasedCapacity;
            }

        }
        private long totalReleasedCapacity = 0;
        public long TotalReleasedCapacityLong
        {
            get
            {
                return totalReleasedCapacity;
            }
            set
            {
                this.totalReleasedCapacity = value;
            }
        }

        public ReleasedUnit(Dictionary<Feature, long> argReleaseMap, 
                            long argTimeOfLastRelease, 
                            Feature argImplcitFeature, 
                            List<License> argReleaseLicenses, 
                            long argTotalReleasedCapacity)
        {
            timeOfLastRelease = argTimeOfLastRelease;
            releaseMap = argReleaseMap;
            this.implicitFeature = argImplcitFeature;
            this.releasedLicenseList = argReleaseLicenses;
            this.totalReleasedCapacity = argTotalReleasedCapacity;
        }


    }
}
