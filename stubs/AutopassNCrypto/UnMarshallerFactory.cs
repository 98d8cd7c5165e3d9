// Stand-in (see HPCrypto.cs): the licence-file reading part of the absent AutopassNCrypto library. Its
// serializers are for AutopassNCore's licence-file binding (com.hp.autopassn.core.hplicense), so it is
// compiled into AutopassNCore together with HPCrypto.cs and left out of this project.
using System;
using System.Xml.Serialization;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.xml;

namespace com.hp.autopassn.services.crypto
{
    /// <summary>XML (de)serializers of the licence-file binding, for reading licence files.</summary>
    public class UnMarshallerFactory
    {
        public static XmlSerializer getLicenseListUnMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(LicenseList));
        }

        public static XmlSerializer getAPLicenseUnMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(APLicenseType));
        }

        public static XmlSerializer getHPLicenseUnMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(HPLicenseType));
        }

        public static XmlSerializer getRawLicenseUnMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(RawLicenseType));
        }
    }
}
