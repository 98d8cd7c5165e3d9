/*
 * Declares a string Id that can be read and written, for result objects.
 */
namespace com.hp.autopassn.common.xml
{
    public interface BasicResultSupport
    {
        string Id { set; get; }
    }
}
