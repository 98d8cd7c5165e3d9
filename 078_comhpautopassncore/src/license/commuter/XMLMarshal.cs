/*
 * Converts between the commuter licence file on disk and a Root object, using the shared
 * serializer factory. Reading refuses a DTD.
 */
using System;
using System.IO;
using System.Xml;
using com.hp.autopassn.xml;

namespace com.hp.autopassn.core.license.commuter
{
    /// <summary>Reads and writes the commuter licence file (see <see cref="Root"/>).</summary>
    public static class XMLMarshal
    {
        public static Root XMLDeserialize(string argFilePath)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            // The file is opened by path, and a DTD in it makes the read throw.
            using (XmlReader reader = XmlReader.Create(argFilePath, settings))
            {
                return (Root)APXmlSerializerFactory.Instance.getXmlSerializer(typeof(Root)).Deserialize(reader);
            }
        }

        public static void XMLSerialize(Root argRoot, string argFilePath)
        {
            // FileMode.Create truncates an existing file before writing, so an error mid-write
            // leaves it partly written.
            using (FileStream stream = new FileStream(argFilePath, FileMode.Create, FileAccess.Write))
            {
                APXmlSerializerFactory.Instance.getXmlSerializer(typeof(Root)).Serialize(stream, argRoot);
            }
        }
    }
}
