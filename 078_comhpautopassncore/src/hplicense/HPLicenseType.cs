using System;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.hplicense
{
    /// <summary>XML binding of a licence file's HPLicense element.</summary>
    [Serializable]
    [XmlRoot("HPLicense")]
    public class HPLicenseType : CoreHPLicenseType
    {
    }
}
