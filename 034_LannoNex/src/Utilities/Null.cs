/*
 * Supplies the fallback values AppConfigUtils returns for missing or unconvertible settings: -1,
 * DateTime.MinValue, an empty string, false and Guid.Empty.
 */
using System;

namespace LannoNex.Utilities
{
    internal class Null
    {
        #region Public Properties

        public static int NullInteger
        {
            get
            {
                // A configured value of -1 reads the same as a failed integer conversion.
                return -1;
            }
        }

        public static DateTime NullDate
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        public static string NullString
        {
            get
            {
                return "";
            }
        }

        public static bool NullBoolean
        {
            get
            {
                return false;
            }
        }
        public static Guid NullGuid
        {
            get
            {
                return Guid.Empty;
            }
        }

        #endregion
    }
}
