using System;

namespace ConnectAzure.Utilities
{
    /// <summary>
    /// Sentinel values for absent or unreadable settings. A real setting equal to a sentinel, such
    /// as -1, cannot be told apart from a missing one.
    /// </summary>
    class Null
    {
        /// <summary>
        /// Property NullInteger - This property returns a Null Value for an Integer
        /// </summary>
        public static int NullInteger { get { return -1; } }

        /// <summary>
        /// Property NullDate - This property returns a Null Value for a Date
        /// </summary>
        public static DateTime NullDate { get { return DateTime.MinValue; } }

        /// <summary>
        /// Property NullString - This property returns a Null Value for a String
        /// </summary>
        public static string NullString { get { return ""; } }

        /// <summary>
        /// Property NullBoolean - This property returns a Null Value for a Boolean
        /// </summary>
        public static bool NullBoolean { get { return false; } }

        /// <summary>
        /// Property NullGuid - This property returns a Null Value for a Guid
        /// </summary>
        public static Guid NullGuid { get { return Guid.Empty; } }
    }
}
