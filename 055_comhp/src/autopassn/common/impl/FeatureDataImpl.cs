/*
 * Concrete FeatureData serialized by XmlSerializer, mostly plain field-backed properties plus a
 * few derived ones. Equals and GetHashCode identify a feature by FeatureID and FeatureVersion, and
 * add LicenseID when this instance has a non-blank one, so instances can act as keys in hash-based
 * collections. Key is computed from the same two fields. ExpiryInMillis falls back to a value
 * derived from CommuterNoOfDays, and the numeric concurrent-expiry value is parsed from the stored
 * string on each read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.impl
{
    [XmlType("FeatureDataImpl")]
    public class FeatureDataImpl : FeatureData
    {
        private int m_featureID = -1;
        private string m_featureVersion = null;
        /// <summary>
        /// Numeric fields default to -1. ExpiryInMillis treats any stored expiry below 1 as absent
        /// and derives it from m_commuterNoOfDays instead.
        /// </summary>
        private int m_commuterNoOfDays = -1;
        private int m_capacity = -1;
        private long m_expiryInMillis = -1;
        private int m_licenseModel = -1;
        /// <summary>
        /// Kept as a string so the XML text is stored as received;
        /// ConcurrentConsumptionExpiryInMinutes converts it on every read.
        /// </summary>
        private string m_concurrentConsumptionExpiryMinutes = null;
        private bool m_namedFeature = false;
        private bool m_TokenFeature = false;
        private String licenseID = null;
        private string clientID = null;

        List<ServerLicense> m_serverLicenseList = null;

        public FeatureDataImpl()
        {
        }

        [XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int FeatureID
        {
            get { return m_featureID; }
            set { m_featureID = value; }
        }

        [XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string FeatureVersion
        {
            get { return m_featureVersion; }
            set { m_featureVersion = value; }
        }

        /// <summary>
        /// Matches any FeatureData, not only FeatureDataImpl, and returns false for null. When this
        /// instance has a non-blank LicenseID, LicenseID, FeatureID and FeatureVersion must all
        /// match. Otherwise only FeatureID and FeatureVersion count, and the other object's
        /// LicenseID is ignored. If this instance's FeatureVersion is null, the call throws
        /// NullReferenceException, which is caught, so the method returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = false;
            try
            {
                if (obj is FeatureData)
                {
                    FeatureData tempFeatureData = (FeatureData)obj;
                    // IsNullOrWhiteSpace makes a LicenseID of only spaces count the same as no
                    // LicenseID.
                    if (!string.IsNullOrWhiteSpace(this.LicenseID))
                    {
                        if (this.LicenseID.Equals(tempFeatureData.LicenseID) &&
                            this.FeatureID == tempFeatureData.FeatureID &&
                            this.FeatureVersion.Equals(tempFeatureData.FeatureVersion))
                        {
                            isEqual = true;
                        }
                    }
                    else
                    {
                        if (this.FeatureID == tempFeatureData.FeatureID &&
                            this.FeatureVersion.Equals(tempFeatureData.FeatureVersion))
                        {
                            isEqual = true;
                        }
                    }
                }
            }
            catch (Exception) { }
            return isEqual;
        }

        /// <summary>
        /// FeatureID is XORed with the FeatureVersion hash, and also with the LicenseID hash when
        /// LicenseID is non-blank, following the same branch as Equals. If FeatureVersion is null,
        /// the exception is caught and the identity-based value from base.GetHashCode is returned
        /// instead.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            try
            {
                if (!string.IsNullOrWhiteSpace(this.LicenseID))
                {
                    hashCode = (this.FeatureID) ^ (int) this.FeatureVersion.GetHashCode() ^ (int) this.LicenseID.GetHashCode();
                }
                else
                {
                    hashCode = (this.FeatureID) ^ ((int) this.FeatureVersion.GetHashCode());
                }
            }
            catch (Exception) { }
            return hashCode;
        }

        [XmlElement("CommuterNoOfDays", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int CommuterNoOfDays
        {
            get { return m_commuterNoOfDays; }
            set { m_commuterNoOfDays = value; }
        }

        /// <summary>
        /// Built on every read as FeatureID, a colon, then FeatureVersion: FeatureID 42 with
        /// FeatureVersion "1.0" gives "42:1.0", and a null FeatureVersion appends nothing, giving
        /// "42:". The empty setter lets XmlSerializer treat the property as read-write and emit it,
        /// and it discards any Key read back from XML.
        /// </summary>
        [XmlElement("Key", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string Key
        {
            get
            {
                StringBuilder strKeyBuilder = new StringBuilder();
                return strKeyBuilder.Append(FeatureID).Append(':').Append(FeatureVersion).ToString();
            }
            set { }
        }

        [XmlElement("Capacity", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int Capacity
        {
            get { return m_capacity; }
            set { m_capacity = value; }
        }

        [XmlElement("ExpiryInMillis", Namespace = "com.hp.autopassn.common.interfaces")]
        override public long ExpiryInMillis
        {
            // A stored value of 0 or less, including the -1 default, is replaced by
            // CommuterNoOfDays in milliseconds, so 3 days gives 3 × 86,400,000 = 259,200,000. The
            // 24L literal makes the product a long, so large day counts don't overflow int. With
            // both fields at their defaults the result is -86,400,000.
            get
            {
                if (m_expiryInMillis < 1)
                {
                    return (m_commuterNoOfDays * 24L * 60 * 60 * 1000);
                }
                return m_expiryInMillis;
            }
            set { m_expiryInMillis = value; }
        }


        [XmlElement("LicenseModel", Namespace = "com.hp.autopassn.common.interfaces")]
        override public int LicenseModel
        {
            get { return m_licenseModel; }
            set { m_licenseModel = value; }
        }


        /// <summary>
        /// This property has only a getter, so XmlSerializer skips it and only the string form
        /// below is written under this element name. Its value comes from StringUtils.getLongValue
        /// on each read.
        /// </summary>
        [XmlElement("ConcurrentConsumptionExpiryInMinutes", Namespace = "com.hp.autopassn.common.interfaces")]
        override public long ConcurrentConsumptionExpiryInMinutes
        {
            get { return StringUtils.getLongValue(m_concurrentConsumptionExpiryMinutes); }
        }

        [XmlElement("ConcurrentConsumptionExpiryInMinutes", Namespace = "com.hp.autopassn.common.interfaces")]
        override public string ConcurrentConsumptionExpiryInMinutesStr
        {
            get { return m_concurrentConsumptionExpiryMinutes; }
            set { m_concurrentConsumptionExpiryMinutes = value; }
        }

        [XmlElement("IsNamedFeature", Namespace = "com.hp.autopassn.common.interfaces")]
        override public bool IsNamedFeature
        {
            get { return m_namedFeature; }
            set { m_namedFeature = value; }
        }

        [XmlElement("TokenFeature", Namespace = "com.hp.autopassn.common.interfaces")]
        override public bool TokenFeature
        {
            get { return m_TokenFeature; }
            set { m_TokenFeature = value; }
        }
        
        /// <summary>
        /// Besides being data, a non-blank LicenseID switches Equals and GetHashCode to the
        /// three-field comparison.
        /// </summary>
        [XmlElement("LicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        public override string LicenseID {
            get { return licenseID; }
            set { licenseID = value; }
        }

        [XmlElement ("ClientID", Namespace = "com.hp.autopassn.common.interfaces")]

        public override string ClientID
        {
            get { return clientID; }
            set { clientID = value; }
        }

    }
}
