using System;
using System.Collections.Generic;
using System.Linq;
using com.hp.autopassn.core.pdf;

namespace com.hp.autopassn.core.license
{
    /// <summary>A Product a logical view of all enablers and entitlements that are present
    /// in a license server for a give feature.
    /// 
    /// For e.g if there are two separate licenses giving rights to user 100 features
    /// at distinct time intervals then probably the amount of capacity found for that
    /// particular feature would be the union of both the features.
    /// </summary>
    
    public class ProductFeature
	{
		private void  InitBlock()
		{

		}
		
		/// <summary>Constructor for a product feature</summary>
		/// <param name="argFeatureID">The feature ID of the feature to be enforced or metered.</param>
		/// <param name="argLock">The Lock that was enforced along with this feature.</param>
		/// <param name="argEvaluationDate">Evaluation date</param>
		public ProductFeature(int argFeatureID, System.String argFeatureVersion, Lock argLock, ref System.DateTime argEvaluationDate):this(argFeatureID, argFeatureVersion, null, argLock, ref argEvaluationDate)
		{
		}
		/// <summary>
		/// Before the first evaluate, these defaults report the feature as not existing, expired,
		/// before start and overridden.
		/// </summary>
		private bool bStartFlag = true;
		private bool canRun_Renamed_Field = false;
		private System.Collections.Generic.List<string> enablingLicenses = null;
		private long longCapacity = 0;
		private int intFeatureID = - 1;
		private int intIODaysRemaining = - 1;
		private int intIODuration = - 1;
		private bool isExist_Renamed_Field = false;
		private bool isExpired_Renamed_Field = true;
		private bool isOveridden_Renamed_Field = true;
		private bool isValidNode_Renamed_Field = false;
		private long lngExtExpDate = - 1;
		private long lngExtStartDate = - 1;
		private long lngIOStartDate = - 1;
		private System.Collections.Generic.List<Enabler> m_enablerList;
        public List<License> m_currentValidLicenseList;
		private System.DateTime m_expDate;
		private Lock m_lock;
		private ProductDefinition m_productDefinition;
		private System.String strFeatureDescription;
		private System.String strFeatureVersion;
		
		/// <summary>
		/// The date is passed by ref but only its value is kept. The field backs EvaluationDate.
		/// </summary>
		public ProductFeature(int argFeatureID, System.String argFeatureVersion, ProductDefinition argProductDefinition, Lock argLock, ref System.DateTime argExpDate)
		{
			m_enablerList = new System.Collections.Generic.List<Enabler>();
			FeatureID = argFeatureID;
			FeatureVersion = argFeatureVersion;
			setProductDefinition(argProductDefinition);
			Lock = argLock;
			ExpDate = argExpDate;
		}
		
		/// <summary>Answers the question as to whether user has entitlement to the feature set.</summary>
		/// <returns>true if the feature set has entitlement</returns>
		public virtual bool canRun()
		{
			return canRun_Renamed_Field;
		}
		
