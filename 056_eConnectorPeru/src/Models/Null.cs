/*
 * Supplies per-type sentinel values that stand for "no value" (-1 for integers and longs,
 * DateTime.MinValue, empty string, false, Guid.Empty) and helpers built on them. SetNull chooses
 * the sentinel from the runtime type of its argument, and IsNull compares the argument with that
 * choice.
 */
using System;

namespace eConnectorPeru.Models
{
    /// <summary>
    /// Class of Null fields
    /// </summary>
    public class Null
    {
        public static int NullInteger
        {
            get	{ return -1; }
        }

        public static long NullLong
        {
            get	{ return -1; }
        }

        public static DateTime NullDate
        {
            get	{ return DateTime.MinValue; }
        }

        public static string NullString
        {
            get	{ return ""; }
        }

        public static bool NullBoolean
        {
            get	{ return false; }
        }

        public static Guid NullGuid
        {
            get {return Guid.Empty;}
        }

        public static string NullToString(object Value)
        {
            // A null input gives the empty string, the same value as NullString.
            return Value == null ? "" : Value.ToString();
        }

        public static object SetNull(object objField)
        {
            if (objField != null)
            {
                if (objField is int) return Null.NullInteger;
                if (objField is long) return Null.NullLong;
                // Short, float, double, decimal and byte all map to the int sentinel -1, not to a
                // value of their own type.
                if (objField is short) return Null.NullInteger;
                if (objField is float) return Null.NullInteger;
                if (objField is double) return Null.NullInteger;
                if (objField is decimal) return Null.NullInteger;
                if (objField is byte) return Null.NullInteger;
                if (objField is DateTime) return Null.NullDate;
                if (objField is string) return Null.NullString;
                if (objField is bool) return Null.NullBoolean;
                if (objField is Guid) return Null.NullGuid;
                if(objField is DBNull) return Null.NullString;

                Type t = objField.GetType();
                // Enum values also map to int -1.
                if(t.BaseType.Equals(typeof(Enum))) return Null.NullInteger;
                // Any other type throws.
                throw new NullReferenceException();
            }
            // A null argument yields the empty string sentinel.
            return Null.NullString;
        }

        public static bool IsNull(object objField)
        {
            // For example, IsNull(-1) gets -1 from SetNull and returns true, and IsNull("abc")
            // compares it with "" and returns false.
            if (objField.Equals(Null.SetNull(objField))) return true;
            else return false;
        }
    }
}
