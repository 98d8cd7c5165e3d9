using System;
using System.Collections.Generic;
using System.IO;

namespace PelteNex
{
    /// <summary>
    /// Reads an .ini file: [sections] of key=value lines; lines starting with the comment
    /// marker are skipped.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;
        private readonly string _comment;

        public IniFile(string path, string comment)
        {
            _path = path;
            _comment = comment;
        }

        public Dictionary<string, string> GetAllValues(string section)
        {
            var values = new Dictionary<string, string>();
            string current = null;
            foreach (var raw in File.ReadAllLines(_path))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(_comment, StringComparison.Ordinal)) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                var eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return values;
        }
    }
}