		/// <summary>Evaluate the product feature and get the details like startTime,  expiry time etc for this feature.
		/// </summary>
		public virtual void  evaluate(ref System.DateTime argDate)
		{
            // Sentinels: expiry starts at -1 so any real expiry replaces it, and the start times
            // start at MaxValue so any real start replaces them.
            long ExpDate = -1L; //initialize the variables, instead of missing out if missed in conditional block
            long ExpiryTime = 0L;
			long IODate = System.Int64.MaxValue;
			long IOTime = 0;
			long StartTimeValid = System.Int64.MaxValue;
			long StartTime = 0;
			bool currentEnablerIsExpired = true;
			bool currentEnablerIsBeforeStartDate = true;
			bool validNodeFound = false;
			bool prevEnablerIOStatus = true;
			bool prevEnablerBeforeStartDate = true;
			bool prevEnablerIsExpired = true;
            long ExpDateInvalid = -1L;
            long StartTimeInvalid = System.Int64.MaxValue;
			
			// With no enablers, only Exist is cleared. Every other field keeps its value from any
			// earlier evaluation.
			if (m_enablerList.Count > 0)
			{
				
				foreach (Enabler currentEnabler in m_enablerList)
				{
					
					// Each enabler must be evaluated against this definition, lock and date before
					// its times and flags are read below.
					currentEnabler.evaluate(m_productDefinition, m_lock, ref m_expDate);
					
					ExpiryTime = currentEnabler.ExpiryTime;
					StartTime = currentEnabler.getStartTime();
					
					if (currentEnabler.isValidNode())
					{
						// Keeps the earliest start among valid enablers.
						if (StartTimeValid > StartTime)
						{
							StartTimeValid = StartTime;
						}
						
						// Once a valid enabler reports AllLicenseIO false, later enablers no
						// longer feed IODate. Example: valid enablers with IO starts 100 (IO
						// true), 50 (IO false) and 20 give IODate 50, and the flag ends false.
						if (prevEnablerIOStatus)
						{
							prevEnablerIOStatus = currentEnabler.AllLicenseIO;
							IOTime = currentEnabler.getInstantOnStartTime();
                            if(IODate > IOTime)
							    IODate = IOTime;
						}
						// Keeps the latest expiry among valid enablers.
						if (ExpDate < ExpiryTime)
						{
							ExpDate = ExpiryTime;
						}
                        // The result stays true only while every valid enabler seen so far is
                        // expired; once one is not, later enablers are not consulted. The
                        // before-start flag follows the same rule.
                        if(currentEnablerIsExpired) {
                            currentEnablerIsExpired = currentEnabler.Expired;
                        }
						if (currentEnablerIsBeforeStartDate)
						{
							currentEnablerIsBeforeStartDate = currentEnabler.isBeforeStartDate();
						}
						validNodeFound = true;
					}
                    else {
                        
                        // Invalid enablers are aggregated separately, and their results are used
                        // only when no valid enabler exists.
                        if (StartTimeInvalid > StartTime) {
                            StartTimeInvalid = StartTime;
                        }
                        if(ExpDateInvalid < ExpiryTime) {
                            ExpDateInvalid = ExpiryTime;
                        }

                        if (prevEnablerBeforeStartDate) {
                            prevEnablerBeforeStartDate = currentEnabler.isBeforeStartDate();
                        }
                        if (prevEnablerIsExpired)
                        {
                            prevEnablerIsExpired = currentEnabler.Expired;
                        }

                    }
				}
				
				Exist = true;
				ValidNode = validNodeFound;
				// Capacity is reset to -1 on every evaluation that has enablers.
				CapacityLong = - 1;
				
                //Set start time, end time of the valid nodes
				if (validNodeFound)
				{
					ExtStartDate = StartTimeValid;
					Expired = currentEnablerIsExpired;
                    ExtExpiryDate = ExpDate;
                    BeforeStartDate = currentEnablerIsBeforeStartDate;
				}
                else {
                    ExtStartDate = StartTimeInvalid;
                    Expired = prevEnablerIsExpired;
                    ExtExpiryDate = ExpDateInvalid;
                    BeforeStartDate = prevEnablerBeforeStartDate;
				}

                //IO is always allowed for the one that's valid
				if (prevEnablerIOStatus)
				{
					// When the final IO flag is false, IOStartDate keeps its previous value. In
					// the example above it is left unchanged.
					IOStartDate = IODate;
				}
				
				// canRun reads the value set through CanRun, so that setter must run before
				// evaluate for Overidden to reflect it.
				if (isExist_Renamed_Field && !canRun() && !Expired && ValidNode && !BeforeStartDate)
				{
					Overidden = true;
				}
				else
				{
					Overidden = false;
				}
			}
			else
				Exist = false;
		}
		
		/// <summary>
		/// Capacity associated with this feature.
		/// </summary>
		/// 
		public virtual System.Int64 CapacityLong
		{
			get
			{
				return longCapacity;
			}
			
			set
			{
				longCapacity = value;
			}
			
		}
        public virtual System.Int32 Capacity {
            get {
                // The cast truncates capacities outside the int range.
                return (System.Int32)longCapacity;
            }
        }

        /// <summary>Serves the evaluation date of the given feature.</summary>
		public virtual DateTime EvaluationDate
		{
			get
			{
				// Returns the evaluation date passed to the constructor; ExpDate's setter also
				// writes this field.
				return m_expDate;
			}
			 
		}
		
		/// <summary> returns the expiry time of the feature.</summary>
		/// <returns>returns the expiry time of the feature expressed in seconds. -1 returned is if the
		/// feature does not expire.</returns>
		public virtual long ExtExpiryDate
		{
            get
            {
                return lngExtExpDate;
            }
            set
			{
				lngExtExpDate = value;
			}
			
		}
		
