/*
 * Reads the header row of a delimited text file and keeps its trimmed column names in a list,
 * together with the resolved file path. The constructors do all the work in a fixed order: strip a
 * data-source prefix from the name, check that the file exists, read only its first line, and
 * split that line at the separator. Every constructor and helper body runs between
 * Control.ProgramEnter and Control.ProgramExit. The static constructor registers the type with
 * Control before any instance is made.
 */
using System.Diagnostics;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using 
        System.Collections.Generic;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    [CharsetAttribute("ASCII")]
    [SettingsAttribute(49155,5124,0)]
    public partial class MFUCSVHeader : global::QuabeVex.COBOL.Program.IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<string> headers;
        private int index = 0;
        private int count = 0;
        private int length = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;

        #region Object Methods region

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL 
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        #endregion Object Methods region

        /// <summary>
        /// Chains to the two-argument constructor with a comma, so all reading and splitting has
        /// finished before this body runs; the body itself only enters and leaves the run unit
        /// again.
        /// </summary>
        public MFUCSVHeader(string csvFile) : this(csvFile, ',')
        {
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;

            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);

            }
            finally
            {
                // Placed in finally so the run unit is left even when the body throws.
                Control.ProgramExit(_MF_RUTHREAD);
            }
        }

        /// <summary>
        /// Reads the column names from the first line of the CSV file named by csvFile (a
        /// "csv:" or "dsv:" prefix is dropped), split at csvSep. A missing file raises
        /// QuadaRoCSVFileNotFoundException.
        /// </summary>
        public MFUCSVHeader(string csvFile, char csvSep)
        {
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;

            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);
                // The prefix is removed before the existence check, so a name like "csv:data.csv"
                // is looked up on disk as "data.csv".
                fileName  =  getFilenameFromDSN(csvFile);
                headers  =  new List<string>();
                if (!global::System.IO.File.Exists(fileName))
                {
                    throw new QuadaRoCSVFileNotFoundException(fileName, "CSV file not found: " + fileName);
                }
                string line;
                // Only one line is read, and the reader is disposed before any parsing, so the
                // rest of the file is never touched.
                using (global::System.IO.StreamReader reader = new global::System.IO.StreamReader(fileName))
                {
                    line  =  reader.ReadLine();
                }
                // An empty file gives a null line, which leaves headers empty and count and length
                // at 0.
                if (line != null)
                {
                    // Split keeps empty fields, and each field is trimmed. For example, "id, name
                    // ,age" gives id, name and age with count 3, and "a,,b" gives three entries
                    // with an empty middle one.
                    foreach (string header in line.Split(csvSep))
                    {
                        headers.Add(header.Trim());
                    }
                }
                count  =  headers.Count;
                // Length is that of the raw first line, spaces around names included, so "id, name
                // ,age" gives 13.
                length  =  (line == null) ? 0 : line.Length;
            }
            finally
            {
                // Reached also when the missing-file exception is thrown, so the run unit is
                // always left.
                Control.ProgramExit(_MF_RUTHREAD);
            }
        }

        private string
                getFilenameFromDSN(string
                                 dsn)
        {
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;
            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);
                string
                             result = dsn;

                // Each prefix is tested against the untouched dsn. With prefix "csv",
                // "csv:data.csv" starts with "csv:" and loses 1 + 3 = 4 characters, leaving
                // "data.csv". A name with no matching prefix is returned as given.
                foreach (string
                             prefix in MFUDataSource.ValidDSNPrefixes)
                {
                    if (global::System.Convert.ToBoolean(dsn.StartsWith(prefix + ":")))
                    {
                        result  =  dsn.Substring(1 + prefix.Length);
                    }
                }
                return result;
            }
            finally
            {
                Control.ProgramExit(_MF_RUTHREAD);
            }
        }

        public virtual string FileName
        {
            get
            {
                return fileName;
            }
        }

        /// <summary>
        /// Returns the list object itself, so a caller that changes it changes this instance's
        /// headers.
        /// </summary>
        public virtual IList<string> Headers
        {
            get
            {
                return headers;
            }
        }

        private bool isYesFlagSet()
        {
            return _MF_OSBLOCK[71776] == 0x79;
        }

        static MFUCSVHeader()
        {
            // Registers the type with the runtime once, before the first instance or member is
            // used.
            Control.Init(typeof(MFUCSVHeader).TypeHandle);
        }
    }
}
