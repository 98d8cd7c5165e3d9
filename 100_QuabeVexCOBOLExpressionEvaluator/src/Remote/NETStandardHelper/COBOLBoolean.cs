/*
 * Turns the low bits of an integer into a string of '0' and '1' characters.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator.Remote.NETStandardHelper
{
    internal class COBOLBoolean
    {
        //
        // Converts an integer value to a binary string of 1s and 0s.
        //
        internal static string ConvertToString(ulong val, int length)
        {
            // Character i holds bit i, lowest bit first. Value 6 with length 4 gives "0110", and
            // value 1 with length 3 gives "100"; bits beyond length are ignored.
            var charArray = new char[length];

            int arrayNdx = 0;

            while ((--length) >= 0)
            {
                if ((val & 0x1) == 0x0)
                {
                    charArray[arrayNdx++] = '0';
                }
                else
                {
                    charArray[arrayNdx++] = '1';
                }
                val = val >> 1;
            }

            return new string(charArray);
        }
    }
}