		/// <summary> returns the start time of the feature.</summary>
		/// <returns>returns the start time expressed in seconds.</returns>
		public virtual long ExtStartDate
		{
			get
			{
				return lngExtStartDate;
			}
			
			set
			{
				lngExtStartDate = value;
			}
			
		}
		
		/// <summary>
		/// Gets the feature description depends on the way the license has been constructed.
		/// </summary>
		public virtual System.String FeatureDescription
		{
			get
			{
				return strFeatureDescription;
			}
			set
			{
				strFeatureDescription = value;
			}
			
		}
		
		/// <summary>
		/// Gets the feature code depends on the way the license has been constructed.
		/// </summary>
		public virtual System.Int32 FeatureID
		{
			get
			{
				return intFeatureID;
			}
			set
			{
				intFeatureID = value;
			}
			
		}

        /// <summary>
		/// Gets the feature version depends on the way the license has been constructed.
		/// </summary>
		public virtual System.String FeatureVersion
		{
			get
			{
				return strFeatureVersion;
			}
			set
			{
				strFeatureVersion = value;
			}
			
		}
		
		
		/// <summary>returns the number of instant on days remaining for the product</summary>
		/// <returns>returns the number of instant on days remaining for the given product in this instance.</returns>
		public virtual System.Int32 IODaysRemaining
		{
			get
			{
				return intIODaysRemaining;
			}
			set
			{
				intIODaysRemaining = value;
			}
			
		}
		
		/// <summary>
		/// Returns the number of instant on days allowed.
		/// </summary>
		public virtual System.Int32 IODuration
		{
			get
			{
				return intIODuration;
			}
			set
			{
				intIODuration = value;
			}
			
		}
		
		/// <summary>Gets the value of instant on start date </summary>
		/// <returns>the instant on start date expressed in seconds.</returns>
		public virtual long IOStartDate
		{
			get
			{
				return lngIOStartDate;
			}
			set
			{
				lngIOStartDate = value;
			}
			
		}
		
		/// <summary>
		/// returns the lock that was enforced with this feature.
		/// </summary>
		/// <returns>the Lock that was enforced along with this product feature.
		/// If there is no lock involved then null is returned.</returns>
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
		
		/// <summary>Questions with a feature has a valid start date</summary>
		/// <returns>returns a boolean value indicating if the feature is feature set has a valid start date or not</returns>
		public virtual System.Boolean BeforeStartDate
		{
			get
			{
				return bStartFlag;
			}
			
			set
			{
				bStartFlag = value;
			}
			
		}
		
		/// <summary>Answers the question as to whether the user has a particular entitlement.
		/// </summary>
		/// <returns>true if entitlements by the user exists otherwise false is returned.
		/// 
		/// If false is returned then the methods startTime, expiryTime etc should not be called</returns>
		public virtual System.Boolean Exist
		{
			get
			{
				return isExist_Renamed_Field;
			}
			set
			{
				isExist_Renamed_Field = value;
			}
			
		}
		
		/// <summary>
		/// Indicates whether the feature has expired.
		/// </summary>
		/// <returns>returns true if the feature has expired</returns>
		public virtual System.Boolean Expired
		{
			get
			{
				return isExpired_Renamed_Field;
			}
			set
			{
				isExpired_Renamed_Field = value;
			}
			
		}
		
		/// <summary>
		/// returns a boolean value indicating if the feature has been overidden.
		/// An overidden feature implies that there is a enabling entitlement has 
		/// been over riden.
		/// </summary>
		/// <returns>returns true if the feature has been over ridden</returns>
		public virtual System.Boolean Overidden
		{
			get
			{
				return isOveridden_Renamed_Field;
			}
			set
			{
				isOveridden_Renamed_Field = value;
			}
			
		}
		
		/// <summary>
		/// Indicates whether a valid node was found.
		/// </summary>
		/// <returns>true if the validNode is found in the license server enforced for this lock and feature.</returns>
		public virtual System.Boolean ValidNode
		{
			get
			{
				return isValidNode_Renamed_Field;
			}
			set
			{
				isValidNode_Renamed_Field = value;
			}
			
		}
		
		public virtual System.Boolean CanRun
		{
			set
			{
				canRun_Renamed_Field = value;
			}
			
		}
		
