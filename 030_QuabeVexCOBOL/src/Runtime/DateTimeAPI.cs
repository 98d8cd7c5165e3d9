using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>Provides API access to the UTC date-time facilities</summary>
    /// <remarks>
    /// The date and time seen by the application can optionally be warped.
    ///
    /// Note that warping affects the inquiry methods Now, LocalNow and UtcNow.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class DateTimeAPI
    {
        /// <summary>
        /// Byte offsets into the caller's record: an 8-byte count, a 2-byte year, single bytes for
        /// month to second, then a 2-byte millisecond field.
        /// </summary>
        private const int offset_millicount = 0;
        private const int offset_year = 8;
        private const int offset_month = 10;
        private const int offset_day = 11;
        private const int offset_hour = 12;
        private const int offset_minute = 13;
        private const int offset_second = 14;
        private const int offset_millisecs = 15;
        /// <summary>
        /// The datum is 86,400,000 × 584,387 ms after DateTime.MinValue, a whole number of days, so
        /// a count lands on midnight exactly when the stored count is a multiple of 86,400,000.
        /// </summary>
        private const long UTC_BIAS = 50491036800000;

        /// <summary>
        /// Byte offsets of the 4-byte fields in the caller's tm-style record, 4 bytes apart.
        /// </summary>
        private const int tm_year = 0;
        private const int tm_month = 4;
        private const int tm_day = 8;
        private const int tm_hour = 12;
        private const int tm_minute = 16;
        private const int tm_second = 20;
        private const int tm_hundred = 24;

        /// <summary>
        /// FG_DATE and FG_TIME fix the date or time, and the DYN bits let the fixed value keep
        /// running from when it was set. FG_ALL is the union; any other bit is rejected by
        /// CBL_SET_DATETIME.
        /// </summary>
        private const int FG_DATE      = 0x0001;
        private const int FG_TIME      = 0x0002;
        private const int FG_DYN_DATE  = 0x0004;
        private const int FG_DYN_TIME  = 0x0008;
        private const int FG_ALL       = 0x000F;

        /// <summary>API that returns the date and time</summary>
        /// <param name="function">The parameter indicating which variation of the API to perform</param>
        /// <param name="dtInfo">The struct where the date and time will be returned</param>
        /// <returns>Zero on success, one for an invalid function.</returns>
        /// <remarks>
        /// 	<list type="bullet">
        /// 		<item>Functions 0, 1 and 5 store the current UTC time as milliseconds since the datum; 0 and 5 also fill in the date and time fields, 0 in local time.</item>
        /// 		<item>Functions 2 and 3 convert the stored millisecond count to date and time fields, 2 in local time.</item>
        /// 		<item>Function 4 converts the date and time fields to a millisecond count.</item>
        /// 		<item>Function 6 stores the offset of local time from UTC in milliseconds.</item>
        /// 		<item>Functions 7, 8 and 9 store the tick count in milliseconds; 8 and 9 also fill in the UTC and local date and time.</item>
        /// 	</list>
        /// </remarks>
        [Callable]
        public static int CBL_DATETIME(uint function, Reference dtInfo)
        {
            int rtnCode = 0;
            DateTime dt;
            RuntimeTracing rtsTrace = RunUnit.GetCurrentRunUnit().RtsTrace;
            // Tracing needs either the Programs or the API flag and a level no higher than API.
            bool trace = ((rtsTrace.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.API)) != 0) && (rtsTrace.Level <= RTSTraceFlags_Level.API);

            if (trace)
                rtsTrace.APIEntry(APIEvents.CBL_DATETIME,
                    function,
                    dtInfo.Get8Comp5(offset_millicount),
                    dtInfo.Get2Comp5(offset_year),
                    dtInfo[offset_month],
                    dtInfo[offset_day],
                    dtInfo[offset_hour],
                    dtInfo[offset_minute],
                    dtInfo[offset_second],
                    dtInfo.Get2Comp5(offset_millisecs));

            // Functions above 9 change nothing in the record and return 1.
            if (function > 9)
            {
                rtnCode = 1;
            }
            else if (function == 4)
            {
                // Set time
                dt = new DateTime(dtInfo.Get2Comp5(offset_year),
                             dtInfo[offset_month],
                             dtInfo[offset_day],
                             dtInfo[offset_hour],
                             dtInfo[offset_minute],
                             dtInfo[offset_second],
                             dtInfo.Get2Comp5(offset_millisecs),
                             DateTimeKind.Utc);
                // The fields are read as UTC, so no time zone shift applies. An invalid field,
                // such as month 13, makes the DateTime constructor throw out of this method.
                dtInfo.Put8Comp5(offset_millicount, (ulong)(dt.Ticks / TimeSpan.TicksPerMillisecond - UTC_BIAS));
            }
            else if (function == 6)
            {
                // Get the timezone offset
                TimeSpan offset = new TimeSpan(0);
                // With a running warp, the offset is warped local time minus real UTC. A fixed
                // date or time gives zero, and no warp gives the real zone offset.
                if ((dti.dt_flags & FG_DYN_DATE) != 0 || (dti.dt_flags & FG_DYN_TIME) != 0)
                    offset = DateTimeAPI.Now - DateTime.UtcNow;
                else if ((dti.dt_flags & FG_DATE) == 0 && (dti.dt_flags & FG_TIME) == 0)
                    offset = DateTimeOffset.Now.Offset;
                // A negative offset, west of UTC, is stored as its two's-complement bit pattern
                // through the ulong cast.
                dtInfo.Put8Comp5(offset_millicount, (ulong)(offset.Ticks / TimeSpan.TicksPerMillisecond));
            }
            else
            {
                // functions 0-3, 5 and 7-9 are all lumped together
                if (function == 0 || function == 1 || function == 5)
                {
                    // This has to use compensated API to cater for COBOL byte order semantics
                    dt = DateTime.UtcNow;
                    // Example: UtcNow at DateTime.MinValue plus 50,491,036,800,123 ms stores 123.
                    dtInfo.Put8Comp5(offset_millicount, (ulong)(dt.Ticks / TimeSpan.TicksPerMillisecond - UTC_BIAS));
                }
                else if (function > 6)
                {
                    // This has to use compensated API to cater for COBOL byte order semantics
                    ulong milliseconds = RuntimePlatform.GetTickCount64();
                    // Functions 7 to 9 store the tick count, not a date-based count, so the count
                    // and the date fields that follow are unrelated.
                    dtInfo.Put8Comp5(offset_millicount, milliseconds);

                    switch (function)
                    {
                        case 8:
                            dt = DateTime.UtcNow;
                            break;
                        case 9:
                            dt = DateTime.Now;
                            break;
                        default:
                            // Function 7 fills no fields, so this value is only a placeholder for
                            // the shared code below.
                            dt = DateTime.MinValue;
                            break;
                    }
                }
                else
                    dt = new DateTime(((long)dtInfo.Get8Comp5(offset_millicount) + UTC_BIAS) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);

                // Local time applies only to 0 and 2. Function 9 already used DateTime.Now, and 3,
                // 5 and 8 stay UTC.
                if (function == 0 || function == 2)
                {
                    // Local time
                    dt = dt.ToLocalTime();
                }

                // Functions 1 and 7 leave the date and time fields as the caller supplied them.
                switch (function)
                {
                    case 1:
                    case 7:
                        break;
                    default:
                        // The year fits the 2-byte field because DateTime years run from 1 to
                        // 9999.
                        dtInfo.Put2Comp5(offset_year, (ushort)dt.Year);
                        dtInfo[offset_month] = (byte)dt.Month;
                        dtInfo[offset_day] = (byte)dt.Day;
                        dtInfo[offset_hour] = (byte)dt.Hour;
                        dtInfo[offset_minute] = (byte)dt.Minute;
                        dtInfo[offset_second] = (byte)dt.Second;
                        dtInfo.Put2Comp5(offset_millisecs, (ushort)dt.Millisecond);
                        break;
                }
            }

            if (trace)
                rtsTrace.APIExit(APIEvents.CBL_DATETIME,
                    rtnCode,
                    dtInfo[offset_millicount],
                    dtInfo.Get2Comp5(offset_year),
                    dtInfo[offset_month],
                    dtInfo[offset_day],
                    dtInfo[offset_hour],
                    dtInfo[offset_minute],
                    dtInfo[offset_second],
                    dtInfo.Get2Comp5(offset_millisecs));

            return rtnCode;
        }

        /// <summary>
        /// Provides results of various C CBL_SET_DATE_TIME(u_int32_t flags, struct tm*) records
        /// </summary>
        private class DateTimeInfo
        {
            /// <summary>
            /// base_real_time is the real clock when the warp was set, and the running warp adds
            /// the time elapsed since then.
            /// </summary>
            internal DateTime base_real_time;
            internal DateTime warped_time;
            internal uint dt_flags;	// FG_DATE FG_TIME
            internal int dt_year;	// E.g. 2008
            internal int dt_month;	// 1 - 12
            internal int dt_day;	// 1 - 31
            internal int dt_hour;	// 0 - 23
            internal int dt_minute;  // 0 - 59
            internal int dt_second;  // 0 - 59
            internal int dt_hundred; // 0 - 99
            /// <summary>
            /// Tuneables of zero or above fix the matching part of the date or time; a negative
            /// tuneable keeps the real value. Setting any one of year, month or day fixes the whole
            /// date, with real values filling the rest.
            /// </summary>
            internal DateTimeInfo(bool utc)
            {
                DateTime dt = utc ? DateTime.UtcNow : DateTime.Now;
                if (RuntimePlatformTuneables.current_year >= 0 ||
                    RuntimePlatformTuneables.current_month >= 0 ||
                    RuntimePlatformTuneables.current_day >= 0)
                {
                    dt_flags |= FG_DATE;
                    dt_year = RuntimePlatformTuneables.current_year >= 0 ? RuntimePlatformTuneables.current_year : dt.Year;
                    dt_month = RuntimePlatformTuneables.current_month >= 0 ? RuntimePlatformTuneables.current_month : dt.Month;
                    dt_day = RuntimePlatformTuneables.current_day >= 0 ? RuntimePlatformTuneables.current_day : dt.Day;

                    if (RuntimePlatformTuneables.datewarp_dynamic)
                        dt_flags |= FG_DYN_DATE;
                }
                if (RuntimePlatformTuneables.current_hour >= 0 ||
                    RuntimePlatformTuneables.current_minute >= 0 ||
                    RuntimePlatformTuneables.current_second >= 0)
                {
                    dt_flags |= FG_TIME;
                    dt_hour = RuntimePlatformTuneables.current_hour >= 0 ? RuntimePlatformTuneables.current_hour : dt.Hour;
                    dt_minute = RuntimePlatformTuneables.current_minute >= 0 ? RuntimePlatformTuneables.current_minute : dt.Minute;
                    dt_second = RuntimePlatformTuneables.current_second >= 0 ? RuntimePlatformTuneables.current_second : dt.Second;

                    if (RuntimePlatformTuneables.timewarp_dynamic)
                        dt_flags |= FG_DYN_TIME;
                }
                // An invalid tuneable combination makes setDateTime fail silently, so both times
                // stay at their default DateTime values.
                this.setDateTime(dt);
            }

            /// <summary>
            /// Returns false without changing the stored times when the fields form no valid
            /// DateTime. The flags and fields already written stay as they are.
            /// </summary>
            internal bool setDateTime(DateTime now)
            {
                DateTime real = now;
                DateTime warped = now;

                try
                {
                    if ((dt_flags & FG_TIME) != 0 || (dt_flags & FG_DATE) != 0)
                    {
                        if ((dt_flags & FG_TIME) == 0)
                        {
                            // Date only needed
                            warped = new DateTime(dt_year, dt_month, dt_day);
                        }
                        else if ((dt_flags & FG_DATE) == 0)
                        {
                            // Time only needed
                            warped = new DateTime(real.Year, real.Month, real.Day, dt_hour, dt_minute, dt_second, (dt_hundred * 10));
                        }
                        else
                        {
                            // Both
                            warped = new DateTime(dt_year, dt_month, dt_day, dt_hour, dt_minute, dt_second, (dt_hundred * 10));
                        }
                    }
                    this.base_real_time = real;
                    this.warped_time = warped;
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Separate local and UTC states, both built from the same tuneables when the class is
        /// first used. CBL_SET_DATETIME and CBL_GET_DATETIME work only on the local one.
        /// </summary>
        private static readonly DateTimeInfo dti = new DateTimeInfo(false);
        private static readonly DateTimeInfo utc_dti = new DateTimeInfo(true);

        /// <summary>
        /// Local date and time with application wide warping applied.
        /// </summary>
        public static DateTime Now
        {
            get { return LocalNow.DateTime; }
        }

        /// <summary>
        /// Local date and time with <see cref="DateTimeOffset"/> UTC offset and with application wide warping applied.
        /// </summary>
        public static DateTimeOffset LocalNow
        {
            get
            {
                using (new SafeThreadLock(dti))
                {
                    DateTimeOffset now = CommonNow(dti, DateTimeOffset.Now);
                    // Each read records the value it returned, so CBL_GET_DATETIME reports the
                    // time last handed out, not a fresh clock reading.
                    dti.warped_time = (dti.dt_flags & FG_ALL) != 0 ? now.DateTime : dti.warped_time;
                    return now;
                }
            }
        }

        /// <summary>
        /// UTC date and time with application wide warping applied.
        /// </summary>
        public static DateTimeOffset UtcNow
        {
            get
            {
                using (new SafeThreadLock(utc_dti))
                {
                    DateTimeOffset now = CommonNow(utc_dti, DateTimeOffset.UtcNow);
                    utc_dti.warped_time = (utc_dti.dt_flags & FG_ALL) != 0 ? now.DateTime : utc_dti.warped_time;
                    return now;
                }
            }
        }

        /// <summary>
        /// Provides a common algorithm for defining warped times.
        /// </summary>
        /// <param name="dtinfo">Internal information that controls time warping.</param>
        /// <param name="now">The real current date and time.</param>
        /// <returns>The forged (warped) date, time and <see cref="DateTimeOffset"/> offset.</returns>
        private static DateTimeOffset CommonNow(DateTimeInfo dtinfo, DateTimeOffset now)
        {
            // With no flags set, the real time passes through unchanged.
            if ((dtinfo.dt_flags & FG_ALL) != 0)
            {
                int year = 0, month = 0, day = 0, hour, minute, second, milli;
                if ((dtinfo.dt_flags & FG_DATE) != 0)
                {
                    if ((dtinfo.dt_flags & FG_DYN_DATE) != 0)
                    {
                        // When both DYN bits and the time bit are set, the date comes from the
                        // combined date-and-time arithmetic below, so it is skipped here.
                        if ((dtinfo.dt_flags & FG_DYN_TIME) == 0 || (dtinfo.dt_flags & FG_TIME) == 0)
                        {
                            TimeSpan span = now.DateTime - dtinfo.base_real_time;
                            // Example: a warp set to 1 March, read 30 hours after setting, gives 2
                            // March, because only the date part of the sum is kept.
                            DateTime dt = new DateTime(dtinfo.dt_year, dtinfo.dt_month, dtinfo.dt_day) + span;
                            year = dt.Year;
                            month = dt.Month;
                            day = dt.Day;
                        }
                    }
                    else
                    {
                        year = dtinfo.dt_year;
                        month = dtinfo.dt_month;
                        day = dtinfo.dt_day;
                    }
                }
                else
                {
                    // using real date
                    year = now.Year;
                    month = now.Month;
                    day = now.Day;
                }
                if ((dtinfo.dt_flags & FG_TIME) != 0)
                {
                    if ((dtinfo.dt_flags & FG_DYN_TIME) != 0)
                    {
                        // Need the warp offset
                        TimeSpan span = now.DateTime - dtinfo.base_real_time;
                        DateTime dt;
                        if ((dtinfo.dt_flags & FG_DYN_DATE) != 0)
                        {
                            // Adding the elapsed span to the full warped moment lets the date roll
                            // over with the time. Example: 23:00 plus 2 hours gives the next day
                            // at 01:00.
                            dt = new DateTime(dtinfo.dt_year, dtinfo.dt_month, dtinfo.dt_day, dtinfo.dt_hour, dtinfo.dt_minute, dtinfo.dt_second, (dtinfo.dt_hundred * 10)) + span;
                            // Extract the new date and time
                            year = dt.Year;
                            month = dt.Month;
                            day = dt.Day;
                        }
                        else
                        {
                            // Here the time runs on, but the date stays the real date or the fixed
                            // date taken above, so it does not roll at midnight.
                            dt = new DateTime(now.Year, now.Month, now.Day, dtinfo.dt_hour, dtinfo.dt_minute, dtinfo.dt_second, (dtinfo.dt_hundred * 10)) + span;
                        }
                        // Extract the new date and time
                        hour = dt.Hour;
                        minute = dt.Minute;
                        second = dt.Second;
                        milli = dt.Millisecond;
                    }
                    else
                    {
                        hour = dtinfo.dt_hour;
                        minute = dtinfo.dt_minute;
                        second = dtinfo.dt_second;
                        milli = dtinfo.dt_hundred * 10;
                    }
                }
                else
                {
                    // using real time
                    hour = now.Hour;
                    minute = now.Minute;
                    second = now.Second;
                    milli = now.Millisecond;
                }
                // The real UTC offset is kept even though the fields are forged. A field
                // combination that forms no valid date throws here.
                return new DateTimeOffset(year, month, day, hour, minute, second, milli, now.Offset);
            }
            return now;
        }

        /// <summary>
        /// API that allows date and time to be warped.
        /// </summary>
        /// <param name="flags">The parameter indicating which variation of the API to perform</param>
        /// <param name="dt">The struct where the date and time will be returned</param>
        /// <returns>Returns zero on success, 181 for unsupported flags or an invalid date and time</returns>
        [Callable]
        public static int CBL_SET_DATETIME(uint flags, Reference dt)
        {
            // All updates happen under the lock, so readers of Now never see a half-written warp.
            using (new SafeThreadLock(dti))
            {
                // A rejected call puts these back, so the earlier warp stays in force.
                var old = (dti.dt_flags, dti.dt_year, dti.dt_month, dti.dt_day, dti.dt_hour, dti.dt_minute, dti.dt_second, dti.dt_hundred);
                // Presnet time as set by the user
                dti.dt_flags = flags;
                dti.dt_year = (int)dt.Get4Comp5(tm_year);
                dti.dt_month = (int)dt.Get4Comp5(tm_month);
                dti.dt_day = (int)dt.Get4Comp5(tm_day);
                dti.dt_hour = (int)dt.Get4Comp5(tm_hour);
                dti.dt_minute = (int)dt.Get4Comp5(tm_minute);
                dti.dt_second = (int)dt.Get4Comp5(tm_second);
                dti.dt_hundred = (int)dt.Get4Comp5(tm_hundred);

                if ((flags & ~(uint)FG_ALL) != 0)
                {
                    // Not handling any other flags yet
                    (dti.dt_flags, dti.dt_year, dti.dt_month, dti.dt_day, dti.dt_hour, dti.dt_minute, dti.dt_second, dti.dt_hundred) = old;
                    return 181;
                }
                // Configure internal base and warped now values
                if (!dti.setDateTime(DateTime.Now))
                {
                    // Out of range probably
                    (dti.dt_flags, dti.dt_year, dti.dt_month, dti.dt_day, dti.dt_hour, dti.dt_minute, dti.dt_second, dti.dt_hundred) = old;
                    return 181;
                }
            }
            return 0;
        }

        /// <summary>
        /// API that fetches the warped date and time
        /// </summary>
        /// <param name="flags">A Reference to a 4 comp-5 variable for returning warping information.</param>
        /// <param name="dt">A pointer to a struct tm where the time will be returned</param>
        /// <returns>Always returns zero, indicating success.</returns>
        [Callable]
        public static int CBL_GET_DATETIME(Reference flags, Reference dt)
        {
            using (new SafeThreadLock(dti))
            {
                // Time as seen by the application
                dt.Put4Comp5(tm_year, (uint)dti.warped_time.Year);
                dt.Put4Comp5(tm_month, (uint)dti.warped_time.Month);
                dt.Put4Comp5(tm_day, (uint)dti.warped_time.Day);
                dt.Put4Comp5(tm_hour, (uint)dti.warped_time.Hour);
                dt.Put4Comp5(tm_minute, (uint)dti.warped_time.Minute);
                dt.Put4Comp5(tm_second, (uint)dti.warped_time.Second);
                // Milliseconds are truncated to hundredths, so 999 ms gives 99.
                dt.Put4Comp5(tm_hundred, (uint)(dti.warped_time.Millisecond / 10));
                flags.Put4Comp5(dti.dt_flags);
            }
            return 0;
        }
    }
}
