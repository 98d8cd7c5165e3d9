/*
 * Carries a numeric code, a message and Base64-encoded XML from an XML tray download.
 */
namespace briteTec.Models
{
    public class DownloadXmlTrayResponse
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public string XmlBase64 { get; set; }
    }
}
