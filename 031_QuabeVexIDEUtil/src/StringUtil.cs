using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System;
using System.Linq;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Static helpers for strings, semicolon lists, relative paths and indentation. Null handling
    /// differs per method and is noted where it matters.
    /// </summary>
    public static class StringUtil
    {

        public static char Space = ' ';
        public static readonly char[] TrimChars = new[]
        {
            Space
        };
        /// <summary>
        /// Returns the number of times a search string occurs within
        /// another string.
        /// </summary>
        /// <param name="search">The string to search.</param>
        /// <param name="target">The occurrences to count.</param>
        /// <returns></returns>
        public static int OccurrencesOf(string search, string target)
        {
            bool found = true;
            int docurren = 0;
            int targetIndex = 0;

            if (search == null)
                return 0;

            // An empty target would match at every index without moving forward, so it is rejected
            // here along with a null search string.
            if (String.IsNullOrEmpty(target))
                return 0;

            while (found && targetIndex < search.Length)
            {
                targetIndex = search.IndexOf(target, targetIndex);
                if (targetIndex > -1)
                {
                    // Skipping the whole match keeps counts non-overlapping, e.g. "aaaa" holds
                    // "aa" twice, not three times.
                    targetIndex += target.Length;
                    docurren++;
                }
                else
                {
                    found = false;
                }
            }

            return docurren;
        }

        /// <summary>
        /// Returns the number of newlines in a string.
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static int NumberOfLines(string search)
        {
            // Only CRLF pairs are counted, so "a\nb" gives 0 and "a\r\nb\r\n" gives 2.
            return OccurrencesOf(search, "\r\n");
        }

        /// <summary>
        /// Returns 'sane' content of the line. Replaces tabs and non-printable
        /// chars to white space. Useful for output printing to monospace device.
        /// (for, say, console output.)
        /// </summary>
        /// <param name="message">The string to be made safe</param>
        /// <returns>The 'safe' string</returns>
        public static string ReplaceNonPrintableChars(string message)
        {
            if (String.IsNullOrEmpty(message))
            {
                return String.Empty;
            }

            var sb = new StringBuilder(message.Length);
            for (int i = 0; i < message.Length; i++)
            {
                var ch = message[i];
                // Every char below a space, including tab, CR and LF, becomes one space, so the
                // length never changes.
                sb.Append(ch < ' ' ? ' ' : ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts an array of C# strings to a BSTR style array of ioleautomation.BSTR strings.
        /// </summary>
        /// <param name="strings">the array of strings to convert.</param>
        /// <returns>Returns a pointer to the array of BSTR strings.</returns>
        public static IntPtr StringArrayToPtr(string[] strings)
        {
            // One pointer slot per string, e.g. 3 strings take 24 bytes in a 64-bit process. The
            // caller owns the block and each BSTR, and frees them with Marshal.FreeCoTaskMem and
            // Marshal.FreeBSTR.
            var ptrStr = Marshal.AllocCoTaskMem(IntPtr.Size * strings.Length);

            for (var i = 0; i < strings.Length; ++i)
            {
                var strPtr = Marshal.StringToBSTR(strings[i]);
                Marshal.WriteIntPtr(ptrStr, i*IntPtr.Size, strPtr);
            }
            return ptrStr;
        }

        /// <summary>
        /// Take a string literal that is surrounded by double or single quotes and remove the
        /// quote characters from the start and end.
        /// </summary>
        /// <param name="literal"></param>
        /// <returns></returns>
        public static string UnquoteString(string literal)
        {
            var end = literal.Length;
            if (end > 0)
            {
                var quot = literal[0];
                if (quot == '\"' || quot == '\'')
                {
                    // Only a closing quote that matches the opening one is removed. Without it
                    // only the opening quote goes, so "'abc" gives "abc", and "'abc\"" gives
                    // "abc\"".
                    if (literal[end - 1] == quot)
                    {
                        end--;
                    }
                    return literal.Substring(1, end - 1);
                }
            }
            return literal;
        }

        /// <summary>
        /// Enquote a string literal and return it.
        /// </summary>
        /// <param name="literal"></param>
        /// <returns></returns>
        public static string EnquoteString(string literal)
        {
            var builder = new StringBuilder();
            // Each end is checked on its own, so "\"abc" gets only a closing quote and an empty
            // string becomes "\"\"". Single quotes are not recognised.
            if (! literal.StartsWith("\""))
                builder.Append("\"");

            builder.Append(literal);
            if (! literal.EndsWith("\""))
                builder.Append("\"");
            return builder.ToString();
        }

        /// <summary>
        /// Returns the characters of the string in reverse order.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Reverse(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            var chars = new char[input.Length];
            // Works on UTF-16 code units one at a time, so the two halves of a surrogate pair come
            // out swapped.
            for (int c = input.Length - 1, i = 0; c >= 0; c--, i++)
            {
                chars[i] = input[c];
            }
            var answer = new string(chars);
            return answer;
        }

        /// <summary>
        /// Gets the index (0-based) of the second target character in the input string.
        /// </summary>
        /// <param name="input">The string to search in</param>
        /// <param name="target">The character to search for.</param>
        /// <returns>The index of the second target character in the input string. If the string does not
        /// contain 2 target character, -1 is returned.</returns>
        public static int GetSecondIndexOf(string input, char target)
        {
            int i = input.IndexOf(target);
            if (i != -1 && i + 1 <= input.Length)
            {
                // IndexOf allows a start index equal to the length and returns -1 there, so a
                // target only at the last position gives -1. For "a[b[c" and '[' the result is 3.
                i = input.IndexOf(target, i + 1);
                if (i != 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Accepts an input string. If the input string contains more than 1 [ in the text, the string is reversed by
        /// each [. Closing brackets are not affected.
        /// For example with the following string:
        /// 04[RIGHT]O0004S[TOP]ONEBOX
        /// The return will be:
        /// [TOP]ONEBOX[RIGHT]O0004S
        /// </summary>
        /// <param name="input">The text that needs to be converted.</param>
        /// <returns>Returns the converted string.</returns>
        public static string ConvertString(string input)

        {
            string converted = string.Empty;
            // With zero or one '[' the input comes back unchanged. A null input counts 0 here, so
            // it is returned as null.
            int count = OccurrencesOf(input, "[");
            if (count > 1)
            {
                const char target = '[';
                string temp = string.Empty;
                // Text before the first '[' is never copied, which is how "04" drops out of the
                // example.
                int firstindex = input.IndexOf(target);
                int secondindex = GetSecondIndexOf(input, target);
                while (firstindex != -1)
                {
                    if (secondindex != -1)
                    {
                        temp = input.Substring(firstindex, secondindex - firstindex);
                    }
                    else
                    {

                        // The last segment runs to the end of the string and goes in front of
                        // everything collected so far.
                        converted = input + converted;
                        break;
                    }
                    converted = temp + converted;
                    // The remainder starts at the next '[', so firstindex is 0 on every later
                    // pass.
                    input = input.Substring(secondindex);

                    firstindex = input.IndexOf(target);
                    secondindex = GetSecondIndexOf(input, target);
                }
                return converted;
            }

            return input;
        }

        public static List<string> GetEnvVarDirectoryList(string envVarName)
        {
            // An unset variable yields an empty list, never null.
            List<string> directoryList = new List<string>();

            string envvarValue = Environment.GetEnvironmentVariable(envVarName);
            return ConvertEnvVarValueToListRecursive(envvarValue, directoryList);
        }

        /// <summary>
        /// This code ensures the directory strings are added to a list in the correct
        /// order of their appearance in the envvar.
        /// This requirement seems trivial, but basically in cases where CobCpy dir comes before
        /// the Base dir, where they might both contain the same copybook, then the user expects his
        /// overridden copybooks to be used rather than original product ones.
        /// This method gets the substring before the first occurance of a ';' and then adds that
        /// to the list passed into the recursive method.  It's effectively now a list that contains
        /// directories in the same order of appearance in the Environment Variable.
        /// </summary>
        /// <param name="envvarValue"></param>
        /// <param name="directoryList"></param>
        /// <returns></returns>
        public static List<string> ConvertEnvVarValueToListRecursive(string envvarValue, List<string> directoryList)
        {
            if (string.IsNullOrEmpty(envvarValue))
            {
                return directoryList;
            }

            // A trailing ';' adds no empty entry, because the empty remainder returns early.
            // "a;;b" still gives "a", "" and "b". Entries are not trimmed.
            int semicolonIndex = envvarValue.IndexOf(';');

            if (semicolonIndex >= 0)
            {
                // Quotes are removed per entry, but a ';' inside quotes still splits the value.
                directoryList.Add(StringUtil.UnquoteString(envvarValue.Substring(0, semicolonIndex)));
                envvarValue = envvarValue.Substring(semicolonIndex + 1);
                return ConvertEnvVarValueToListRecursive(envvarValue, directoryList);
            }

            directoryList.Add(StringUtil.UnquoteString(envvarValue));
            return directoryList;
        }

        public static List<string> ConvertSemiColonSepStringToList(string semiColonSeparatedString)
        {
            return ConvertStringToList(semiColonSeparatedString, ';');
        }

        private static List<string> ConvertStringToList(string s, char delimiter)
        {
            List<string> stringList = new List<string>();
            return ConvertStringToListRecursive(s, delimiter, stringList);
        }


        private static List<string> ConvertStringToListRecursive(string delimitedStringList, char delimiter, List<string> stringList)
        {
            int delimiterIndex = delimitedStringList.IndexOf(delimiter);

            if (delimiterIndex >= 0)
            {
                // Unquoting runs before trimming, so quotes preceded by spaces are kept, e.g. `
                // "x" ` gives `"x"`.
                stringList.Add(StringUtil.UnquoteString
                    (delimitedStringList.Substring(0, delimiterIndex)).Trim());
                delimitedStringList = delimitedStringList.Substring(delimiterIndex + 1);
                return ConvertStringToListRecursive(delimitedStringList, delimiter, stringList);
            }

            // Also reached with an empty remainder, so "a;" gives "a" plus an empty string, unlike
            // the env-var version. A null string throws at IndexOf.
            stringList.Add(StringUtil.UnquoteString(delimitedStringList).Trim());
            return stringList;
        }

        /// <summary>
        /// Is the string value alphanumeric
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsAlphaNumeric(string str)
        {
            if (String.IsNullOrEmpty(str))
            {
                return false;
            }
            return str.ToCharArray().All(c => Char.IsLetter(c) || Char.IsNumber(c));
        }

        /// <summary>
        /// Is the string value numeric
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(string str)
        {
            if (String.IsNullOrEmpty(str))
            {
                return false;
            }
            // Char.IsNumber also accepts non-ASCII digits and fractions such as '½'. Signs and
            // decimal points are rejected.
            return str.ToCharArray().All(c => Char.IsNumber(c));

        }

        /// <summary>
        /// Using folder argument (MainPath), convert Absolute Path to Relative Path
        /// Return the original absolute path if the app cannot convert using the MainPath provided
        /// Note:  Relative Path format is derived to match (limited) COBDIR syntax.
        /// e.g. the ".." syntax is not supported.  Therefore if an attempt is made to convert
        /// a file that does not contain the MainPath, then return the original absolute file.
        /// </summary>
        /// <param name="mainPath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static string MakeRelativePath(string mainPath, string absolutePath)
        {
            if (Path.IsPathRooted(mainPath) == false)
                return absolutePath;

            if (Path.IsPathRooted(absolutePath) == false)
                return absolutePath;

            // The roots are compared as exact strings, so "C:\" and "c:\" count as different
            // drives.
            if (Path.GetPathRoot(mainPath) != Path.GetPathRoot(absolutePath))
                return absolutePath;

            // Ensure trailing last slash, needed for main URI
            var myMainPath = mainPath;
            // Without the slash Uri treats the last folder as a file name and computes the path
            // from its parent.
            if (!myMainPath.EndsWith("\\"))
                myMainPath += "\\";

            var mainURI = new Uri(myMainPath);
            var absoluteURI = new Uri(absolutePath);
            var relativeURI = mainURI.MakeRelativeUri(absoluteURI);

            // If unescaping leaves a rooted path, the absolute path is returned as it was given.
            if (Path.IsPathRooted(Uri.UnescapeDataString(relativeURI.ToString())))
                return absolutePath;

            //Replace embedded forward slashes (bug found in .NET Framework)
            string path = Uri.UnescapeDataString(relativeURI.ToString());
            // MakeRelativeUri yields '/'-separated, percent-escaped text. After unescaping,
            // "src/My%20File.cbl" becomes "src\My File.cbl".
            path = path.Replace("/", "\\");

            // only include .\\ if this is not a parent directory path
            // .\\ provided for compatability with COBDIR file representation
            // However, after List refactors this isn't necessary in all cases.
            // It's necessary (still) because ReadStringList method expects this in some cases.
            if (path.StartsWith("..") == false)
                path = ".\\" + path;

            // E.g. main C:\proj with C:\proj\src\a.cbl gives ".\src\a.cbl", and C:\other\a.cbl
            // gives "..\other\a.cbl".
            return path;
        }

        /// <summary>
        /// Returns the indentation at the start of the string
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static string GetLineIndentation(string line)
        {
            var size = GetLineIndentationSize(line);
            var whitespace = WhiteSpace(size);
            return whitespace;
        }
        /// <summary>
        /// Gets the number of space characters at the start of the string
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static int GetLineIndentationSize(string line)
        {
            var fullLength = line.Length;
            // Only spaces count, so a tab ends the indentation. A null line throws.
            var trimmedLength = line.TrimStart(TrimChars).Length;
            var deltaLength = fullLength - trimmedLength;
            return deltaLength;
        }

        public static string WhiteSpace(int size)
        {
            var builder = new StringBuilder();
            // A zero or negative size gives an empty string.
            for (int i = 0; i < size; i++)
            {
                builder.Append(Space);
            }
            var whitespace = builder.ToString();
            return whitespace;
        }

        /// <summary>
        /// Ensures that all line endings are CRLF by searching for CR, LF, or CRLF and replacing it
        /// with Environment.NewLine
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string NormalizeLineEndings(string s)
        {
            Guard.ArgumentNotNull(s, "s");

            var sb = new StringBuilder(s.Length + 8);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // Each CR, LF or CRLF becomes one Environment.NewLine, so "a\r\r\nb" ends up with
                // two line breaks.
                if (c == '\r')
                {
                    // Check to see if the next char is a '\n', if so then we're
                    // at a crlf, so skip over the '\n'
                    if (i < s.Length - 1 && s[i + 1] == '\n')
                        ++i;
                    sb.AppendLine();
                }
                else if (c == '\n')
                {
                    sb.AppendLine();
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts a string value to a bool value
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool StringToBool(string str)
        {
            // Convert an empty string to a false value
            if (String.IsNullOrEmpty(str))
                return false;
            bool ret;
            // TryParse accepts "true" or "false" in any case with surrounding whitespace. "1",
            // "yes" and anything unparsable give false.
            if (!Boolean.TryParse(str, out ret))
                return false;

            return ret;
        }

        public static string RemoveDollarAndBrackets(string str)
        {
            if (str.StartsWith("$(") && str.EndsWith(")"))
            {
                // TrimEnd and TrimStart strip repeats too, so "$(X))" gives "X". Strings without
                // the "$(" and ")" wrapping pass unchanged, and null throws.
                str = str.TrimEnd(')');
                str = str.TrimStart('$', '(');
            }
            return str;
        }

    }
}
