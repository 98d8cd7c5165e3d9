/*
 * Converts between typed objects and XmlDocuments with an XmlSerializer from
 * APXmlSerializerFactory. Package names are rewritten so that exchanged documents carry the
 * "autopassj." prefix while local types use "autopassn.". LoadObject patches type attributes and
 * the Response element prefix in a response document, then deserializes the text as T.
 * CoreSaveObject serializes a T and applies the reverse package rename. Both log any failure and
 * rethrow it as an AutopassNException holding the message.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using com.hp.autopassn.exception;
using com.hp.autopassn.xml;
using com.hp.autopassn.services.logger;
using System.Reflection;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.common.axa
{

    public class ObjectToXml<T>
    {

        private static Logger LOG;
        private object m_object;
        private Type m_class;



        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Stores the object and type; the two conversion methods below take their input as
        /// arguments instead.
        /// </summary>
        public ObjectToXml(Object argObject, Type argInterfaceClass)
        {
            m_object = argObject;
            m_class = argInterfaceClass;
        }



        static ObjectToXml()
        {
            LOG = Logger.getLogger(typeof(ObjectToXml<T>).FullName);
        }
        public ObjectToXml()
        {

        }
        #region Publically Exposed Methods
        /// <summary>
        /// This methos loads the object from XML.
        /// </summary>
        /// <returns></returns>
        public T LoadObject(XmlDocument xml_document)
        {
            try
            {

                // These attributes are set on the caller's document itself, so it is changed even
                // if deserialization then fails.
                xml_document.DocumentElement.SetAttribute("type", "ns1:ResponseImpl");
                xml_document.DocumentElement.SetAttribute("xmlns:d1p1", "http://www.w3.org/2001/XMLSchema-instance");



                XmlAttribute xmlAtt = xml_document.CreateAttribute("type");
                xmlAtt.Prefix = "d1p1";
                xmlAtt.Value = "ClientResponseImpl";

                XmlNodeList xmlList = xml_document.GetElementsByTagName("ns1:ClientResponse");
                // Element 0 is the ClientResponse array wrapper of the Response, so the type
                // attribute goes on the items from 1 on.
                for (int i = 1; i < xmlList.Count; i++)
                {
                    if (xmlList[i].LocalName.Equals("ClientResponse"))
                    {
                        ((XmlElement)xmlList[i]).SetAttribute("type", "ClientResponseImpl");
                    }
                }


                String xml = xml_document.OuterXml.ToString();

                // Text-level rewrite of the whole document. The package prefix is swapped first.
                // Then every "type=" gets the d1p1 prefix, which the root attribute above binds to
                // the XML Schema instance namespace. Last, ns1 is removed from the Response start
                // tag (matched with a trailing space) and end tag, so the root matches the
                // serializer's element name.
                String temp = xml.Replace("com.hp.autopassj.", "com.hp.autopassn.");

                xml = temp.Replace("type=", "d1p1:type=");

                temp = xml.Replace("ns1:Response ", "Response ");


                xml = temp.Replace("</ns1:Response>", "</Response>");


                Byte[] byteArray = (new UTF8Encoding()).GetBytes(xml);
                MemoryStream ms = new MemoryStream(byteArray);

                XmlSerializer serializer = APXmlSerializerFactory.Instance.getXmlSerializer(typeof(T));
                using (XmlTextReader xmlreader = new XmlTextReader(ms))
                {
                    // A null resolver stops the reader from fetching external DTDs or entities
                    // while deserializing.
                    xmlreader.XmlResolver = null;
                    object obj = serializer.Deserialize(xmlreader);
                    return (T)obj;
                }
            }
            catch (Exception ex)
            {
                // Every failure, whether from the attribute edits or from deserialization, is
                // reported the same way, with the original message appended.
                String text = MESSAGES.getMessage("debug.unable.to.deserialize") + ex.Message;
                LOG.error(MethodBase.GetCurrentMethod().Name, text);
                throw new AutopassNException(text);
            }

        }
        #endregion Publically Exposed Methods

        #region Helper Methods

        /// <summary>
        /// This is core operation which converts Object to XML using net built XmlSerializer.
        /// Before sending response XML to client, package name should be changed to autopassj. This conversion is done her.
        /// </summary>
        public XmlDocument CoreSaveObject(T obj, XmlSerializerNamespaces serializerNamespaces)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                MemoryStream mem = new MemoryStream();
                XmlSerializer mySerializer;

                //Save object to temporary string
                using (XmlTextWriter myWriter = new XmlTextWriter(mem, new UTF8Encoding()))
                {
                    mySerializer = APXmlSerializerFactory.Instance.getXmlSerializer(typeof(T));

                    // serializerNamespaces controls the prefixes written; the serializer is taken
                    // from the shared factory by type.
                    mySerializer.Serialize(myWriter, obj, serializerNamespaces);
                }



                String temp = Encoding.UTF8.GetString(mem.ToArray());

                //Convert the serialized xml to an XmlDocument to return as this 
                //is expected in the rest of the platform.
                doc.LoadXml(temp);

                // Round-tripping through text lets the package prefix be renamed everywhere in the
                // document, then reloads the result into the same XmlDocument.
                temp = doc.OuterXml.ToString();
                String temp2 = temp.Replace("com.hp.autopassn.", "com.hp.autopassj.");
                doc.LoadXml(temp2);

            }
            catch (Exception ex)
            {

                String text = MESSAGES.getMessage("debug.unable.to.serialize") + ex.Message;
                LOG.error(MethodBase.GetCurrentMethod().Name, text);
                throw new AutopassNException(text);
            }

            return doc;

        }



        #endregion Helper Methods

    }
}
