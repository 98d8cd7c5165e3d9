/*
 * Replaces every occurrence of a token in a StringBuilder, matching case-insensitively under the
 * current culture, by rebuilding the builder from a snapshot of its text.
 */
using System;
using System.Linq;
using System.Text;

namespace QuabeVex.COBOL.Tracing
{
    // Case-insensitive replacement of all occurrences in a StringBuilder
    public static class StringUtils
    {
        public static void ReplaceAny(System.Text.StringBuilder result, string oldValue, string newValue)
        {
            string resultStr = result.ToString();
            result.Length = 0;
            int index = 0;
            while (true)
            {
                int nextIndex = resultStr.IndexOf(oldValue, index, StringComparison.CurrentCultureIgnoreCase);
                if (nextIndex < 0)
                {
                    break;
                }
                result.Append(resultStr, index, nextIndex - index);
                result.Append(newValue);
                // Searching resumes after the matched text, so replacement text is never
                // rescanned; replacing "$(GEN)" with "2" in "a_$(gen)" gives "a_2".
                index = nextIndex + oldValue.Length;
            }
            result.Append(resultStr, index, resultStr.Length - index);
        }
    }
}
