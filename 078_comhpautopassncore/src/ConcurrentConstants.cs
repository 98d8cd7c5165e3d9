/*
 * Shared minute limits; INVALID_TIME and BLOCK_TIME_DIFFERENCE are both -1, so the value alone
 * can't tell them apart.
 */
namespace com.hp.autopassn.core
{
    public class ConcurrentConstants
    {
        public const int INVALID_TIME = -1;
        public const int MAX_MINUTES_ALLOWED = 60; // i.e., 1 hour
        public const int DEFAULT_MINUTES_ALLOWED = 15;
        public const int ALLOW_DEFAULT_TIME_DIFFERENCE = 0;
        public const int BLOCK_TIME_DIFFERENCE = -1;
    }
}
