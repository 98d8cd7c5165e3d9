/*
 * Exposes one fixed value per type through static read-only properties; each getter returns the
 * same constant on every call.
 */
using System;

namespace PelriRa.Utilities
{
    class Null
    {
        public static int NullInteger
        {
            get
            {
                // A real integer of -1 compares equal to this value.
                return -1;
            }
        }

        public static DateTime NullDate
        {
            get
            {
                // The smallest value a DateTime can hold.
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
    }

}
