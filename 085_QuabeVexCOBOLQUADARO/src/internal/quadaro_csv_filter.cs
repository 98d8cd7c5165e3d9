/*
 * Compares and scans fixed-length ASCII byte fields that callers pass by reference, through four
 * callable entry points that each run one internal routine and return a long result. Every entry
 * point builds a fresh per-call struct and binds the caller's buffers into it as
 * byte-array-plus-offset pairs. It nulls the pairs it does not use and passes the struct by ref,
 * so the routine can leave its answer in _MF_RETTEMP. Instance fields are shared across calls and
 * are set up only on the first entry after construction or after _MF_CANCEL. QUADARO_QUERY_COMPARE
 * orders a query against a pattern in which '?' matches any byte. _MF_PERFORM_1267_0 advances a
 * cursor stored inside the caller's parser block past blanks and an opening quote.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII"), global::QuabeVex.COBOL.Info.CallableAttribute, global::QuabeVex.COBOL.Info.SettingsAttribute(0xC003, 0x1C04U, 0)]
    public partial class quadaro_csv_filter : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Instance state like this survives between calls on the same object; _MF_INITDAT_000004F3
        /// zeroes these counters on the first entry and again after _MF_CANCEL, not on every call.
        /// </summary>
        private int filterCount = 0;
        
        private int filterPosition = 0;
        
        private int filterState = 0;
        
        /// <summary>
        /// Allocated with five slots by the first-time initialisation, so it stays null until an
        /// entry point has run once on this instance; indexes 0 to 4 are the valid range.
        /// </summary>
        private int[] filterStarts;
        
        private int[] filterLengths;
        
        private int filterFlags = 0;
        
        /// <summary>
        /// Visible within the assembly and reset to 0 only by first-time initialisation; the entry
        /// points shown return _MF_RETTEMP, not this field.
        /// </summary>
        internal long lastResult = 0L;
        
        /// <summary>
        /// Per-call working storage: each entry point creates a new instance, so nothing here
        /// persists between calls. Each byte[]/index pair addresses a caller field inside a larger
        /// array taken from a Reference, so byte i of the field is bytes[index + i]. Routines take
        /// the struct by ref, so their changes and their _MF_RETTEMP result are seen by the entry
        /// point that called them.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] filterBytes;
            
            public int filterIndex;
            
            public int filterLength;
            
            public byte[] parserBytes;
            
            public int parserIndex;
            
            public byte[] queryBytes;
            
            public int queryIndex;
            
            public byte[] patternBytes;
            
            public int patternIndex;
            
            /// <summary>
            /// Number of positions compared by _MF_PERFORM_1267_3; zero or a negative value makes
            /// the comparison return 0 without reading either buffer.
            /// </summary>
            public int queryLength;
            
            public int patternLength;
            
            public byte[] workBytes;
            
            public int workIndex;
            
            /// <summary>
            /// 1-based loop counter; the byte read for a given position is at index + position - 1.
            /// </summary>
            public int position;
            
            public int workValue;
            
            /// <summary>
            /// Result slot that each entry point copies out and returns after its routine finishes.
            /// </summary>
            public long _MF_RETTEMP;
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        
        /// <summary>
        /// 0 means the instance fields still need initialising; _MF_INITDAT_000004F3 sets it to 1,
        /// and the constructor and _MF_CANCEL set it back to 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

        /// <summary>
        /// Compares queryLength bytes of the query with the pattern from left to right as unsigned
        /// byte values and stops at the first difference. The result is 1 if the query byte is
        /// larger, -1 if it is smaller, and 0 if every position matches or is skipped. A pattern
        /// byte of 63 ('?') matches anything. Example: query ABC, pattern A?D, length 3: position 1
        /// matches, position 2 is skipped, position 3 compares 67 with 68 and returns -1.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_3(ref quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.position = 1;
            while(true)
            {
                // Tested before any indexing, so a length of 0 returns 0 without touching either
                // array.
                if(_MF_LCDATA.position > _MF_LCDATA.queryLength)
                    break;
                {
                    byte[] _MF_STRINGTEMP_1 = _MF_LCDATA.patternBytes;
                    int _MF_STRINGTEMP_2 = _MF_LCDATA.patternIndex;
                    int _MF_SUBTEMP_1 = _MF_LCDATA.position - 1;
                    // The wildcard test looks only at the pattern side; a '?' in the query is
                    // compared like any other byte.
                    if(_MF_STRINGTEMP_1[_MF_STRINGTEMP_2 + _MF_SUBTEMP_1] != 63)
                    {
                        byte[] _MF_STRINGTEMP_3 = _MF_LCDATA.queryBytes;
                        int _MF_STRINGTEMP_4 = _MF_LCDATA.queryIndex;
                        _MF_SUBTEMP_1 = _MF_LCDATA.position - 1;
                        byte _MF_STRINGTEMP_5 = _MF_STRINGTEMP_3[_MF_STRINGTEMP_4 + _MF_SUBTEMP_1];
                        byte[] _MF_STRINGTEMP_7 = _MF_LCDATA.patternBytes;
                        int _MF_STRINGTEMP_8 = _MF_LCDATA.patternIndex;
                        int _MF_SUBTEMP_2 = _MF_LCDATA.position - 1;
                        if(_MF_STRINGTEMP_5 != _MF_STRINGTEMP_7[_MF_STRINGTEMP_8 + _MF_SUBTEMP_2])
                        {
                            byte[] _MF_STRINGTEMP_9 = _MF_LCDATA.queryBytes;
                            int _MF_STRINGTEMP_10 = _MF_LCDATA.queryIndex;
                            _MF_SUBTEMP_1 = _MF_LCDATA.position - 1;
                            byte _MF_STRINGTEMP_11 = _MF_STRINGTEMP_9[_MF_STRINGTEMP_10 + _MF_SUBTEMP_1];
                            byte[] _MF_STRINGTEMP_13 = _MF_LCDATA.patternBytes;
                            int _MF_STRINGTEMP_14 = _MF_LCDATA.patternIndex;
                            _MF_SUBTEMP_2 = _MF_LCDATA.position - 1;
                            // Reached only when the two bytes differ, so exactly one of this test
                            // and the next one returns.
                            if(_MF_STRINGTEMP_11 > _MF_STRINGTEMP_13[_MF_STRINGTEMP_14 + _MF_SUBTEMP_2])
                            {
                                _MF_LCDATA._MF_RETTEMP = 1L;
                                return true;
                            }
                            byte[] _MF_STRINGTEMP_15 = _MF_LCDATA.queryBytes;
                            int _MF_STRINGTEMP_16 = _MF_LCDATA.queryIndex;
                            _MF_SUBTEMP_1 = _MF_LCDATA.position - 1;
                            byte _MF_STRINGTEMP_17 = _MF_STRINGTEMP_15[_MF_STRINGTEMP_16 + _MF_SUBTEMP_1];
                            byte[] _MF_STRINGTEMP_19 = _MF_LCDATA.patternBytes;
                            int _MF_STRINGTEMP_20 = _MF_LCDATA.patternIndex;
                            _MF_SUBTEMP_2 = _MF_LCDATA.position - 1;
                            if(_MF_STRINGTEMP_17 < _MF_STRINGTEMP_19[_MF_STRINGTEMP_20 + _MF_SUBTEMP_2])
                            {
                                _MF_LCDATA._MF_RETTEMP = -1L;
                                return true;
                            }
                        }
                    }
                }
                _MF_LCDATA.position = _MF_LCDATA.position + 1;
            }
            // Leaving the loop means no difference was found across all queryLength positions.
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        
        /// <summary>
        /// Moves the parser cursor at offset 148 to the start of the next token. It skips blanks,
        /// runs _MF_PERFORM_1267_1, then steps over an opening apostrophe (39) and after that a
        /// double quote (34). Each quote step moves the cursor forward by 1 and lowers the 32-bit
        /// value at offset 152 by 2. Example: with the cursor on an apostrophe and 9 at offset 152,
        /// the cursor advances one byte and the value becomes 7.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1267_0(ref quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA)
        {
            int _MF_COMPTEMP_1;
            while(true)
            {
                byte[] _MF_STRINGTEMP_1 = _MF_LCDATA.parserBytes;
                int _MF_STRINGTEMP_2 = _MF_LCDATA.parserIndex;
                // The 32-bit field at offset 148 in the parser block is a 1-based cursor. The loop
                // moves it forward past spaces (ASCII 32) and stops on the first non-space, or
                // once the position is past 128.
                _MF_COMPTEMP_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) - 1;
                if(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) > 128 || _MF_STRINGTEMP_1[_MF_STRINGTEMP_2 + _MF_COMPTEMP_1] != 32)
                    break;
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) + 1, _MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148);
            }
            _MF_PERFORM_1267_1(ref _MF_LCDATA);
            byte[] _MF_STRINGTEMP_5 = _MF_LCDATA.parserBytes;
            int _MF_STRINGTEMP_6 = _MF_LCDATA.parserIndex;
            _MF_COMPTEMP_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) - 1;
            // Reads the byte under the cursor as it stands after _MF_PERFORM_1267_1 returns.
            if(_MF_STRINGTEMP_5[_MF_STRINGTEMP_6 + _MF_COMPTEMP_1] == 39)
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) + 1, _MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148);
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 152, 4) - 2, _MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 152);
            }
            byte[] _MF_STRINGTEMP_9 = _MF_LCDATA.parserBytes;
            int _MF_STRINGTEMP_10 = _MF_LCDATA.parserIndex;
            _MF_COMPTEMP_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) - 1;
            // Checked after the apostrophe step against the updated cursor. A value that opens
            // with an apostrophe followed by a double quote has both bytes skipped, and the offset
            // 152 value drops by 4 in total.
            if(_MF_STRINGTEMP_9[_MF_STRINGTEMP_10 + _MF_COMPTEMP_1] == 34)
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148, 4) + 1, _MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 148);
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 152, 4) - 2, _MF_LCDATA.parserBytes, _MF_LCDATA.parserIndex + 152);
            }
        }
        
        /// <summary>
        /// Stores 0 as the result; fk returns it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_6(ref quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }

        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long fk()
        {
            quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA = new quadaro_csv_filter._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                // ProgramEnter comes before any work and is paired with ProgramExit in the finally
                // block, so the run-unit thread is released even if the routine throws.
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Runs the first-time setup of instance fields; later calls on the same instance
                // skip it until _MF_CANCEL.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.filterBytes = null;
                _MF_LCDATA.filterIndex = 0;
                _MF_LCDATA.parserBytes = null;
                _MF_LCDATA.parserIndex = 0;
                _MF_LCDATA.queryBytes = null;
                _MF_LCDATA.queryIndex = 0;
                _MF_LCDATA.patternBytes = null;
                _MF_LCDATA.patternIndex = 0;
                _MF_LCDATA.workBytes = null;
                _MF_LCDATA.workIndex = 0;
                _MF_PERFORM_1267_6(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            // Read after the finally block; the struct is a local, so the value is still there
            // after ProgramExit.
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long QUADARO_PARSE_FILTER(global::QuabeVex.COBOL.Program.Reference filter, int filterLength, global::QuabeVex.COBOL.Program.Reference parser)
        {
            quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA = new quadaro_csv_filter._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = filter;
                _MF_LCDATA.filterBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.filterIndex = _MF_REFTEMP_1.Index;
                _MF_REFTEMP_1 = parser;
                _MF_LCDATA.parserBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.parserIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.queryBytes = null;
                _MF_LCDATA.queryIndex = 0;
                _MF_LCDATA.patternBytes = null;
                _MF_LCDATA.patternIndex = 0;
                _MF_LCDATA.workBytes = null;
                _MF_LCDATA.workIndex = 0;
                _MF_LCDATA.filterLength = filterLength;
                _MF_PERFORM_1267_5(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long QUADARO_QUERY_FILTER(global::QuabeVex.COBOL.Program.Reference filter, int filterLength, global::QuabeVex.COBOL.Program.Reference parser)
        {
            quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA = new quadaro_csv_filter._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = filter;
                _MF_LCDATA.filterBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.filterIndex = _MF_REFTEMP_1.Index;
                _MF_REFTEMP_1 = parser;
                _MF_LCDATA.parserBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.parserIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.queryBytes = null;
                _MF_LCDATA.queryIndex = 0;
                _MF_LCDATA.patternBytes = null;
                _MF_LCDATA.patternIndex = 0;
                _MF_LCDATA.workBytes = null;
                _MF_LCDATA.workIndex = 0;
                _MF_LCDATA.filterLength = filterLength;
                _MF_PERFORM_1267_4(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long QUADARO_QUERY_COMPARE(global::QuabeVex.COBOL.Program.Reference query, int queryLength, global::QuabeVex.COBOL.Program.Reference pattern, int patternLength)
        {
            quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA = new quadaro_csv_filter._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.filterBytes = null;
                _MF_LCDATA.filterIndex = 0;
                _MF_LCDATA.parserBytes = null;
                _MF_LCDATA.parserIndex = 0;
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = query;
                _MF_LCDATA.queryBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.queryIndex = _MF_REFTEMP_1.Index;
                _MF_REFTEMP_1 = pattern;
                _MF_LCDATA.patternBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.patternIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.workBytes = null;
                _MF_LCDATA.workIndex = 0;
                _MF_LCDATA.queryLength = queryLength;
                _MF_LCDATA.patternLength = patternLength;
                _MF_PERFORM_1267_3(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_000004F3(ref quadaro_csv_filter._MF_LCTYPE_1 _MF_LCDATA)
        {
            if(_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                filterCount = 0;
                filterPosition = 0;
                filterState = 0;
                filterStarts = new int[5];
                filterLengths = new int[5];
                filterFlags = 0;
                lastResult = 0L;
            }
        }
        /// <summary>
        /// Only clears the flag; the fields keep their values until the next entry point
        /// re-initialises them and allocates fresh arrays.
        /// </summary>
        public void _MF_CANCEL()
        {
            _MF_FIRST_TIME_1 = 0;
        }
        
        /// <summary>
        /// A new instance starts with first-time initialisation pending, so its arrays are created
        /// on the first entry-point call.
        /// </summary>
        public quadaro_csv_filter()
        : base()
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
