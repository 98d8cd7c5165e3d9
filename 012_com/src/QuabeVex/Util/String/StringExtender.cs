/*
 * Extension helpers for comparing and testing strings, built on the framework's ordinal and
 * culture-based comparisons. The two-string CompareTo methods sort null ahead of any non-null
 * string before deferring to String.Compare, and StartsWith combines a length check with the
 * index-based ordinal comparisons. Because extension methods are static, the null tests can be
 * called on a null reference without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;

namespace QuabeVex.Util.String
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
       Symbol = settingsSymbol.DBCS,
       SourceFormat = settingsSourceFormat.COBOL
       )]
    public static class StringExtender
    {
        /// <summary>
        /// Exposes the framework's ordinal comparer as IComparer&lt;string&gt;, for sorts and
        /// sorted collections that need a culture-independent order.
        /// </summary>
        public static IComparer<System.String> OrdinalComparer
        {
            get { return System.StringComparer.Ordinal; }
        }

        public static IComparer<System.String> OrdinalIgnoreCaseComparer
        {
            get { return System.StringComparer.OrdinalIgnoreCase; }
        }

        /// <summary>
        /// The delimiter is the receiver, so a call reads as sep.Join(list); each element is turned
        /// into text by String.Join&lt;T&gt;.
        /// </summary>
        public static string Join<T>(this string delim, IList<T> pieces)
        {
            string s = System.String.Join<T>(delim, pieces);
            return s;
        }

        [Obsolete("Use StringFormatter::FormatString instead")]
        public static System.String Format(System.String format, params System.Object[] args)
        {
            System.String s = System.String.Format(format, args);
            return s;
        }

        public static bool IsNullOrWhiteSpace(this System.String inputString)
        {
            bool result = System.String.IsNullOrWhiteSpace(inputString);
            return result;
        }

        public static bool IsNullOrEmpty(this System.String inputString)
        {
            bool result = System.String.IsNullOrEmpty(inputString);
            return result;
        }

        public static bool EqualsIgnoreCase(this System.String firstString, System.String secondString)
        {
            // Uses the current culture's casing rules, so the result can differ between machines;
            // EqualsIgnoreCaseOrdinal does not depend on culture.
            bool equals = System.String.Equals(firstString, secondString, System.StringComparison.CurrentCultureIgnoreCase);
            return equals;
        }

        public static bool EqualsIgnoreCaseOrdinal(this System.String firstString, System.String secondString)
        {
            bool equals = System.String.Equals(firstString, secondString, System.StringComparison.OrdinalIgnoreCase);
            return equals;
        }

        public static int CompareToOrdinal(this System.String firstString, System.String secondString)
        {
            int result;
            // The == test compares values, so two nulls or two equal strings give 0; otherwise a
            // null side sorts first, e.g. (null, "a") gives -1 and ("a", null) gives 1.
            if (firstString == secondString)
            {
                result = 0;
            }
            else if (firstString == null)
            {
                result = -1;
            }
            else if (secondString == null)
            {
                result = 1;
            }
            else
            {
                // Only the sign of the ordinal result is meaningful; it need not be exactly -1 or
                // 1.
                result = System.String.Compare(firstString, secondString, System.StringComparison.Ordinal);
            }
            return result;
        }

        public static int CompareToOrdinal(this System.String firstString, int firstIndex,
            System.String secondString, int secondIndex, int length)
        {
            // Compares at most length chars from each start index; negative or out-of-range
            // indexes or a negative length make String.Compare throw.
            int compareResult = System.String.Compare(firstString, firstIndex, secondString, secondIndex, length, System.StringComparison.Ordinal);
            return compareResult;
        }

        public static int CompareToIgnoreCaseOrdinal(this System.String firstString, System.String secondString)
        {
            int result;
            // This == test is case-sensitive, so "abc" and "ABC" skip this branch and reach
            // String.Compare, which then returns 0.
            if (firstString == secondString)
            {
                result = 0;
            }
            else if (firstString == null)
            {
                result = -1;
            }
            else if (secondString == null)
            {
                result = 1;
            }
            else
            {
                result = System.String.Compare(firstString, secondString, StringComparison.OrdinalIgnoreCase);
            }
            return result;
        }

        public static int CompareToIgnoreCaseOrdinal(this System.String firstString, int firstIndex, System.String secondString, int secondIndex,
            int length)
        {
            int compareResult = System.String.Compare(firstString, firstIndex, secondString, secondIndex, length, StringComparison.OrdinalIgnoreCase);
            return compareResult;
        }

        /// <summary>
        /// Called with one argument, text.StartsWith(prefix) binds to the instance
        /// String.StartsWith, which C# prefers over extensions; this method runs when ignoreCase is
        /// passed or it is called through StringExtender directly.
        /// </summary>
        public static bool StartsWith(this System.String text, System.String prefix, bool ignoreCase = false)
        {
            Guard.ArgumentNotNull(text, nameof(text));
            Guard.ArgumentNotNull(prefix, nameof(prefix));
            bool result;
            int textLength = text.Length;
            int prefixLength = prefix.Length;
            // A prefix longer than the text can never match, e.g. text "ab" with prefix "abc"
            // returns false at once; an empty prefix compares zero chars and returns true.
            if (textLength < prefixLength)
            {
                result = false;
            }
            else if (ignoreCase)
            {
                result = CompareToIgnoreCaseOrdinal(text, 0, prefix, 0, prefixLength) == 0;
            }
            else
            {
                result = CompareToOrdinal(text, 0, prefix, 0, prefixLength) == 0;
            }
            return result;
        }

    }
}
