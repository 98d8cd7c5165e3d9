/*
 * Lists cache fetch modes, with NONE as 0, then PREFETCH as 1 and POSTFETCH as 2.
 */
namespace com.hp.autopassn.common.caching
{
    public enum CacheStratergy
    {
        NONE = 0,
        PREFETCH,
        POSTFETCH
    }
}
