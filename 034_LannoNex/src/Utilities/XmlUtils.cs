using System.Text.RegularExpressions;
using System.Xml;
using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Utilities
{
    /// <summary>
    /// Funciones de lectura de XML.
    /// </summary>
    internal class XmlUtils
    {
        /// <summary>
        /// Escapes each '&amp;' that does not start an entity, so the text loads as XML: as
        /// "&amp;amp;" for Text, as "&amp;#38;" for Numeric; Default leaves the text as it is.
        /// </summary>
        public static string XMLEncodeReservedCharacters(string xml, EncodeTypeEnum encodeType)
        {
            if (encodeType == EncodeTypeEnum.Default) return xml;
            string replacement = encodeType == EncodeTypeEnum.Numeric ? "&#38;" : "&amp;";
            return Regex.Replace(xml, @"&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", replacement);
        }

        /// <summary>
        /// Text of the first node found by an XPath (one with '/' or '['), or of the first element
        /// with that tag name; "" when there is none.
        /// </summary>
        public static string ExtractXmlData(XmlDocument document, string path)
        {
            XmlNode node = path.IndexOfAny(new[] { '/', '[' }) >= 0
                ? document.SelectSingleNode(path)
                : document.GetElementsByTagName(path)[0];
            return node?.InnerText ?? "";
        }
    }
}
