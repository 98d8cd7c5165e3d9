/*
 * Carries the outcome of one license operation as plain state: the license, feature details, error
 * details, a check-out ID, separate valid and success flags, and a list of license strings. Each
 * setter stores the reference it is given and each getter returns it, so callers share the same
 * objects. Nothing validates the fields or links them to each other.
 */
using System.Collections.Generic;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.core.license
{
    public class Result
    {
        private License license = null;
        private FeatureDetails featureDetails = null;
        private ErrorDetails errorDetails = null;
        private string checkOutId = null;
        /// <summary>
        /// valid and success both default to false and are set independently, and no member keeps
        /// them in step.
        /// </summary>
        private bool valid = false;

        public License getLicense()
        {
            return license;
        }

        public void setLicense(License argLicense)
        {
            license = argLicense;
        }

        public FeatureDetails getFeatureDetails()
        {
            return featureDetails;
        }

        public void setFeatureDetails(FeatureDetails argFeatureDetails)
        {
            featureDetails = argFeatureDetails;
        }

        public ErrorDetails getErrorDetails()
        {
            return errorDetails;
        }

        public void setErrorDetails(ErrorDetails argErrorDetails)
        {
            errorDetails = argErrorDetails;
        }

        public string getCheckOutId()
        {
            return checkOutId;
        }

        public void setCheckOutId(string argCheckOutId)
        {
            checkOutId = argCheckOutId;
        }

        public bool isValid()
        {
            return valid;
        }

        public void setValid(bool argValid)
        {
            valid = argValid;
        }

        /// <summary>
        /// Starts as an empty list rather than null, so getLicFromDS returns a usable list until
        /// setLicFromDS replaces it, possibly with null.
        /// </summary>
        private List<string> licFromDS = new List<string>();
        private bool success = false;

        public void setLicFromDS(List<string> licStringsFromDS)
        {
            licFromDS = licStringsFromDS;
        }

        public bool isSuccess()
        {
            return success;
        }

        public void setSuccess(bool isSuccess)
        {
            success = isSuccess;
        }

        public List<string> getLicFromDS()
        {
            return licFromDS;
        }
    }
}
