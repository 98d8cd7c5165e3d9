using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
	/// <summary>
	/// Specifies Event triggered during Feature Activation.
	/// </summary>
	public class FeatureActivationEvent : AbstractAutopassEvent
	{
		/// <summary>
		/// Contains the simple representation of Feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		private Feature activatedFeature;

		/// <summary>
		/// Constructs FeatureActivationEvent object using the parameters given.
		/// </summary>
		///
		/// <param name="argEventType">
		/// Event type.
		/// </param>
		///
		/// <param name="argAutopassGroup">
		/// AutoPass group name.
		/// </param>
		///
		/// <param name="argProductCode">
		/// Product code.
		/// </param>
		///
		/// <param name="argProductVersion">
		/// Product version.
		/// </param>
		/// 
		/// <param name="argProductDescription">
		/// Product description.
		/// </param>
		///
		/// <param name="argFeatureId">
		/// Feature ID.
		/// </param>
		///
		/// <param name="argFeatureVersion">
		/// Feature version.
		/// </param>
		///
		/// <param name="argFeatureType">
		/// Feature type.
		/// </param>
		/// 
		/// <param name="argFeature">
		/// Feature.
		/// </param>
		///
		/// <param name="argLock">
		/// Lock.
		/// </param>
		///
		/// <param name="argEventId">
		/// Event ID.
		/// </param>
		///
		/// <param name="argEventTimeMillis">
		/// Event time in milliseconds.
		/// </param>
		///
		/// <since>4.00.0257</since>
		public FeatureActivationEvent(EventType argEventType, string argAutopassGroup, string argProductCode, string argProductVersion,
				string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Feature argFeature,
				Lock argLock, string argEventId, long argEventTimeMillis) : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription,
				argFeatureId, argFeatureVersion, argFeatureType, argLock, argEventId, argEventTimeMillis)
		{
			// The base class gets the feature id, version and type apart from argFeature; nothing
			// here checks that they agree.
			this.activatedFeature = argFeature;
		}

		/// <summary>
		/// Constructs FeatureActivationEvent object using the parameters given.
		/// </summary>
		///
		/// <param name="argEventType">
		/// Event type.
		/// </param>
		///
		/// <param name="argAutopassGroup">
		/// AutoPass group name.
		/// </param>
		///
		/// <param name="argProductCode">
		/// Product code.
		/// </param>
		///
		/// <param name="argProductVersion">
		/// Product version.
		/// </param>
		/// 
		/// <param name="argProductDescription">
		/// Product description.
		/// </param>
		///
		/// <param name="argFeatureId">
		/// Feature ID.
		/// </param>
		///
		/// <param name="argFeatureVersion">
		/// Feature version.
		/// </param>
		///
		/// <param name="argFeatureType">
		/// Feature type.
		/// </param>
		/// 
		/// <param name="argFeature">
		/// Feature.
		/// </param>
		///
		/// <param name="argLock">
		/// Lock.
		/// </param>
		///
		/// <since>2.0.1</since>
		public FeatureActivationEvent(EventType argEventType, string argAutopassGroup, string argProductCode, string argProductVersion,
				string argProductDescription, int argFeatureId, string argFeatureVersion, FEATURE_TYPE argFeatureType, Feature argFeature,
				Lock argLock) : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription,
				argFeatureId, argFeatureVersion, argFeatureType, argLock)
		{
			// Same as the other constructor, but the base class assigns the event id and time
			// itself.
			this.activatedFeature = argFeature;
		}

		/// <summary>
		/// Gets the activated feature.
		/// </summary>
		///
		/// <since>2.0.1</since>
		public Feature getActivatedFeature()
		{
			// Returns the reference stored at construction, which may be null if null was passed
			// in.
			return activatedFeature;
		}
	}
}
