/*
 * Turns an entity's public and system ids into an XmlSourceSupport input.
 */
namespace com.hp.autopassn.common.xml
{
    public interface XmlSaxEntityResolver
    {
        XmlSourceSupport resolveEntity(string publicId, string systemId);
    }
}
