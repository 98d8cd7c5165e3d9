using System;

namespace QualeTra.Utilities
{
    class Null
    {
        /// <summary>
        /// Retornar el valor Null de un tipo integer
        /// </summary>
        /// <returns></returns>
        public static int NullInteger
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// Retornar el valor Null de un tipo DateTime
        /// </summary>
        /// <returns></returns>
        public static DateTime NullDate
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Retornar el valor Null de un tipo string
        /// </summary>
        /// <returns></returns>
        public static string NullString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Retornar el valor Null de un tipo boolean
        /// </summary>
        /// <returns></returns>
        public static bool NullBoolean
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Retornar el valor Null de un tipo guid
        /// </summary>
        /// <returns></returns>
        public static Guid NullGuid
        {
            get
            {
                return Guid.Empty;
            }
        }
    }
}
