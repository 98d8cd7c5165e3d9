/*
 * Fallback values that AppConfigUtils returns when a setting cannot be read or converted: -1,
 * DateTime.MinValue, an empty string, false and Guid.Empty.
 */
using System;

namespace Actualizate.Utilities
{   
    internal class Null
    {
        public static int NullInteger { get { return -1; } }

        public static DateTime NullDate { get { return DateTime.MinValue; } }

        public static string NullString { get { return ""; } }

        public static bool NullBoolean { get { return false; } }

        public static Guid NullGuid { get { return Guid.Empty; } }
    }
}
