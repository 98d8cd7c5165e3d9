using System.Collections.Generic;
using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
	/// <summary>
	/// Specfies Event triggered during Feature capacity changes.
	/// </summary>
	public class FeatureCapacityChangedEvent : AbstractAutopassEvent
	{
		/// <summary>
		/// Contains the simple representation of Feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		private Feature capacityChangedFeature;

		/// <summary>
		/// Contains the actual capacity of the Feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		private long actualCapacity;

		/// <summary>
		/// Contains the current capacity of the Feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		private long currentCapacity;

		/// <summary>
		/// Collection containing listeners 
		/// </summary>
		///
		/// <remarks>
		/// This object does not need synchronization because we initialize it within the constructor and is immutable after that.
		/// </remarks>
		///
		/// <since>4.00.0257</since>
		private HashSet<AutopassEventListener> listenerSet;

		/// <summary>
		/// Constructs FeatureCapacityChangedEvent object using the given parameters.
		/// </summary>
		///
		/// <since>2.0.1</since>
		public FeatureCapacityChangedEvent(EventType argEventType, string argAutopassGroup, string argProductCode, string argProductVersion,
				string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Feature argCapacityChangedFeature,
				long argActualCapacity, long argCurrentCapacity, Lock argLock, HashSet<AutopassEventListener> argListenerSet)
			: base(argEventType, argAutopassGroup, argProductCode, argProductVersion,
				argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock)
		{

			this.capacityChangedFeature = argCapacityChangedFeature;
			this.actualCapacity = argActualCapacity;
			this.currentCapacity = argCurrentCapacity;
			// The set is stored by reference. Dispatch uses it in place of the manager's
			// listeners, and a null or empty set means nobody is notified.
			this.listenerSet = argListenerSet;
		}

	    /// <summary>
		/// Constructs FeatureCapacityChangedEvent object using the given parameters.
		/// </summary>
		///
		/// <since>4.00.0257</since>
		public FeatureCapacityChangedEvent(EventType argEventType, string argAutopassGroup, string argProductCode, string argProductVersion,
				string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Feature argCapacityChangedFeature,
				long argActualCapacity, long argCurrentCapacity, Lock argLock, HashSet<AutopassEventListener> argListenerSet, string argEventId,
				long argEventTimeMillis) : base(argEventType, argAutopassGroup, argProductCode, argProductVersion,
				argProductDescription, argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
		{

			this.capacityChangedFeature = argCapacityChangedFeature;
			this.actualCapacity = argActualCapacity;
			this.currentCapacity = argCurrentCapacity;
			// Same as the other constructor, but with an explicit event id and time passed to the
			// base class.
			this.listenerSet = argListenerSet;
		}

		/// <summary>
		///  Gets the feature whose capacity changed.
		/// </summary>
		///
		/// <since>2.0.1</since>
		public Feature getCapacityChangedFeature()
		{
			return capacityChangedFeature;
		}

		/// <summary>
		/// Gets the actual capacity of the feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		public long getActualCapacity()
		{
			return actualCapacity;
		}

		/// <summary>
		/// Gets the current capacity of the feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		public long getCurrentCapacity()
		{
			return currentCapacity;
		}

		/// <summary>
		/// Gets set of listeners.
		/// </summary>
		///
		/// <returns>
		/// The listener set.
		/// </returns>
		///
		/// <since>4.00.0257</since>
		public HashSet<AutopassEventListener> getListenerSet()
		{
			// Read by EventQueueManager when it dispatches this event type; each listener gets its
			// own pool thread.
			return listenerSet;
		}
	}
}
