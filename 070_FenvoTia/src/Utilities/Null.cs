/*
 * Fixed marker values for int, DateTime, string, bool and Guid (-1, DateTime.MinValue, an empty
 * string, false and Guid.Empty), each given by a static read-only property.
 */
using System;

namespace FenvoTia.Utilities
{
    class Null
    {
        public static int NullInteger
        {
            get { return -1; }
        }

        public static DateTime NullDate
        {
            get { return DateTime.MinValue; }
        }

        public static string NullString
        {
            get { return ""; }
        }

        public static bool NullBoolean
        {
            get { return false; }
        }

        public static Guid NullGuid
        {
            get { return System.Guid.Empty; }
        }
    }
}
