using System;

namespace PDExcelFensatix.Utilities
{
    /// <summary>
    /// Sentinel values used in place of "no value" for types that cannot be null.
    /// </summary>
    internal class Null 
    {
        /// <summary>
        /// Propiedad global que indica un Int32 vacío
        /// </summary>
        public static Int32 NullInteger
        {
            // -1 cannot be told apart from a real -1 setting.
            get { return -1; }
        }

        /// <summary>
        /// Propiedad global que indica un DateTime vacío
        /// </summary>
        public static DateTime NullDate
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>
        /// Propiedad global que indica un string vacío
        /// </summary>
        public static string NullString
        {
            get { return ""; }
        }

        /// <summary>
        /// Propiedad global que indica un bolean vacío
        /// </summary>
        public static bool NullBoolean
        {
            get { return false; }
        }

        /// <summary>
        /// Propiedad global que indica un Guid vacío
        /// </summary>
        public static Guid NullGuid
        {
            get { return Guid.Empty; }
        }
    }
}
