using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelteNex.Zip
{
    /// <summary>
    /// Collects files under folder names of the archive and writes them as a zip file
    /// (System.IO.Compression). Selection criteria: "*.*", "*" or "(name = pattern) OR ...".
    /// </summary>
    public class ZipFile : IDisposable
    {
        private readonly List<KeyValuePair<string, string>> _entries = new List<KeyValuePair<string, string>>();

        public void AddFile(string fileName, string directoryPathInArchive)
        {
            _entries.Add(new KeyValuePair<string, string>(fileName, Path.Combine(directoryPathInArchive, Path.GetFileName(fileName))));
        }

        public void AddSelectedFiles(string selectionCriteria, string directoryOnDisk, string directoryPathInArchive, bool recurseDirectories = false)
        {
            if (!Directory.Exists(directoryOnDisk)) return;
            var patterns = selectionCriteria.Split(new[] { " OR " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim().Trim('(', ')').Trim())
                .Select(p => p.StartsWith("name", StringComparison.OrdinalIgnoreCase) ? p.Substring(p.IndexOf('=') + 1).Trim() : p)
                .Select(p => new Regex("^" + Regex.Escape(p == "*.*" ? "*" : p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase))
                .ToList();
            var option = recurseDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (var file in Directory.GetFiles(directoryOnDisk, "*", option))
            {
                if (patterns.Any(r => r.IsMatch(Path.GetFileName(file))))
                {
                    var relative = file.Substring(directoryOnDisk.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    _entries.Add(new KeyValuePair<string, string>(file, Path.Combine(directoryPathInArchive, relative)));
                }
            }
        }

        public void Save(string fileName)
        {
            using (var archive = System.IO.Compression.ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                foreach (var e in _entries)
                {
                    archive.CreateEntryFromFile(e.Key, e.Value.Replace('\\', '/'));
                }
            }
        }

        public void Dispose()
        {
            _entries.Clear();
        }
    }
}
