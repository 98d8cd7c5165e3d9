/*
 * Records messages and assertion failures against the currently running test in the shared results
 * area. Each callable entry point enters the run unit, allocates local storage and binds the
 * results block through the initialisation routine. It then points the local data at the caller's
 * text and runs one perform routine, and every one of those routines ends in RecordTestMessage.
 * The zero-terminated variants first measure their text with MeasureZText, and the flagged variant
 * fails the test only when its flag digit is not '0'. The result code travels back through the
 * local data's return slot, while a separate perform routine chains program-information queries to
 * set addressStatus.
 */
using QuabeVex.COBOL.QUADARO.@internal;
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    [Callable]
    public partial class quadaro_api_msg: QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Scan position for MeasureZText; it is an instance field, so it is reset to 0 at the
        /// start of each scan rather than relied on between calls.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Loop subscript for _MF_PERFORM_1270235_1, running 1 to 8 over the eight bytes at
        /// working-storage offset 8448 and ending at 9.
        /// </summary>
        int index = 0;
        uint unsignedValue1 = 0U;
        uint unsignedValue2 = 0U;
        /// <summary>
        /// Set to 2 or 1 only when the last program-information query succeeds; when any query in
        /// the chain returns a non-zero status it keeps its previous value, 0 after first
        /// initialisation.
        /// </summary>
        byte addressStatus = 0;
        byte statusByte = 0;
        /// <summary>
        /// Result of the last RecordTestMessage call, 0 when the text was recorded and 1 when no
        /// test is running; it is mirrored into the local data so the entry point can return it.
        /// </summary>
        internal long returnValue = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        /// <summary>
        /// Zero until the first entry initialises working storage; _MF_CANCEL puts it back to zero
        /// so the next entry initialises again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// Per-instance working storage of 8464 bytes; the code writes offsets as one-based
        /// positions minus 1, so "8449 - 1" is offset 8448.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Its first four bytes are copied into the function-code field at offset 8336 before the
        /// first query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #region ObjectControl
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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

        #endregion ObjectControl
        /// <summary>
        /// Zeros eight bytes at offset 8448, then chains CBL_GET_PROGRAM_INFO calls that share the
        /// function code at 8336, the 28-byte block at 8340 and the 70-byte return buffer at 8372
        /// with its length at 8442. The second query runs only if the first status at 8446 is zero,
        /// the third and fourth only if the second's is, and CBL_XF5 only if the fourth's is.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            this.index = 1;
            for (; ; )
            {
                if (this.index > 8)
                {
                    break;
                }

                byte[] _MF_ADDR2 = _MF_WSBLOCK;
                int _MF_ADDO3 = 8449 - 1;
                int _MF_NSYNC4 = this.index;
                int _MF_NIDX5 = _MF_NSYNC4 - 1;
                // With the loop bound of 8 this check cannot fire, but raising the bound past 8
                // would make it throw COBOLSubscriptOverflowException.
                if (_MF_NIDX5 >= 8 || _MF_NIDX5 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }

                _MF_ADDR2[_MF_ADDO3 + _MF_NIDX5] = (int)(00U + 0);
                this.index++;
            }

            // Space-fills the return buffer and resets its length to 70 so each query starts from
            // a clean buffer.
            Alphanumeric.InitBlock(_MF_WSBLOCK, 8373 - 1, 32, 70);
            Comp5.Store32bit(70, _MF_WSBLOCK, 8443 - 1);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 8337 - 1, _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit(00000001, _MF_WSBLOCK, 8345 - 1);
            uint _MF_DS6 = Comp5.Load32bitU(_MF_WSBLOCK, 8337 - 1, 4);
            Reference _MF_ID7 = new Reference(_MF_WSBLOCK, 8341 - 1, 28, -1744830464);
            Reference _MF_RET8 = new Reference(_MF_WSBLOCK, 8373 - 1, 70, -1744830464);
            uint _MF_zret9 = Comp5.Load32bitU(_MF_WSBLOCK, 8443 - 1, 4);
            // The call's status is cut to 16 bits and kept at 8446, and the length returned
            // through the ref argument is written back to 8442.
            Comp5.Store16bit((short)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(_MF_DS6, _MF_ID7, _MF_RET8, ref _MF_zret9), _MF_WSBLOCK, 8447 - 1);
            Comp5.Store32bit((int)_MF_zret9, _MF_WSBLOCK, 8443 - 1);
            // A non-zero status here ends the method with nothing further queried.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 8447 - 1, 2) == (int)(00U + 0))
            {
                Alphanumeric.InitBlock(_MF_WSBLOCK, 8373 - 1, 32, 70);
                Comp5.Store32bit(70, _MF_WSBLOCK, 8443 - 1);
                Comp5.Store32bit(2, _MF_WSBLOCK, 8337 - 1);
                Comp5.Store32bit(00000001, _MF_WSBLOCK, 8345 - 1);
                // The field at 8344 is set to 1 and then raised by 8, so the second query sees 9.
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 8345 - 1, 4) + 8, _MF_WSBLOCK, 8345 - 1);
                uint _MF_DS10 = Comp5.Load32bitU(_MF_WSBLOCK, 8337 - 1, 4);
                Reference _MF_ID11 = new Reference(_MF_WSBLOCK, 8341 - 1, 28, -1744830464);
                Reference _MF_RET12 = new Reference(_MF_WSBLOCK, 8373 - 1, 70, -1744830464);
                uint _MF_zret13 = Comp5.Load32bitU(_MF_WSBLOCK, 8443 - 1, 4);
                Comp5.Store16bit((short)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(_MF_DS10, _MF_ID11, _MF_RET12, ref _MF_zret13), _MF_WSBLOCK, 8447 - 1);
                Comp5.Store32bit((int)_MF_zret13, _MF_WSBLOCK, 8443 - 1);
                if (Comp5.Load32bitU(_MF_WSBLOCK, 8447 - 1, 2) == (int)(00U + 0))
                {
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 8373 - 1, 32, 70);
                    Comp5.Store32bit(70, _MF_WSBLOCK, 8443 - 1);
                    // The third query's status is stored but overwritten by the fourth query,
                    // function code 3 with the same 15, before any test.
                    Comp5.Store32bit(7, _MF_WSBLOCK, 8337 - 1);
                    Comp5.Store32bit(15, _MF_WSBLOCK, 8345 - 1);
                    uint _MF_DS14 = Comp5.Load32bitU(_MF_WSBLOCK, 8337 - 1, 4);
                    Reference _MF_ID15 = new Reference(_MF_WSBLOCK, 8341 - 1, 28, -1744830464);
                    Reference _MF_RET16 = new Reference(_MF_WSBLOCK, 8373 - 1, 70, -1744830464);
                    uint _MF_zret17 = Comp5.Load32bitU(_MF_WSBLOCK, 8443 - 1, 4);
                    Comp5.Store16bit((short)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(_MF_DS14, _MF_ID15, _MF_RET16, ref _MF_zret17), _MF_WSBLOCK, 8447 - 1);
                    Comp5.Store32bit((int)_MF_zret17, _MF_WSBLOCK, 8443 - 1);
                    Comp5.Store32bit(3, _MF_WSBLOCK, 8337 - 1);
                    Comp5.Store32bit(15, _MF_WSBLOCK, 8345 - 1);
                    uint _MF_DS18 = Comp5.Load32bitU(_MF_WSBLOCK, 8337 - 1, 4);
                    Reference _MF_ID19 = new Reference(_MF_WSBLOCK, 8341 - 1, 28, -1744830464);
                    Reference _MF_RET20 = new Reference(_MF_WSBLOCK, 8373 - 1, 70, -1744830464);
                    uint _MF_zret21 = Comp5.Load32bitU(_MF_WSBLOCK, 8443 - 1, 4);
                    Comp5.Store16bit((short)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(_MF_DS18, _MF_ID19, _MF_RET20, ref _MF_zret21), _MF_WSBLOCK, 8447 - 1);
                    Comp5.Store32bit((int)_MF_zret21, _MF_WSBLOCK, 8443 - 1);
                    // Only the fourth query's status decides whether CBL_XF5 runs.
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 8447 - 1, 2) == (int)(00U + 0))
                    {
                        // Re-stores the 32-bit value from 8364 at 8368 in CompX form; its last
                        // byte, offset 8371, is the single byte handed to CBL_XF5.
                        CompX.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 8365 - 1, 4), _MF_WSBLOCK, 8369 - 1);
                        // The second argument is the eight bytes zeroed at the start; the byte
                        // tested next, offset 8453, is the sixth of them.
                        QuabeVex.COBOL.Runtime.XCheckAPI.CBL_XF5(new Reference(_MF_WSBLOCK, 8372 - 1, 1, 167886848), new Reference(_MF_WSBLOCK, 8449 - 1, 8, -1744830464));
                        if (_MF_WSBLOCK[8454 - 1] != (int)(00U + 0))
                        {
                            this.addressStatus = 2;
                        }
                        else
                        {
                            this.addressStatus = 1;
                        }
                    }
                }
            }

            return ;
        }

        /// <summary>
        /// Puts the text (at most 325 bytes, space-filled) into the message field of the running
        /// test (84245, its length at 84570); with fail set, the test's state byte (8571) becomes
        /// '3', failed. The running test's number is at 8470; when no test is running nothing is
        /// recorded and 1 is returned.
        /// </summary>
        private void RecordTestMessage(ref _MF_LCTYPE_1 _MF_LCDATA, bool fail)
        {
            long testNumber = (long)Comp5.Load64bitU(_MF_LCDATA.testResultsBytes, _MF_LCDATA.testResultsIndex + 8470, 8);
            // Test numbers are one-based, 1 to 1024; 0 or any out-of-range value is treated as no
            // running test, so the row offset stays within the 1024 rows.
            if (testNumber < 1 || testNumber > 1024)
            {
                this.returnValue = 1;
                // The calling entry point reads this slot after ProgramExit and returns it.
                _MF_LCDATA._MF_RETTEMP = this.returnValue;
                return;
            }
            // Each test row is 77336 bytes; test 3, for example, starts 2 * 77336 = 154672 bytes
            // past the results base.
            int row = _MF_LCDATA.testResultsIndex + (int)(testNumber - 1) * 77336;
            // A 400-byte text records only its first 325 bytes, and 325 is stored as the length.
            int length = _MF_LCDATA.textLength < 325 ? _MF_LCDATA.textLength : 325;
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.textBytes, _MF_LCDATA.textIndex, _MF_LCDATA.testResultsBytes, row + 84245, length, 325);
            Comp5.Store32bit(length, _MF_LCDATA.testResultsBytes, row + 84570);
            if (fail)
            {
                _MF_LCDATA.testResultsBytes[row + 8571] = 51;
                // A failure also adds a line to the test's failure text (76241, 8000 bytes; the
                // bytes used at 76237, the line count at 84241), which every result writer reads.
                int used = (int)Comp5.Load32bitU(_MF_LCDATA.testResultsBytes, row + 76237, 4);
                // A zero line count means no failure text exists yet, so any leftover used-byte
                // value is ignored and writing starts at the beginning.
                if (Comp5.Load32bitU(_MF_LCDATA.testResultsBytes, row + 84241, 4) == 0u)
                {
                    used = 0;
                }
                // The line plus its newline must fit in 8000 bytes; with 7900 used and a 100-byte
                // text, 8001 fails the check and nothing is appended, yet the test stays marked
                // failed.
                if (used + length + 1 <= 8000)
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA.testResultsBytes, row + 76241 + used, _MF_LCDATA.textBytes, _MF_LCDATA.textIndex, length);
                    // Every appended line ends with a newline byte (10).
                    _MF_LCDATA.testResultsBytes[row + 76241 + used + length] = 10;
                    Comp5.Store32bit(used + length + 1, _MF_LCDATA.testResultsBytes, row + 76237);
                    // The line count is raised only after the bytes and the new used size are
                    // stored.
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.testResultsBytes, row + 84241, 4) + 1, _MF_LCDATA.testResultsBytes, row + 84241);
                }
            }
            // 0 is returned even when the failure line did not fit.
            this.returnValue = 0;
            _MF_LCDATA._MF_RETTEMP = this.returnValue;
        }

        /// <summary>
        /// Sets textLength to the length of a null-terminated text, at most 325 bytes.
        /// </summary>
        private void MeasureZText(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            this.counter = 0;
            // Stops at the first zero byte, at 325 bytes, or at the end of the caller's array,
            // whichever comes first; text with no zero in its first 325 bytes measures 325.
            while (this.counter < 325 && _MF_LCDATA.textIndex + this.counter < _MF_LCDATA.textBytes.Length && _MF_LCDATA.textBytes[_MF_LCDATA.textIndex + this.counter] != 0)
            {
                this.counter++;
            }
            _MF_LCDATA.textLength = this.counter;
        }

        /// <summary>MFUFMSGZ: records a null-terminated message for the running test.</summary>
        [SpecialName]
        private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            MeasureZText(ref _MF_LCDATA);
            RecordTestMessage(ref _MF_LCDATA, false);
        }

        /// <summary>MFUFMSG: records a message for the running test.</summary>
        [SpecialName]
        private void _MF_PERFORM_1270235_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            RecordTestMessage(ref _MF_LCDATA, false);
        }

        /// <summary>MFU_ASSERT_FAIL_Z: fails the running test with a null-terminated message.</summary>
        [SpecialName]
        private void _MF_PERFORM_1270235_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            MeasureZText(ref _MF_LCDATA);
            RecordTestMessage(ref _MF_LCDATA, true);
        }

        /// <summary>MFU_ASSERT_FAIL: fails the running test with the message.</summary>
        [SpecialName]
        private void _MF_PERFORM_1270235_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            RecordTestMessage(ref _MF_LCDATA, true);
        }

        /// <summary>
        /// A titled message whose flag digit, when not '0', also fails the running test.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1270235_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // 48 is ASCII '0', so a '0' flag records a plain message and any other byte records a
            // failure.
            RecordTestMessage(ref _MF_LCDATA, _MF_LCDATA.flagBytes[_MF_LCDATA.flagIndex] != 48);
            // False only when no test was running.
            return this.returnValue == 0;
        }

        /// <summary>
        /// Uses the title as given with titleLength, and stores testFlag as one display digit in a
        /// new one-byte array that the perform routine tests.
        /// </summary>
        [Callable]
        public long ui(Reference titleText, int titleLength, byte testFlag)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                // ProgramEnter must come first because local storage is allocated on the thread it
                // returns; the finally block runs ProgramExit even if recording throws.
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 12096);
                // Binds the shared results block into the local data; the perform call below
                // depends on it.
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_ADDR1 = titleText;
                _MF_LCDATA.textBytes = _MF_ADDR1.Bytes;
                _MF_LCDATA.textIndex = _MF_ADDR1.Index;
                _MF_LCDATA.optionalBytes = null;
                _MF_LCDATA.optionalIndex = (int)(00U + 0);
                byte[] _MF_BYARCH2 = new byte[1];
                _MF_LCDATA.flagBytes = _MF_BYARCH2;
                _MF_LCDATA.flagIndex = (int)(00U + 0);
                Display.Store32bitUU((uint)testFlag, _MF_BYARCH2, (int)(00U + 0), 1);
                _MF_LCDATA.textLength = titleLength;
                if (!_MF_PERFORM_1270235_7(ref _MF_LCDATA))
                {
                }
            }
            finally
            {
                Control.ProgramExit(_MF_THREAD);
            }

            // Holds 0 when the message was recorded and 1 when no test was running.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Same setup as ui but with no flag array; the perform routine always marks the running
        /// test failed.
        /// </summary>
        [Callable]
        public long MFU_ASSERT_FAIL(Reference titleText, int titleLength)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 12096);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_ADDR1 = titleText;
                _MF_LCDATA.textBytes = _MF_ADDR1.Bytes;
                _MF_LCDATA.textIndex = _MF_ADDR1.Index;
                _MF_LCDATA.optionalBytes = null;
                _MF_LCDATA.optionalIndex = (int)(00U + 0);
                _MF_LCDATA.flagBytes = null;
                _MF_LCDATA.flagIndex = (int)(00U + 0);
                _MF_LCDATA.textLength = titleLength;
                _MF_PERFORM_1270235_6(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_THREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// No length is passed: MeasureZText sets it, so the text must end in a zero byte or it is
        /// cut at 325 bytes.
        /// </summary>
        [Callable]
        public long MFU_ASSERT_FAIL_Z(Reference titleText)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 12096);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_ADDR1 = titleText;
                _MF_LCDATA.textBytes = _MF_ADDR1.Bytes;
                _MF_LCDATA.textIndex = _MF_ADDR1.Index;
                _MF_LCDATA.optionalBytes = null;
                _MF_LCDATA.optionalIndex = (int)(00U + 0);
                _MF_LCDATA.flagBytes = null;
                _MF_LCDATA.flagIndex = (int)(00U + 0);
                _MF_PERFORM_1270235_5(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_THREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Records the message without changing the test's state byte.
        /// </summary>
        [Callable]
        public long MFUFMSG(Reference messageText, int messageLength)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 12096);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_ADDR1 = messageText;
                _MF_LCDATA.textBytes = _MF_ADDR1.Bytes;
                _MF_LCDATA.textIndex = _MF_ADDR1.Index;
                _MF_LCDATA.optionalBytes = null;
                _MF_LCDATA.optionalIndex = (int)(00U + 0);
                _MF_LCDATA.flagBytes = null;
                _MF_LCDATA.flagIndex = (int)(00U + 0);
                _MF_LCDATA.textLength = messageLength;
                _MF_PERFORM_1270235_4(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_THREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Zero-terminated form of MFUFMSG; the length is measured before recording.
        /// </summary>
        [Callable]
        public long MFUFMSGZ(Reference messageText)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 12096);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                Reference _MF_ADDR1 = messageText;
                _MF_LCDATA.textBytes = _MF_ADDR1.Bytes;
                _MF_LCDATA.textIndex = _MF_ADDR1.Index;
                _MF_LCDATA.optionalBytes = null;
                _MF_LCDATA.optionalIndex = (int)(00U + 0);
                _MF_LCDATA.flagBytes = null;
                _MF_LCDATA.flagIndex = (int)(00U + 0);
                _MF_PERFORM_1270235_3(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_THREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Working-storage setup runs once per instance behind the first-time flag, but the results
        /// block is looked up on every call, outside that guard, so the local data always points at
        /// it.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == (int)(00U + 0))
            {
                _MF_FIRST_TIME_1 = 1;
                // Space-fills all 8464 bytes, then stores 28, the length of the block passed at
                // 8340, and 70, the return-buffer length at 8442.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 8464);
                this.counter = (int)(00U + 0);
                _MF_WSBLOCK[8329 - 1] = 32;
                Comp5.Store32bit(28, _MF_WSBLOCK, 8341 - 1);
                Comp5.Store32bit(70, _MF_WSBLOCK, 8443 - 1);
                this.index = (int)(00U + 0);
                this.unsignedValue1 = 0U;
                this.unsignedValue2 = 0U;
                this.addressStatus = 0;
                this.statusByte = 0;
                this.returnValue = (int)(0U + 0);
            }

            // The name and length here must stay identical to the results area declared in
            // quadaro_cmdline.
            Reference _MF_ADDR1 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.testResultsBytes = _MF_ADDR1.Bytes;
            _MF_LCDATA.testResultsIndex = _MF_ADDR1.Index;
            return ;
        }

        /// <summary>
        /// Only clears the first-time flag; the working storage keeps its bytes until the next
        /// entry space-fills it.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (this._MF_FIRST_TIME_1 != 0)
            {
                this._MF_FIRST_TIME_1 = (int)(00U + 0);
            }

            return ;
        }

        /// <summary>
        /// A default value is made at each entry, so text, flag and result never carry over between
        /// calls.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] testResultsBytes;
            public int testResultsIndex;
            public byte[] textBytes;
            public int textIndex;
            public int textLength;
            public byte[] optionalBytes;
            public int optionalIndex;
            public byte[] flagBytes;
            public int flagIndex;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }

        /// <summary>The literal pool: the function code 0 of the first program-information query.</summary>
        static quadaro_api_msg()
        {
            _MF_LITBLOCK = new byte[] { 0, 0, 0, 0 };
            // Runs after the literal pool is filled, so the pool exists once the type is
            // registered.
            Control.Init(typeof(quadaro_api_msg).TypeHandle);
        }

        /// <summary>
        /// The first-time flag starts at zero so that the first entry initialises this instance's
        /// working storage.
        /// </summary>
        public quadaro_api_msg()
        {
            this._MF_FIRST_TIME_1 = (int)(00U + 0);
            this._MF_WSBLOCK = new byte[8464];
        }

    }
}
