using System;

namespace com.hp.autopassn.util {
	public class AutopassNDate {
        /// <summary>
        /// Seconds from the date specifier to UnixEpoch value in 64bit UTC
        /// </summary>
        public static long DifferenceInEpochInSeconds = 62135596800;
        /// <summary>
		/// Returns number of seconds passed from 1 January 0001 to the given date ( in the date's own time )
		/// </summary>
		public static long GetSecondsFromEpoch(DateTime argdate) {
		    // One tick is 100 ns, so dividing by 10,000,000 gives whole seconds counted from year
		    // 1, not from 1970. The fraction is truncated.
		    return argdate.Ticks/10000000;
		}

        public static long GetUtcSecondsFromEpoch(DateTime argdate) {
        	// A Local or Unspecified date is shifted to UTC first; a date already marked Utc is
        	// left as it is.
        	return argdate.ToUniversalTime().Ticks / 10000000;
        }

        /// <summary>
        /// Returns number of milli seconds passed from Unix Epoch to now ( in UTC )
        /// Unix epoch is midnight jan 1st, 1970
        /// </summary>
		public static long currentTimeMillis() {
			DateTime epoc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return (long) (DateTime.UtcNow - epoc).TotalMilliseconds;
		}

		public static long dateTimeInEpocMillis(DateTime argDate) {
			DateTime epoc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			// An Unspecified argDate is treated as local time before the epoch is subtracted. The
			// fractional milliseconds are truncated by the cast.
			return (long) (argDate.ToUniversalTime() - epoc).TotalMilliseconds;
		}
		
		public static long convertToUniversalTimeTicks(long licenseTimeInMilliSeconds) {
			// The milliseconds are added to 1 January 0001 rather than to 1970. The Unspecified
			// result is then treated as local time and shifted to UTC.
			DateTime licenseTime = new DateTime().AddMilliseconds ( licenseTimeInMilliSeconds );
			DateTime licenseDate = licenseTime.ToUniversalTime ();
			return licenseDate.Ticks;	
		}

        public static DateTime FromEpochMillisToDate(long epochMillis)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // A negative epochMillis gives a date before 1970. The result carries Kind Utc.
            return epoch.AddMilliseconds(epochMillis);

        }
	}
}
