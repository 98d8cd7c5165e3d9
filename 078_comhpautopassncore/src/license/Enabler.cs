/*
 * Collects the licenses of one enabler in a string-keyed map and, when evaluate is called with a
 * product definition, lock and date, folds them into summary state. That state records the latest
 * start time, the earliest expiry, whether every license passed the node check, whether any
 * license is outside its start date, and whether all are IO licenses. ExpiryTime, Expired,
 * isValidNode, isBeforeStartDate and the start-time getters only report what the last evaluate
 * stored. The map must therefore be filled through putLicense or setLicenseMap before evaluating;
 * until then these getters return their defaults.
 */
namespace com.hp.autopassn.core.license
{
	using com.hp.autopassn.core.license.host;
	using com.hp.autopassn.core.pdf;
	using LicenseValidationException = com.hp.autopassn.exception.license.LicenseValidationException;
	using com.hp.autopassn.common.message;
	using com.hp.autopassn.services.logger;
	using System.Collections.Generic;
	using DateTime = System.DateTime;
	
	public class Enabler
	{
		private bool isAllLicenseIO;
		private bool m_beforeStartDate;
		private System.String m_enablerID;
		private bool m_exists;
		private bool m_expired;
		private long m_expiryTime;
		private Dictionary<string, License> m_licenseMap;
		private long m_startTime;
		private bool m_validNode;
		protected internal bool m_evaluated;
		private System.String m_group;
		private static Logger LOG;
		private static MessageImpl MESSAGES;
        private static string CLASS;
		private System.String m_autopassGroup;

        static Enabler()
        {
            CLASS = typeof(Enabler).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
        }

        /// <summary>
        /// Defaults to Exists false and the group AUTOPASS_DEFAULT_GROUP; the group is passed on to
        /// the node check and the IO start-date check.
        /// </summary>
        public Enabler(string argEnablerID) : this(argEnablerID, false, "AUTOPASS_DEFAULT_GROUP")
        {
        }

        public Enabler(string argEnablerID, string argGroup) : this(argEnablerID, false, argGroup)
        {
        }
		
		/// <summary>
		/// Stays -1 unless evaluate finds every license in the map to be an IO license.
		/// </summary>
		private long m_instantOnStartTime = - 1;
		
        public Enabler(string argEnablerID, bool argExists, string argGroup)
		{
			m_enablerID = argEnablerID;
			m_exists = argExists;
			m_licenseMap = new Dictionary<string, License>();
			m_group = argGroup;
		}
		
		
		public virtual System.String EnablerID
		{
			get
			{
				return m_enablerID;
			}
			set
			{
				m_enablerID = value;
			}
		}
		

		public virtual long ExpiryTime
		{
			get
			{
				return m_expiryTime;
			}
		}

		/// <summary>
		/// Returns the live map, so changes made through it are seen by the next evaluate.
		/// </summary>
		public Dictionary<string, License> getLicenseMap()
		{
			return m_licenseMap;
		}
		
		public virtual bool Exists
		{
			get
			{
				return m_exists;
			}
			set
			{
				m_exists = value;
			}
		}
		
		
		public virtual bool Expired
		{
			get
			{
				return m_expired;
			}
		}
		
		public virtual void  putLicense(System.String argKey, License argLicense)
		{
			// Dictionary.Add throws ArgumentException if the key is already present.
			m_licenseMap.Add(argKey, argLicense);
		}
		
		public void  setLicenseMap(Dictionary<string, License> argLicenseMap)
		{
			// Clears and then copies entry by entry, so the enabler keeps its own map and later
			// changes to the argument map are not reflected here.
			m_licenseMap.Clear();
			foreach(string k in argLicenseMap .Keys)
			{
				if (!m_licenseMap.ContainsKey(k))
				{
					m_licenseMap.Add(k,argLicenseMap[k]);
				}
				else
				{
					m_licenseMap[k] =  argLicenseMap[k];
				}
			}
		}
		
		/// <param name="argLicense">License
		/// @return last second of the last date of this license.
		/// </param>
		private long getExpiryDate(License argLicense)
		{
			long expirytime = argLicense.ExtExpiryDate;
			// An expiry of 900703 is treated as no expiry and mapped to Int64.MaxValue, so it
			// never becomes the minimum in evaluate.
			if (expirytime == 900703L)
			{
				expirytime = (long) System.Int64.MaxValue;
			}
			return expirytime;
		}
		
		/// <param name="argLicense">License
		/// @return start date of this license.
		/// </param>
		private long getStartTime(License argLicense)
		{
			return argLicense.ExtStartDate;
		}
		
