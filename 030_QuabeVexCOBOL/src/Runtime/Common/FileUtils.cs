/*
 * Builds a copy of a filename in which every character invalid in a path, each directory and
 * volume separator, and the space are replaced by one given character. A static lookup table is
 * filled on the first call under a lock held for the whole call. Later calls reuse that table and
 * always append the replacement passed to that call.
 */
#pragma warning disable CP0020

using System.IO;
using System.Text;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class FileUtils
    {
        /// <summary>
        /// Shared by all callers; its keys form the set of characters to replace.
        /// </summary>
        private static readonly Dictionary<char, char> InvalidCharMap = new Dictionary<char, char>();

        /// <summary>
        /// Replaces invalid characters in filename with the replacementChar.
        /// E.g. To replace / with \ use: ReplaceInvalidChrs("abc/file.txt", '\\')
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="replacementChar"></param>
        /// <returns></returns>
        public static string ReplaceInvalidChrs(string filename, char replacementChar)
        {
            // The lock covers both the one-time fill and the lookups, so no call reads the table
            // while another is adding to it.
            using (new SafeThreadLock(InvalidCharMap))
            {
                var sb = new StringBuilder();

                // A null filename yields an empty string rather than an exception.
                if (filename == null)
                    return sb.ToString();

                // A count of zero means the table has not yet been filled.
                if (InvalidCharMap.Count == 0)
                {
                    foreach (char c in Path.GetInvalidPathChars())
                    {
                        InvalidCharMap.Add(c, replacementChar);
                    }
                    var directorySeparatorChar = Path.DirectorySeparatorChar;
                    var altDirectorySeparatorChar = Path.AltDirectorySeparatorChar;
                    var volumeSeparatorChar = Path.VolumeSeparatorChar;
                    // Separators may already be among the invalid path characters, and
                    // Dictionary.Add throws on a duplicate key, hence the checks.
                    if(!InvalidCharMap.ContainsKey(directorySeparatorChar))
                    {
                        InvalidCharMap.Add(directorySeparatorChar, replacementChar);
                    }
                    if(!InvalidCharMap.ContainsKey(altDirectorySeparatorChar))
                    {
                        InvalidCharMap.Add(altDirectorySeparatorChar, replacementChar);
                    }
                    if(!InvalidCharMap.ContainsKey(volumeSeparatorChar))
                    {
                        InvalidCharMap.Add(volumeSeparatorChar, replacementChar);
                    }
                    if (!InvalidCharMap.ContainsKey(' '))
                    {
                        InvalidCharMap.Add(' ', replacementChar);
                    }
                }

                foreach (char chr in filename)
                {
                    // Example on Windows: "a b/c.txt" with '_' gives "a_b_c.txt".
                    sb.Append(InvalidCharMap.ContainsKey(chr) ? replacementChar : chr);
                }

                return sb.ToString();
            }
        }
    }
}
