using System;
using System.Xml;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.hplicense
{
    /// <summary>
    /// XML binding of a HPLicense element: its licenseID attribute, and the rest of the element
    /// (attributes, child elements, text) kept as it is, so that it serializes back unchanged.
    /// </summary>
    [Serializable]
    public class CoreHPLicenseType
    {
        [XmlAttribute("licenseID")]
        public string licenseID { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }

        [XmlAnyElement]
        public XmlElement[] Any { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }
}
