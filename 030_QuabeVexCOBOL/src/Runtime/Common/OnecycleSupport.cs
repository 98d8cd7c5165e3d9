using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Helpers of the one-cycle data moves.
    /// </summary>
    internal static class OnecycleSupport
    {
        /// <summary>
        /// The value of a numeric-edited item (de-editing): its digits, negative when it holds a
        /// minus sign, CR or DB, scaled by the digits after the program's decimal point. align is
        /// set to 20 less that number of digits, as descriptors give the alignment.
        /// </summary>
        internal static long LoadEdited(RunUnit runUnit, SaveArea svp, Reference item, int length, byte[] editChars, ref int align)
        {
            byte[] bytes = item.Bytes;
            int start = item.Index;
            byte point = svp != null ? svp.DecimalSymbol : (byte)'.';
            long value = 0;
            int fraction = 0;
            bool inFraction = false;
            bool negative = false;
            for (int i = 0; i < length; i++)
            {
                byte b = bytes[start + i];
                if (b >= (byte)'0' && b <= (byte)'9')
                {
                    value = value * 10 + (b - '0');
                    if (inFraction)
                        fraction++;
                }
                else if (b == point)
                {
                    inFraction = true;
                }
                else if (b == (byte)'-')
                {
                    negative = true;
                }
                else if (i + 1 < length && ((b == (byte)'C' && bytes[start + i + 1] == (byte)'R') || (b == (byte)'D' && bytes[start + i + 1] == (byte)'B')))
                {
                    negative = true;
                    i++;
                }
            }
            align = 20 - fraction;
            return negative ? -value : value;
        }
    }
}
