/*
 * Counts the whole days between two dates. An end date before the start date throws
 * ArgumentException, and equal dates give 0.
 */
using System;

using com.hp.autopassn.util;

namespace com.hp.autopassn.common
{
	public class DateUtility
	{
		public const int MILLISECONDS_IN_DAY = 86400000;
		public static long countDaysBetween(ref System.DateTime argStartDate, ref System.DateTime argEndDate)
		{
			if (argEndDate < argStartDate)
			{
				throw new System.ArgumentException("The end date must be later than the start date");
			}
			long countingDays = -1L;
			long startDateInMilliSeconds = -1L;
			long endDateInMilliSeconds = -1L;

			startDateInMilliSeconds = AutopassNDate.GetUtcSecondsFromEpoch(argStartDate);
			endDateInMilliSeconds = AutopassNDate.GetUtcSecondsFromEpoch(argEndDate);

			// Treats the helper's results as seconds and divides their difference by 60, 60 and
			// 24. Integer division drops partial days, so a difference of 129600 gives 1.
			countingDays = (endDateInMilliSeconds - startDateInMilliSeconds) / 60 / 60 / 24;

			return countingDays;
		}
	}
}
