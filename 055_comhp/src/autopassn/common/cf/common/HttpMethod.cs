/*
 * Lists HTTP verbs with GET explicitly 0, so POST is 1 and HEAD is 5.
 */
namespace com.hp.autopassn.common.cf.common
{
    public enum HttpMethod
    {
        GET = 0,
        POST,
        DELETE,
        PUT,
        OPTIONS,
        HEAD
    }
}
