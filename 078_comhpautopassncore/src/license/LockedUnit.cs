using System.Collections.Generic;
using com.hp.autopassn.core;
using com.hp.autopassn.exception;
namespace com.hp.autopassn.core.license
{
	/// <summary>
	/// Locked unit contains the information required to estimate the number of locked
	/// features.
	/// </summary>
	public class LockedUnit
	{
		/// <summary>
		/// If the number of locked units info is unknown then it returns a value of zero which denotes
		/// unknown.
		/// </summary>
		public int TotalLockedCapacity
		{
			// The cast truncates capacities outside the int range; use TotalLockedCapacityLong for
			// the full value.
			get
			{
				return (int) lockedCapacity;
			}
			
		}
		public long TotalLockedCapacityLong
		{
			get
			{
				return lockedCapacity;
			}
			
		}
		
		/// <summary>
		/// If the locked unit info is unknown then the timeOflock is zero.
		/// </summary>
		public long TimeOfLock
		{
			get
			{
				return timeOflock;
			}
			
		}
		

        /// <summary>
        /// Null is returned if no locks are present in this locked instance.
        /// </summary>
        public Lock LockType
        {
            get
            {
                // May be null when no lock is associated with this unit.
                return lockType;
            }
            set
            {
                lockType = value;
            }
        }

        /// <summary>
        /// Map of the features which have been locked along with the locked amount.
        /// </summary>
        public Dictionary<Feature, long> LockMap
        {
            get
            {
                return lockMap;
            }
        }

        /// <summary>
        /// Map of the features to be released along with the amount to release.
        /// </summary>
        public Dictionary<Feature, long> ReleaseMap
        {
            get
            {
                return releaseMap;
            }
        }
        /// <summary>
        /// The implicit feature associated with this locked unit.
        /// </summary>
        public Feature ImplcitFeature
        {
            get
            {
                return implicitFeature;
            }
        }
		private long lockedCapacity = 0;
		private long timeOflock = 0;
		private Lock lockType = null;
		/// <summary>
		/// Stays null until setFeatureCapacityToRelease or setReleaseMap supplies a map, unless the
		/// constructor was given one.
		/// </summary>
		private System.Collections.Generic.Dictionary<Feature, long> releaseMap = null;
		private System.Collections.Generic.Dictionary<Feature, long> lockMap = null;
		private Feature implicitFeature;
		
		/// <summary>The consumable locked unit contains the information regarding the locked units.
		/// </summary>
		/// <param name="currentLockMap">The map in which each entry is a feature and the corresponding amount
		/// to be locked.</param>
		/// <param name="argLockedCapacity">The total amount of units that have been locked.</param>
		/// <param name="argTimeOfLock">This value denotes the time at which the locking occurred at.</param>
		/// <param name="argReleaseMap">map containing features along with the capacity to be released</param>
		/// <param name="argImplicitFeature">The implicit feature associated with this locked unit.</param>
		/// <param name="argLock">The lock associated with this locked unit.</param>
		public LockedUnit(System.Collections.Generic.Dictionary<Feature, long> currentLockMap, long argLockedCapacity, long argTimeOfLock, System.Collections.Generic.Dictionary<Feature, long> argReleaseMap, Feature argImplicitFeature, Lock argLock)
		{
			// All maps are stored by reference, not copied.
			this.lockMap = currentLockMap;
			this.lockedCapacity = argLockedCapacity;
			this.timeOflock = argTimeOfLock;
			this.releaseMap = argReleaseMap;
			this.implicitFeature = argImplicitFeature;
			this.lockType = argLock;
		}
		
		/// <summary> This method answers the question as to the amount of consumption that has been locked
		/// for a particular feature. If the lock map does not contain the feature then zero is returned.
		/// </summary>
		/// <param name="argFeature">the feature for which the consumption needs to be returned.</param>
		/// <returns> the number of units present for the particular feature or zero if the feature is not consumed
		/// by this lock instance.</returns>
		public long getFeatureCapacityConsumed(Feature argFeature)
		{
			// lockMap must be non-null, or this throws NullReferenceException. A feature that is
			// absent yields 0, not an error.
			if (lockMap.ContainsKey(argFeature))
			{
				long capacityLocked;
				lockMap.TryGetValue(argFeature,out capacityLocked);
				return capacityLocked;
			}
			else
				return 0L;
		}
		
		/// <summary>sets the amount of a particular feature to be released.</summary>
		/// <param name="argFeature">the feature for which the release amount needs to be set</param>
		/// <param name="argReleaseCapacity">the amount of the feature which needs to be released</param>
		public void  setFeatureCapacityToRelease(Feature argFeature, long argReleaseCapacity)
		{
			// Created lazily, so the constructor may receive a null release map.
			if (releaseMap == null)
			{
				releaseMap = new System.Collections.Generic.Dictionary<Feature, long>();
			}
			// Replaces any earlier amount for the feature; amounts do not accumulate.
			if (releaseMap.ContainsKey(argFeature))
			{
				releaseMap[argFeature] = argReleaseCapacity;
			}
			else
			{
				releaseMap.Add(argFeature, argReleaseCapacity);
			}
		}
		
		/// <summary> Sets the map of features which need to be released.
		/// </summary>
		/// <param name="argReleaseMap">A map of features which need to be released</param>
		public void setReleaseMap(System.Collections.Generic.Dictionary<Feature, long> argReleaseMap)
		{
			// Replaces the whole map, and null is allowed. A later setFeatureCapacityToRelease
			// call then starts a fresh map.
			releaseMap = argReleaseMap;
		}
	}
}
