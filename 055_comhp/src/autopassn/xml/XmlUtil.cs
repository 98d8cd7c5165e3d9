/*
 * Generic helpers that read a T from an XML stream and write any object to a file as UTF-8 XML,
 * both through serializers from APXmlSerializerFactory.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace com.hp.autopassn.xml
{
    public class XmlUtil<T>
    {
        public static Object XmlToObject(Stream argInputStream,
            T argObectClass)
        {
            Object returnObject = null;
            XmlSerializer serializer =
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(T));
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so a document with a DOCTYPE throws instead
            // of expanding entities or fetching external resources.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // Disposing the reader does not close the input by default, so the caller still owns
            // the stream.
            using (XmlReader reader = XmlReader.Create(argInputStream, settings))
            {
                returnObject = serializer.Deserialize(reader);
            }
            return returnObject;
        }

        public static void ObjectToXml(Object argObject, String fileName)
        {
            XmlWriter writer = new XmlTextWriter(fileName,
                Encoding.UTF8);
            XmlSerializer serializer =
                APXmlSerializerFactory.Instance.getXmlSerializer(argObject.GetType());
            serializer.Serialize(writer, argObject);
            writer.Close();
        }
    }
}
