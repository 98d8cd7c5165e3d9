using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using com.hp.autopassn.xml;

namespace com.hp.autopassn.core.license
{
    /// <summary>
    /// Loads a licence file or licence text as XML (document type declarations refused) and
    /// answers what its root element is and which licence elements it holds.
    /// </summary>
    public class XMLParser
    {
        private XmlDocument m_document = null;

        public void loadXML(string argXml)
        {
            m_document = null;
            m_document = load(new StringReader(argXml));
        }

        public void loadXML(FileInfo argFile)
        {
            m_document = null;
            using (StreamReader reader = argFile.OpenText())
            {
                m_document = load(reader);
            }
        }

        /// <summary>Whether the last load gave an XML document.</summary>
        public bool isValidXML()
        {
            return m_document != null && m_document.DocumentElement != null;
        }

        public bool isRootName(string argName)
        {
            return isValidXML() && m_document.DocumentElement.LocalName.Equals(argName);
        }

        /// <summary>The root's child elements, each as its XML text.</summary>
        public List<string> getRootChildren()
        {
            List<string> children = new List<string>();
            foreach (XmlNode node in m_document.DocumentElement.ChildNodes)
            {
                if (node is XmlElement)
                {
                    children.Add(node.OuterXml);
                }
            }
            return children;
        }

        /// <summary>Deserializes <c>argXml</c> as an object of <c>argType</c>.</summary>
        public static object xmlParse(string argXml, Type argType)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(argXml), settings()))
            {
                return APXmlSerializerFactory.Instance.getXmlSerializer(argType).Deserialize(reader);
            }
        }

        private static XmlDocument load(TextReader argReader)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(argReader, settings()))
            {
                document.Load(reader);
            }
            return document;
        }

        private static XmlReaderSettings settings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }
    }
}
