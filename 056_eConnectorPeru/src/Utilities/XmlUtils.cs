using System;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using eConnectorPeru.Enums;

namespace eConnectorPeru.Utilities
{
    /// <summary>
    /// Funciones de lectura de XML y de la instalación de Java.
    /// </summary>
    internal class XmlUtils
    {
        /// <summary>
        /// Escapes each '&amp;' that does not start an entity, so the text loads as XML: as
        /// "&amp;amp;" for Text, as "&amp;#38;" for Numeric; Default leaves the text as it is.
        /// </summary>
        public static string XMLEncodeReservedCharacters(string xml, ConnectorEnum.EncodeTypeEnum encodeType)
        {
            if (encodeType == ConnectorEnum.EncodeTypeEnum.Default) return xml;
            string replacement = encodeType == ConnectorEnum.EncodeTypeEnum.Numeric ? "&#38;" : "&amp;";
            return Regex.Replace(xml, @"&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", replacement);
        }

        /// <summary>
        /// Text of the first node found by the XPath; "" when there is none.
        /// </summary>
        public static string ExtractXmlData(XmlDocument document, string xpath)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            return node?.InnerText ?? "";
        }

        /// <summary>
        /// JavaHome of the current Java Runtime Environment in the registry, else the JAVA_HOME
        /// environment variable; "" when Java is not installed.
        /// </summary>
        public static string GetJavaInstallationPath()
        {
            string keyName = "SOFTWARE\\JavaSoft\\Java Runtime Environment";
            using (RegistryKey jre = Registry.LocalMachine.OpenSubKey(keyName))
            {
                string currentVersion = jre?.GetValue("CurrentVersion")?.ToString();
                if (!string.IsNullOrEmpty(currentVersion))
                {
                    using (RegistryKey home = jre.OpenSubKey(currentVersion))
                    {
                        string javaHome = home?.GetValue("JavaHome")?.ToString();
                        if (!string.IsNullOrEmpty(javaHome)) return javaHome;
                    }
                }
            }
            return Environment.GetEnvironmentVariable("JAVA_HOME") ?? "";
        }
    }
}
