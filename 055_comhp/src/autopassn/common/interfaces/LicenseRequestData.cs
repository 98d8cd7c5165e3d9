/*
 * Abstract base that XmlSerializer maps to LicenseRequestData elements in the
 * com.hp.autopassn.common.interfaces namespace; XmlInclude lets a LicenseRequestDataImpl instance
 * be serialized through this base type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.common.interfaces
{
	/// <summary>
	/// Abstract class for LicenseRequestData.
	/// </summary>
    [System.Xml.Serialization.XmlType("LicenseRequestData", Namespace = "com.hp.autopassn.common.interfaces")]
    [System.Xml.Serialization.XmlRoot("LicenseRequestData", Namespace = "com.hp.autopassn.common.interfaces", IsNullable = false)]


    [XmlInclude(typeof(impl.LicenseRequestDataImpl))]
    public abstract class LicenseRequestData
	{
        /// <summary>
        /// Written as a ServerLicenses element with one ServerLicense child per string, so a list
        /// of two strings gives two children.
        /// </summary>
        [System.Xml.Serialization.XmlArray(ElementName = "ServerLicenses", Namespace = "com.hp.autopassn.common.interfaces")]
        [System.Xml.Serialization.XmlArrayItem(ElementName = "ServerLicense", Namespace = "com.hp.autopassn.common.interfaces")]
		public abstract List<string> ServerLicenses{get;set;}

        [System.Xml.Serialization.XmlElement("FeatureData", Namespace = "com.hp.autopassn.common.interfaces")]
        public abstract FeatureData FeatureData { get; set; }
	}
}
