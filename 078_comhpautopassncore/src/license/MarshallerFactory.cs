/*
 * Hands out XmlSerializers for four licence-file binding types, each one got by asking the shared
 * APXmlSerializerFactory instance for that type. The class keeps no state of its own, so any reuse
 * of serializers between calls is up to that factory.
 */
using System;
using System.Xml.Serialization;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.xml;

namespace com.hp.autopassn.core.license
{
    /// <summary>XML (de)serializers of the licence-file binding, for writing licence files.</summary>
    public class MarshallerFactory
    {
        public static XmlSerializer getLicenseListMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(LicenseList));
        }

        public static XmlSerializer getAPLicenseMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(APLicenseType));
        }

        public static XmlSerializer getHPLicenseMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(HPLicenseType));
        }

        public static XmlSerializer getRawLicenseMarshaller()
        {
            return APXmlSerializerFactory.Instance.getXmlSerializer(typeof(RawLicenseType));
        }
    }
}