		/// <param name="argLicense">License
		/// @return boolean
		/// </param>
        private bool isValidNode(License argLicense, ProductDefinition argProductDef, Lock argLock)
		{
			// A LicenseValidationException from the utility is logged at debug level and reported
			// as false instead of being propagated.
			bool result = false;
			
			try
			{
                result = LicenseUtility.validateNode(argProductDef, argLock, argLicense, m_group);
			}
			catch (LicenseValidationException)
			{
				LOG.debug("isValidNode", MESSAGES.getMessage("exception.license.deviceID.lock.value.not.passed"));
			}
			return result;
		}
		
		
		/// <param name="argLicense">License
		/// @return boolean
		/// </param>
		//KMAIL 52415
		private bool isWithinStartDate(License argLicense, ref System.DateTime argDate)
		{
			bool result = false;
			// IO licenses go through the group-aware start-date check; all others use the plain
			// one.
			if (argLicense.IOLicense)
			{
				if (LicenseUtility.validateStartDateForIO(argLicense, ref argDate, m_group))
				{
					result = true;
				}
			}
			else
			{
				if (LicenseUtility.validateStartDate(argLicense, ref argDate))
				{
					result = true;
				}
			}
			return result;
		}
		
		//KMAIL 52415
		protected internal virtual void  evaluate(ProductDefinition argProductDef, Lock argLock, ref System.DateTime argDate)
		{
			Dictionary<string, License>.KeyCollection keys = m_licenseMap.Keys;

			// Example: license A (start 100, expiry 5000) and license B (start 200, expiry 900703)
			// give a start time of 200, because the larger start wins despite the name
			// minStartTime, and an expiry of 5000, because B maps to Int64.MaxValue. With an empty
			// map the defaults stand: valid node true, before-start false, all IO true, start -1,
			// and expiry 900703 with Expired false.
			long tempExpiryDate = System.Int64.MaxValue;
			License lic;
			long expirtyTime;
			bool tempValidity = true, tempStartDtVal = false, tempAllIO = true;
			long tempIOStartTime = 0, tempIOTime = - 1, minStartTime = - 1;
			long tempStart = 0;
			
			foreach(string k in keys)
			{
				m_licenseMap.TryGetValue(k, out lic);
				
				if (lic != null)
				{
					tempStart = getStartTime(lic);
					if (tempStart > minStartTime)
						minStartTime = tempStart;

					expirtyTime = getExpiryDate(lic);

					if (expirtyTime < tempExpiryDate)
						tempExpiryDate = expirtyTime;
					
					// Once one license fails the node check, the remaining licenses are not
					// checked and the result stays false.
					if (tempValidity)
						tempValidity= isValidNode(lic, argProductDef, argLock);
					
					// Becomes true as soon as any license fails its start-date check; after that,
					// no further start dates are checked.
					if (!tempStartDtVal)
					{
						tempStartDtVal = (!isWithinStartDate(lic, ref argDate));
					}
					
					// After the first non-IO license, IO start dates stop being gathered; the
					// maximum collected is used only when all licenses are IO.
					if (tempAllIO)
					{
						tempAllIO = lic.IOLicense;
						
						tempIOStartTime = lic.IOStartDate;
						
						if (tempIOStartTime > tempIOTime)
							tempIOTime = tempIOStartTime;
					}
				}
			}
	
			//SetAllLicense.IO value
			AllLicenseIO = tempAllIO;

			// setting maximum as instant on start time
			if (tempAllIO)
				setInstantOnStartTime(tempIOTime);

			//Setting NodeID
			setValidNode(tempValidity);

			//Setting the time starts
			setBeforeStartDate(tempStartDtVal);

			setStartTime(minStartTime);

			//Setting the time ends

			if (tempExpiryDate != System.Int64.MaxValue)
			{
				// Reached when at least one license has a finite expiry; hasExpired reads
				// m_expiryTime, so this assignment must come before the call.
				m_expiryTime = tempExpiryDate;
				m_expired = hasExpired(m_expiryTime, ref argDate);
			}
			else
			{
				//Setting the infinite value
				m_expiryTime = 900703L;
				m_expired = false; 
			}
		}
		
		private bool hasExpired(long expirtyTimeInSec, ref System.DateTime argDate)
		{
			// Multiplies the stored expiry by 1000 and compares it with argDate's Ticks converted
			// to milliseconds.
			return m_expiryTime * 1000 < argDate.Ticks / System.TimeSpan.TicksPerMillisecond;
		}
		
		public virtual long getInstantOnStartTime()
		{
			return m_instantOnStartTime;
		}
		
		
		public virtual long getStartTime()
		{
			return m_startTime;
		}
		
		protected internal virtual bool AllLicenseIO
		{
			get
			{
				return isAllLicenseIO;
			}
			set
			{
				isAllLicenseIO = value;
			}
		}
		
		public virtual bool isBeforeStartDate()
		{
			return m_beforeStartDate;
		}
		
		protected internal virtual bool Evaluated
		{
			get
			{
				return m_evaluated;
			}
			set
			{
				m_evaluated = value;
			}
		}
		
		
		public virtual bool isValidNode()
		{
			return m_validNode;
		}
		
		protected internal virtual void  setBeforeStartDate(bool argBeforeStartDate)
		{
			m_beforeStartDate = argBeforeStartDate;
		}
		
		protected internal virtual void  setInstantOnStartTime(long argInstantOnStartTime)
		{
			m_instantOnStartTime = argInstantOnStartTime;
		}
		
		protected internal virtual void  setStartTime(long argStartTime)
		{
			m_startTime = argStartTime;
		}
		
		protected internal virtual void  setValidNode(bool argValidNode)
		{
			m_validNode = argValidNode;
		}
	}
}
