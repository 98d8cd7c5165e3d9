/*
 * Orders license signatures by the licenses they map to. Compare looks up both signatures and puts
 * licenses whose expiry equals 900703 after all other licenses. Two licenses that both have that
 * expiry are ordered by start date, and all other licenses are ordered by expiry and then by start
 * date.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.config;

namespace com.hp.autopassn.core.autopassntracker
{
	public class TrackerLicenseSignatureComparator : IComparer<string>
	{
		private IDictionary<string, License> sigLicenseMap;

		public TrackerLicenseSignatureComparator(IDictionary<string, License> argSigLicenseMap)
		{
			this.sigLicenseMap = argSigLicenseMap;
		}

		public IDictionary<string, License> SigLicenseMap
		{
			get
			{
				return sigLicenseMap;
			}
			set
			{
				this.sigLicenseMap = value;
			}
		}

		public virtual int Compare(string signature1, string signature2)
		{
			License firstLicense;
			// TryGetValue leaves the license null for a signature that is not in the map, so the
			// property reads below then throw NullReferenceException.
			sigLicenseMap.TryGetValue(signature1, out firstLicense);
			License secondLicense;
			sigLicenseMap.TryGetValue(signature2, out secondLicense);
			long firstLicenseExpiry = firstLicense.ExtExpiryDate;
			long secondLicenseExpiry = secondLicense.ExtExpiryDate;
			long firstLicenseStart = firstLicense.ExtStartDate;
			long secondLicenseStart = secondLicense.ExtStartDate;
			// Because the result starts at 1, equal expiry with equal start returns 1, never 0.
			// For example, two licenses with expiry 900703 and start 5 compare as 1 in both
			// orders.
			int returnVal = 1;
			if (firstLicenseExpiry == 900703L)
			{
				if (secondLicenseExpiry == 900703L)
				{
					if (secondLicenseStart != firstLicenseStart)
					{
						returnVal = firstLicenseStart.CompareTo(secondLicenseStart);
					}
				}
				else
				{
					returnVal = 1;
				}
			}
			else
			{
				if (secondLicenseExpiry == 900703L)
				{
					returnVal = -1;
				}
				else
				{
					if (firstLicenseExpiry == secondLicenseExpiry)
					{
						if (secondLicenseStart != firstLicenseStart)
						{
							returnVal = firstLicenseStart.CompareTo(secondLicenseStart);
						}
					}
					else
					{
						returnVal = firstLicenseExpiry.CompareTo(secondLicenseExpiry);
					}
				}
			}
			return returnVal;
		}
	}
}
