using QuabeVex.COBOL.Runtime.Common;
using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// SafeConvert
    /// Convert a numeric item to an integer, taking care to check for null items (which don't convert properly).
    /// <remarks>
    /// The code generator should by default use these methods when converting an item to
    /// type int, long, uint or ulong in case the item to be converted is null. Certain code
    /// generation options can be set to disable use of these methods.
    /// </remarks>
    /// </summary>

    public class SafeConvert
    {
        /// <summary>
        /// Reference items are read through the current run unit. Anything else goes to Convert,
        /// where null gives 0 and a value that cannot be converted throws.
        /// </summary>
        public static int ToInt32(object obj)
        {
            if (obj is Reference)
            {
                return ((Reference)obj).Value32(RunUnit.GetCurrentRunUnit());
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        public static long ToInt64(object obj)
        {
            if (obj is Reference)
            {
                return ((Reference)obj).Value64(RunUnit.GetCurrentRunUnit());
            }
            else
            {
                return Convert.ToInt64(obj);
            }
        }

        [CLSCompliant(false)]
        public static uint ToUInt32(object obj)
        {
            // The signed value is cast without a range check, so in an unchecked context -1 comes
            // back as 4294967295. ToUInt64 does the same with 64-bit values.
            if (obj is Reference)
            {
                return (uint)((Reference)obj).Value32(RunUnit.GetCurrentRunUnit());
            }
            else
            {
                return Convert.ToUInt32(obj);
            }
        }

        [CLSCompliant(false)]
        public static ulong ToUInt64(object obj)
        {
            if (obj is Reference)
            {
                return (ulong)((Reference)obj).Value64(RunUnit.GetCurrentRunUnit());
            }
            else
            {
                return Convert.ToUInt64(obj);
            }
        }
    }

}
