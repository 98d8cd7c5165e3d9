/*
 * Static values that mark "no value" for common types: -1 for integers, DateTime.MinValue for
 * dates, "" for strings, false for booleans and Guid.Empty for GUIDs. A helper turns a possibly
 * null object into text.
 */
using System;

namespace EnvioMail.Models
{
    public class Null
    {
        /// <summary>
        /// Returns <c>-1</c>.
        /// </summary>
        public static int NullInteger
        {
            // Because -1 marks a missing integer, a real value of -1 can't be told apart from it.
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns <c>System.DateTime.MinValue</c>.
        /// </summary>
        public static DateTime NullDate
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns String.Empty
        /// </summary>
        public static string NullString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns <c>false</c>.
        /// </summary>
        public static bool NullBoolean
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns <c>System.Guid.Empty</c>.
        /// </summary>
        public static Guid NullGuid
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns "" for null and otherwise the object's own ToString(). For example, a boxed 5
        /// gives "5" and null gives "".
        /// </summary>
        public static string NullToString(object Value)
        {
            if (Value == null)
            {
                return "";
            }
            else
            {
                return Value.ToString();
            }
        }
    }
}
