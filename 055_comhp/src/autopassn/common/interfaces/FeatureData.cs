/*
 * Abstract contract for one licensed feature, declaring the serialized members that
 * FeatureDataImpl implements. XmlInclude registers FeatureDataImpl, so XmlSerializer can write and
 * read a FeatureData-typed member holding that subclass and marks it with xsi:type. XmlRoot lets a
 * FeatureData serve as a document root in the interfaces namespace.
 */
using System.Xml.Serialization;
using com.hp.autopassn.common.impl;



namespace com.hp.autopassn.common.interfaces
{
    [XmlType("FeatureData")]
    [XmlRoot("FeatureData", Namespace = "com.hp.autopassn.common.interfaces", IsNullable = false)]
    [XmlInclude(typeof(FeatureDataImpl))]
    public abstract class FeatureData
    {
        [XmlElement("FeatureID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int FeatureID { get; set; }

        [XmlElement("FeatureVersion", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string FeatureVersion { get; set; }

        [XmlElement("Capacity", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int Capacity { get; set; }

        [XmlElement("ExpiryInMillis", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long ExpiryInMillis { get; set;}

        [XmlElement("CommuterNoOfDays", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int CommuterNoOfDays { get; set; }

        [XmlElement("LicenseModel", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract int LicenseModel { get; set;}

        /// <summary>
        /// Both concurrent-expiry members name the same element. XmlSerializer does not serialize
        /// this getter-only one, so only the string form below appears in XML.
        /// </summary>
        [XmlElement("ConcurrentConsumptionExpiryInMinutes", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract long ConcurrentConsumptionExpiryInMinutes { get; }

        [XmlElement("ConcurrentConsumptionExpiryInMinutes", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ConcurrentConsumptionExpiryInMinutesStr { get; set; }

        [XmlElement("IsNamedFeature", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract bool IsNamedFeature { get; set;}

        [XmlElement("TokenFeature", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract bool TokenFeature { get; set;}

        /// <summary>
        /// Declared with a setter so XmlSerializer will emit it; FeatureDataImpl ignores assigned
        /// values and derives Key from FeatureID and FeatureVersion.
        /// </summary>
        [XmlElement("Key", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string Key { get; set;}

        [XmlElement("LicenseID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string LicenseID { get; set; }

        [XmlElement("ClientID", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract string ClientID { get; set; }

        public FeatureData()
        {
        }
    }
}
