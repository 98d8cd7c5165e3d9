/*
 * Holds one request to consume license capacity. It is built either from an implicit feature id
 * and version plus an explicit feature list, or from one specific License; both forms also take a
 * Lock and a capacity. Each constructor validates its input and throws AutopassNException before
 * any field is set, so a constructed unit always has a lock and a capacity of zero or more. The
 * properties then expose the stored values, and only Lock can be replaced afterwards.
 */
namespace   com.hp.autopassn.core.license
{
	
	using com.hp.autopassn.common.message;
	using com.hp.autopassn.exception;
	using com.hp.autopassn.core;
	
	public class ConsumptionUnit
	{
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		private int m_featureId;
		private System.String m_featureVersion;
		private System.Collections.Generic.List<Feature> m_explicitFeatureList;
		private Lock m_lock;
		private long m_capacity;
		private License m_LicenseToConsume;
		
		public ConsumptionUnit(int argFeatureId, System.String argFeatureVersion, System.Collections.Generic.List<Feature> argExplicitFeatureList, Lock argLock, long argCapacity)
		{
			// Checks run in this order and the first failure throws: feature id must be 1 or more
			// (code 8000), version must be non-null and non-empty (8001), the list must be
			// non-null (8002), the lock non-null (5998) and the capacity not negative (8003); a
			// capacity of 0 passes.
			if (argFeatureId <= 0)
			{
				throw new AutopassNException(8000, MESSAGES.getFormattedMessage("exception.invalid.implicit.feature.id", argFeatureId));
			}
			else if (argFeatureVersion == null || argFeatureVersion.Equals(""))
			{
				throw new AutopassNException(8001, MESSAGES.getMessage("exception.invalid.implicit.feature.version"));
			}
			else if (argExplicitFeatureList == null || argExplicitFeatureList.Equals(""))
			{
				throw new AutopassNException(8002, MESSAGES.getMessage("exception.invalid.explicit.feature.list"));
			}
            else if (argLock == null)
            {
                throw new AutopassNException(5998, MESSAGES.getMessage("exception.invalid.lock"));
            }
			else if (argCapacity < 0)
            {
                throw new AutopassNException(8003, MESSAGES.getFormattedMessage("exception.invalid.capacity", argCapacity));
            }
			else
			{
                m_featureId = argFeatureId;
                m_featureVersion = argFeatureVersion;
                m_explicitFeatureList = argExplicitFeatureList;
                m_lock = argLock;
                m_capacity = argCapacity;
			}
		}
		// kmail 53333 - API to handle floating licenses
		public ConsumptionUnit(License argLicenseToConsume, Lock argLock, int argCapacity)
		{
			// Validates the license (8016), then the lock (5998), then the capacity (8003);
			// feature id, version and explicit list are never set here, so FeatureId reads 0 and
			// the other two read null for units built this way.
			if (argLicenseToConsume == null)
			{
				throw new AutopassNException(8016, MESSAGES.getMessage("exception.no.consumable.license.specified"));
			}
			else if (argLock == null)
			{
				throw new AutopassNException(5998, MESSAGES.getMessage("exception.invalid.lock"));
			}
			else if (argCapacity < 0)
			{
				throw new AutopassNException(8003, MESSAGES.getFormattedMessage("exception.invalid.capacity", argCapacity));
			}
			else
			{
				this.m_LicenseToConsume = argLicenseToConsume;
				m_lock = argLock;
				m_capacity = argCapacity;
			}
		}
		
		public virtual long CapacityLong
		{
			get
			{
				return m_capacity;
			}
		}
		
		/// <summary>
		/// Narrows the long capacity to int with a plain cast; CapacityLong returns the full value.
		/// </summary>
		public virtual int Capacity
		{
			get
			{
				return (int) m_capacity;
			}
		}
		
		public virtual int FeatureId
		{
			get
			{
				return m_featureId;
			}
		}
		
		public virtual System.String FeatureVersion
		{
			get
			{
				return m_featureVersion;
			}
		}
		
		public virtual Lock Lock
		{
			get
			{
				return m_lock;
			}
			set
			{
				m_lock = value;
			}
		}
		
		public virtual System.Collections.Generic.List<Feature> ExplicitFeatureList
		{
			get
			{
				return m_explicitFeatureList;
			}
		}
		// kmail 53333 - API to handle floating licenses
		public License LicenseToConsume
		{
			get
			{
				return m_LicenseToConsume;
			}
		}
	}
}
