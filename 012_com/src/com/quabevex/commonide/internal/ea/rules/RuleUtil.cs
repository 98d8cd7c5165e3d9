/*
 * Builds node identifiers by joining name segments with backslashes, optionally prefixed with the
 * stem of the rule file's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using QuabeVex.Util.IO;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System.Collections;

namespace com.quabevex.commonide.@internal.ea.rules
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public static class RuleUtil
    {
        /// <summary>
        /// Null segments are skipped and backslashes inside a segment are doubled, so a segment a\b
        /// followed by c yields a\\b\c, keeping separators distinct from backslashes in names.
        /// </summary>
        private static String Combine(IEnumerable<String> paths)
        {
            StringBuilder buffer = new StringBuilder();

            foreach (String path in paths)
            {
                if (path != null)
                {
                    if (buffer.Length != 0)
                    {
                        buffer.Append('\\');
                    }
                    buffer.Append(path.Replace("\\", "\\\\"));
                }
            }

            return buffer.ToString();
        }

        public static String GetUniqueIdentifier(String location, IList<String> paths)
        {
            if (location?.Length > 0)
            {
                var filename = FolderUtil.GetFileName(location);
                // The location counts only when its file name ends in .xml in any case; the
                // four-character extension is then cut off, so a location ending GeneralRules.xml
                // with paths [M, R] gives GeneralRules\M\R. Other or empty locations are ignored.
                if (filename?.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) == true)
                {
                    filename = filename.Substring(0, filename.Length - 4);

                    IEnumerable<String> combinedPaths = (new String[] { filename }).Concat(paths);
                    var combined1 = Combine(combinedPaths);
                    return combined1;
                }
            }

            var combined2 = Combine(paths);
            return combined2;
        }
    }
}
