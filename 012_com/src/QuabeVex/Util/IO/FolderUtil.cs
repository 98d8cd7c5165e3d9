/*
 * Static wrappers over System.IO path, file and directory calls, mostly passing arguments straight
 * through so that framework exceptions reach the caller unchanged. The pattern overload of
 * GetFiles adds wildcard matching on bare file names, and each DeleteFiles overload takes its list
 * from the GetFiles overload with the same arguments.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;

namespace QuabeVex.Util.IO
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public class FolderUtil
    {
        public static string ChangeExtension(string filename, string ext)
        {
            return System.IO.Path.ChangeExtension(filename, ext);
        }

        public static bool FileExists(string filename)
        {
            bool result = System.IO.File.Exists(filename);
            return result;
        }

        public static bool DirectoryExists(string dirname)
        {
            bool result = System.IO.Directory.Exists(dirname);
            return result;
        }

        public static string[] GetFiles(string path)
        {
            string[] filenames = null;
            // Returns each file's path built from the path argument plus the file name, for the
            // top directory only; subdirectories are not searched.
            filenames = System.IO.Directory.GetFiles(path);
            return filenames;
        }

        public static string[] GetFiles(string path, string searchpattern)
        {
            string[] filenames;
            // Anchoring with ^ and $ makes the translated pattern match the entire file name
            // rather than any substring of it; the wildcard translation itself is done by
            // RegexUtil.
            string wildCardPattern = "^" + QuabeVex.Util.Regex.RegexUtil.WildCardToRegex(searchpattern) + "$";
            var regex = new System.Text.RegularExpressions.Regex(wildCardPattern, RegexOptions.IgnoreCase);
            // Only the file name part is tested, case-insensitively, so the directory in path
            // never affects the match.
            filenames = System.IO.Directory.EnumerateFiles(path).Where(x => regex.IsMatch(System.IO.Path.GetFileName(x))).ToArray<string>();

            return filenames;
        }

        public static long GetLastWriteTimeUtc(string path)
        {
            // Ticks counts 100-nanosecond intervals, so callers get a plain long they can compare
            // directly.
            long lastWriteTime = System.IO.Directory.GetLastWriteTimeUtc(path).Ticks;
            return lastWriteTime;
        }

        public static System.String Combine(System.String path1, System.String path2)
        {
            // If path2 is rooted, Path.Combine drops path1 and returns path2 as is.
            System.String fullPath = System.IO.Path.Combine(path1, path2);
            return fullPath;
        }

        public static string Combine(params System.String[] paths)
        {
            // Empty segments are skipped, and a rooted segment discards everything before it.
            System.String combinedPath = System.IO.Path.Combine(paths);
            return combinedPath;
        }

        public static void DeleteFiles(System.String path)
        {
            string[] files = FolderUtil.GetFiles(path);
            // The list is gathered before any deletion; an exception from Delete stops the loop
            // and leaves the remaining files in place.
            foreach (string fileToDelete in files)
            {
                Delete(fileToDelete);
            }
        }

        public static void DeleteFiles(System.String path, string searchPattern)
        {
            string[] files = FolderUtil.GetFiles(path, searchPattern);
            // Same as the overload above, but only files whose names match the wildcard are
            // deleted.
            foreach (string fileToDelete in files)
            {
                Delete(fileToDelete);
            }
        }

        public static bool IsPathRooted(string path)
        {
            bool isRooted = System.IO.Path.IsPathRooted(path);
            return isRooted;
        }

        public static string GetFileName(string pathname)
        {
            string filename = System.IO.Path.GetFileName(pathname);
            return filename;
        }

        public static string GetDirectoryName(string pathname)
        {
            string dirname = System.IO.Path.GetDirectoryName(pathname);
            return dirname;
        }

        public static string GetSeparator()
        {
            // Concatenating with an empty string turns the separator char into a one-character
            // string.
            string separator = "" + System.IO.Path.DirectorySeparatorChar;
            return separator;
        }

        public static string GetAbsolutePath(string filename)
        {
            string absolutePath = System.IO.Path.GetFullPath(filename);
            return absolutePath;
        }

        public static void Delete(string filename)
        {
            // File.Delete does not treat a missing file as an error.
            System.IO.File.Delete(filename);
        }

        public static void MkDir(System.String filename)
        {
            // Creates any missing parent directories, and does nothing if the directory already
            // exists.
            System.IO.Directory.CreateDirectory(filename);
        }

        public static void RmDir(string filename)
        {
            // Non-recursive: the directory must be empty or Directory.Delete throws.
            System.IO.Directory.Delete(filename);
        }

        public static void Copy(string sourceFilename, string destFilename)
        {
            // The true argument overwrites an existing destination file instead of failing.
            System.IO.File.Copy(sourceFilename, destFilename, true);
        }
    }
}
