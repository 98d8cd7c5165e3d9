using System;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.hplicense
{
    /// <summary>XML binding of a licence file's RawLicense element: a licence string and its type.</summary>
    [Serializable]
    [XmlRoot("RawLicense")]
    public class RawLicenseType
    {
        [XmlAttribute("type")]
        public string type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
