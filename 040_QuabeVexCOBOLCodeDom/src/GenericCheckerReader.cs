using System;
using System.IO;
using QuabeVex.COBOL.CompilerUtil;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// The checker's stream over a source or copy file on disk, other than the selected source (which
    /// CodeDomCheckerReader serves from the editor's text). The file is read whole on the first
    /// ReadNext; null follows until Close.
    /// </summary>
    public class GenericCheckerReader : ICheckerStream
    {
        public GenericCheckerReader(string filename)
        {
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

        public string ReadNext()
        {
            if (_eof)
            {
                return null;
            }

            _eof = true;
            return File.ReadAllText(_filename);
        }

        #region privates
        private readonly string _filename;
        private bool _eof = false;
        #endregion privates
    }
}
