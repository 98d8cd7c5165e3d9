/*
 * Declares an empty class with no members or behavior.
 */
namespace com.hp.autopassn.common.cf.net
{
    public class CustomSSLSocketFactory
    {
    }
}
