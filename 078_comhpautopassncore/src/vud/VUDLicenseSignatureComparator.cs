/*
 * Orders license signatures for sorting by the licenses they map to in sigLicenseMap. A license
 * whose ExtExpiryDate is 900703 sorts after all others. Two such licenses, or two with the same
 * expiry, are ordered by earlier ExtStartDate. Otherwise the earlier expiry comes first.
 */
namespace com.hp.autopassn.core.vud {

    using com.hp.autopassn.core.license;
    using System.Collections.Generic;

    public class VUDLicenseSignatureComparator : IComparer<string> {
        private IDictionary<string, License> sigLicenseMap;

        public VUDLicenseSignatureComparator(IDictionary<string, License> argSigLicenseMap) {
            this.sigLicenseMap = argSigLicenseMap;
        }

        /// <summary>
        /// The map is read on every Compare call, so replacing it changes all later comparisons.
        /// </summary>
        public IDictionary<string, License> SigLicenseMap {
            get { return this.sigLicenseMap; }
            set { this.sigLicenseMap = value; }
        }

        public virtual int Compare(string signature1, string signature2) {

            License license1;
            sigLicenseMap.TryGetValue(signature1, out license1);

            License license2;
            sigLicenseMap.TryGetValue(signature2, out license2);

            long license1ExtExpiryDate = license1.ExtExpiryDate;
            long license2ExtExpiryDate = license2.ExtExpiryDate;

            long license1StartDate = license1.ExtStartDate;
            long license2StartDate = license2.ExtStartDate;

            // This 1 stays when both dates match, so such a pair never compares as 0.
            var result = 1;

            if (license1ExtExpiryDate == 900703)
            {
                if (license2ExtExpiryDate == 900703)
                {
                    if (license2StartDate != license1StartDate)
                    {
                        result= (int) (license1StartDate - license2StartDate);
                    }
                }
                else
                {
                    result= 1;
                }
            }
            else
            {
                if (license2ExtExpiryDate == 900703)
                {
                    result= -1;
                }
                else
                {
                    if (license1ExtExpiryDate == license2ExtExpiryDate)
                    {
                        if (license2StartDate != license1StartDate)
                        {
                            result= (int) (license1StartDate - license2StartDate);
                        }
                    }
                    else
                    {
                        // Example: expiries 100 and 250 give -150, so signature1 sorts first. The
                        // difference is cast to int.
                        result= (int) (license1ExtExpiryDate - license2ExtExpiryDate);
                    }
                }
            }
            return result;
        }


    }
}
