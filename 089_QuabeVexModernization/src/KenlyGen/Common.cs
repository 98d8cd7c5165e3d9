/*
 * Supplies the writer that messages go to, falling back to the console when none has been set. It
 * also turns a path into one relative to a directory, but only when a directory is given.
 */
using System;
using System.IO;

namespace QuabeVex.Modernization.KenlyGen
{
    public class Common
    {
        private static TextWriter _outputPane;

        internal static string MakePathRelative(string fromDir, string toPath)
        {
            // A null base directory leaves the path exactly as given.
            if (fromDir == null)
            {
                return toPath;
            }
            return SourceFileType.MakePathRelative(fromDir, toPath);
        }

        public static TextWriter OutputPane
        {
            get
            {
                // Setting this back to null restores the console fallback.
                if (_outputPane == null)
                { return Console.Out; }
                return _outputPane;
            }
            set
            {
                _outputPane = value;
            }
        }

        internal static void OutputPaneWrite(string line)
        {
            if (OutputPane == null)
            {
                Console.Write(line);
            }
            else
            {
                OutputPane.Write(line);
            }
        }
    }

}
