/*
 * Turns a caller-supplied block of per-test results into report lines, written one at a time
 * through a file handler program loaded at run time. apy reports every test that is neither
 * excluded nor already marked. quadaro_junit_result handles at most the one test numbered by its
 * caller, then marks it as reported. Both entries initialize the shared working storage, set
 * testIndex and run _MF_PERFORM_1261562_2, which emits a header line, a test line with error and
 * attached text, up to two side files and a closing line. Each line is built in one shared buffer
 * with Append and written by _MF_PERFORM_1261562_10, which then blanks the buffer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    #pragma warning disable 169, 1591

    [SettingsAttribute(0xC003, 0x1C04, 0)]
    [CharsetAttribute("ASCII")]
    [CallableAttribute()]
    public partial class quadaro_junit_results : IObjectControl
    {
        #pragma warning disable 626

        /// <summary>
        /// Byte length of the attached text line being scanned in _MF_PERFORM_1261562_19. The
        /// terminating LF is not counted.
        /// </summary>
        int lineLength;

        /// <summary>
        /// 1-based position of the byte being scanned in the attached text. After each line it is
        /// stepped over the LF, so it points at the next line's first byte.
        /// </summary>
        int linePosition;

        /// <summary>
        /// 1-based start of the current attached line, used as textOffset + lineStart - 1 when the
        /// line is escaped or copied.
        /// </summary>
        int lineStart;

        int lineNumber;

        /// <summary>
        /// Length of the test name copied to 126984, taken from the test's field 8669 and used to
        /// cap that name on the test line.
        /// </summary>
        int classNameLength;

        /// <summary>
        /// Read-loop state shared by _MF_PERFORM_1261562_20 and CopyInputToReport. It is 0 after
        /// init, 1 while records are being read, and 2 once the input status starts with byte 49.
        /// IsAtEnd tests for 2.
        /// </summary>
        byte readState;

        /// <summary>
        /// 1-based index into the 38-byte time text at 127200 where printing starts.
        /// _MF_PERFORM_1261562_8 or _18 set it, and TimeLength turns it into a length.
        /// </summary>
        int timeStart;

        /// <summary>
        /// 1-based slot number, 1 to 4, in the error message loop of _MF_PERFORM_1261562_19.
        /// </summary>
        int messageIndex;

        /// <summary>
        /// Number of non-blank message slots written so far. While it is 0, the next non-blank slot
        /// first gets the opening lines.
        /// </summary>
        int messageCount;

        /// <summary>
        /// 1-based number of the current test record. TestField and every per-test check use
        /// testIndex - 1, so it must be 1 to 1024 when a field is read, or a subscript exception is
        /// thrown.
        /// </summary>
        int testIndex;

        /// <summary>
        /// Byte count of the name assembled at 128952, printed on the header line. Which parts it
        /// sums depends on the branch in _MF_PERFORM_1261562_2.
        /// </summary>
        int nameLength;

        int spareCount;

        int spareIndex;

        /// <summary>
        /// Length of the package name at 192568. When it is nonzero, the name buffer and test line
        /// use the prefix plus package form instead of the test name.
        /// </summary>
        uint packageLength;

        int spareStatus;

        /// <summary>
        /// Result byte filled by CBL_X91 in _MF_PERFORM_1261562_3.
        /// </summary>
        byte x91Result;

        /// <summary>
        /// Function byte passed to CBL_X91, set to 47 just before the call.
        /// </summary>
        byte x91Function;

        internal long callResult;

        /// <summary>
        /// The _MF_CIPTR slots cache program instances loaded with Control.Load on first use. Slot
        /// 1 serves the report block, 2 the input block, 9 quadaro_nls, and 14 and 15 the calls in
        /// _MF_CANCEL.
        /// </summary>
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_10;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_11;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_12;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_13;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_14;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_15;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        /// <summary>
        /// Nonzero once _MF_INITDAT_00133FFA has blanked working storage. _MF_CANCEL resets it to 0
        /// so the next entry initializes again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// 195736-byte working storage that keeps its contents between calls on the same instance.
        /// Input record at 0, line buffer at 63496 (63488 bytes), counters at 127112 to 127136,
        /// input and report status at 127144 and 127152, total time at 127160, time text at 127200,
        /// error text at 127240, four 325-byte message slots at 127568, test name at 128872, name
        /// buffer at 128952, report and input file names at 194760 and 195032, and 216-byte control
        /// blocks at 195304 and 195520.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Static table of constant bytes. The code reads fixed slices of it, such as the 216-byte
        /// block template at 658 and the 2-byte status at 654 that both status checks compare
        /// against.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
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
        /// Runs one handler operation on the report control block at 195304. On first use it loads
        /// the handler into _MF_CIPTR_1. It then writes 250 and the low byte of _MF_FHPARAM into
        /// the two bytes at block offset 68, and passes those two bytes plus the whole 216-byte
        /// block. The block's status is copied to 127152 for IsReportStatusOk. Callers set any
        /// block fields the operation needs first, for example the field at offset 62 before code
        /// 243.
        /// </summary>
        [SpecialName]
        private void CallReportFile(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (_MF_CIPTR_1 == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,
                (IObjectControl)this);
            }

            QuabeVex.COBOL.FileHandler.GARDELIO el = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_1;
            WS_BLOCK[195304 + 68] = 250;
            WS_BLOCK[195304 + 69] = (byte)_MF_FHPARAM;
            el.EXTFH(
                new Reference(WS_BLOCK, 195304 + 68, 2),
                new Reference(WS_BLOCK, 195304, 216));
            Helper.MoveStatus(WS_BLOCK, 195304, WS_BLOCK, 127152);
        }

        /// <summary>
        /// Same sequence as CallReportFile, but for the input control block at 195520. It caches
        /// the handler in _MF_CIPTR_2 and copies the status to 127144, where IsInputStatusOk reads
        /// it. The read loops also test the status byte at 195520 directly after each call.
        /// </summary>
        [SpecialName]
        private void CallInputFile(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (_MF_CIPTR_2 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,
                (IObjectControl)this);
            }

            QuabeVex.COBOL.FileHandler.GARDELIO el = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_2;
            WS_BLOCK[195520 + 68] = 250;
            WS_BLOCK[195520 + 69] = (byte)_MF_FHPARAM;
            el.EXTFH(
                new Reference(WS_BLOCK, 195520 + 68, 2),
                new Reference(WS_BLOCK, 195520, 216));
            Helper.MoveStatus(WS_BLOCK, 195520, WS_BLOCK, 127144);
        }

        /// <summary>
        /// Entry that reports every eligible test. ProgramEnter runs before local storage is
        /// allocated, and ProgramExit sits in finally, so the run unit is left even when TestField
        /// throws. The 14144-byte local block holds an 8000-byte escape buffer at 4096 and two
        /// 1024-byte value buffers at 12096 and 13120, ending exactly at 14144.
        /// </summary>
        [CallableAttribute()]
        public long apy(Reference data)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread loc = default(RunUnitThread);
            try
            {
                loc = Control.ProgramEnter((IObjectControl)this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(loc, 14144);

                // Blanks working storage on the first call only, and looks up the external data
                // area on every call.
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                // textData stays null until _MF_PERFORM_1261562_19 points it into the results
                // block for the attached text.
                _MF_LCDATA.textData = null;
                _MF_LCDATA.textOffset = 0;
                Reference results = data;
                _MF_LCDATA.resultData = results.Bytes;
                _MF_LCDATA.resultOffset = results.Index;
                // The return value comes from _MF_RETTEMP, which _MF_PERFORM_1261562_27 sets from
                // the 32-bit field at offset 113 of the results block.
                _MF_PERFORM_1261562_27(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(loc);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Entry for a single test. num_res becomes testIndex in _MF_PERFORM_1261562_26, so a value
        /// outside 1 to 1024 reaches TestField and throws, and in that case the return statements
        /// are never reached. Like apy, it returns the 32-bit field at offset 113 of the results
        /// block.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_junit_result(Reference results, ref ulong num_res)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread loc = default(RunUnitThread);
            try
            {
                loc = Control.ProgramEnter((IObjectControl)this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(loc, 14144);

                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.textData = null;
                _MF_LCDATA.textOffset = 0;
                Reference data = results;
                _MF_LCDATA.resultData = data.Bytes;
                _MF_LCDATA.resultOffset = data.Index;
                _MF_LCDATA.resultNumber = num_res;
                _MF_PERFORM_1261562_26(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(loc);
            }

            // Copies back whatever resultNumber holds after the run, so the caller's variable
            // reflects the local copy.
            num_res = _MF_LCDATA.resultNumber;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Writes the lines after a test line. If the capture byte is not '3', a skipped result
        /// ('3' or '6') gets an 11-byte literal line. An error result ('4') gets its text split
        /// into message slots, then the test's side file is copied in. Last come the attached text
        /// lines counted at field 84241. testIndex must be set, and the line buffer is expected
        /// blank on entry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (!IsCaptureLevelThree(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                if (IsResultSkipped(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1)
                    || IsResultSkippedOther(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 274, WS_BLOCK, 63496, 11, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                    (byte)32, 63488);
                }
            }

            if (IsResultError(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                // Only the first three of the four 325-byte slots at 127568 are blanked here. The
                // fourth is written only when the split below reaches a fourth line.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 127568,
                (byte)32, 325);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 127568 +
                325, (byte)32, 325);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 127568 +
                650, (byte)32, 325);
                // Copies the test's 325-byte error text from field 84245 into 127240 so it can be
                // split in working storage. The 32-bit count at field 84570 gives how many bytes
                // the split reads.
                System.Buffer.BlockCopy(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 84245),
                WS_BLOCK, 127240, 325);

                int position = 0;
                int textLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                TestField(ref _MF_LCDATA, 84570), 4);
                int lineCount = 0;
                // Splits the text on LF (10) or NUL (0). The terminator is consumed but not
                // counted. Example: 'a', LF, 'b', 'c' with textLength 4 gives 'a' (length 1) in
                // slot 1 and 'bc' (length 2) in slot 2. A fourth line goes into slot 4 and ends
                // the split, so later text is dropped.
                while (position < textLength)
                {
                    int length = 0;
                    int start = position;
                    while (position < textLength)
                    {
                        byte current = WS_BLOCK[127240 + position];
                        position = position + 1;
                        if (current == 10 || current == 0)
                        {
                            break;
                        }

                        length = length + 1;
                    }

                    lineCount = lineCount + 1;
                    if (lineCount <= 3)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(WS_BLOCK, 127240 + start,
                        WS_BLOCK, 127568 + (lineCount - 1) * 325, length, 325);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(WS_BLOCK, 127240 + start,
                        WS_BLOCK, 127568 + 975, length, 325);
                        break;
                    }
                }

                messageCount = 0;
                messageIndex = 1;
                // A slot counts as present when not every one of its 325 bytes equals the 1-byte
                // literal at 211. Before the first present slot, the code writes an opening line:
                // the 30-byte literal at 285, the escaped part of that slot, and the 2-byte
                // literal at 319. A 9-byte literal line follows it.
                while (messageIndex <= 4)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                    (byte)32, 63488);
                    int message = 127568 + (messageIndex - 1) * 325;
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(
                    WS_BLOCK, message, _MF_LITBLOCK, 211, 325, 1) != 0) && (messageCount == 0))
                    {
                        int linePos = Append(WS_BLOCK, 63496, 0, _MF_LITBLOCK, 285, 30);
                        int length = 0;
                        // Finds where the 4-byte literal at 315 starts in the slot, checking
                        // offsets 0 to 321. If it is absent, the whole 325 bytes are used.
                        // Example: the marker at offset 12 gives length 12, so only the first 12
                        // bytes are escaped.
                        while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(
                        _MF_LITBLOCK, 315, WS_BLOCK, message + length, 4) != 0)
                        {
                            length = length + 1;
                            if (length >= 322)
                            {
                                length = 325;
                                break;
                            }
                        }

                        // quadaro_nls is loaded once per instance into _MF_CIPTR_9 and shared with
                        // the attached-text path below.
                        if (_MF_CIPTR_9 == null)
                        {
                            _MF_CIPTR_9 = Control.Load(typeof(quadaro_nls).TypeHandle, (IObjectControl)this);
                        }

                        quadaro_nls nls = (quadaro_nls)_MF_CIPTR_9;
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                        _MF_LCDATA._MF_LCBLOCK, 4096,
                        (byte)32, 8000);
                        // quadaro_escentity reads length bytes from the slot into the blanked
                        // 8000-byte local buffer at 4096 and returns how many it produced.
                        // Math.Min keeps the appended part within the 63488-byte line buffer.
                        _MF_LCDATA.escapedLength = (int)nls.quadaro_escentity(
                        new Reference(WS_BLOCK, message, 1, -1744830464),
                        length, new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 8000, -1744830464),
                        8000);
                        linePos = Append(WS_BLOCK, 63496, linePos, _MF_LCDATA._MF_LCBLOCK, 4096,
                        Math.Min(63488 - linePos, _MF_LCDATA.escapedLength));
                        Append(WS_BLOCK, 63496, linePos, _MF_LITBLOCK, 319, 2);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                        _MF_LITBLOCK, 321, WS_BLOCK, 63496, 9, 63488);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    }

                    // Every present slot, the first included, is written as its own line. This
                    // write calls CallReportFile directly, so the buffer is not blanked here; the
                    // clear at the start of the next pass does that.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(
                    WS_BLOCK, message, _MF_LITBLOCK, 211, 325, 1) != 0)
                    {
                        messageCount = messageCount + 1;
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                        WS_BLOCK, message, WS_BLOCK, 63496, 325, 63488);
                        QuabeVex.COBOL.Program.CompX.Store32bitU(1u, WS_BLOCK, 195304 + 62, 2);
                        CallReportFile(243, ref _MF_LCDATA);
                    }

                    messageIndex = messageIndex + 1;
                }

                // After at least one message, the test's side file is copied into the report,
                // followed by two literal lines.
                if (messageCount != 0)
                {
                    _MF_PERFORM_1261562_20(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 330, WS_BLOCK, 63496, 3, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 333, WS_BLOCK, 63496, 9, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }
            }

            // Attached text starts at the test's field 76241 and is read through textData and
            // textOffset with 1-based positions, so byte n sits at textOffset + n - 1.
            int textStart = TestField(ref _MF_LCDATA, 76241);
            _MF_LCDATA.textData = _MF_LCDATA.resultData;
            _MF_LCDATA.textOffset = textStart;
            linePosition = 1;
            lineStart = 1;
            lineNumber = 1;
            // The 32-bit field 84241 holds how many lines to emit. Zero skips the whole block,
            // including its two closing literal lines.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 84241), 4) != 0)
            {
                uint remaining = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                TestField(ref _MF_LCDATA, 84241), 4);
                while (remaining != 0)
                {
                    lineLength = 0;
                    while (true)
                    {
                        if (_MF_LCDATA.textData[_MF_LCDATA.textOffset + linePosition - 1] == 10)
                        {
                            break;
                        }

                        lineLength = lineLength + 1;
                        linePosition = linePosition + 1;
                        int limit = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                        TestField(ref _MF_LCDATA, 76237), 4);
                        if (limit >= 0 && linePosition > limit)
                        {
                            break;
                        }
                    }

                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                    (byte)32, 63488);
                    // The first line becomes a 19-byte literal, the escaped line, a 46-byte
                    // literal, a 9-byte literal and then the raw line. Later lines are copied raw.
                    // Both forms pass through _MF_PERFORM_1261562_21 before _MF_PERFORM_1261562_10
                    // writes them.
                    if (lineNumber == 1)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                        _MF_LCDATA._MF_LCBLOCK, 4096,
                        (byte)32, 8000);
                        if (_MF_CIPTR_9 == null)
                        {
                            _MF_CIPTR_9 = Control.Load(typeof(quadaro_nls).TypeHandle, (IObjectControl)this);
                        }

                        quadaro_nls nls = (quadaro_nls)_MF_CIPTR_9;
                        _MF_LCDATA.escapedLength = (int)nls.quadaro_escentity(
                        new Reference(_MF_LCDATA.textData, _MF_LCDATA.textOffset + (lineStart - 1), 1, -1744830464),
                        lineLength, new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 8000, -1744830464),
                        8000);

                        int linePos = Append(WS_BLOCK, 63496, 0, _MF_LITBLOCK, 342, 19);
                        linePos = Append(WS_BLOCK, 63496, linePos, _MF_LCDATA._MF_LCBLOCK, 4096,
                        Math.Min(63488 - linePos, _MF_LCDATA.escapedLength));
                        linePos = Append(WS_BLOCK, 63496, linePos, _MF_LITBLOCK, 361, 46);
                        linePos = Append(WS_BLOCK, 63496, linePos, _MF_LITBLOCK, 321, 9);
                        Append(WS_BLOCK, 63496, linePos, _MF_LCDATA.textData, _MF_LCDATA.textOffset + (lineStart - 1),
                        Math.Min(63488 - linePos, lineLength));
                        _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
                        WS_BLOCK, 63496,
                        (byte)32, 63488);
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                        _MF_LCDATA.textData, _MF_LCDATA.textOffset + (lineStart - 1), WS_BLOCK, 63496, lineLength, 63488);
                        _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    }

                    // Steps over the byte that ended the scan, so lineStart points at the first
                    // byte of the next line.
                    linePosition = linePosition + 1;
                    lineNumber = lineNumber + 1;
                    lineStart = linePosition;
                    remaining = remaining - 1;
                }

                // After the last attached line, two literal lines close the block: 3 bytes from
                // offset 330 and 11 from offset 407.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                (byte)32, 63488);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,
                330, WS_BLOCK, 63496, 3, 63488);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,
                407, WS_BLOCK, 63496, 11, 63488);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Copies the test's side file into the report. The file name at 195032 is the 15-byte
        /// literal at 39 plus the name from field 9355, with its length from field 9610 capped so
        /// the 265-byte buffer is not overrun. A 1-byte literal follows if room remains. Example: a
        /// name length of 300 gives Math.Min(250, 300), so position reaches 265 and no trailing
        /// byte is added.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            int fileName = TestField(ref _MF_LCDATA, 9355);
            int fileNameLength = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData,
            TestField(ref _MF_LCDATA, 9610), 4);
            int position = Append(WS_BLOCK, 195032, 0, _MF_LITBLOCK, 39, 15);
            position = Append(WS_BLOCK, 195032, position, _MF_LCDATA.resultData, fileName,
            Math.Min(265 - position, fileNameLength));
            if (265 > position)
            {
                Append(WS_BLOCK, 195032, position, _MF_LITBLOCK, 211, 1);
            }

            // Byte 28 is zeroed and the name and record pointers at +168 and +160 are reset before
            // code 0 is issued. Code 128 follows only when the status check passes.
            WS_BLOCK[195520 + 28] = 0;
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 195032,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 0,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 160);
            CallInputFile(0, ref _MF_LCDATA);
            if (IsInputStatusOk())
            {
                readState = 1;
                // Reading continues until the handler status first byte is 49 or above, which ends
                // the loop. Lower status values are copied straight to the report.
                while (!IsAtEnd() && 49 >= WS_BLOCK[195520])
                {
                    CallInputFile(245, ref _MF_LCDATA);
                    if (49 >= WS_BLOCK[195520])
                    {
                        if (49 == WS_BLOCK[195520])
                        {
                            readState = 2;
                        }
                        else
                        {
                            // A record whose status byte is below '1' (49) is copied whole, all
                            // 63488 bytes from offset 0, into the line buffer and written. The
                            // full copy replaces whatever the buffer held before.
                            System.Buffer.BlockCopy(WS_BLOCK, 0, WS_BLOCK, 63496, 63488);
                            QuabeVex.COBOL.Program.CompX.Store32bitU(1u, WS_BLOCK, 195304 + 62, 2);
                            CallReportFile(243, ref _MF_LCDATA);
                        }
                    }
                }

                CallInputFile(128, ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Handles the two captured-file fields, 84574 and then 84829, each through
        /// WriteCapturedFile.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCapturedFile(ref _MF_LCDATA, 84574);
            WriteCapturedFile(ref _MF_LCDATA, 84829);
        }

        /// <summary>
        /// Does nothing when the 255-byte field consists entirely of the 1-byte literal at 211.
        /// Otherwise it moves the field into 192704, padded to 1024 bytes, runs
        /// _MF_PERFORM_1261562_23, and writes one line: the 13-byte literal at 212, the text at
        /// 193731 and the 2-byte literal at 225.
        /// </summary>
        private void WriteCapturedFile(ref _MF_LCTYPE_1 _MF_LCDATA, int fieldOffset)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.resultData,
            TestField(ref _MF_LCDATA, fieldOffset), _MF_LITBLOCK, 211, 255, 1) != 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LCDATA.resultData, TestField(ref _MF_LCDATA, fieldOffset),
                WS_BLOCK, 192704, 255, 1024);
                _MF_PERFORM_1261562_23(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                (byte)32, 63488);
                // The text length is a big-endian 16-bit value in bytes 193729 and 193730.
                // Example: bytes 1 and 44 give 256 + 44 = 300, and Math.Min then caps it to the
                // room left in the line buffer.
                int length = (WS_BLOCK[193729] << 8) + WS_BLOCK[193730];
                int position = Append(WS_BLOCK, 63496, 0, _MF_LITBLOCK, 212, 13);
                position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 193731,
                Math.Min(63488 - position, length));
                Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 225, 2);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                (byte)32, 63488);
            }
        }

        /// <summary>
        /// Handles the first side file, whose name is the 15-byte literal at 39 plus the fixed 250
        /// bytes of field 8837, filling the 265-byte name. If it opens, the code writes a header
        /// line, any captured files, the copied records and a trailer, then issues code 128. If it
        /// fails to open but capture is on, the captured files are still written. Otherwise, with
        /// capture level '3', one literal line is written. Detail mode drops the literal header and
        /// trailer lines and uses the test name instead.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 195032,
            (byte)32, 265);
            int fileName = TestField(ref _MF_LCDATA, 8837);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 39, WS_BLOCK, 195032, 15);
            System.Buffer.BlockCopy(_MF_LCDATA.resultData, fileName, WS_BLOCK, 195032 + 15, 250);
            WS_BLOCK[195520 + 28] = 0;
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 195032,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 0,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 160);
            CallInputFile(0, ref _MF_LCDATA);
            if (IsInputStatusOk())
            {
                if (IsDetailMode())
                {
                    int testName = TestField(ref _MF_LCDATA, 8589);
                    // In detail mode the header is the test name from field 8589, cut at its first
                    // space with at most 80 bytes, followed by the 3-byte literal at 181.
                    int length = LengthToSpace(_MF_LCDATA.resultData, testName, 80);
                    int position = Append(WS_BLOCK, 63496, 0, _MF_LCDATA.resultData, testName, length);
                    Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 181, 3);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 93, WS_BLOCK, 63496, 22, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }

                if (IsCaptureEnabled(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
                {
                    _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                }

                CopyInputToReport(ref _MF_LCDATA);
                if (!IsDetailMode())
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 115, WS_BLOCK, 63496, 16, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }

                CallInputFile(128, ref _MF_LCDATA);
            }
            else if (IsCaptureEnabled(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                if (!IsDetailMode())
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 227, WS_BLOCK, 63496, 21, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }

                _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                if (!IsDetailMode())
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 115, WS_BLOCK, 63496, 16, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }
            }
            else if (IsCaptureLevelThree(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset) && !IsDetailMode())
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LITBLOCK, 248, WS_BLOCK, 63496, 25, 63488);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Same open, copy and close pattern as _MF_PERFORM_1261562_11, for the second side file
        /// named by field 9096. There is no captured-file handling. In detail mode the header is
        /// that name cut at its first space, at most 255 bytes, followed by the 3-byte literal at
        /// 181.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 195032,
            (byte)32, 265);
            int fileName = TestField(ref _MF_LCDATA, 9096);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 39, WS_BLOCK, 195032, 15);
            System.Buffer.BlockCopy(_MF_LCDATA.resultData, fileName, WS_BLOCK, 195032 + 15, 250);
            WS_BLOCK[195520 + 28] = 0;
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 195032,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 0,
            0, (IObjectControl)this), WS_BLOCK, 195520 + 160);
            CallInputFile(0, ref _MF_LCDATA);
            if (IsInputStatusOk())
            {
                if (!IsDetailMode())
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 131, WS_BLOCK, 63496, 22, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }
                else
                {
                    int name = TestField(ref _MF_LCDATA, 9096);
                    int length = LengthToSpace(_MF_LCDATA.resultData, name, 255);
                    int position = Append(WS_BLOCK, 63496, 0, _MF_LCDATA.resultData, name, length);
                    Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 181, 3);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }

                CopyInputToReport(ref _MF_LCDATA);
                if (!IsDetailMode())
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                    _MF_LITBLOCK, 153, WS_BLOCK, 63496, 16, 63488);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }

                CallInputFile(128, ref _MF_LCDATA);
            }
            else if (IsCaptureLevelThree(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset) && !IsDetailMode())
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LITBLOCK, 184, WS_BLOCK, 63496, 25, 63488);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads records with code 245 until readState becomes 2 or the status byte at 195520
        /// exceeds 49. The input file must already be open. Outside detail mode a record is copied
        /// as is. In detail mode it is shifted one byte right into a blanked buffer, so column 1
        /// stays a space and the record's last byte is dropped.
        /// </summary>
        private void CopyInputToReport(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            readState = 1;
            while (!IsAtEnd() && 49 >= WS_BLOCK[195520])
            {
                CallInputFile(245, ref _MF_LCDATA);
                if (49 >= WS_BLOCK[195520])
                {
                    if (49 == WS_BLOCK[195520])
                    {
                        readState = 2;
                    }
                    else
                    {
                        if (!IsDetailMode())
                        {
                            System.Buffer.BlockCopy(WS_BLOCK, 0, WS_BLOCK, 63496, 63488);
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
                            (byte)32, 63488);
                            System.Buffer.BlockCopy(WS_BLOCK, 0, WS_BLOCK, 63496 + 1, 63487);
                        }

                        _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    }
                }
            }
        }

        /// <summary>
        /// Ends one test's output. It writes the current line buffer, which is all spaces if
        /// _MF_PERFORM_1261562_10 ran last, then a 12-byte literal line, then issues code 128 on
        /// the report block.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
            _MF_LITBLOCK, 169, WS_BLOCK, 63496, 12, 63488);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            CallReportFile(128, ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the line buffer as one report record. It stores 1 in the two-byte field at report
        /// block offset 62, issues code 243, then blanks all 63488 bytes, so the next builder
        /// starts on spaces. Paths that call CallReportFile themselves skip this blanking.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.CompX.Store32bitU(1u, WS_BLOCK, 195304 + 62, 2);
            CallReportFile(243, ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
            (byte)32, 63488);
        }

        /// <summary>
        /// Totals every test. It resets the counters with _MF_PERFORM_1261562_16, runs
        /// _MF_PERFORM_1261562_17 for testIndex 1 up to the count at offset 8466, and then formats
        /// the total time. A count above 1024 makes TestField throw on test 1025.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1261562_16(ref _MF_LCDATA);
            testIndex = 1;
            uint remaining = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 8466,
            4);
            while (remaining != 0)
            {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                testIndex = testIndex + 1;
                remaining = remaining - 1;
            }

            _MF_PERFORM_1261562_18(ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies a 1024-byte value from offset 462 and its signed length from offset 1486 into
        /// local storage. When the value starts with a double quote (34), it moves the bytes after
        /// that quote into the blanked buffer at 13120 and sets unquotedLength to valueLength - 2.
        /// Example: a quoted abc, length 5, gives 'abc' and 3. Otherwise the buffer stays blank and
        /// unquotedLength stays 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Buffer.BlockCopy(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 462,
            _MF_LCDATA._MF_LCBLOCK, 12096, 1024);
            _MF_LCDATA.valueLength = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 1486,
            4);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(
            _MF_LCDATA._MF_LCBLOCK, 13120,
            (byte)32, 1024);
            _MF_LCDATA.unquotedLength = 0;
            if (_MF_LCDATA._MF_LCBLOCK[12096] == 34)
            {
                _MF_LCDATA.unquotedLength = _MF_LCDATA.valueLength - 2;
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LCDATA._MF_LCBLOCK, 12096 + 1, _MF_LCDATA._MF_LCBLOCK, 13120, _MF_LCDATA.unquotedLength, 1024);
            }
        }

        /// <summary>
        /// Like _MF_PERFORM_1261562_14, but only tests whose suite number at field 8757 equals
        /// _MF_LCDATA.suiteNumber are added. The counter at 127112 restarts from the literal at 65
        /// and is incremented once per matching test, so suiteNumber must be set before the call.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            _MF_PERFORM_1261562_16(ref _MF_LCDATA);
            testIndex = 1;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127112,
            _MF_LITBLOCK, 65, 3);
            uint remaining = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 8466,
            4);
            while (remaining != 0)
            {
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8757),
                4) == _MF_LCDATA.suiteNumber)
                {
                    _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Display.Load32bitU(WS_BLOCK, 127112, 3) + 1),
                    WS_BLOCK, 127112, 3);
                }

                testIndex = testIndex + 1;
                remaining = remaining - 1;
            }

            _MF_PERFORM_1261562_18(ref _MF_LCDATA);
        }

        /// <summary>
        /// When the format byte at offset 8014 is 'u' (117), writes the 38-byte literal at 598 as a
        /// line. It calls CallReportFile directly, so that text stays in the line buffer
        /// afterwards.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (IsFormatU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LITBLOCK, 598, WS_BLOCK, 63496, 38, 63488);
                QuabeVex.COBOL.Program.CompX.Store32bitU(1u, WS_BLOCK, 195304 + 62, 2);
                CallReportFile(243, ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Formats the test's elapsed value at field 85198, divided by 1000, into the 38-byte
        /// edited text at 127200. It then skips leading '0' bytes, backing up one when the first
        /// remaining byte is '.'. Example: 34 zeros followed by '.250' gives zeros 34, timeStart 35
        /// and then 34, so '0.250' prints with TimeLength 5.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            int elapsed = TestField(ref _MF_LCDATA, 85198);
            QuabeVex.COBOL.Program.BigDecimal.StoreEdited(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.resultData, elapsed) / 1000d),
            WS_BLOCK, 127200, 38, _MF_LITBLOCK, 469, 5, _MF_LITBLOCK, 474,
            37, -4);
            timeStart = 1;
            int zeros = 0;
            while (zeros < 38 && WS_BLOCK[127200 + zeros] == 48)
            {
                zeros = zeros + 1;
            }

            timeStart = timeStart + zeros;
            if (WS_BLOCK[127200 + timeStart - 1] == 46)
            {
                timeStart = timeStart - 1;
            }
        }

        /// <summary>
        /// Same trimming as _MF_PERFORM_1261562_8, but it edits the 37-digit running total at
        /// 127160 instead of one test's elapsed value.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Edited.MoveDisplayToEdited(WS_BLOCK, 127160, 37, WS_BLOCK,
            127200, 38, _MF_LITBLOCK, 469, 5, _MF_LITBLOCK, 474, 37);
            timeStart = 1;
            int zeros = 0;
            while (zeros < 38 && WS_BLOCK[127200 + zeros] == 48)
            {
                zeros = zeros + 1;
            }

            timeStart = timeStart + zeros;
            if (WS_BLOCK[127200 + timeStart - 1] == 46)
            {
                timeStart = timeStart - 1;
            }
        }

        /// <summary>
        /// Adds the current test to the 3-digit counters: 127136 for result '3', 127120 for result
        /// '2' whose byte 8571 is '3', and 127128 for result '4'. Results '2' without that byte,
        /// and '6', are not counted. It also adds elapsed / 1000 to the total at 127160. Example: a
        /// total of 1.5 and an elapsed value of 250 give 1.75.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (IsResultSkipped(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Display.Load32bitU(WS_BLOCK, 127136, 3) + 1),
                WS_BLOCK, 127136, 3);
            }

            if (IsResultFailed(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                if (IsAssertFailure(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                {
                    QuabeVex.COBOL.Program.Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Display.Load32bitU(WS_BLOCK, 127120, 3) + 1),
                    WS_BLOCK, 127120, 3);
                }
            }
            else if (IsResultError(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                QuabeVex.COBOL.Program.Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Display.Load32bitU(WS_BLOCK, 127128, 3) + 1),
                WS_BLOCK, 127128, 3);
            }

            double total = QuabeVex.COBOL.Program.BigDecimal.GetDouble(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(WS_BLOCK, 127160, 37, -4));
            int elapsed = TestField(ref _MF_LCDATA, 85198);
            QuabeVex.COBOL.Program.BigDecimal.StoreDisplayU(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(total + QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.resultData, elapsed) / 1000d),
            WS_BLOCK, 127160, 37, -4);
        }

        /// <summary>
        /// Resets the three 3-digit counters to the literal at 65 and the 37-digit total to the
        /// literal at 561. Callers run this before a totalling loop.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127120,
            _MF_LITBLOCK, 65, 3);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127128,
            _MF_LITBLOCK, 65, 3);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127136,
            _MF_LITBLOCK, 65, 3);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127160,
            _MF_LITBLOCK, 561, 37);
        }

        /// <summary>
        /// Handles the one test named by resultNumber. In single-result mode, or when the test's
        /// suite number at field 8757 is nonzero, it only loads the return value. Otherwise it
        /// reports the test unless it is excluded or already reported, then marks it.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (IsSingleResultMode(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                _MF_LCDATA._MF_RETTEMP = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 113,
                4);
            }
            else
            {
                testIndex = (int)_MF_LCDATA.resultNumber;
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8757), 4) != 0)
                {
                    _MF_LCDATA._MF_RETTEMP = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 113,
                    4);
                }
                else
                {
                    testIndex = (int)_MF_LCDATA.resultNumber;
                    if (!IsExcluded(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1)
                        && !IsReported(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127112,
                        _MF_LITBLOCK, 0, 3);
                        _MF_PERFORM_1261562_2(ref _MF_LCDATA);
                    }

                    // Writes the 2-byte literal at 3 into field 85208, the same bytes IsReported
                    // compares, so a later apy run skips this test. This happens even when the
                    // test was excluded or already reported.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 85208),
                    _MF_LITBLOCK, 3, 2);
                    _MF_LCDATA._MF_RETTEMP = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 113,
                    4);
                }
            }

            return true;
        }

        /// <summary>
        /// Sets up and calls the report block. Byte 28 is zeroed, the name pointer at +168 is set
        /// to 194760 and the record pointer at +160 to the line buffer. Code 1 is issued, then
        /// CBL_X91 runs with function 47 on the same 216-byte block.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            WS_BLOCK[195304 + 28] = 0;
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 194760,
            0, (IObjectControl)this), WS_BLOCK, 195304 + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 63496,
            0, (IObjectControl)this), WS_BLOCK, 195304 + 160);
            CallReportFile(1, ref _MF_LCDATA);
            x91Function = 47;
            QuabeVex.COBOL.Runtime.X91API.CBL_X91(ref x91Result, ref x91Function, new Reference(WS_BLOCK,
            195304, 216, -1744830464));
        }

        /// <summary>
        /// Top level of apy. packageLength is cleared first so the per-test name logic starts from
        /// a known value. In single-result mode the code sets detail mode and runs
        /// _MF_PERFORM_1261562_1. Otherwise it walks tests 1 up to the count at offset 8466 and
        /// reports each one that is neither excluded nor already reported. The return value is the
        /// field at offset 113.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            packageLength = 0;
            // Offset 79200630 lies past all 1024 test records (1024 × 77336 = 79192064). A nonzero
            // value there writes 'y' into the detail flag at 192696 and runs _MF_PERFORM_1261562_0
            // before the main pass.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 79200630, 4) != 0)
            {
                WS_BLOCK[192696] = (byte)(121);
                _MF_PERFORM_1261562_0(ref _MF_LCDATA);
            }

            if (IsSingleResultMode(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                WS_BLOCK[192696] = (byte)(121);
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
            }
            else
            {
                testIndex = 1;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127112,
                _MF_LITBLOCK, 0, 3);
                uint remaining = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 8466,
                4);
                while (remaining != 0)
                {
                    if (!IsExcluded(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1)
                        && !IsReported(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                    {
                        // The count at 127112 is reset to the literal at 0 before each reported
                        // test, because the header line prints it.
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127112,
                        _MF_LITBLOCK, 0, 3);
                        _MF_PERFORM_1261562_2(ref _MF_LCDATA);
                    }

                    testIndex = testIndex + 1;
                    remaining = remaining - 1;
                }
            }

            _MF_LCDATA._MF_RETTEMP = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 113,
            4);
            return true;
        }

        /// <summary>
        /// Reports one test, in this order: it builds the report file name at 194760, resets and
        /// sets the three outcome counters, formats the elapsed time, assembles the display name at
        /// 128952, and writes the header line. It then writes an optional capture line, the test
        /// line with its detail lines, both side files and the closing lines.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            // Copies the test name from field 8589 into 128872 so later appends can cap it with
            // the length in field 8669.
            System.Buffer.BlockCopy(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8589), WS_BLOCK, 128872, 80);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 194760,
            (byte)32, 265);
            int position = 0;
            // With a suite entry, the file name is two literals, the suite name, a 1-byte literal,
            // the test name and a 5-byte literal. Every part is capped to the 265-byte buffer.
            // Example: a suite name of length 300 takes Math.Min(245, 300), which fills the
            // buffer, so the separator and test name are skipped.
            if (HasSuiteEntry(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                int suiteName = SuiteField(ref _MF_LCDATA, 79200634);
                int suiteNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
                int testNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                TestField(ref _MF_LCDATA, 8669), 4);
                position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 39, 15);
                position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 54, 5);
                position = Append(WS_BLOCK, 194760, position, _MF_LCDATA.resultData, suiteName,
                Math.Min(265 - position, suiteNameLength));
                if (265 > position)
                {
                    position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 59, 1);
                    position = Append(WS_BLOCK, 194760, position, WS_BLOCK, 128872,
                    Math.Min(265 - position, testNameLength));
                    Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 60, 5);
                }

                // Here packageLength is the suite name length, and the first 80 bytes of the suite
                // name, padded to 128, become the package name at 192568.
                packageLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200634), WS_BLOCK, 192568,
                80, 128);
            }
            else
            {
                // Without a suite entry, the package name and length come from offsets 6542 and
                // 6670. The prefix length at 6538 decides whether the 128-byte prefix at 6410 goes
                // before the test name in the file name.
                packageLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6670,
                4);
                System.Buffer.BlockCopy(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6542,
                WS_BLOCK, 192568, 128);
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6538, 4) == 0)
                {
                    int testNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                    TestField(ref _MF_LCDATA, 8669), 4);
                    position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 39, 15);
                    position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 54, 5);
                    position = Append(WS_BLOCK, 194760, position, WS_BLOCK, 128872,
                    Math.Min(265 - position, testNameLength));
                    Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 60, 5);
                }
                else
                {
                    int prefixLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                    _MF_LCDATA.resultOffset + 6538, 4);
                    int testNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                    TestField(ref _MF_LCDATA, 8669), 4);
                    position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 39, 15);
                    position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 54, 5);
                    position = Append(WS_BLOCK, 194760, position, _MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6410,
                    Math.Min(265 - position, prefixLength));
                    position = Append(WS_BLOCK, 194760, position, WS_BLOCK, 128872,
                    Math.Min(265 - position, testNameLength));
                    Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 60, 5);
                }
            }

            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            // All three outcome counters are set to the literal at 65, then the one matching the
            // test's result is set to the literal at 0. Result '2' sets the failure counter only
            // when byte 8571 is '3'.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127120, _MF_LITBLOCK, 65, 3);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127128, _MF_LITBLOCK, 65, 3);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127136, _MF_LITBLOCK, 65, 3);
            if (IsResultSkipped(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1)
                || IsResultSkippedOther(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127136, _MF_LITBLOCK, 0, 3);
            }

            if (IsResultFailed(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                if (IsAssertFailure(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127120, _MF_LITBLOCK, 0, 3);
                }
            }
            else if (IsResultError(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 127128, _MF_LITBLOCK, 0, 3);
            }

            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            // Assembles the display name at 128952 and sets nameLength in one of three ways. With
            // a suite entry, it is the suite name. With a package, it is the prefix, a 1-byte
            // literal and the package. Otherwise it is the prefix plus the test name.
            position = 0;
            if (HasSuiteEntry(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                int suiteName = SuiteField(ref _MF_LCDATA, 79200634);
                int suiteNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
                Append(WS_BLOCK, 128952, position, _MF_LCDATA.resultData, suiteName,
                Math.Min(128 - position, suiteNameLength));
                nameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
            }
            else if (packageLength != 0)
            {
                int prefixLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                _MF_LCDATA.resultOffset + 6538, 4);
                position = Append(WS_BLOCK, 128952, position, _MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6410,
                Math.Min(128 - position, prefixLength));
                if (128 > position)
                {
                    position = Append(WS_BLOCK, 128952, position, _MF_LITBLOCK, 59, 1);
                    Append(WS_BLOCK, 128952, position, WS_BLOCK, 192568,
                    Math.Min(128 - position, (int)packageLength));
                }

                // Example: a prefix length of 10 and a packageLength of 5 give nameLength 10 + 1 +
                // 5 = 16, one byte for the literal at 59 between them.
                nameLength = (int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6538,
                4));
                nameLength = nameLength + 1;
                nameLength = (int)(nameLength + packageLength);
            }
            else
            {
                int prefixLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                _MF_LCDATA.resultOffset + 6538, 4);
                int testNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                TestField(ref _MF_LCDATA, 8669), 4);
                position = Append(WS_BLOCK, 128952, position, _MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6410,
                Math.Min(128 - position, prefixLength));
                Append(WS_BLOCK, 128952, position, WS_BLOCK, 128872,
                Math.Min(128 - position, testNameLength));
                nameLength = (int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6538,
                4));
                nameLength = (int)(nameLength + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                TestField(ref _MF_LCDATA, 8669), 4));
            }

            // The order matters. The header line needs nameLength and timeStart from above,
            // _MF_PERFORM_1261562_9 needs the test name at 128872, and _MF_PERFORM_1261562_13 must
            // run last because it writes the closing line and issues code 128.
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            if (IsCaptureLevelThree(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset))
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
                _MF_LITBLOCK, 68, WS_BLOCK, 63496, 25, 63488);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }

            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 63496,
            (byte)32, 63488);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            _MF_PERFORM_1261562_11(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the header line. With a suite entry, it first reloads the suite name into 128952
        /// and sets nameLength to the suite length. The line alternates literals with the counters
        /// at 127112, 127120 and 127128, then 127136, the name, the host field, the timestamp and
        /// the trimmed time text.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (HasSuiteEntry(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200634), WS_BLOCK, 128952, 80, 128);
                nameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
            }

            bool captureLevelThree = IsCaptureLevelThree(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset);
            int timestamp = TestField(ref _MF_LCDATA, 85084);
            int timeLength = TimeLength();
            int timeOffset = 127200 + timeStart - 1;
            // The host field at offset 4971 is cut at its first space, at most 128 bytes. The
            // timestamp at field 85084 is cut the same way, at most 19 bytes.
            int hostField = _MF_LCDATA.resultOffset + 4971;

            int position = 0;
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 477, 18);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 127112, 3);
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 495, 12);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 127120, 3);
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 507, 10);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 127128, 3);
            // When the capture byte is '3', the 11-byte literal and the counter at 127136 are left
            // out of the header.
            if (!captureLevelThree)
            {
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 550, 11);
                position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 127136, 3);
            }

            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 517, 8);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 128952,
            Math.Min(63488 - position, nameLength));
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 525, 12);
            position = Append(WS_BLOCK, 63496, position, _MF_LCDATA.resultData, hostField,
            LengthToSpace(_MF_LCDATA.resultData, hostField, 128));
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 537, 13);
            position = Append(WS_BLOCK, 63496, position, _MF_LCDATA.resultData, timestamp,
            LengthToSpace(_MF_LCDATA.resultData, timestamp, 19));
            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 449, 8);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, timeOffset,
            Math.Min(63488 - position, timeLength));
            Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 319, 2);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the test line. It copies the test name to 126984, with its length in
        /// classNameLength, then appends two literals with either the suite name or the prefix plus
        /// the package or test name, and then the elapsed time. It then runs _MF_PERFORM_1261562_19
        /// for the detail lines and writes the 12-byte literal at 457 as a closing line.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 126984,
            (byte)32, 128);
            int testNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
            TestField(ref _MF_LCDATA, 8669), 4);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(WS_BLOCK, 128872, WS_BLOCK, 126984,
            testNameLength, 128);
            classNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
            TestField(ref _MF_LCDATA, 8669), 4);

            int position = 0;
            int timeLength;
            int timeOffset;
            if (HasSuiteEntry(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
            {
                int suiteName = SuiteField(ref _MF_LCDATA, 79200634);
                int suiteNameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                SuiteField(ref _MF_LCDATA, 79200714), 4);
                timeLength = TimeLength();
                timeOffset = 127200 + timeStart - 1;
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 418, 17);
                position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 126984,
                Math.Min(63488 - position, classNameLength));
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 435, 2);
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 437, 12);
                position = Append(WS_BLOCK, 63496, position, _MF_LCDATA.resultData, suiteName,
                Math.Min(63488 - position, suiteNameLength));
            }
            else
            {
                int name;
                int nameSize;
                // Without a suite entry, a zero packageLength makes the test name at 128872 the
                // trailing name; otherwise the package name at 192568 is used.
                if (packageLength == 0)
                {
                    name = 128872;
                    nameSize = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
                    TestField(ref _MF_LCDATA, 8669), 4);
                }
                else
                {
                    name = 192568;
                    nameSize = (int)packageLength;
                }

                timeLength = TimeLength();
                timeOffset = 127200 + timeStart - 1;
                int prefix = _MF_LCDATA.resultOffset + 6410;
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 418, 17);
                position = Append(WS_BLOCK, 63496, position, WS_BLOCK, 126984,
                Math.Min(63488 - position, classNameLength));
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 435, 2);
                position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 437, 12);
                position = Append(WS_BLOCK, 63496, position, _MF_LCDATA.resultData, prefix,
                LengthToSpace(_MF_LCDATA.resultData, prefix, 128));
                position = Append(WS_BLOCK, 63496, position, WS_BLOCK, name,
                Math.Min(63488 - position, nameSize));
            }

            position = Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 449, 8);
            // The time text is cut again at its first space, within the TimeLength bytes that
            // start at timeStart.
            int timeChars = LengthToSpace(WS_BLOCK, timeOffset, timeLength);
            position = Append(WS_BLOCK, 63496, position, WS_BLOCK, timeOffset,
            Math.Min(63488 - position, timeChars));
            Append(WS_BLOCK, 63496, position, _MF_LITBLOCK, 319, 2);

            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,
            457, WS_BLOCK, 63496, 12, 63488);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }

        /// <summary>
        /// Returns the absolute offset of a field in the current test record, which is 77336 bytes
        /// long. Example: testIndex 3 with field 8589 gives resultOffset + 8589 + 2 × 77336 =
        /// resultOffset + 163261. testIndex must be 1 to 1024, or a subscript exception is thrown.
        /// </summary>
        private int TestField(ref _MF_LCTYPE_1 _MF_LCDATA, int fieldOffset)
        {
            int index = testIndex - 1;
            if (index >= 1024 || index < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return _MF_LCDATA.resultOffset + fieldOffset + index * 77336;
        }

        /// <summary>
        /// Returns the offset of a field in the suite entry named by the current test's suite
        /// number at field 8757. Entries are 1284 bytes. A suite number of 0 or above 128 gives an
        /// index outside 0 to 127 and throws.
        /// </summary>
        private int SuiteField(ref _MF_LCTYPE_1 _MF_LCDATA, int fieldOffset)
        {
            int index = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultData,
            TestField(ref _MF_LCDATA, 8757), 4) - 1;
            if (index >= 128 || index < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return _MF_LCDATA.resultOffset + fieldOffset + index * 1284;
        }

        /// <summary>
        /// Number of time-text bytes from timeStart to the end of the 38-byte field. Example:
        /// timeStart 34 gives 5, and timeStart 39 gives 0. A larger timeStart throws a reference
        /// modification exception.
        /// </summary>
        private int TimeLength()
        {
            int offset = timeStart - 1;
            if (38 - offset < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }

            return 38 - offset;
        }

        /// <summary>
        /// Counts bytes before the first space (32), stopping at maxLength. Example: 'abc def' with
        /// maxLength 80 gives 3. A leading space gives 0.
        /// </summary>
        private static int LengthToSpace(byte[] data, int offset, int maxLength)
        {
            int length = 0;
            while (length < maxLength && data[offset + length] != 32)
            {
                length = length + 1;
            }

            return length;
        }

        /// <summary>
        /// Copies length bytes to targetOffset + position and returns the new position, so calls
        /// can be chained to build a line or a name left to right. Callers cap each length with
        /// Math.Min against the target size.
        /// </summary>
        private static int Append(byte[] target, int targetOffset, int position, byte[] source, int sourceOffset, int length)
        {
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, targetOffset + position, source, sourceOffset, length);
            return position + length;
        }

        /// <summary>
        /// True while readState is 1, the state set when a copy loop starts.
        /// </summary>
        [SpecialName]
        private bool IsReading()
        {
            return 1 == readState;
        }

        [SpecialName]
        private bool IsAtEnd()
        {
            return 2 == readState;
        }

        /// <summary>
        /// True when the 2-byte input status copied by CallInputFile equals the literal at 654.
        /// IsReportStatusOk does the same for the report status at 127152.
        /// </summary>
        [SpecialName]
        private bool IsInputStatusOk()
        {
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127144, _MF_LITBLOCK, 654, 2) == 0;
        }

        [SpecialName]
        private bool IsReportStatusOk()
        {
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127152, _MF_LITBLOCK, 654, 2) == 0;
        }

        /// <summary>
        /// True when byte 192696 is 'y' (121). Initialization blanks it only on the first call, so
        /// once _MF_PERFORM_1261562_27 sets it, it stays set for later calls on the same instance.
        /// </summary>
        [SpecialName]
        private bool IsDetailMode()
        {
            return _MF_WSBLOCK[192696] == 121;
        }

        /// <summary>
        /// Both option checks and IsCaptureEnabled accept 'y' or 'Y' (121 or 89).
        /// IsSingleResultMode accepts only lowercase 'y'.
        /// </summary>
        [SpecialName]
        private bool IsOptionASet(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1543] == 121 || _MF_ADDR[_MF_ADDO + 1543] == 89;
        }

        [SpecialName]
        private bool IsOptionBSet(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1547] == 121 || _MF_ADDR[_MF_ADDO + 1547] == 89;
        }

        [SpecialName]
        private bool IsCaptureEnabled(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3155] == 121 || _MF_ADDR[_MF_ADDO + 3155] == 89;
        }

        /// <summary>
        /// True when the capture byte at offset 3156 is the character '3' (51).
        /// </summary>
        [SpecialName]
        private bool IsCaptureLevelThree(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3156] == 51;
        }

        [SpecialName]
        private bool IsSingleResultMode(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 6938] == 121;
        }

        /// <summary>
        /// Both format checks read offset 8014: 'n' (110) for IsFormatN, 'u' (117) for IsFormatU.
        /// </summary>
        [SpecialName]
        private bool IsFormatN(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8014] == 110;
        }

        [SpecialName]
        private bool IsFormatU(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8014] == 117;
        }

        /// <summary>
        /// Static form of TestField that takes the 0-based index directly and applies the same 0 to
        /// 1023 range check.
        /// </summary>
        private static int TestEntry(int _MF_ADDO, int fieldOffset, int _MF_SUB_1)
        {
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return _MF_ADDO + fieldOffset + _MF_SUB_1 * 77336;
        }

        /// <summary>
        /// A test has a suite entry when its 2 bytes at field 8566 equal the literal at 656. The
        /// suite-entry branches read the suite table through SuiteField.
        /// </summary>
        [SpecialName]
        private bool HasSuiteEntry(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, TestEntry(_MF_ADDO, 8566, _MF_SUB_1),
            _MF_LITBLOCK, 656, 2) == 0;
        }

        [SpecialName]
        private bool IsAssertFailure(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8571, _MF_SUB_1)] == 51;
        }

        /// <summary>
        /// The result byte at field 8572 selects the outcome: '2' (50) failed, '3' (51) skipped,
        /// '4' (52) error, '6' (54) the other skip kind. Each check reads the same byte, so at most
        /// one of them is true.
        /// </summary>
        [SpecialName]
        private bool IsResultFailed(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8572, _MF_SUB_1)] == 50;
        }

        [SpecialName]
        private bool IsResultSkipped(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8572, _MF_SUB_1)] == 51;
        }

        [SpecialName]
        private bool IsResultError(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8572, _MF_SUB_1)] == 52;
        }

        [SpecialName]
        private bool IsResultSkippedOther(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8572, _MF_SUB_1)] == 54;
        }

        [SpecialName]
        private bool IsExcluded(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[TestEntry(_MF_ADDO, 8576, _MF_SUB_1)] == 121;
        }

        /// <summary>
        /// True when field 85208 holds the 2-byte literal at 3, the mark that
        /// _MF_PERFORM_1261562_26 writes.
        /// </summary>
        [SpecialName]
        private bool IsReported(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, TestEntry(_MF_ADDO, 85208, _MF_SUB_1),
            _MF_LITBLOCK, 3, 2) == 0;
        }

        /// <summary>
        /// On the first call per instance it blanks all 195736 bytes of working storage and copies
        /// the 216-byte template at 658 into both control blocks. It points the report block at the
        /// name buffer 194760 and the line buffer, and the input block at 195032 and the record
        /// area at 0. It also zeroes the scalar fields. Later calls keep working storage as it is.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(WS_BLOCK, 0,
                (byte)32, 195736);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 195304, _MF_LITBLOCK, 658,
                216);
                QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 194760,
                0, (IObjectControl)this), WS_BLOCK, 195304 + 168);
                QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 63496,
                0, (IObjectControl)this), WS_BLOCK, 195304 + 160);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(WS_BLOCK, 195520, _MF_LITBLOCK, 658,
                216);
                QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 195032,
                0, (IObjectControl)this), WS_BLOCK, 195520 + 168);
                QuabeVex.COBOL.Program.Comp5.Store64bit(Reference.GetPointer64(WS_BLOCK, 0,
                0, (IObjectControl)this), WS_BLOCK, 195520 + 160);
                lineLength = 0;
                linePosition = 0;
                lineStart = 0;
                lineNumber = 0;
                classNameLength = 0;
                readState = 0;
                timeStart = 0;
                messageIndex = 0;
                messageCount = 0;
                testIndex = 0;
                nameLength = 0;
                spareCount = 0;
                spareIndex = 0;
                packageLength = 0;
                spareStatus = 0;
                x91Result = 0;
                x91Function = 0;
                callResult = 0;
            }

            // The external data area is looked up on every entry, not only the first, and its
            // location is kept in the per-call struct.
            Reference nls = ExternalData.GetExternalData("MFU-NLS", 6400, (IObjectControl)this);
            _MF_LCDATA.nlsData = nls.Bytes;
            _MF_LCDATA.nlsOffset = nls.Index;
        }

        #pragma warning restore 626

        /// <summary>
        /// Dispose or cancel the whole class
        /// </summary>
        public void _MF_CANCEL()
        {
            // Runs only after initialization. For each control block whose byte 7 is below 128, it
            // issues code 128 through its own cached handler instance. Clearing _MF_FIRST_TIME_1
            // afterwards makes the next entry blank working storage and rebuild both blocks.
            if (_MF_FIRST_TIME_1 != 0) {
                {
                    if (128 > _MF_WSBLOCK[195304 + 7])
                    {
                        if (_MF_CIPTR_14 == null)
                        {
                            _MF_CIPTR_14 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,(IObjectControl)this);
                        }

                        QuabeVex.COBOL.FileHandler.GARDELIO eel__2_1 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_14;
                        _MF_WSBLOCK[195304 + 68] = 250;
                        _MF_WSBLOCK[195304 + 69] = 128;
                        eel__2_1.EXTFH(
                              new Reference(_MF_WSBLOCK, 195304 + 68, 2),
                              new Reference(_MF_WSBLOCK, 195304, 216));
                    }
                    if (128 > _MF_WSBLOCK[195520 + 7])
                {
                    if (_MF_CIPTR_15 == null)
                    {
                        _MF_CIPTR_15 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,(IObjectControl)this);
                    }

                    QuabeVex.COBOL.FileHandler.GARDELIO eel__2_2 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_15;
                    _MF_WSBLOCK[195520 + 68] = 250;
                    _MF_WSBLOCK[195520 + 69] = 128;
                    eel__2_2.EXTFH(
                          new Reference(_MF_WSBLOCK, 195520 + 68, 2),
                          new Reference(_MF_WSBLOCK, 195520, 216));
                }

                    _MF_FIRST_TIME_1 = 0;
                }
            }
        }

        /// <summary>
        /// Initialize the class
        /// </summary>
        public quadaro_junit_results()
        {
            {
                // Working storage is allocated here but filled only on the first entry, in
                // _MF_INITDAT_00133FFA.
                _MF_FIRST_TIME_1 = 0;
                _MF_WSBLOCK = new byte[195736];
            }

        }

        /// <summary>
        /// Per-call state passed by ref through every routine. It holds the caller's results block
        /// and offset, the attached-text window, the local storage block, the external data area
        /// and the return value, which the entry reads after ProgramExit.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] nlsData;
            public int nlsOffset;

            public byte[] textData;
            public int textOffset;

            public byte[] resultData;
            public int resultOffset;

            public ulong resultNumber;
            public int spareValue;

            public int escapedLength;
            public int valueLength;

            public int unquotedLength;
            public uint suiteNumber;

            public uint spareFlags;

            public long _MF_RETTEMP;
            public byte[] _MF_LCBLOCK;
        }

        #pragma warning restore 169, 1591
    }
}
