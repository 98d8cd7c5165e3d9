using System;

namespace SelnoNix.Utilities
{
    /// <summary>
    /// Clase para obtener los valores nulos de los elementos
    /// </summary>
    internal class Null
    {
        /// <summary>
        /// Obtiene un Integer Null
        /// </summary>
        /// <value>Valor null para integer</value>
        public static int NullInteger
        {
            get
            {
                // The integer sentinel -1 cannot be told apart from a real value of -1.
                return -1;
            }
        }

        public static DateTime NullDate
        {
            get
            {
                // This is also what Convert.ToDateTime gives for a missing setting.
                return DateTime.MinValue;
            }
        }

        public static string NullString
        {
            get
            {
                // This is the empty string, not null, so callers compare against it with Equals.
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
