using System;
using System.IO;
using System.Text;
using System.Xml;

namespace com.hp.autopassn.common.cf.net
{
    /// <summary>
    /// The answer of an HTTP server: its status code and its body, kept in memory so that it can
    /// be read more than once (as a stream, as text or as an XML document).
    /// </summary>
    public class HttpResponse
    {
        private readonly int m_statusCode;
        private readonly MemoryStream m_body;

        public HttpResponse(int argStatusCode, byte[] argBody)
        {
            m_statusCode = argStatusCode;
            m_body = new MemoryStream(argBody ?? new byte[0]);
        }

        public int StatusCode
        {
            get { return m_statusCode; }
        }

        public Stream InputStream
        {
            get { return m_body; }
        }

        public string ResponseAsString
        {
            get { return Encoding.UTF8.GetString(m_body.ToArray()); }
        }

        /// <summary>The body as an XML document (document type declarations refused).</summary>
        public XmlDocument Document
        {
            get
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                using (XmlReader reader = XmlReader.Create(new MemoryStream(m_body.ToArray()), settings))
                {
                    document.Load(reader);
                }
                return document;
            }
        }
    }
}
