/*
 * Adds an ordinal, case-insensitive substring test to strings.
 */
using System;

namespace ValvoZa
{
    public static class StringExtension
    {
        public static bool ContainsNoCase(this string str, string strVal)
        {
            // Returns true before str is used, so even a null str matches an empty value.
            if(strVal == "")
            {
                return true;
            }
            return str.IndexOf(strVal, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
