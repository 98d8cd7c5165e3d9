using System;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Wrapper class for CesNet Timet Struct 
    /// </summary>
    public class CESTimet
    {
        private readonly nuint timetValue = 0;

        private readonly long asLong = 0;
        private readonly int asInt = 0;

        /// <summary>
        /// Wraps a native-width time_t. A 32-bit process reads it as a signed int; a 64-bit process
        /// reads it as a signed long.
        /// </summary>
        public CESTimet(nuint initValue)
        {
            timetValue = initValue;
            if (System.IntPtr.Size.Equals(4))
            {
                asInt = unchecked((int)(uint)timetValue);
            }
            else
            {
                asLong = unchecked((long)(ulong)timetValue);
                asInt = unchecked((int)asLong);
            }
  
        }

        /// <summary>
        /// Checks if the token has no expiration date (e.g. not a trial user token)/
        /// </summary>
        /// <returns>True if user is not a trial license or -1</returns>
        public bool noExpiration()
        {

            if (System.IntPtr.Size.Equals(4))
            {
                // -1 (all bits set at the native width) marks a token with no expiry.
                return asInt == -1;
            }
            else
            {
                return asLong == -1;
            }
        }


        /// <summary>
        /// Checks if the time stamp has not expired for trial users
        /// </summary>
        /// <returns>True if token has not expired otherwise false</returns>
        public bool isExpired()
        {

            // The value is seconds since 1970-01-01. It is compared with local DateTime.Now
            // without any time-zone conversion.
            DateTime token = new DateTime(1970, 1, 1).AddSeconds(seconds);
            DateTime now = System.DateTime.Now;

            if (noExpiration()) return false; //not a trial license

            return (token.CompareTo(now) < 0);

        }


        /// <summary>
        /// Computes the days left for trial users based on the difference between the current date and the expiry date
        /// </summary>
        public int DaysLeft()
        {

            DateTime token = new DateTime(1970, 1, 1).AddSeconds(seconds);
            DateTime now = System.DateTime.Now;

            // -1 here also means no expiry, not one day overdue.
            if (noExpiration()) return -1;

            TimeSpan diff = new TimeSpan(token.Ticks - now.Ticks);

            // TotalDays is truncated toward zero. With 36 hours left this gives 1; expired 12
            // hours ago gives 0, so 0 covers both the last partial day and a just-expired trial.
            return (int)diff.TotalDays;

        }


        /// <summary>
        /// Converts the number of seconds to a double value and returns
        /// </summary>
        public double seconds
        {
            get
            {
                if (System.IntPtr.Size.Equals(4))
                {
                    return unchecked((double)asInt);
                }
                else
                {
                    return unchecked((double)asLong);
                }
            }
        }

    }
}
