/*
 * Wraps a list of FeatureCapacityEventParameter entries. The getter lazily creates an empty list
 * and returns that same instance afterwards, so callers can add to it directly.
 */
using System.Collections.Generic;

namespace com.hp.autopassn.core.config.xml
{
    public class FeatureCapacityEventParameterList
    {
        protected List<FeatureCapacityEventParameter> featureCapacityEventParameterList;
        public List<FeatureCapacityEventParameter> getFeatureCapacityEventParameter()
        {
            if (this.featureCapacityEventParameterList == null)
            {
                this.featureCapacityEventParameterList = new List<FeatureCapacityEventParameter>();
            }

            return this.featureCapacityEventParameterList;
        }

        /// <summary>
        /// Stores the caller's list reference. Setting null makes the next get create a fresh empty
        /// list.
        /// </summary>
        public void setFeatureCapacityEventParameter(List<FeatureCapacityEventParameter> argfeaturecapacityeventparameterlist)
        {
            this.featureCapacityEventParameterList = argfeaturecapacityeventparameterlist;
        }

    }
}
