/*
 * Serves one source text to the checker as a single chunk, taken either from a TextReader read to
 * its end or from a string given directly.
 */
using System;
using System.IO;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom
{
    // CodeDom version of the checker reader
    public class CodeDomCheckerReader : ICheckerStream
    {
        /// <summary>
        /// The reader is read fully and closed here, so the caller's reader cannot be used
        /// afterwards.
        /// </summary>
        public CodeDomCheckerReader(TextReader reader, string filename)
        {
            if(reader is null)
            {
                throw new ArgumentNullException(nameof(reader));
            }
            _contents = reader.ReadToEnd();
            _filename = filename;
            reader.Close();
        }

        public CodeDomCheckerReader(string contents, string filename)
        {
            _contents = contents;
            _filename = filename;
        }


        public void Close()
        {
            _eof = false;
        }

        public int GetEncoding()
        {
            return 0;
        }

        public string GetName()
        {
            return _filename;
        }


        /// <summary>
        /// Returns the whole contents on the first call and null after that until Close resets the
        /// flag, so the text can be read again after each Close.
        /// </summary>
        public string ReadNext()
        {
            if(_eof)
            {
                return null;
            }

            _eof = true;
            return _contents;
        }

        #region privates
        private readonly string _contents;
        private readonly string _filename;
        private bool _eof = false;
        #endregion privates
        
    }
}
