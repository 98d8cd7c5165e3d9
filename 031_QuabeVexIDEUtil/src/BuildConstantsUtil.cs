namespace QuabeVex.IDE.Util
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Utility to manipulate constants collection string used in some MSBuild target implentations.
    /// </summary>
    public class BuildConstantsUtil
    {
        /// <summary>
        /// The constant string for DEBUG
        /// </summary>
        public const string DEBUGCONSTANT = "DEBUG";

        /// <summary>
        /// The delimiter character for constants collection
        /// </summary>
        public const string DELIMITER = ";";

        /// <summary>
        /// Determines if the specified constant is currently defined
        /// </summary>
        /// <param name="constantString">The build constant string.</param>
        /// <param name="constantName">The name of the constant</param>
        /// <returns><code>true</code> is the constant is currently defined; otherwise <code>false</code>.</returns>
        public static bool IsConstantDefined(string constantString, string constantName)
        {
            // if the constant string is null, then it means the constant is not declared at all.
            if (constantString == null)
            {
                // A null string means no constants are declared, so nothing can match. Otherwise
                // each entry is compared with Equals, which is ordinal and case-sensitive, so
                // "debug" does not match "DEBUG".
                return false;
            }

            // Generate a List of semicolon separated whitespace stripped constants.
            List<string> constants = StringUtil.ConvertSemiColonSepStringToList(constantString);

            // Now we have a List of constants separated by semicolons. Go through each
            // one of them, and check for the constant we are looking for
            foreach (string definedConstant in constants)
            {
                // String is non-null, and we know we need to sift through semicolon
                // separate list of constants

                // compare the current constant with the constant we are looking for.
                if (definedConstant.Equals(constantName))
                {
                    // we can return immediately when we have the match.
                    return true;
                }
            }

            // Looks like we didn't find the constant with unset-ed value
            return false;
        }

        /// <summary>
        /// Generates the constants string.
        /// </summary>
        /// <param name="existingValue">The existing constants string.</param>
        /// <param name="constantName">The name of the constant.</param>
        /// <param name="set">if set to <c>true</c> [set].</param>
        /// <returns>The new constants value.</returns>
        /// <remarks>The existing and new constants strings are not trimmed.</remarks>
        public static string GenerateConstantsString(string existingValue, string constantName, bool set)
        {
            // Entries are split but not trimmed, so " DEBUG" and "DEBUG" count as different
            // constants. Empty entries are dropped, so "A;;B" gives ["A","B"] and an empty result
            // joins to "".
            List<string> constants = new List<string>();

            if (existingValue != null)
            {
                string[] existingConstants = existingValue.Split(new string[] { DELIMITER }, StringSplitOptions.RemoveEmptyEntries);

                // Add the existing constants to my list of existing constants
                constants.AddRange(existingConstants);
            }

            // Adding never creates a duplicate, but removing takes out only the first occurrence:
            // "A;A" with A cleared gives "A". Example: "DEBUG;TRACE" with DEBUG cleared gives
            // "TRACE", and a null existing value with DEBUG set gives "DEBUG".
            if (set)
            {
                // Only add the constant if it doesn't already exist
                if (!constants.Contains(constantName))
                {
                    // if constant is set to be 'true', add constant to the constant
                    // string if it is not already there.
                    constants.Add(constantName);
                }
            }
            else
            {
                // Remove the constant - if it doesn't exist, ignore
                constants.Remove(constantName);
            }

            // At this point, we have a List of constants. Convert it into a properly delimited
            // list and return it back.
            return String.Join(DELIMITER, constants);
        }
    }
}
