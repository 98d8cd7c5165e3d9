using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    internal class Result
    {
        /// <summary>
        /// Starts as an empty list, but setLicFromDS replaces it outright and may set null.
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
