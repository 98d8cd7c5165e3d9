using System.IO;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Quoting and naming of file names for command lines and directives.
    /// </summary>
    public static class FileUtil
    {
        private const char QUOTE = '"';

        /// <summary>
        /// Puts double quotes around a file name. With alwaysQuote false only a name that holds a
        /// space is quoted. A name that is already quoted is not quoted again.
        /// </summary>
        public static string EnquoteFileName(string fileName, bool alwaysQuote = true)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            string unquoted = UnquoteFileName(fileName);
            if (!alwaysQuote && unquoted.IndexOf(' ') < 0)
            {
                return unquoted;
            }
            return QUOTE + unquoted + QUOTE;
        }

        /// <summary>
        /// Removes the double quotes around a file name, if it has them.
        /// </summary>
        public static string UnquoteFileName(string fileName)
        {
            if (fileName != null && fileName.Length >= 2 && fileName[0] == QUOTE && fileName[fileName.Length - 1] == QUOTE)
            {
                return fileName.Substring(1, fileName.Length - 2);
            }
            return fileName;
        }

        /// <summary>
        /// Gives the first name of the form prefix1.ext, prefix2.ext, ... in the directory that no file holds yet.
        /// </summary>
        public static string GetNextFileNameInSequence(string directory, string prefix, string extension)
        {
            int number = 1;
            string result;
            do
            {
                result = Path.Combine(directory, prefix + number + extension);
                number++;
            } while (File.Exists(result));
            return result;
        }
    }
}
