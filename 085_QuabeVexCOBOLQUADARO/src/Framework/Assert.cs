/*
 * Static assertion helpers that report every outcome by throwing: a failed check raises
 * AssertionFailedException, Pass raises SuccessException and Inconclusive raises
 * InconclusiveException, while a check that holds simply returns. The integral AreEqual overloads
 * all widen both values to long and share CompareNumbersAreEqual and failNotEqual, so they differ
 * only in the parameter types callers bind to.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.Framework
{
    using System;
    using QuabeVex.COBOL.Program;
    
    public static class Assert
    {
        /// <summary>
        /// Every integral overload reaches here by implicit widening to long, which is exact for
        /// all of them, so uint 4000000000 is compared as 4000000000 and never wraps to a negative
        /// value.
        /// </summary>
        private static bool CompareNumbersAreEqual(long expected, long actual)
        {
            return expected.CompareTo(actual) == 0;
        }

        public static void AssertNull(object @object)
        {
            // Any non-null value fails, and its ToString text is placed between the angle brackets
            // of the message.
            if (!(@object == null))
            {
                throw new AssertionFailedException("Expected: <null> but was: <" + @object + ">");
            }
        }

        public static void AssertNotNull(object @object)
        {
            if (@object == null)
            {
                throw new AssertionFailedException("Expected: not <null>");
            }
        }

        public static void AreTrue(bool condition)
        {
            if (!condition)
            {
                throw new AssertionFailedException("Expected: <true> but was: <false>");
            }
        }

        /// <summary>
        /// The caller's message goes in front of the standard text; a null message concatenates as
        /// empty, giving ", Expected: &lt;true&gt; but was: &lt;false&gt;".
        /// </summary>
        public static void AreTrue(string message, bool condition)
        {
            if (!condition)
            {
                throw new AssertionFailedException(message + ", Expected: <true> but was: <false>");
            }
        }

        /// <summary>
        /// Always throws; both values are boxed and concatenated with ToString, so a char shows as
        /// the character itself rather than its code.
        /// </summary>
        private static void failNotEqual(object expected, object actual)
        {
            throw new AssertionFailedException("Expected: <equal> but was: " + expected + " != " + actual);
        }

        /// <summary>
        /// decimal.CompareTo ignores trailing zeros of scale, so 1.0m and 1.00m are equal here.
        /// </summary>
        public static void AreEqual(decimal expected, decimal actual)
        {
            // Both decimals are compared directly, so any difference in the fractional part
            // counts.
            if (expected.CompareTo(actual) != 0)
            {
                // The failure text shows the decimals as passed in.
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(long expected, long actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(int expected, int actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(uint expected, uint actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(short expected, short actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(ushort expected, ushort actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        /// <summary>
        /// Characters are compared by UTF-16 code unit after widening, so 'A' (65) and 'a' (97)
        /// fail.
        /// </summary>
        public static void AreEqual(char expected, char actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(byte expected, byte actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        public static void AreEqual(sbyte expected, sbyte actual)
        {
            if (!CompareNumbersAreEqual(expected, actual))
            {
                failNotEqual(expected, actual);
            }
        }

        /// <summary>
        /// A null message uses the exception's parameterless constructor instead of passing null
        /// through; Pass and Inconclusive follow the same pattern.
        /// </summary>
        public static void Fail(string msg)
        {
            if (msg == null)
            {
                throw new AssertionFailedException();
            }

            throw new AssertionFailedException(msg);
        }

        /// <summary>
        /// Throws even though the test passed, so callers must treat SuccessException as a result,
        /// not an error.
        /// </summary>
        public static void Pass(string msg)
        {
            if (msg == null)
            {
                throw new SuccessException();
            }

            throw new SuccessException(msg);
        }

        public static void Inconclusive(string msg)
        {
            if (msg == null)
            {
                throw new InconclusiveException();
            }

            throw new InconclusiveException(msg);
        }
    }
}
