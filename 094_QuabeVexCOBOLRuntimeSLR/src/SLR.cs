/*
 * Two callable routines that work on caller-owned byte buffers passed as Reference arguments.
 * mf_slr_fullname copies a name from its first argument into working storage and asks
 * FileAPI.CBL_LOCATE_FILE to resolve it; when the status is 0 and the byte at offset 8 is 3, it
 * checks the resolved name with CBL_CHECK_FILE_EXIST. It then copies the resolved name and a
 * 16-byte details field out to the second and third arguments and returns 0 or 1. mf_slr_justify
 * moves the non-blank text of a space-padded string in place. Each instance keeps one
 * working-storage array, blanked on the first call after construction or _MF_CANCEL, and brackets
 * its work with Control.ProgramEnter and ProgramExit.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.SLR {
    [Callable()]
    [Settings(16385, 7172, 0)]
    [Charset(@"ASCII")]
    public class mf_slr_fullname : IObjectControl {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        /// <summary>
        /// Zero until the first call initialises working storage; _MF_CANCEL sets it back to zero
        /// so the next call reinitialises.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// 576 bytes allocated per instance and shared by every call, so a field a call does not
        /// rewrite keeps its value from the previous call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Literal pool: 0-3 the COMP-5 return value 0 (the file was found), 4-5 the COMP-X
        /// length 255 of the name buffer that CBL_LOCATE_FILE fills at offset 306.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK = { 0, 0, 0, 0, 0, 255 };
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }

        #region _MF_PERFORM_ methods
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_4_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_L0C = _MF_WSBLOCK;
            Comp5.Store16bit((short)(global::QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_L0C, 306, 255, -1744830464), new Reference(_MF_L0C, 32, 16, -1744830464))), _MF_L0C, 24);
            // Reads back only the two status bytes stored above, so any nonzero 16-bit status
            // counts as failure.
            if (Comp5.Load32bitU(_MF_L0C, 24, 2) != 0U) {
                Comp5.Store32bit(1, _MF_L0C, 568);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_4_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_L0C = _MF_WSBLOCK;
            // This byte is passed by reference and persists between calls, so it is reset to 0
            // before each call.
            _MF_L0C[0] = 0;
            // Blanks only the 255 name bytes; the length prefix at 304, written once at
            // initialisation, stays in place.
            Alphanumeric.InitBlock(_MF_L0C, 306, ((byte)(32)), 255);
            Comp5.Store16bit((short)(global::QuabeVex.COBOL.Runtime.FileAPI.CBL_LOCATE_FILE(new Reference(_MF_L0C, 48, 255, -1744830464), ref _MF_L0C[0], new Reference(_MF_L0C, 304, 257, -1744830464), ref _MF_L0C[8], ref _MF_L0C[16])), _MF_L0C, 24);
            if ((Comp5.Load32bitU(_MF_L0C, 24, 2) == 0)) {
                if ((_MF_L0C[8] == 3)) {
                    Alphanumeric.CopyBlock(_MF_L0C, 568, _MF_LITBLOCK, 0, 4);
                    this._MF_PERFORM_4_1(ref _MF_LCDATA);
                }
            }
            else {
                Comp5.Store32bit(1, _MF_L0C, 568);
            }
        }
        
        #endregion
        #region MAIN-MODULE

        [Callable()]
        public long _mf_slr_fullname(Reference output_fileName, Reference input_fileName, Reference qualifier, Reference output_fileName_1, Reference debris, Reference fname_error) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_TMP_THREAD = default(RunUnitThread);
            try {
                _MF_TMP_THREAD = Control.ProgramEnter(this);
                this._MF_INITDAT_00000004(ref _MF_LCDATA);
                _MF_LCDATA.outputFileNameBytes = output_fileName.Bytes;
                _MF_LCDATA.outputFileNameIndex = output_fileName.Index;
                _MF_LCDATA.inputFileNameBytes = input_fileName.Bytes;
                _MF_LCDATA.inputFileNameIndex = input_fileName.Index;
                _MF_LCDATA.qualifierBytes = qualifier.Bytes;
                _MF_LCDATA.qualifierIndex = qualifier.Index;
                _MF_LCDATA.outputFileName1Bytes = output_fileName_1.Bytes;
                _MF_LCDATA.outputFileName1Index = output_fileName_1.Index;
                _MF_LCDATA.debrisBytes = debris.Bytes;
                _MF_LCDATA.debrisIndex = debris.Index;
                _MF_LCDATA.fnameErrorBytes = fname_error.Bytes;
                _MF_LCDATA.fnameErrorIndex = fname_error.Index;
                byte[] _MF_L08 = _MF_WSBLOCK;
                // Failure is the default; only the located-and-exists path clears it to 0.
                Comp5.Store32bit(1, _MF_L08, 568);
                // Blanking first keeps a longer name from an earlier call from leaving bytes past
                // the new name's length.
                Alphanumeric.InitBlock(_MF_L08, 48, ((byte)(32)), 255);
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.outputFileNameBytes, _MF_LCDATA.outputFileNameIndex, _MF_L08, 48, ((int)(Comp5.Load32bitU(_MF_LCDATA.outputFileName1Bytes, _MF_LCDATA.outputFileName1Index, 4))), 255);
                this._MF_PERFORM_4_0(ref _MF_LCDATA);
                // Copied on every path, failure included; the source buffer was blanked just
                // before the locate call.
                Alphanumeric.MoveAlphaToAlpha(_MF_L08, 306, _MF_LCDATA.inputFileNameBytes, _MF_LCDATA.inputFileNameIndex, 255, ((int)(Comp5.Load32bitU(_MF_LCDATA.debrisBytes, _MF_LCDATA.debrisIndex, 4))));
                // Offset 32 is written only by the existence check, so when that check does not
                // run this copies whatever the field held before: spaces on the first call.
                Alphanumeric.MoveAlphaToAlpha(_MF_L08, 32, _MF_LCDATA.qualifierBytes, _MF_LCDATA.qualifierIndex, 16, ((int)(Comp5.Load32bitU(_MF_LCDATA.fnameErrorBytes, _MF_LCDATA.fnameErrorIndex, 4))));
                _MF_LCDATA._MF_RETTEMP = Comp5.Load32bitU(_MF_L08, 568, 4);
            }
            finally {
                // Runs even if anything above throws; if ProgramEnter itself throws, it receives
                // the default RunUnitThread.
                Control.ProgramExit(_MF_TMP_THREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [Callable()]
        public long FULLNAME(Reference output_fileName, Reference input_fileName, Reference qualifier, Reference output_fileName_1, Reference debris, Reference fname_error) {
            return this._mf_slr_fullname(output_fileName, input_fileName, qualifier, output_fileName_1, debris, fname_error);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_L0C = _MF_WSBLOCK;
            if ((_MF_FIRST_TIME_1 == 0)) {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_L0C, 0, ((byte)(32)), 576);
                Alphanumeric.CopyBlock(_MF_L0C, 304, _MF_LITBLOCK, 4, 2);
            }
        }
        
        #endregion
        
        #region _MF_CANCEL

        /// <summary>
        /// Clearing the flag makes the next call reinitialise working storage; the array itself is
        /// kept.
        /// </summary>
        public void _MF_CANCEL() {
            if ((_MF_FIRST_TIME_1 != 0)) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        #endregion
        
        public mf_slr_fullname() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[576];
        }
        
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            public byte[] outputFileNameBytes;
            
            public int outputFileNameIndex;
            
            public byte[] inputFileNameBytes;
            
            public int inputFileNameIndex;
            
            public byte[] qualifierBytes;
            
            public int qualifierIndex;
            
            public byte[] outputFileName1Bytes;
            
            public int outputFileName1Index;
            
            public byte[] debrisBytes;
            
            public int debrisIndex;
            
            public byte[] fnameErrorBytes;
            
            public int fnameErrorIndex;
            
            public long _MF_RETTEMP;
        }
    }
    
    [Settings(16385, 7172, 0)]
    [Callable()]
    [Charset(@"ASCII")]
    public class mf_slr_justify : IObjectControl {

        #region PROCEDURE-DIVISION
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }
        
        [Callable()]
        public long _mf_slr_justify(Reference string_in, Reference case_shift, Reference length) {
            RunUnitThread _MF_TMP_THREAD = default(RunUnitThread);
            try {
                _MF_TMP_THREAD = Control.ProgramEnter(this);
                this._MF_INITDAT_00000004();
                byte[] stringInBytes;
                int stringInIndex;
                byte[] caseShiftBytes;
                int caseShiftIndex;
                byte[] lengthBytes;
                int lengthIndex;
                stringInBytes = string_in.Bytes;
                stringInIndex = string_in.Index;
                caseShiftBytes = case_shift.Bytes;
                caseShiftIndex = case_shift.Index;
                lengthBytes = length.Bytes;
                lengthIndex = length.Index;
                byte[] _MF_L08 = _MF_WSBLOCK;
                // Lengths 0 and 1 leave nothing to rearrange.
                if ((Comp5.Load32bitU(lengthBytes, lengthIndex, 4) < 2)) {
                }
                else {
                    // A reference with no byte array gets mode byte 114, which passes neither the
                    // left nor the center test below and so right-aligns.
                    if ((caseShiftBytes != default(byte[]))) {
                        System.Buffer.BlockCopy(((global::System.Array)(caseShiftBytes)), caseShiftIndex, _MF_L08, 40, 1);
                    }
                    else {
                        _MF_L08[40] = 114;
                    }
                    Comp5.Store32bit(1, _MF_L08, 16);
                    // Stops at the first non-space byte or at length; for "  ab      " with length
                    // 10 it stops at 3.
                    while (((Comp5.Load32bitU(_MF_L08, 16, 4) != Comp5.Load32bitU(lengthBytes, lengthIndex, 4)) 
                                && (stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 16, 4)))) - 1] == ((byte)(32))))) {
                        Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 16, 4)) + 1)), _MF_L08, 16);
                    }
                    // A space here means every byte is a space, and the string is left unchanged.
                    if ((stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 16, 4)))) - 1] != ((byte)(32)))) {
                        // Starts the blank count with the leading spaces: 3 - 1 = 2 in the
                        // example.
                        Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 16, 4)) - 1)), _MF_L08, 0);
                        System.Buffer.BlockCopy(((global::System.Array)(lengthBytes)), lengthIndex, _MF_L08, 24, 4);
                        // Walks back from length to the last non-space byte and adds each trailing
                        // space to the count. The example ends at 4 with 2 + 6 = 8 blanks. It
                        // cannot pass the first non-space byte.
                        while (((Comp5.Load32bitU(_MF_L08, 24, 4) != 1) 
                                    && (stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 24, 4)))) - 1] == ((byte)(32))))) {
                            Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 0, 4)) + 1)), _MF_L08, 0);
                            Comp5.Store32bit(((int)((long)(Comp5.Load32bitU(_MF_L08, 24, 4)) + -1)), _MF_L08, 24);
                        }
                        // Bytes 108 and 76 target position 1. Bytes 99 and 67 target blanks / 2 +
                        // 1, which is 5 in the example, and an odd blank goes to the right. Any
                        // other byte targets blanks + 1, which is 9.
                        if (((_MF_L08[40] == 108) 
                                    || (_MF_L08[40] == 76))) {
                            Comp5.Store32bit(1, _MF_L08, 32);
                        }
                        else {
                            if (((_MF_L08[40] == 99) 
                                        || (_MF_L08[40] == 67))) {
                                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_L08, 0, 4) / 2u) + 1), _MF_L08, 32);
                            }
                            else {
                                Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 0, 4)) + 1)), _MF_L08, 32);
                            }
                        }
                        // Text that already starts at the target is not moved.
                        if ((Comp5.Load32bitU(_MF_L08, 16, 4) != Comp5.Load32bitU(_MF_L08, 32, 4))) {
                            // Span length is length minus blanks: 10 - 8 = 2.
                            Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(lengthBytes, lengthIndex, 4)) - ((ulong)(Comp5.Load32bitU(_MF_L08, 0, 4))))), _MF_L08, 8);
                            // Moving right, bytes are copied from the end backwards so each source
                            // byte is read before an overlapping write. The target becomes the new
                            // last position: 5 + 2 - 1 = 6 when centering.
                            if ((Comp5.Load32bitU(_MF_L08, 16, 4) < Comp5.Load32bitU(_MF_L08, 32, 4))) {
                                Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 32, 4)) + ((ulong)(Comp5.Load32bitU(_MF_L08, 8, 4)))) - 1), _MF_L08, 32);
                                for (ulong _MF_TMP_1 = Comp5.Load32bitU(_MF_L08, 8, 4); _MF_TMP_1 > 0; _MF_TMP_1--) {
                                    stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 32, 4)))) - 1] = stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 24, 4)))) - 1];
                                    Comp5.Store32bit(((int)((long)(Comp5.Load32bitU(_MF_L08, 24, 4)) - 1)), _MF_L08, 24);
                                    Comp5.Store32bit(((int)((long)(Comp5.Load32bitU(_MF_L08, 32, 4)) - 1)), _MF_L08, 32);
                                }
                                // After the loop, 24 is the old start minus 1 and 32 the new start
                                // minus 1. This blanks the vacated positions between them, 3 and 4
                                // when centering, giving "    ab    ".
                                Alphanumeric.InitBlock(stringInBytes, (stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 16, 4)))) - 1, ((byte)(32)), ((int)(((long)(Comp5.Load32bitU(_MF_L08, 32, 4))) - ((long)(Comp5.Load32bitU(_MF_L08, 24, 4))))));
                            }
                            else {
                                // Moving left, bytes are copied front to back for the same overlap
                                // reason.
                                for (ulong _MF_TMP_2 = Comp5.Load32bitU(_MF_L08, 8, 4); _MF_TMP_2 > 0; _MF_TMP_2--) {
                                    stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 32, 4)))) - 1] = stringInBytes[(stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 16, 4)))) - 1];
                                    Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 16, 4)) + 1)), _MF_L08, 16);
                                    Comp5.Store32bit(((int)((ulong)(Comp5.Load32bitU(_MF_L08, 32, 4)) + 1)), _MF_L08, 32);
                                }
                                // Afterwards 16 is the old end plus 1 and 32 the new end plus 1,
                                // so the old tail between them is blanked. Left alignment of the
                                // example gives "ab        ".
                                Alphanumeric.InitBlock(stringInBytes, (stringInIndex + ((int)(Comp5.Load32bitU(_MF_L08, 32, 4)))) - 1, ((byte)(32)), ((int)(((long)(Comp5.Load32bitU(_MF_L08, 16, 4))) - ((long)(Comp5.Load32bitU(_MF_L08, 32, 4))))));
                            }
                        }
                    }
                }
            }
            finally {
                Control.ProgramExit(_MF_TMP_THREAD);
            }
            // Zero on every path.
            return Convert.ToInt64(0);
        }
        
        [Callable()]
        public long JUSTIFY(Reference string_in, Reference case_shift, Reference length) {
            return this._mf_slr_justify(string_in, case_shift, length);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_00000004() {
            byte[] _MF_L0C = _MF_WSBLOCK;
            if ((_MF_FIRST_TIME_1 == 0)) {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_L0C, 0, ((byte)(32)), 48);
            }
        }
        
        #endregion
        
        #region _MF_CANCEL

        public void _MF_CANCEL() {
            if ((_MF_FIRST_TIME_1 != 0)) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        #endregion
        
        public mf_slr_justify() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[48];
        }
        
        /// <summary>
        /// Runs once for the type, before the first instance is created or any static member is
        /// used.
        /// </summary>
        static mf_slr_justify() {
            Control.Init(typeof(mf_slr_justify).TypeHandle);
        }
    }
}
