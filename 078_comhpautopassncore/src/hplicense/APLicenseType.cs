using System;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.hplicense
{
    /// <summary>XML binding of a licence file's APLicense element.</summary>
    [Serializable]
    [XmlRoot("APLicense")]
    public class APLicenseType : CoreAPLicenseType
    {
    }
}
