/*
 * Five public entry points across four callable run-unit classes enter the run unit, run a
 * first-call initializer, and copy their arguments into a per-call struct before running a body;
 * each then leaves the run unit in a finally block and returns the struct's result field. A sixth,
 * QUADARO_API_ADDEV, only forwards to hw. quadaro_ev_trace keeps two parallel 11-entry integer
 * tables and can count the bytes in a text buffer that fall outside 31..126. quadaro_genruuid
 * writes an unsigned 64-bit value into a caller buffer as base-16 digits, most significant first.
 * quadaro_getpinfo looks up a named program through the program-info service and reports two bits
 * of the returned data as 'y' or 'n'. Fields and working-storage blocks persist between calls on
 * the same object, and initialization runs again only after _MF_CANCEL clears the first-call flag.
 */
using System;
using QuabeVex.COBOL.Runtime;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.QUADARO.@internal
{
    [    Info.Callable()]
    [    Info.Charset("ASCII")]
    [    Info.Settings(49155,7172,0)]    public partial class quadaro_ev_trace
        : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Parallel to codeTable: both are sized 11 and filled together on the first call, so one
        /// index selects a matching pair of values.
        /// </summary>
        private System.Int32[] limitTable;
        private System.Int32[] codeTable;
        private System.Int32 traceState;
        /// <summary>
        /// 1-based cursor for the byte scan; because it is a field, its final value (textLength +
        /// 1) remains visible after the scan.
        /// </summary>
        private System.Int32 charIndex;
        /// <summary>
        /// Result of the byte scan, reset to 0 at the start of every scan.
        /// </summary>
        private System.Int32 nonPrintableCount;
        /// <summary>
        /// Number of bytes the scan reads; the scan never sets it, so it must be set beforehand,
        /// and a value of 0 leaves the count at 0.
        /// </summary>
        private System.Int32 textLength;
        internal System.Int64 returnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        /// <summary>
        /// Runs once for the type, before first use, passing its type handle to Control.Init.
        /// </summary>
        static quadaro_ev_trace() {
            Control.Init(typeof(quadaro_ev_trace).TypeHandle);
        }
        [Info.Callable()]
        public System.Int64 hk(System.Int32 eventType, System.Int32 eventData, Reference text)  {         _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
         // ProgramExit sits in finally so the run unit is left even if initialization or the body
         // throws.
         QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);try {thread = Control.ProgramEnter(this);_MF_INITDAT_00133FFA(ref localData);localData.textBytes = text.Bytes;localData.textOffset = text.Index;localData.messageBytes = null;localData.messageOffset = 0;localData.eventType = eventType;localData.eventData = eventData;_MF_PERFORM_1261562_3(ref localData);}
        finally {QuabeVex.COBOL.Program.Control.ProgramExit(thread);}
        return localData._MF_RETTEMP;}
        
        [Info.Callable()]
        public System.Int64 quadaro_ext_trace(Reference message,System.Int32 messageLength)  {         _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
         QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);try {thread = Control.ProgramEnter(this);_MF_INITDAT_00133FFA(ref localData);localData.textBytes = null;localData.textOffset = 0;Reference messageRef = message;localData.messageBytes = messageRef.Bytes;localData.messageOffset = messageRef.Index;localData.messageLength = messageLength;_MF_PERFORM_1261562_2(ref localData);}
        finally {QuabeVex.COBOL.Program.Control.ProgramExit(thread);}
        return localData._MF_RETTEMP;}
        
        /// <summary>
        /// Walks textLength bytes from textOffset with a 1-based index and counts every byte below
        /// 31 or above 126. For the bytes 65, 9, 66 with textLength 3, only the tab (9) is out of
        /// range, so the count ends at 1.
        /// </summary>
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            nonPrintableCount = 0;
            charIndex = 1;
            while (true) {
                if (charIndex > textLength) {
                    break;
                }
                if ((_MF_LCDATA.textBytes[_MF_LCDATA.textOffset + (charIndex - 1)] >= 31) && (_MF_LCDATA.textBytes[_MF_LCDATA.textOffset + (charIndex - 1)] <= 126)) {
                }
                else {
                    nonPrintableCount++;
                }
                charIndex++;
            }
        }
        
        /// <summary>
        /// Fills the tables and zeroes the counters only while the first-call flag is 0, so later
        /// calls keep earlier state until _MF_CANCEL resets the flag.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                // Sets all 8 working-storage bytes to spaces (32).
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,0,unchecked((byte)32),8);
                limitTable = new System.Int32[11];
                limitTable[0] = 4096;
                limitTable[1] = 1237;
                limitTable[2] = 238;
                limitTable[3] = 222;
                limitTable[4] = 3496;
                limitTable[5] = 4096;
                limitTable[6] = 4096;
                limitTable[7] = 4096;
                limitTable[8] = 98;
                limitTable[9] = 541;
                limitTable[10] = 0;
                codeTable = new System.Int32[11];
                codeTable[0] = 2;
                codeTable[1] = 1;
                codeTable[2] = 4;
                codeTable[3] = 5;
                codeTable[4] = 50;
                codeTable[5] = 10;
                codeTable[6] = 15;
                codeTable[7] = 20;
                codeTable[8] = 100;
                codeTable[9] = 101;
                codeTable[10] = 11;
                traceState = 0;
                charIndex = 0;
                nonPrintableCount = 0;
                textLength = 0;
                returnCode = 0;
            }
        }
        /// <summary>
        /// Clearing the flag makes the next entry point call rebuild both tables and zero the
        /// counters.
        /// </summary>
        public void _MF_CANCEL() {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        /// <summary>
        /// Allocates the 8-byte working-storage block that the initializer space-fills.
        /// </summary>
        public quadaro_ev_trace() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[8];
            return;
        }
        /// <summary>
        /// Per-call data: each entry point starts from a default value, so fields it does not set
        /// read as 0 or null.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public System.Int32 eventType;
            public System.Int32 eventData;
            public Byte[] textBytes;
            public System.Int32 textOffset;
            public Byte[] messageBytes;
            public System.Int32 messageOffset;
            public System.Int32 messageLength;
            public System.Int32 workLength;
            public System.UInt64 workValue1;
            public System.UInt64 workValue2;
            public System.Int64 _MF_RETTEMP;
        }

    }
}
namespace QuabeVex.COBOL.QUADARO.@internal
{
    [    Info.Callable()]
    [    Info.Charset("ASCII")]
    [    Info.Settings(49155,7172,0)]    public partial class quadaro_add_event_handler
        : QuabeVex.COBOL.Program.IObjectControl
    {
        internal System.Int64 returnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private readonly System.Byte[] _MF_LITBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        /// <summary>
        /// Passes both arguments unchanged to hw and returns its result.
        /// </summary>
        [Info.Callable()]
        public System.Int64 QUADARO_API_ADDEV(System.Int64 handlerAddress,System.Int32 eventFlags)  {         return hw(handlerAddress, eventFlags);
        }
        
        private void _MF_INITDAT_00133FFA() {
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                returnCode = 0;
            }
        }
        /// <summary>
        /// Unlike the other classes, this resets the flag without testing it first; the effect is
        /// the same.
        /// </summary>
        public void _MF_CANCEL() {
            _MF_FIRST_TIME_1 = 0;
        }
        public quadaro_add_event_handler() {
            _MF_FIRST_TIME_1 = 0;
            return;
        }

    }
}
namespace QuabeVex.COBOL.QUADARO.@internal
{
    [    Info.Callable()]
    [    Info.Charset("ASCII")]
    [    Info.Settings(49155,7172,0)]    public partial class quadaro_genruuid
        : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Set to 0 on first initialization.
        /// </summary>
        private System.UInt64 savedValue;
        internal System.Int64 returnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private readonly System.Byte[] _MF_LITBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        /// <summary>
        /// Writes value as base-16 text into the output buffer and returns the digit count.
        /// Example: 255 gives remainder 15 and quotient 15, then remainder 15 and quotient 0, so
        /// two digits are written and 2 is returned.
        /// </summary>
        private System.Boolean _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // For zero, one byte from the start of the literal block is moved into the output and
            // padded with spaces to 128, and the result is returnCode (0 after the first-call
            // initialization).
            if (_MF_LCDATA.value == 0UL) {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,0,_MF_LCDATA.outBytes,_MF_LCDATA.outOffset,1,128);
                _MF_LCDATA._MF_RETTEMP = returnCode;
            }
            else {
                _MF_LCDATA.digitCount = 0;
                // The 16 bytes taken from literal offset 1 serve as the digit lookup: digit value
                // n selects byte n of this copy.
                System.Buffer.BlockCopy(_MF_LITBLOCK,1,_MF_LCDATA._MF_LCBLOCK,0,16);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.outBytes,_MF_LCDATA.outOffset,unchecked((byte)32),128);
                while (true) {
                    if (_MF_LCDATA.value == 0UL) {
                        break;
                    }
                    // The remainder 0..15 becomes a 1-based index 1..16 below, which the copy then
                    // turns back into a 0-based offset.
                    _MF_LCDATA.digit = (System.SByte)((System.Int64)(_MF_LCDATA.value % 16UL));
                    _MF_LCDATA.value /= 16UL;
                    _MF_LCDATA.digit = unchecked((System.SByte)(_MF_LCDATA.digit + 1));
                    // Places the selected digit byte at local offset 16.
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,0 + (_MF_LCDATA.digit - 1),_MF_LCDATA._MF_LCBLOCK,16,1);
                    // Each pass builds, at local offset 24, the new digit followed by the text
                    // already in the output, then moves that back into the output. Because each
                    // new, more significant digit is placed in front, the final text reads most
                    // significant digit first.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,24,_MF_LCDATA._MF_LCBLOCK,16,1);
                    System.Int32 _MF_FILL_1 = 1;
                    System.Int32 _MF_COPYSIZE_0 = 32 - _MF_FILL_1;
                    // Limits how much of the earlier output follows the new digit to the smaller
                    // of 31 bytes and outLength - 1.
                    if ((System.Int32)((System.Int64)(_MF_LCDATA.outLength - 1)) < _MF_COPYSIZE_0) {
                        _MF_COPYSIZE_0 = (System.Int32)((System.Int64)(_MF_LCDATA.outLength - 1));
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,24 + _MF_FILL_1,_MF_LCDATA.outBytes,_MF_LCDATA.outOffset,_MF_COPYSIZE_0);
                    _MF_LCDATA.digitCount = (System.Int32)((System.Int64)((_MF_LCDATA.digitCount + 1)));
                    // Moves 32 bytes from local offset 24 into the output, padded to 128.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,24,_MF_LCDATA.outBytes,_MF_LCDATA.outOffset,32,128);
                }
                // The loop runs until value reaches 0, so the count is the number of significant
                // hex digits, from 1 to 16.
                _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.digitCount;
            }
            return true;
        }
        [Info.Callable()]
        public System.Int64 iv(Reference uuid)  {         _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
         QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);try {thread = Control.ProgramEnter(this);localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 256);_MF_INITDAT_00133FFA(ref localData);localData.outBytes = null;localData.outOffset = 0;Reference uuidRef = uuid;localData.uuidBytes = uuidRef.Bytes;localData.uuidOffset = uuidRef.Index;_MF_PERFORM_1261562_2(ref localData);}
        finally {QuabeVex.COBOL.Program.Control.ProgramExit(thread);}
        return localData._MF_RETTEMP;}
        
        [Info.Callable()]
        public System.Int64 quadaro_dl2hex(ref System.UInt64 value,Reference hexText,System.Int32 hexLength)  {         _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
         QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);try {thread = Control.ProgramEnter(this);localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 256);_MF_INITDAT_00133FFA(ref localData);Reference hexRef = hexText;localData.outBytes = hexRef.Bytes;localData.outOffset = hexRef.Index;localData.uuidBytes = null;localData.uuidOffset = 0;localData.outLength = hexLength;localData.value = value;_MF_PERFORM_1261562_1(ref localData);}
        finally {QuabeVex.COBOL.Program.Control.ProgramExit(thread);}
        // Every path through the body leaves value at 0, so the caller's variable always comes
        // back as 0.
        value = localData.value;
        return localData._MF_RETTEMP;}
        
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                savedValue = 0UL;
                returnCode = 0;
            }
            // Runs on every call, outside the first-time guard, and copies 36 bytes between offset
            // 80 of the freshly allocated local block and offset 17 of the literal block.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,80 + (1 - 1),_MF_LITBLOCK,17 + (1 - 1),36);
        }
        public void _MF_CANCEL() {
            _MF_FIRST_TIME_1 = 0;
        }
        public quadaro_genruuid() {
            _MF_FIRST_TIME_1 = 0;
            return;
        }
        /// <summary>
        /// Per-call data; _MF_LCBLOCK is the 256-byte local storage allocated on entry.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public System.Byte[] outBytes;
            public System.Int32 outOffset;
            public System.Int32 outLength;
            public System.UInt64 value;
            public System.Byte[] uuidBytes;
            public System.Int32 uuidOffset;
            public System.SByte digit;
            public System.UInt32 workWord;
            public System.UInt64 work1;
            public System.UInt64 work2;
            public System.UInt64 work3;
            public System.UInt64 work4;
            public System.UInt64 work5;
            public System.Int32 workCount1;
            public System.Int32 workCount2;
            public System.Int32 digitCount;
            public Byte[] _MF_LCBLOCK;
            public System.Int64 _MF_RETTEMP;
        }

    }
}
namespace QuabeVex.COBOL.QUADARO.@internal
{
    [    Info.Callable()]
    [    Info.Charset("ASCII")]
    [    Info.Settings(49155,7172,0)]    public class quadaro_getpinfo
        : QuabeVex.COBOL.Program.IObjectControl
    {
        private System.Int32 flagIndex;
        internal System.Int64 returnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        /// <summary>
        /// Makes two program-info calls around a bit test, using the 128-byte working-storage block
        /// as parameter area: function code at 0, a 28-byte parameter block at 4, a 70-byte name
        /// buffer at 36, the name size at 106, the status at 110, eight flag bytes at 112 and a
        /// procedure handle at 120.
        /// </summary>
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            flagIndex = 1;
            int _MF_INDEX;
            while (true) {
                if (flagIndex > 8) {
                    break;
                }
                // Clears flag bytes 112..119; the bounds check cannot fail for indexes 1..8, but
                // any index outside 0..7 would throw.
                _MF_INDEX = (System.Int32)((System.Int64)((flagIndex - 1)));if ((((System.Int64)(_MF_INDEX) < 8)) && (((System.Int64)(_MF_INDEX) >= 0))) _MF_WSBLOCK[112 + _MF_INDEX] = 0;else throw new COBOLSubscriptOverflowException();
                flagIndex++;
            }
            // The name size is restored to 70 before each call because the service writes back the
            // size it used.
            QuabeVex.COBOL.Program.Comp5.Store32bit(70,_MF_WSBLOCK,106);
            QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_WSBLOCK,0);
            QuabeVex.COBOL.Program.Comp5.Store32bit(11,_MF_WSBLOCK,8);
            System.UInt32 infoFunction = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,0,4);
            Reference paramBlock = new Reference(_MF_WSBLOCK,4,28,-1744830464);
            Reference nameBuffer = new Reference(_MF_WSBLOCK,36,70,-1744830464);
            System.UInt32 nameSize = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,106,4);
            // Stores the service's status as a 16-bit value at offset 110, and the size it returns
            // at 106.
            QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(infoFunction,paramBlock,nameBuffer,ref nameSize)),_MF_WSBLOCK,110);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((System.Int32)nameSize),_MF_WSBLOCK,106);
            // On a nonzero status the result bytes are left untouched, and jo still returns 0.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,110,2) != 0) {
                return;
            }
            // Copies the 32-bit value from the last four bytes of the parameter block to offset 32
            // as COMP-X, which is big-endian, so byte 35 holds its lowest-order byte and byte 34
            // the next one.
            QuabeVex.COBOL.Program.CompX.Store32bit(((System.Int32)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,28,4))),_MF_WSBLOCK,32);
            // CBL_XF5 spreads one byte into eight flag bytes at 112, one byte per bit, each 0 or
            // 1.
            QuabeVex.COBOL.Runtime.XCheckAPI.CBL_XF5(new Reference(_MF_WSBLOCK,35,1,167886848),new Reference(_MF_WSBLOCK,112,8,-1744830464));
            if (_MF_WSBLOCK[112 + 5] != 0) {
                // Result byte 0 becomes 'y' (121) when the sixth flag byte of byte 35 is set, and
                // 'n' (110) otherwise.
                _MF_LCDATA.resultBytes[_MF_LCDATA.resultOffset + ((1 - 1) + ((1) * (1 - 1)))] = 121;
            }
            else {
                _MF_LCDATA.resultBytes[_MF_LCDATA.resultOffset + ((1 - 1) + ((1) * (1 - 1)))] = 110;
            }
            // Rebuilds the flag bytes from byte 34, and result byte 1 reflects its eighth flag
            // byte.
            QuabeVex.COBOL.Runtime.XCheckAPI.CBL_XF5(new Reference(_MF_WSBLOCK,34,1,167886848),new Reference(_MF_WSBLOCK,112,8,-1744830464));
            if (_MF_WSBLOCK[112 + 7] != 0) {
                _MF_LCDATA.resultBytes[_MF_LCDATA.resultOffset + ((1) + ((1) * (1 - 1)))] = 121;
            }
            else {
                _MF_LCDATA.resultBytes[_MF_LCDATA.resultOffset + ((1) + ((1) * (1 - 1)))] = 110;
            }
            // Makes a second call with function code 3 and value 15 at offset 8; its status is
            // stored but not checked.
            QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_WSBLOCK,0);
            QuabeVex.COBOL.Program.Comp5.Store32bit(15,_MF_WSBLOCK,8);
            System.UInt32 closeFunction = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,0,4);
            Reference closeParamBlock = new Reference(_MF_WSBLOCK,4,28,-1744830464);
            Reference closeNameBuffer = new Reference(_MF_WSBLOCK,36,70,-1744830464);
            System.UInt32 closeNameSize = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK,106,4);
            QuabeVex.COBOL.Program.Comp5.Store16bit(((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(closeFunction,closeParamBlock,closeNameBuffer,ref closeNameSize)),_MF_WSBLOCK,110);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((System.Int32)closeNameSize),_MF_WSBLOCK,106);
        }
        /// <summary>
        /// Space-fills the name buffer and copies in the caller's name, then stores the procedure
        /// handle for that name at offset 120. It then runs the info calls and always returns 0.
        /// </summary>
        private System.Boolean _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,36,unchecked((byte)32),70);
            // Names longer than the 70-byte buffer are cut to 70 bytes, and shorter ones are
            // padded with spaces.
            if (_MF_LCDATA.nameLength > 70) {
                _MF_LCDATA.nameLength = 70;
            }
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.nameBytes,_MF_LCDATA.nameOffset,_MF_WSBLOCK,36,((System.Int32)_MF_LCDATA.nameLength),70);
            QuabeVex.COBOL.Program.Comp5.Store64bit((QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle(Helper.MoveAlphaToString(_MF_WSBLOCK,36,70,this),this)),_MF_WSBLOCK,120);
            _MF_PERFORM_1261562_0(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        [Info.Callable()]
        public System.Int64 jo(Reference programName,System.UInt32 nameLength,Reference result)  {         _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
         QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);try {thread = Control.ProgramEnter(this);_MF_INITDAT_00133FFA(ref localData);localData.nameBytes = programName.Bytes;localData.nameOffset = programName.Index;localData.resultBytes = result.Bytes;localData.resultOffset = result.Index;localData.nameLength = nameLength;_MF_PERFORM_1261562_2(ref localData);}
        finally {QuabeVex.COBOL.Program.Control.ProgramExit(thread);}
        return localData._MF_RETTEMP;}
        
        /// <summary>
        /// True when the byte is 'y' (121) or 'Y' (89).
        /// </summary>
        private System.Boolean IsFirstFlagSet(System.Byte[] _MF_ADDR,System.Int32 _MF_ADDO) {
            System.Boolean _MF_TEST = _MF_ADDR[_MF_ADDO] == 121;
            if (!_MF_TEST) {
                _MF_TEST = _MF_ADDR[_MF_ADDO] == 89;
            }
            return _MF_TEST;
        }
        /// <summary>
        /// Same test as IsFirstFlagSet, applied to the byte after the offset.
        /// </summary>
        private System.Boolean IsSecondFlagSet(System.Byte[] _MF_ADDR,System.Int32 _MF_ADDO) {
            System.Boolean _MF_TEST = _MF_ADDR[(_MF_ADDO + 1)] == 121;
            if (!_MF_TEST) {
                _MF_TEST = _MF_ADDR[(_MF_ADDO + 1)] == 89;
            }
            return _MF_TEST;
        }
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                // Space-fills all 128 bytes and then stores 28, the size of the parameter block,
                // at its first four bytes, and 70, the name buffer size, at offset 106.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,0,unchecked((byte)32),128);
                QuabeVex.COBOL.Program.Comp5.Store32bit(28,_MF_WSBLOCK,4);
                QuabeVex.COBOL.Program.Comp5.Store32bit(70,_MF_WSBLOCK,106);
                flagIndex = 0;
                returnCode = 0;
            }
        }
        public void _MF_CANCEL() {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        public quadaro_getpinfo() {
            _MF_FIRST_TIME_1 = 0;
            // Allocates the 128-byte block whose layout is described above.
            _MF_WSBLOCK = new byte[128];
            return;
        }
        static quadaro_getpinfo() {
            Control.Init(typeof(quadaro_getpinfo).TypeHandle);
        }
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public System.Byte[] nameBytes;
            public System.Int32 nameOffset;
            public System.UInt32 nameLength;
            public System.Byte[] resultBytes;
            public System.Int32 resultOffset;
            public System.Int64 _MF_RETTEMP;
        }

    }
}
