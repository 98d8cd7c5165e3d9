/*
 * Hands out XmlSerializer objects through one shared instance, storing the first serializer made
 * for each type name in a thread-safe dictionary and returning that stored one on later calls.
 */
using System;
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace com.hp.autopassn.xml
{
    public class APXmlSerializerFactory
    {
        private APXmlSerializerFactory()
        {
        }

        public static APXmlSerializerFactory Instance
        {
            get
            {
                return instance;
            }

        }

        public XmlSerializer getXmlSerializer(Type type)
        {
            // Keyed by Type.Name, e.g. "Request", not by the namespace-qualified name.
            return instances.GetOrAdd(type.Name, new XmlSerializer(type));
        }

        private static readonly APXmlSerializerFactory instance =
            new APXmlSerializerFactory();

        private static ConcurrentDictionary<String, XmlSerializer> instances =
          new ConcurrentDictionary<string, XmlSerializer>();
    }
}