		/// <summary>
		/// Sets the evaluation date.
		/// </summary>
		protected internal virtual System.DateTime ExpDate
		{
			set
			{
				this.m_expDate = value;
			}
			
		}
		/// <summary>Answers the question as to what is the exact expiry time (finite time) in terms of Milliseconds.
		/// 
		/// The return value depends on what is the start date of the license is.
		/// </summary>
		/// <returns>returns the expiry time of the feature from the epoch in milliseconds.</returns>
		public virtual long ExtExpiryTimeInMillis
		{
			get
			{
				long tempExpDate = ExtExpiryDate;
				return getTimeInMillis(tempExpDate);
			}
			
		}
		/// <summary>Answers the question as to what is the extension start date in terms of Milliseconds.
		/// </summary>
		/// <returns>returns the start time of the feature.</returns>
		public virtual long ExtStartTimeInMillis
		{
			get
			{
				long tempExpDate = ExtStartDate;
				return getTimeInMillis(tempExpDate);
			}
			
		}
		
		/// <summary>Questions the IO start time of this product.</summary>
		/// <returns>the IO start time for this product.</returns>
		public virtual long IOStartTimeInMillis
		{
			get
			{
				long tempIOStartDate = IOStartDate;
				return getTimeInMillis(tempIOStartDate);
			}
			
		}
		
		/// <summary>returns the list of enablers for this feature present in the license server.</summary>
		/// <returns>Returns a list(collection) of enablers which has been set for this product.</returns>
		public System.Collections.Generic.List<Enabler> getEnablerList()
		{
			return m_enablerList;
		}
		
		/// <summary>returns a list of enabling licenses.</summary>
		/// <returns>Returns a list of enabling licenses</returns>
		public System.Collections.Generic.List<System.String> getEnablingLicenseList()
		{
			// Each entry gets a trailing comma, and a null or empty source yields an empty list.
			// The internal variant returns the raw list, which may be null.
			System.Collections.Generic.List<System.String> licenseList = new System.Collections.Generic.List<System.String>();
					
				if (enablingLicenses != null && enablingLicenses.Count > 0)
				{
                        System.String updatedLicense;

                        foreach (System.String strLicense in enablingLicenses)
                        {
                            updatedLicense = strLicense + ",";
                            licenseList.Add(updatedLicense);
				     }
				}
            return licenseList;
		}
		
		/// <summary>returns a list of enabling licenses.</summary>
		/// <returns>Returns a list of enabling licenses</returns>
		public System.Collections.Generic.List<System.String> getEnablingLicenseListForInternaUse()
		{
			return enablingLicenses;
		}

        public virtual ProductDefinition getProductDefinition()
        {
            return m_productDefinition;
        }


        /// <summary> set the enabler list. Duplicate enablers are added only once.
        /// </summary>
        /// <param name="argEnablerList"/>

        public void setEnablerList(System.Collections.Generic.List<Enabler> argEnablerList)
        {
            // Clears first, then keeps the first of any enablers that Contains treats as equal,
            // preserving input order. A null argument throws after the clear.
            m_enablerList.Clear();
            foreach (Enabler item in argEnablerList)
            {
                if (!m_enablerList.Contains(item))
                {
                    m_enablerList.Add(item);
                }
            }
        }
		public void setEnablingLicenseList(System.Collections.Generic.List<System.String> argEnablingLicenses)
		{
			this.enablingLicenses = argEnablingLicenses;
		}
		
		/// <summary>Gets the time in milli seconds from a epoch time</summary>
		/// <param name="timeInSec">time in seconds</param>
		/// <returns>
		/// returns the time in milliseconds. If the time equals the special marker value
		/// then this method returns -1.
		/// </returns>
		private long getTimeInMillis(long timeInSec)
		{
			// Input is in seconds, so 5 gives 5000. The marker value yields -1 instead of being
			// scaled.
			long currentTimeInMillis = timeInSec;
			
			if (currentTimeInMillis == 900703)
			{
				currentTimeInMillis = - 1;
			}
			else
			{
				currentTimeInMillis *= 1000;
			}
			return currentTimeInMillis;
		}

        protected internal virtual void setProductDefinition(ProductDefinition argProductDefinition)
        {
            m_productDefinition = argProductDefinition;
        }

        public void setCurrentValidLicense(List<License> argValidLicense)
        {
            this.m_currentValidLicenseList = argValidLicense;
        }

        public List<License> getCurrentValidLicense()
        {
            return m_currentValidLicenseList;
        }
    }
}
