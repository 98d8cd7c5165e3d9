/*
 * Converts a DateTime to whole seconds by dividing its ticks, 100 ns each and counted from
 * 0001-01-01, by 10,000,000, optionally after converting to UTC.
 */
using System;
namespace com.hp.autopassn.core.util
{
    class AutopassNDate
    {
        public static long DifferenceInEpochInSeconds = 62135596800L;

        public static Int64 GetSecondsFromEpoch(DateTime argdate)
        {

            return argdate.Ticks / 10000000;
        }

        public static Int64 GetUtcSecondsFromEpoch(DateTime argdate)
        {

            return argdate.ToUniversalTime().Ticks / 10000000;
        }
    }
}
