using System;

namespace TorleRio.Utilities
{
    /// <summary>
    /// Sentinel values that the configuration readers return when a key is missing or cannot be
    /// parsed, so callers can compare against a known default instead of catching exceptions.
    /// </summary>
    internal class Null
    {
        /// <summary>
        /// Returns the absolute Null value for Integer data
        /// </summary>
        public static int NullInteger
        {
            get
            {
                // -1 is a valid setting value too, so a key that holds -1 reads the same as a
                // missing or malformed one.
                return -1;
            }
        }

        /// <summary>
        /// Returns the absolute Null value for Date and Time data
        /// </summary>
        public static DateTime NullDate
        {
            get
            {
                // DateTime.MinValue stands for "no date"; a configured date can never be told
                // apart from it.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the absolute Null value for String data
        /// </summary>
        public static string NullString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the absolute Null value for Boolean data
        /// </summary>
        public static bool NullBoolean
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the absolute Null value for Guid data
        /// </summary>
        public static Guid NullGuid
        {
            get
            {
                return Guid.Empty;
            }
        }
    }
}
