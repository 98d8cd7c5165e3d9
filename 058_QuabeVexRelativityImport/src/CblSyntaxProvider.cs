/*
 * Abstract source of parsed COBOL syntax that keeps the syntax file name and a native handle
 * passed at construction, and leaves data file names, dialect and per-file SELECT details to
 * subclasses.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.Relativity.Import
    {
    public abstract class CblSyntaxProvider
        {
        protected readonly string _strCblSyntaxFileName;

        /// <summary>
        /// Assigned only by the constructor and not dereferenced in this class.
        /// </summary>
        internal IntPtr IntPointer { get; private set; }

        public abstract IEnumerable<string> DataFileNames { get; }
        public abstract DialectCode Dialect { get; }
        public abstract List<string> GetSelect01Info(string filename);

        protected CblSyntaxProvider(string strCblAstFileName, IntPtr refCblAstFile)
            {
            IntPointer = refCblAstFile;
            _strCblSyntaxFileName = strCblAstFileName;
        }
    }
}
