/*
 * Holds one product's usage-tracking record: install, first-use and last-use dates, a used-day
 * count and an elapsed-time value, plus flags for whether the record passed validation and whether
 * it was migrated. SecretKeyAccessor fills the record through these properties when decoding
 * stored fields and reads them back when encoding.
 */
using System;

//Autopass Modules
using com.hp.autopassn.core.secretkey;

namespace com.hp.autopassn.core.secretkey
{
	public class SecretKey
	{
        internal DateTime installDate = DateTime.Now;		
        internal DateTime firstUseDate = DateTime.Now;
        /// <summary>
        /// Unlike the two local-time defaults above, the last-use default is converted to UTC.
        /// </summary>
        internal DateTime lastUseDate = TimeZone.CurrentTimeZone.ToUniversalTime(DateTime.Now);
        /// <summary>
        /// -1 marks a count that has not been read from storage or set.
        /// </summary>
        internal int daysUsed = -1;
	    internal int elapsedTime = 0;

        internal bool bIsValidSecretKey = true;
				
        internal bool bIsMigrated = false;

		public virtual DateTime DateOfInstallation {
			get {
                // Strips the time part and writes the result back into the field, so ToString,
                // which reads installDate directly, also sees midnight after any get.
                installDate = new DateTime(installDate.Year, installDate.Month, installDate.Day, 0, 0, 0, 0);
				return installDate;
			}
			set {
                installDate = value;				
			}
		}

		public virtual DateTime DateOfFirstUse { 
			get {
				return firstUseDate;
			}
			set {
				firstUseDate = value;
			}
		}
		
		public virtual DateTime DateOfLastUse {
			get {
				return lastUseDate;
			}
			set {
				lastUseDate = value;
			}
		}

		public virtual int UsedDayCount {
			get {
				return daysUsed;
			}
			set {
				daysUsed = value;
			}
		}

		public virtual int TimeElapsed {
			get {
				return elapsedTime;
			}
			set {
				elapsedTime = value;
			}
		}

		public override String ToString()
		{
			// The values are joined with no separator between them.
			return this.installDate.ToString()+this.firstUseDate.ToString()+this.lastUseDate.ToString()+this.daysUsed+this.elapsedTime;
		}

		public virtual bool BIsValidSecretKey {
            get
            {
                return bIsValidSecretKey;
            }
            set
            {
                bIsValidSecretKey = value;
            }
        }

        public virtual bool BIsMigrated
        {
            get
            {
                return bIsMigrated;
            }
            set
            {
                bIsMigrated = value;
            }
        }
	}
}
