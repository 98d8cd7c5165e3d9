/*
 * Declares a string Id that can be read and written, for source objects.
 */
namespace com.hp.autopassn.common.xml
{
    public interface BasicSourceSupport
    {
        string Id { set; get; }
    }
}
