/*
 * Resolves and opens files for the checker. The selected source is served from the given
 * TextReader through one shared CodeDomCheckerReader, and any other file is handed to
 * GenericCheckerReader.
 */
using System;
using System.IO;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom
{
    // CodeDom version of the file resolver

    class FileResolver : IFileResolver
    {
        internal FileResolver(CodeDomContextInfo info, TextReader reader)
        {
            _reader = reader;
            _info = info;
        }

        private static readonly ILogger g_logger = LogFactory.GetLogger("QUABEVEX.COBOL.CODEDOM.RESOLVER");

        #region IFileResolver Members

        /// <summary>
        /// A path that exists on disk is returned as given. Otherwise a name equal to
        /// SelectedSource, ignoring case, still resolves, so the main file is found even when no
        /// file by that name exists; anything else gives null.
        /// </summary>
        public virtual string Locate(string filename)
        {
            g_logger.LogDebug("Locate({0}", filename);
            if (File.Exists(filename))
            {
                return filename;
            }
            else if(string.Equals(filename, _info.SelectedSource, StringComparison.InvariantCultureIgnoreCase))
            {
                return _info.SelectedSource;
            }
            return null;
        }

        public virtual ICheckerStream Open(string filename, ref CheckerStreamEncodings encoding)
        {
            g_logger.LogDebug("Opening({0})", filename);
            if (IsMainFile(filename))
            {
                g_logger.LogDebug("File is selected source");
                // The main stream is built only once, since building it reads and closes the
                // TextReader; later opens return the same reader object.
                if (_mainStream == null)
                {
                    _mainStream = new CodeDomCheckerReader(_reader, filename);
                }
                return _mainStream;
            }
            return new GenericCheckerReader(filename);
        }

        private bool IsMainFile(string filename)
        {
            // Unlike Locate, this match is ordinal and case-sensitive, so a name differing only in
            // case goes to GenericCheckerReader instead.
            return (_info != null && string.CompareOrdinal(filename, _info.SelectedSource) == 0);
        }

        #endregion
        #region privates
        private CodeDomContextInfo _info;
        private TextReader _reader; 
        private CodeDomCheckerReader _mainStream = null;
        #endregion privates
    }
}
