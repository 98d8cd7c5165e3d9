/*
 * Turns an href and a base URI into a BasicSourceSupport source.
 */
namespace com.hp.autopassn.common.xml
{
    public interface TransformerResolver
    {
        BasicSourceSupport ResolveURI(string hrefUri, string baseUri);
    }
}
