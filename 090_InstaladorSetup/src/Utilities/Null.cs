/*
 * Supplies fixed sentinel values used in place of null for each data type: -1 for int,
 * DateTime.MinValue, the empty string, false and Guid.Empty. AppConfigUtils returns them on
 * failure, and Utils compares trimmed paths against NullString.
 */
using System;

namespace InstaladorSetup.Utilities
{
    class Null
    {
        public static int NullInteger // a collection of null functions for the differnt data type
        {
            get
            {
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

        public static System.Guid NullGuid
        {
            get
            {
                return System.Guid.Empty;
            }
        }
    }
}
