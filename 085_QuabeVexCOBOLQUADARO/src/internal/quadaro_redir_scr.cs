/*
 * Routes text output either to the console or to a capture writer. The choice rests on a one-byte
 * flag at offset 0 of an 8-byte working block: 121 ('y') after fb has started capture, and 110
 * ('n') after quadaro_redir_reset has closed it. fb, and QUADARO_SCRUTILS which forwards to it,
 * builds two file paths by prefixing each caller-supplied name with a directory text read from the
 * shared MFU-TEST-RESULTS block. It then passes both paths to the runtime's console capture. The
 * two send methods test the flag on each call, so their output follows whichever of fb or reset
 * ran last. Every entry point returns lastResult, which only fb, reset and first-time
 * initialisation change.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;
    [global::QuabeVex.COBOL.Info.SettingsAttribute(0xC003, 0x1C04U, 0), global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII"), global::QuabeVex.COBOL.Info.CallableAttribute]
    public class quadaro_redir_scr : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Holds the return value of the most recent capture runtime call. The send methods return
        /// it unchanged, so their result reports the last fb or reset, not the write.
        /// </summary>
        internal long lastResult = 0L;
        
        /// <summary>
        /// Per-call locals; each byte[]/index pair is a view into caller or shared storage. fb
        /// adjusts index and length in this struct only, leaving the caller's Reference untouched.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Points at the external MFU-TEST-RESULTS block, rebound on every entry by
            /// _MF_INITDAT_00133FFA.
            /// </summary>
            public byte[] testResultsBytes;
            
            public int testResultsIndex;
            
            public byte[] firstPathBytes;
            
            public int firstPathIndex;
            
            public byte[] secondPathBytes;
            
            public int secondPathIndex;
            
            public int firstPathLength;
            
            public int secondPathLength;
            
            public byte[] textBytes;
            
            public int textIndex;
            
            public int textLength;
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Eight bytes allocated per instance; only byte 0 is read, as the capture flag tested by
        /// IsCapturing.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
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
        /// Writes textLength bytes without a line end. When capturing, the bytes are converted to a
        /// string with trailing spaces kept; otherwise the raw bytes go straight to ConsoleIO.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_1(ref quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_PROGDATA = _MF_WSBLOCK;
            int _MF_ARGUMENT_1;
            if(IsCapturing())
            {
                byte[] _MF_STRINGTEMP_1 = _MF_LCDATA.textBytes;
                int _MF_STRINGTEMP_2 = _MF_LCDATA.textIndex;
                _MF_ARGUMENT_1 = _MF_LCDATA.textLength;
                string _MF_STRINGTEMP_3 = global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_STRINGTEMP_1, _MF_STRINGTEMP_2, _MF_ARGUMENT_1, this);
                quadaro_redir_scr_data.sfd_screendata_1.Write(_MF_STRINGTEMP_3);
            }
            else
            {
                byte[] _MF_STRINGTEMP_4 = _MF_LCDATA.textBytes;
                int _MF_STRINGTEMP_5 = _MF_LCDATA.textIndex;
                _MF_ARGUMENT_1 = _MF_LCDATA.textLength;
                global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_STRINGTEMP_4, _MF_STRINGTEMP_5, _MF_ARGUMENT_1, this);
            }
            return true;
        }
        
        /// <summary>
        /// Writes with a line end. The capture path trims trailing whitespace before WriteLine, so
        /// a 20-byte field holding DONE plus 16 spaces is captured as DONE. The console path passes
        /// all 20 bytes unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_2(ref quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_PROGDATA = _MF_WSBLOCK;
            int _MF_ARGUMENT_1;
            if(IsCapturing())
            {
                byte[] _MF_STRINGTEMP_6 = _MF_LCDATA.textBytes;
                int _MF_STRINGTEMP_7 = _MF_LCDATA.textIndex;
                _MF_ARGUMENT_1 = _MF_LCDATA.textLength;
                string _MF_STRINGTEMP_8 = global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_STRINGTEMP_6, _MF_STRINGTEMP_7, _MF_ARGUMENT_1, this).TrimEnd();
                quadaro_redir_scr_data.sfd_screendata_1.WriteLine(_MF_STRINGTEMP_8);
            }
            else
            {
                byte[] _MF_STRINGTEMP_9 = _MF_LCDATA.textBytes;
                int _MF_STRINGTEMP_10 = _MF_LCDATA.textIndex;
                int _MF_STRINGTEMP_11 = _MF_LCDATA.textLength;
                global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_STRINGTEMP_9, _MF_STRINGTEMP_10, _MF_STRINGTEMP_11, this);
            }
            return true;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_3(ref quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_PROGDATA = _MF_WSBLOCK;
            _MF_PROGDATA[0] = 110;
            lastResult = global::QuabeVex.COBOL.Runtime.ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILECLOSE();
            return true;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_4(ref quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_PROGDATA = _MF_WSBLOCK;
            if(_MF_LCDATA.firstPathBytes[_MF_LCDATA.firstPathIndex] == 34)
            {
                _MF_LCDATA.firstPathIndex += 1;
                _MF_LCDATA.firstPathLength -= 2;
            }
            if(_MF_LCDATA.secondPathBytes[_MF_LCDATA.secondPathIndex] == 34)
            {
                _MF_LCDATA.secondPathIndex += 1;
                _MF_LCDATA.secondPathLength -= 2;
            }
            // The flag is set to 121 before CAPTUREINIT runs, so send calls see capture as active
            // even if the init or file call fails. The CAPTUREINIT result in lastResult is
            // overwritten by the file call below.
            _MF_PROGDATA[0] = 121;
            lastResult = global::QuabeVex.COBOL.Runtime.ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTUREINIT();
            byte[] _MF_STRINGTEMP_1 = _MF_LCDATA.testResultsBytes;
            // The directory text starts at offset 7117 of the shared block, and its length is the
            // unsigned 32-bit value at offset 7372. A single backslash is appended as the
            // separator. Example: directory text out of length 3 and a quoted 7-byte first path
            // "a.txt" give out\a.txt.
            int _MF_STRINGTEMP_2 = _MF_LCDATA.testResultsIndex + 7117;
            string _MF_STRINGTEMP_3;
            long _MF_STRINGTEMP_4 = (long)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.testResultsBytes, _MF_LCDATA.testResultsIndex + 7372, 4);
            _MF_STRINGTEMP_3 = global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_STRINGTEMP_1, _MF_STRINGTEMP_2, (int)_MF_STRINGTEMP_4, this) + "\\";
            string _MF_CALLTEMP_1 = _MF_STRINGTEMP_3;
            byte[] _MF_STRINGTEMP_5 = _MF_LCDATA.firstPathBytes;
            int _MF_STRINGTEMP_6 = _MF_LCDATA.firstPathIndex;
            string _MF_STRINGTEMP_7;
            int _MF_STRINGTEMP_8 = _MF_LCDATA.firstPathLength;
            _MF_STRINGTEMP_7 = _MF_CALLTEMP_1 + global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_STRINGTEMP_5, _MF_STRINGTEMP_6, _MF_STRINGTEMP_8, this);
            // Both paths use the same prefix string built above.
            string _MF_CALLTEMP_2 = _MF_STRINGTEMP_3;
            byte[] _MF_STRINGTEMP_9 = _MF_LCDATA.secondPathBytes;
            int _MF_STRINGTEMP_10 = _MF_LCDATA.secondPathIndex;
            string _MF_STRINGTEMP_11;
            int _MF_STRINGTEMP_12 = _MF_LCDATA.secondPathLength;
            _MF_STRINGTEMP_11 = _MF_CALLTEMP_2 + global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_STRINGTEMP_9, _MF_STRINGTEMP_10, _MF_STRINGTEMP_12, this);
            lastResult = global::QuabeVex.COBOL.Runtime.ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILE(_MF_STRINGTEMP_7, _MF_STRINGTEMP_11);
            return true;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long fb(global::QuabeVex.COBOL.Program.Reference firstPath, int firstPathLength, global::QuabeVex.COBOL.Program.Reference secondPath, int secondPathLength)
        {
            quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA = new quadaro_redir_scr._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = firstPath;
                _MF_LCDATA.firstPathBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.firstPathIndex = _MF_REFTEMP_1.Index;
                _MF_REFTEMP_1 = secondPath;
                _MF_LCDATA.secondPathBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.secondPathIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.textBytes = null;
                _MF_LCDATA.textIndex = 0;
                _MF_LCDATA.firstPathLength = firstPathLength;
                _MF_LCDATA.secondPathLength = secondPathLength;
                _MF_PERFORM_1261562_4(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return lastResult;
        }

        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long quadaro_redir_reset()
        {
            quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA = new quadaro_redir_scr._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.firstPathBytes = null;
                _MF_LCDATA.firstPathIndex = 0;
                _MF_LCDATA.secondPathBytes = null;
                _MF_LCDATA.secondPathIndex = 0;
                _MF_LCDATA.textBytes = null;
                _MF_LCDATA.textIndex = 0;
                _MF_PERFORM_1261562_3(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return lastResult;
        }

        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long quadaro_send2sysout_nl(global::QuabeVex.COBOL.Program.Reference text, int textLength)
        {
            quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA = new quadaro_redir_scr._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.firstPathBytes = null;
                _MF_LCDATA.firstPathIndex = 0;
                _MF_LCDATA.secondPathBytes = null;
                _MF_LCDATA.secondPathIndex = 0;
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = text;
                _MF_LCDATA.textBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.textIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.textLength = textLength;
                _MF_PERFORM_1261562_2(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return lastResult;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long quadaro_send2sysout_no_adv(global::QuabeVex.COBOL.Program.Reference text, int textLength)
        {
            quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA = new quadaro_redir_scr._MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;
            try
            {
                _MF_thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.firstPathBytes = null;
                _MF_LCDATA.firstPathIndex = 0;
                _MF_LCDATA.secondPathBytes = null;
                _MF_LCDATA.secondPathIndex = 0;
                global::QuabeVex.COBOL.Program.Reference _MF_REFTEMP_1 = text;
                _MF_LCDATA.textBytes = _MF_REFTEMP_1.Bytes;
                _MF_LCDATA.textIndex = _MF_REFTEMP_1.Index;
                _MF_LCDATA.textLength = textLength;
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return lastResult;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public long QUADARO_SCRUTILS(global::QuabeVex.COBOL.Program.Reference firstPath, int firstPathLength, global::QuabeVex.COBOL.Program.Reference secondPath, int secondPathLength)
        {
            return fb(firstPath, firstPathLength, secondPath, secondPathLength);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsCapturing()
        {
            byte[] _MF_ENTRYTEMP_1 = _MF_WSBLOCK;
            return _MF_ENTRYTEMP_1[0] == 121;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00133FFA(ref quadaro_redir_scr._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_PROGDATA = _MF_WSBLOCK;
            if(_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills the 8 working bytes with 32 (space), which also clears any capture flag
                // left from before a cancel.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_PROGDATA, 0, 32, 8);
                lastResult = 0L;
            }
            global::QuabeVex.COBOL.Program.Reference _MF_PROGTEMP_1 = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 0x04BB03C2, this);
            _MF_LCDATA.testResultsBytes = _MF_PROGTEMP_1.Bytes;
            _MF_LCDATA.testResultsIndex = _MF_PROGTEMP_1.Index;
        }
        /// <summary>
        /// Clearing the flag makes the next entry refill the working block, so IsCapturing reports
        /// false afterwards whether or not the runtime capture was closed.
        /// </summary>
        public void _MF_CANCEL()
        {
            if(_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// A new instance starts with a zeroed 8-byte block and first-time initialisation pending.
        /// </summary>
        public quadaro_redir_scr()
        : base()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[8];
        }

        /// <summary>
        /// Registers the type with the runtime once, before the first instance or static member is
        /// used.
        /// </summary>
        static quadaro_redir_scr()
        {
            global::QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_redir_scr).TypeHandle);
        }
    }
}
