/*
 * Holds one product feature as mutable properties. Identity depends only on FeatureID and
 * FeatureVersion: Equals compares those two fields, and GetHashCode, hashCode and ToString all
 * derive from the Key string built from them. Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// A feature of a product definition: its ID and version (which identify it, see Key and
    /// Equals), how it is licensed and enforced, and its concurrent and commuter settings. A feature
    /// built from an ID and version alone serves as a lookup key.
    /// </summary>
    [Serializable]
    public class Feature : ICloneable
    {
        /// <summary>
        /// MINUTES_IN_DAY works out to 1440.
        /// </summary>
        public const int SEAT_LICENSE = 0;
        public const int FLOATING_LICENSE = 1;
        public const int MINUTES_IN_DAY = 24 * 60;

        /// <summary>
        /// A feature built with the parameterless constructor has ID -1 and a null version, so its
        /// Key is "-1:".
        /// </summary>
        private int m_featureID = -1;
        private string m_featureVersion = null;
        private bool m_explicit = false;
        /// <summary>
        /// The secondary commuter day count starts at -1, while CommuterNoOfDays starts at 0. The
        /// secondary count is reached only through its get and set methods.
        /// </summary>
        private int m_commuterNoOfDaysSecondary = -1;

        public Feature()
        {
        }

        public Feature(int argFeatureID, string argFeatureVersion)
        {
            m_featureID = argFeatureID;
            m_featureVersion = argFeatureVersion;
        }

        public Feature(int argFeatureID, string argFeatureVersion, bool argExplicit)
            : this(argFeatureID, argFeatureVersion)
        {
            m_explicit = argExplicit;
        }

        public virtual int FeatureID
        {
            get { return m_featureID; }
            set { m_featureID = value; }
        }

        public virtual string FeatureVersion
        {
            get { return m_featureVersion; }
            set { m_featureVersion = value; }
        }

        public virtual string FeatureDescription { get; set; }

        /// <summary>The key a feature is stored under: "ID:version".</summary>
        public virtual string Key
        {
            // For ID 42 and version "1.0" this gives "42:1.0". A null version adds nothing, so the
            // result is "42:".
            get { return m_featureID + ":" + m_featureVersion; }
        }

        public virtual bool Explicit
        {
            get { return m_explicit; }
            set { m_explicit = value; }
        }

        /// <summary>
        /// Explicit, IsExplicit and isExplicit() all read the same field, so a set through either
        /// property is seen by all three.
        /// </summary>
        public virtual bool IsExplicit
        {
            get { return m_explicit; }
            set { m_explicit = value; }
        }

        public virtual bool isExplicit()
        {
            return m_explicit;
        }

        /// <summary>The licence model, one of the values of <see cref="com.hp.autopassn.core.pdf.helper.Model"/>.</summary>
        public virtual int LicenseModel { get; set; }

        public virtual bool Reportable { get; set; }

        public virtual bool Aggregation { get; set; }

        public virtual string FeatureGroup { get; set; }

        public virtual int FeatureOveragePercentage { get; set; }

        public virtual bool IsClockTamperingTracked { get; set; }

        public virtual bool ClockTamperingTracked()
        {
            return IsClockTamperingTracked;
        }

        public virtual int CommuterFlag { get; set; }

        public virtual int CommuterNoOfDays { get; set; }

        public virtual void setCommuterNoOfDaysSecondary(int argDays)
        {
            m_commuterNoOfDaysSecondary = argDays;
        }

        public virtual int getCommuterNoOfDaysSecondary()
        {
            return m_commuterNoOfDaysSecondary;
        }

        public virtual bool CanEnable { get; set; }

        public virtual int DefaultCapacity { get; set; }

        public virtual int Shared { get; set; }

        public virtual Dictionary<string, string> FeaturePropertyList { get; set; }

        public virtual int MinCapacity { get; set; }

        public virtual int RequiredCapacity { get; set; }

        public virtual int ConcurrentExpiryMinutes { get; set; }

        /// <summary>
        /// A read-only alias of ConcurrentExpiryMinutes that holds no value of its own.
        /// </summary>
        public virtual int ConcurrentExpiryInMinutes
        {
            get { return ConcurrentExpiryMinutes; }
        }

        public virtual string ConcurrentConsumptionExpiryInMinutesStr { get; set; }

        public virtual bool IsNamedFeature { get; set; }

        public virtual bool TokenFeature { get; set; }

        public virtual object Clone()
        {
            // The copy is shallow, so the clone and the original share the same
            // FeaturePropertyList dictionary.
            return MemberwiseClone();
        }

        public virtual int hashCode()
        {
            return GetHashCode();
        }

        public override bool Equals(object argObject)
        {
            Feature other = argObject as Feature;
            // Only ID and version are compared, and the version comparison is case-sensitive.
            // Features that differ in any other property are still equal, and two null versions
            // match.
            return other != null && other.m_featureID == m_featureID
                && string.Equals(other.m_featureVersion, m_featureVersion);
        }

        public override int GetHashCode()
        {
            // Features that are equal have the same Key and so the same hash. Because FeatureID
            // and FeatureVersion can be set, changing them while a feature is a dictionary key or
            // in a set makes it unfindable there.
            return Key.GetHashCode();
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
