using com.hp.autopassn.common.message;
using com.hp.autopassn.core;
using com.hp.autopassn.exception;
using System;
using System.Reflection;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// Contains parameters of the event FeatureCapacityChangeEvent
    /// </summary>
    public class FeatureCapacityEventParameters
    {
        /// <summary>
        /// Retrieves the current package for resource bundle.
        /// </summary>
        private static readonly Assembly PACKAGE = typeof(FeatureCapacityEventParameters).Assembly;
        /// <summary>
        /// Shared by every instance and used to format the validation message thrown by the
        /// constructor.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private int percentChange;
        private Feature aFeature;
        private static int HASH_MULTIPLIER = 31;
        private int hashCode = 0;
        /// <summary>
        /// Creates an instance of FeatureCapacityEventParameters class.
        /// </summary>
        /// <param name="featureID">the featureId</param>
        /// <param name="featureVersion">the featureVersion </param>
        /// <param name="percentChange">the percentChange</param>
        public FeatureCapacityEventParameters(int featureID, string featureVersion, int percentChange)
        {
            // The accepted range is -100 or above, excluding zero; positive values have no upper
            // bound. For example -100, -5 and 250 pass, while -101 and 0 throw.
            if (percentChange < -100 || percentChange == 0)
            {
                String msg = MESSAGES.getFormattedMessage("exception.invalid.feature.capacity.change.percent.specified",
                                                                                                     percentChange);
                // 11001 is the error code carried by the exception for an out-of-range percent
                // change.
                throw new AutopassNException(11001, msg);
            }
            this.aFeature = new Feature(featureID, featureVersion);
            this.percentChange = percentChange;
            // The hash is computed once here, because the feature and the percent change never
            // change after construction. For example, a feature hash of 7 with a change of 10
            // gives 31 * 7 + 10 = 227.
            this.hashCode = HASH_MULTIPLIER * aFeature.hashCode() + percentChange;
        }
        /// <summary>
        /// Returns the feature 
        /// </summary>
        /// <returns></returns>
        public Feature getFeature()
        {
            return aFeature;
        }
        /// <summary>
        /// Returns the percentChange 
        /// </summary>
        /// <returns></returns>
        public int getPercentChange()
        {
            return percentChange;
        }
        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>the hashCode</returns>
        public override int GetHashCode()
        {
            return hashCode;
        }
        /// <summary>
        /// Checks whether the object passed is equal to the FeatureCapacity
        /// </summary>
        /// <param name="obj1">The object which needs to be compared</param>
        /// <returns>Returns true if the object passes is equal to the FeatureCapacity. Else returns false.</returns>
        public override bool Equals(Object obj1)
        {
            if(this == obj1) return true;
            if(obj1 == null || GetType() != obj1.GetType()) return false;
            FeatureCapacityEventParameters anObj = (FeatureCapacityEventParameters)obj1;
            // Equality uses the same two values as the hash, so equal instances always share a
            // hash code.
            return this.aFeature.Equals(anObj.getFeature()) && this.percentChange == anObj.percentChange;
        }
    }
}
