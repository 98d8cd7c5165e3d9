/*
 * Builds an indented text report from an in-memory table of test entries and writes it line by
 * line through an external file handler. A summary pass (_MF_PERFORM_1261562_3) tallies per-result
 * counters and a running total time into display fields of one large byte workspace. The report
 * pass (_MF_PERFORM_1261562_4) then prints a header, one block for each entry whose flag byte is
 * not 121, and a closing line. Every line is assembled in a shared 63488-byte line buffer, shifted
 * right by a nesting depth counted from the line itself, and written through the output control
 * block. Cause files named by an entry are read through the input block and copied in. State lives
 * in the workspace, a few int fields and the _MF_LCTYPE_1 struct passed by ref, so
 * _MF_INITDAT_00133FFA must run before the other methods, and the summary pass must run before the
 * header.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [Settings(49155, 7172, 0), Charset("ASCII"), Callable]
    public partial class quadaro_silkcent_results : IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
        /// Length in bytes of the text line most recently measured by FindLineEnd; callers copy
        /// exactly this many bytes starting at outcol.
        /// </summary>
        private int outpos;
        /// <summary>
        /// 1-based scan position inside the current entry's text. FindLineEnd leaves it on the line
        /// feed or past the text end, and callers step it one further.
        /// </summary>
        private int outlin;
        /// <summary>
        /// 1-based start of the current text line. After each line it is set to outlin, so the next
        /// copy begins just past the line feed.
        /// </summary>
        private int outcol;
        /// <summary>
        /// Counts the lines walked by _MF_PERFORM_1261562_18. The first pass there emits a line
        /// only while it is 1.
        /// </summary>
        private int outw;
        /// <summary>
        /// Length of the test name held at workspace 126984. It is read from the entry and used as
        /// the copy length wherever the name is appended.
        /// </summary>
        private int outtot;
        /// <summary>
        /// Tallies for result bytes 51 and 53, wrapped modulo 1000 so they stay within three digits
        /// like the display counters beside them.
        /// </summary>
        private ushort outfail;
        private ushort outpass;
        /// <summary>
        /// Set to 1 while _MF_PERFORM_1261562_25 keeps reading records, and to 2 once a status ends
        /// its read loop.
        /// </summary>
        private byte outpg;
        /// <summary>
        /// 1-based position of the first significant character in the 38-byte edited duration at
        /// 127200. _MF_PERFORM_1261562_3 and _MF_PERFORM_1261562_9 set it, and
        /// WriteTimestampAndDuration reads it.
        /// </summary>
        private int timeStart;
        /// <summary>
        /// Count of leading '0' bytes in the 38-digit timestamp field at 127240.
        /// </summary>
        private int timestampStart;
        /// <summary>
        /// Slot index (1 to 4) and count of emitted lines in _MF_PERFORM_1261562_20. outputCount
        /// decides whether a slot gets the framed first line, the prefixed second line or a raw
        /// record.
        /// </summary>
        private int outputIndex;
        private int outputCount;
        /// <summary>
        /// 1-based index of the current table entry. TestEntryOffset and every result condition
        /// subtract one and reject values outside 1 to 1024.
        /// </summary>
        private int testIndex;
        /// <summary>
        /// Running nesting depth carried from one written line to the next. It starts at 1, so a
        /// line at depth 1 gets no leading spaces.
        /// </summary>
        private int indentLevel;
        private int ex_status;
        private int ex_code;
        internal long outts;

        /// <summary>
        /// _MF_CIPTR_1 and _MF_CIPTR_2 cache the handlers for output and input requests.
        /// _MF_CIPTR_8 and _MF_CIPTR_9 cache separate handlers for the requests sent by _MF_CANCEL.
        /// Each one is loaded on first use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        /// <summary>
        /// Zero until _MF_INITDAT_00133FFA has filled the workspace. _MF_CANCEL resets it, so the
        /// next initialization starts over.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// Single working storage addressed by fixed offsets. It holds the record area at 0, the
        /// line buffer at 63496 (63488 bytes), counters and fields from 126984, four 325-byte
        /// output slots at 127608 and the indent buffer at 128912. It also holds the input name
        /// buffer at 256160 and two 216-byte control blocks at 256432 and 256648, which end exactly
        /// at the array length of 256864.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Constant bytes addressed by offset and length. Report text, picture strings and the
        /// control-block template are copied out of it; the code here only reads it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Allocates the workspace only; _MF_INITDAT_00133FFA sets its contents on first use.
        /// </summary>
        public quadaro_silkcent_results()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[256864];
        }

        /// <summary>
        /// Sends one request for the output file. The byte 250 and the request code go into the two
        /// bytes at block offset 68, and the 216-byte control block at 256432 is passed with them.
        /// The two status bytes are then copied to 127152. WriteOutputRecord is the caller and
        /// passes code 243.
        /// </summary>
        private void OutputFileOperation(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            IObjectControl handler = _MF_CIPTR_1;
            if (handler == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                handler = _MF_CIPTR_1;
            }
            GARDELIO fileHandler = (GARDELIO)handler;
            // The two request bytes lie inside the control block itself, so each call overwrites
            // the previous code.
            _MF_WSBLOCK[unchecked(256432 + 68)] = 250;
            _MF_WSBLOCK[unchecked(256432 + 69)] = (byte)_MF_FHPARAM;
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, unchecked(256432 + 68), 2), new Reference(_MF_WSBLOCK, 256432, 216));
            Helper.MoveStatus(_MF_WSBLOCK, 256432, _MF_WSBLOCK, 127152);
        }

        /// <summary>
        /// Same protocol as OutputFileOperation, but for the input block at 256648, with status
        /// copied to 127144 where input_file_ok reads it. Callers pass 0 and 128 around a cause
        /// file and 245 for each record read.
        /// </summary>
        private void InputFileOperation(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            IObjectControl handler = _MF_CIPTR_2;
            if (handler == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                handler = _MF_CIPTR_2;
            }
            GARDELIO fileHandler = (GARDELIO)handler;
            _MF_WSBLOCK[unchecked(256648 + 68)] = 250;
            _MF_WSBLOCK[unchecked(256648 + 69)] = (byte)_MF_FHPARAM;
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, unchecked(256648 + 68), 2), new Reference(_MF_WSBLOCK, 256648, 216));
            Helper.MoveStatus(_MF_WSBLOCK, 256648, _MF_WSBLOCK, 127144);
        }

        /// <summary>
        /// Leaves testIndex on the first entry (1-based) whose flag byte at 8576 is not 121, or on
        /// count+1 when every entry is flagged. Example: count 3 with flags 121, 110, 121 stops
        /// with testIndex 2.
        /// </summary>
        private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            testIndex = 1;
            // The entry count is a 4-byte unsigned value at table offset 8466; a count of zero
            // skips the loop and leaves testIndex at 1.
            uint remaining = Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 8466, 4);
            while (remaining > 0)
            {
                if (!_MF_LEVEL_88_CONDITION_ONLY_entry_flag_y(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                    break;
                testIndex++;
                remaining--;
            }
        }

        /// <summary>
        /// Writes two fixed lines straight through WriteOutputRecord. This bypasses the indentation
        /// step in _MF_PERFORM_1261562_8, so the lines start at column one and leave indentLevel
        /// unchanged.
        /// </summary>
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 858, ws, 63496, 38, 63488);
            WriteOutputRecord(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 896, ws, 63496, 66, 63488);
            WriteOutputRecord(ref _MF_LCDATA);
        }

        /// <summary>
        /// Summary pass over all entries. It resets three three-digit counters from a 3-byte
        /// literal and the 37-digit total from a 37-byte literal. For each entry it bumps counters
        /// by result byte and adds the entry's duration. At the end it edits the total into 127200
        /// and sets timeStart; the header printed by _MF_PERFORM_1261562_5 reads both, so this pass
        /// must come first.
        /// </summary>
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 127120, _MF_LITBLOCK, 818, 3);
            Alphanumeric.CopyBlock(ws, 127128, _MF_LITBLOCK, 818, 3);
            outfail = 0;
            Alphanumeric.CopyBlock(ws, 127160, _MF_LITBLOCK, 821, 37);
            outpass = 0;
            Alphanumeric.CopyBlock(ws, 127136, _MF_LITBLOCK, 818, 3);
            testIndex = 1;
            uint remaining = Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 8466, 4);
            while (remaining > 0)
            {
                if (_MF_LEVEL_88_CONDITION_ONLY_result_3(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    // Result byte 51 bumps outfail and the display total at 127136; byte 53 below
                    // bumps outpass and the same total, so 127136 counts both results.
                    outfail = (ushort)((outfail + 1) % 1000);
                    Display.Store32bitUU((uint)(Display.Load32bitU(ws, 127136, 3) + 1), ws, 127136, 3);
                }
                if (_MF_LEVEL_88_CONDITION_ONLY_result_5(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    outpass = (ushort)((outpass + 1) % 1000);
                    Display.Store32bitUU((uint)(Display.Load32bitU(ws, 127136, 3) + 1), ws, 127136, 3);
                }
                // Byte 50 counts at 127120 only when the detail byte at 8571 is 51, and byte 52
                // counts at 127128. Any other result byte changes no counter.
                if (_MF_LEVEL_88_CONDITION_ONLY_result_2(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    if (_MF_LEVEL_88_CONDITION_ONLY_result_detail_3(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                        Display.Store32bitUU((uint)(Display.Load32bitU(ws, 127120, 3) + 1), ws, 127120, 3);
                }
                else if (_MF_LEVEL_88_CONDITION_ONLY_result_4(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    Display.Store32bitUU((uint)(Display.Load32bitU(ws, 127128, 3) + 1), ws, 127128, 3);
                }
                // The total is 37 display digits with four implied decimals. It is read as a
                // double, the entry's duration at field 85198 is added, and the sum is stored
                // back. Example: a total of 1.5000 plus a duration of 0.25 leaves 1.7500.
                double totalTime = BigDecimal.GetDouble(BigDecimal.LoadDisplayU(ws, 127160, 37, -4));
                int duration = TestEntryOffset(_MF_LCDATA.testTableOffset + 85198);
                BigDecimal.StoreDisplayU(BigDecimal.LoadDouble(totalTime + BigDecimal.LoadDouble(_MF_LCDATA.testTable, duration)), ws, 127160, 37, -4);
                testIndex++;
                remaining--;
            }
            // Formats the total through the picture literals into the 38-byte edited field at
            // 127200.
            Edited.MoveDisplayToEdited(ws, 127160, 37, ws, 127200, 38, _MF_LITBLOCK, 635, 5, _MF_LITBLOCK, 640, 37);
            timeStart = 1;
            // timeStart becomes one past the count of leading '0' bytes. If it lands on '.', it
            // steps back so one zero stays before the point. Example: a field starting 0000.5 has
            // 4 zeros, so timeStart is 5; byte 4 is '.', so timeStart becomes 4 and the duration
            // prints from 0.5.
            timeStart += CountLeadingZeros(ws, 127200, 38);
            if (ws[127200 + timeStart - 1] == 46)
                timeStart--;
        }

        /// <summary>
        /// Order is header, per-entry blocks, closing line, and each step writes through the shared
        /// line buffer.
        /// </summary>
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
        }

        /// <summary>
        /// Header. It prints a suite line carrying the suite name (length at 5868) twice between
        /// literals, then four count lines and the timestamp and duration lines. It ends with a
        /// line naming the space-terminated field at 4971.
        /// </summary>
        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Only this first line needs an explicit clear. Each _MF_PERFORM_1261562_8 call ends
            // by refilling the line buffer with spaces, and the fixed-position copies below rely
            // on that.
            Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
            int suiteNameLength = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5868, 4);
            int position = AppendToLine(0, _MF_LITBLOCK, 649, 21);
            position = AppendToLine(position, _MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5609, suiteNameLength);
            position = AppendToLine(position, _MF_LITBLOCK, 522, 9);
            position = AppendToLine(position, _MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5609, suiteNameLength);
            AppendToLine(position, _MF_LITBLOCK, 532, 2);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            // Each count line is literal, three counter digits, literal at fixed columns: 10+3+11
            // bytes here, and 14+3+15, 12+3+13 and 14+3+15 below.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 670, ws, 63496, 10);
            System.Buffer.BlockCopy(ws, 127112, ws, 63496 + 10, 3);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 680, ws, 63496 + 13, 11);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            System.Buffer.BlockCopy(_MF_LITBLOCK, 691, ws, 63496, 14);
            System.Buffer.BlockCopy(ws, 127136, ws, 63496 + 14, 3);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 705, ws, 63496 + 17, 15);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            System.Buffer.BlockCopy(_MF_LITBLOCK, 720, ws, 63496, 12);
            System.Buffer.BlockCopy(ws, 127128, ws, 63496 + 12, 3);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 732, ws, 63496 + 15, 13);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            System.Buffer.BlockCopy(_MF_LITBLOCK, 745, ws, 63496, 14);
            System.Buffer.BlockCopy(ws, 127120, ws, 63496 + 14, 3);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 759, ws, 63496 + 17, 15);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            // The duration printed here is whatever was last edited into 127200 with its
            // timeStart.
            WriteTimestampAndDuration(ref _MF_LCDATA);

            // Scans at most 128 bytes for the first space; a field with no space yields a length
            // of 128.
            int nameLength = 0;
            do
            {
                if (_MF_LCDATA.testTable[_MF_LCDATA.testTableOffset + 4971 + nameLength] == 32)
                    break;
                nameLength++;
            } while (nameLength < 128);
            position = AppendToLine(0, _MF_LITBLOCK, 774, 33);
            position = AppendToLine(position, _MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 4971, nameLength);
            AppendToLine(position, _MF_LITBLOCK, 807, 11);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// For each entry whose flag byte at 8576 is not 121, it copies the 80-byte name into the
        /// 128-byte field at 126984 and takes the name length from 8669 into outtot. It then edits
        /// the entry's duration and prints the entry's block. Flagged entries produce no output.
        /// </summary>
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            testIndex = 1;
            uint remaining = Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 8466, 4);
            while (remaining > 0)
            {
                if (!_MF_LEVEL_88_CONDITION_ONLY_entry_flag_y(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 8589), ws, 126984, 80, 128);
                    outtot = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 8669), 4);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                }
                testIndex++;
                remaining--;
            }
        }

        /// <summary>
        /// Closing line of the report: a 12-byte literal emitted through the indentation step.
        /// </summary>
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_WSBLOCK, 63496, 12);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Emits the line buffer as one indented record. _MF_PERFORM_1261562_27 first raises
        /// indentLevel for openings in this line. The line is then shifted right by indentLevel - 1
        /// into the buffer at 128912, truncated to 63488 bytes. Next, _MF_PERFORM_1261562_28 lowers
        /// indentLevel for closings, and the shifted copy is written. Example: indentLevel 1 and a
        /// line with one counted '&lt;' and one closing match gives one leading space, and
        /// indentLevel returns to 1.
        /// </summary>
        private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 128912, (byte)32, 63488);
            _MF_PERFORM_1261562_27(ref _MF_LCDATA);
            int indent = indentLevel - 1;
            // A depth above 63489 would make the target length negative, so the move throws
            // instead.
            if (63488 - indent < 0)
                throw new COBOLRefModOverflowException();
            Alphanumeric.MoveAlphaToAlpha(ws, 63496, ws, 128912 + indent, 63488, 63488 - indent);
            _MF_PERFORM_1261562_28(ref _MF_LCDATA);
            // The shifted line is copied back because the output control block's record pointer
            // targets the line buffer at 63496.
            System.Buffer.BlockCopy(ws, 128912, ws, 63496, 63488);
            WriteOutputRecord(ref _MF_LCDATA);
            // Leaves the buffer blank for the next caller's positional copies.
            Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
        }

        /// <summary>
        /// Edits the current entry's duration (field 85198) into 127200 and sets timeStart the same
        /// way _MF_PERFORM_1261562_3 does for the total.
        /// </summary>
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int duration = TestEntryOffset(_MF_LCDATA.testTableOffset + 85198);
            BigDecimal.StoreEdited(BigDecimal.LoadDouble(BigDecimal.LoadDouble(_MF_LCDATA.testTable, duration)), ws, 127200, 38, _MF_LITBLOCK, 635, 5, _MF_LITBLOCK, 640, 37, -4);
            timeStart = 1;
            timeStart += CountLeadingZeros(ws, 127200, 38);
            if (ws[127200 + timeStart - 1] == 46)
                timeStart--;
        }

        /// <summary>
        /// Block for one entry. It prints an opening line with the name and suite, the timestamp
        /// and duration lines and a result-specific body. An optional message line and up to three
        /// cause files follow, then a 7-byte closing literal.
        /// </summary>
        private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            int suiteNameLength = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5868, 4);
            int position = AppendToLine(0, _MF_LITBLOCK, 506, 16);
            position = AppendToLine(position, ws, 126984, outtot);
            position = AppendToLine(position, _MF_LITBLOCK, 522, 9);
            position = AppendToLine(position, _MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5609, suiteNameLength);
            // The name is appended a second time only if the suite text has not already filled the
            // 63488-byte line.
            if (63488 > position)
            {
                position = AppendToLine(position, _MF_LITBLOCK, 531, 1);
                position = AppendToLine(position, ws, 126984, outtot);
                AppendToLine(position, _MF_LITBLOCK, 532, 2);
            }
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            WriteTimestampAndDuration(ref _MF_LCDATA);

            // Result byte 53 or 51 selects _MF_PERFORM_1261562_11. Byte 50 splits on the detail
            // byte at 8571: 51 selects _MF_PERFORM_1261562_12, and anything else prints one fixed
            // line. Byte 52 selects _MF_PERFORM_1261562_13, and any other value adds no body.
            if (_MF_LEVEL_88_CONDITION_ONLY_result_5(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1)
                || _MF_LEVEL_88_CONDITION_ONLY_result_3(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
            {
                _MF_PERFORM_1261562_11(ref _MF_LCDATA);
            }
            else if (_MF_LEVEL_88_CONDITION_ONLY_result_2(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
            {
                if (_MF_LEVEL_88_CONDITION_ONLY_result_detail_3(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                {
                    _MF_PERFORM_1261562_12(ref _MF_LCDATA);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 572, ws, 63496, 29, 63488);
                    _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                }
            }
            else if (_MF_LEVEL_88_CONDITION_ONLY_result_4(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
            {
                _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            }

            // A nonzero 4-byte length at 9822 adds a message line carrying that many bytes from
            // 9694 between two literals.
            if (Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 9822), 4) != 0u)
            {
                Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
                int message = TestEntryOffset(_MF_LCDATA.testTableOffset + 9694);
                int messageLength = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 9822), 4);
                position = AppendToLine(0, _MF_LITBLOCK, 601, 13);
                position = AppendToLine(position, _MF_LCDATA.testTable, message, messageLength);
                AppendToLine(position, _MF_LITBLOCK, 614, 14);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            }
            // Each cause file is printed only if its open request returns a good status; see
            // WriteCauseFile.
            _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_16(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 628, ws, 63496, 7);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Body for result bytes 51 and 53. It prints two fixed lines and a separator, then one of
        /// two 35-byte lines chosen by the result byte. The name line from _MF_PERFORM_1261562_21
        /// follows, framed by literals, then the closing line from _MF_PERFORM_1261562_19.
        /// </summary>
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 210, ws, 63496, 30, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 393, ws, 63496, 30, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_17(ref _MF_LCDATA);
            if (_MF_LEVEL_88_CONDITION_ONLY_result_5(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset, testIndex - 1))
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 423, ws, 63496, 35, 63488);
            else
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 458, ws, 63496, 35, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 102, ws, 63496, 8, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_21(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 493, ws, 63496, 13, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 135, ws, 63496, 9, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
        }

        /// <summary>
        /// Body for result 50 with detail 51: after the shared opening line, a heading and a
        /// separator, it prints the entry's text through _MF_PERFORM_1261562_18.
        /// </summary>
        private void _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 210, ws, 63496, 30, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 293, ws, 63496, 30, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_17(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 323, ws, 63496, 28, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_18(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
        }

        /// <summary>
        /// Body for result 52: after the shared opening line, a heading and a separator, it prints
        /// up to four output parts through _MF_PERFORM_1261562_20.
        /// </summary>
        private void _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 210, ws, 63496, 30, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 240, ws, 63496, 26, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_17(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 266, ws, 63496, 26, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_20(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
        }

        /// <summary>
        /// Cause file named by the 250 bytes at entry field 9355, headed by a 30-byte literal; the
        /// next two use fields 8837 and 9096 with 25-byte headings.
        /// </summary>
        private void _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCauseFile(ref _MF_LCDATA, 9355, 144, 30);
        }

        private void _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCauseFile(ref _MF_LCDATA, 8837, 77, 25);
        }

        private void _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCauseFile(ref _MF_LCDATA, 9096, 27, 25);
        }

        /// <summary>
        /// One 10-byte literal line, used as a separator before each body section and before a
        /// cause file's heading.
        /// </summary>
        private void _MF_PERFORM_1261562_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 383, _MF_WSBLOCK, 63496, 10, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Prints the entry's multi-line text from 76241 (length at 76237, line count at 84241) in
        /// two passes over the same lines. The first pass emits only the first line, framed by
        /// literals. The second pass rewinds and writes every line as a raw record. Nothing is
        /// printed when the line count is zero.
        /// </summary>
        private void _MF_PERFORM_1261562_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int text = TestEntryOffset(_MF_LCDATA.testTableOffset + 76241);
            // FindLineEnd reads through lineBytes and lineOffset, so they are pointed at this
            // entry's text before each pass.
            _MF_LCDATA.lineBytes = _MF_LCDATA.testTable;
            _MF_LCDATA.lineOffset = text;
            outlin = 1;
            outcol = 1;
            outw = 1;
            if (Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 84241), 4) != 0u)
            {
                uint lineCount = Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 84241), 4);
                while (lineCount != 0u)
                {
                    FindLineEnd(ref _MF_LCDATA);
                    Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
                    // outw is 1 only on the first iteration; later iterations only advance outlin
                    // and outcol.
                    if (outw == 1)
                    {
                        int position = AppendToLine(0, _MF_LITBLOCK, 175, 9);
                        position = AppendToLine(position, _MF_LITBLOCK, 184, 9);
                        position = AppendToLine(position, _MF_LCDATA.lineBytes, _MF_LCDATA.lineOffset + outcol - 1, outpos);
                        position = AppendToLine(position, _MF_LITBLOCK, 197, 3);
                        AppendToLine(position, _MF_LITBLOCK, 200, 10);
                        _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                    }
                    outlin++;
                    outw++;
                    // FindLineEnd left outlin on the line feed, so after the increment outcol
                    // starts the next line just past it. Example: the text ab, line feed, cd gives
                    // outpos 2 from column 1, then outcol 4 and outpos 2 for cd.
                    outcol = outlin;
                    lineCount--;
                }
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 102, ws, 63496, 8, 63488);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                _MF_PERFORM_1261562_23(ref _MF_LCDATA);

                // Rewinds to the start of the text for the second pass.
                text = TestEntryOffset(_MF_LCDATA.testTableOffset + 76241);
                _MF_LCDATA.lineBytes = _MF_LCDATA.testTable;
                _MF_LCDATA.lineOffset = text;
                outlin = 1;
                outcol = 1;
                lineCount = Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 84241), 4);
                while (lineCount != 0u)
                {
                    FindLineEnd(ref _MF_LCDATA);
                    Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
                    AppendToLine(0, _MF_LCDATA.lineBytes, _MF_LCDATA.lineOffset + outcol - 1, outpos);
                    _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                    // Written directly rather than through _MF_PERFORM_1261562_8, so these lines
                    // are neither shifted nor counted toward indentLevel.
                    WriteOutputRecord(ref _MF_LCDATA);
                    outlin++;
                    outw++;
                    outcol = outlin;
                    lineCount--;
                }
                _MF_PERFORM_1261562_24(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 135, ws, 63496, 9, 63488);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Closing literal line after each result body and after a copied cause file.
        /// </summary>
        private void _MF_PERFORM_1261562_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 351, _MF_WSBLOCK, 63496, 11, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Splits the entry's captured output (325 bytes at 84245, used length at 84570) at each
        /// line feed or zero byte into at most four parts, one per 325-byte slot at 127608. It then
        /// prints the non-blank slots.
        /// </summary>
        private void _MF_PERFORM_1261562_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 127608, (byte)32, 325);
            Alphanumeric.InitBlock(ws, unchecked(127608 + 325), (byte)32, 325);
            Alphanumeric.InitBlock(ws, unchecked(127608 + 650), (byte)32, 325);
            Alphanumeric.InitBlock(ws, unchecked(127608 + 975), (byte)32, 325);
            System.Buffer.BlockCopy(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 84245), ws, 127280, 325);
            int outputLength = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 84570), 4);

            int scan = 0;
            int part = 0;
            // Example: length 5 with bytes x, line feed, y, zero, z fills slots 1 to 3 with x, y
            // and z. The loop stops after slot 4, so any fifth part is dropped.
            while (outputLength > scan)
            {
                int partStart = scan;
                int partLength = 0;
                while (outputLength > scan)
                {
                    byte current = ws[127280 + scan];
                    scan++;
                    if (current == 10 || current == 0)
                        break;
                    partLength++;
                }
                part++;
                int slot = 127608 + (part - 1) * 325;
                // The slots were cleared to spaces first, so a shorter part leaves spaces after
                // it.
                Alphanumeric.MoveAlphaToAlpha(ws, 127280 + partStart, ws, slot, partLength, 325);
                if (part == 4)
                    break;
            }

            outputCount = 0;
            outputIndex = 1;
            while (outputIndex <= 4)
            {
                Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
                int slot = 127608 + (outputIndex - 1) * 325;
                // A slot counts as non-blank when it differs from a fill of the single byte at
                // literal 174. The first such slot gets a framed line plus the heading and name
                // lines. outputCount is then 1, so the same slot also takes the prefixed branch
                // below. Later non-blank slots are written raw, without indentation.
                if (Alphanumeric.CompareAlphaToAllAlpha(ws, slot, _MF_LITBLOCK, 174, 325, 1) != 0 && outputCount == 0)
                {
                    outputCount++;
                    int position = AppendToLine(0, _MF_LITBLOCK, 175, 9);
                    position = AppendToLine(position, _MF_LITBLOCK, 184, 9);
                    position = AppendToLine(position, ws, slot, OutputLineLength(slot));
                    position = AppendToLine(position, _MF_LITBLOCK, 197, 3);
                    AppendToLine(position, _MF_LITBLOCK, 200, 10);
                    _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                    _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 102, ws, 63496, 8, 63488);
                    _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                    _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAllAlpha(ws, slot, _MF_LITBLOCK, 174, 325, 1) != 0)
                {
                    if (outputCount == 1)
                    {
                        Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
                        int position = AppendToLine(0, _MF_LITBLOCK, 110, 15);
                        AppendToLine(position, ws, slot, OutputLineLength(slot));
                        _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                        outputCount++;
                    }
                    else
                    {
                        Alphanumeric.MoveAlphaToAlpha(ws, slot, ws, 63496, 325, 63488);
                        _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                        WriteOutputRecord(ref _MF_LCDATA);
                        outputCount++;
                    }
                }
                outputIndex++;
            }
            // The section-closing lines appear only if at least one slot was printed.
            if (outputCount != 0)
            {
                _MF_PERFORM_1261562_24(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 135, ws, 63496, 9, 63488);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Line naming the current test: a literal, outtot bytes of the name at 126984, and another
        /// literal.
        /// </summary>
        private void _MF_PERFORM_1261562_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int position = AppendToLine(0, _MF_LITBLOCK, 362, 10);
            position = AppendToLine(position, _MF_WSBLOCK, 126984, outtot);
            AppendToLine(position, _MF_LITBLOCK, 372, 11);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the 15-byte literal at 110 as its own line through the indentation step.
        /// </summary>
        private void _MF_PERFORM_1261562_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 110, _MF_WSBLOCK, 63496, 15, 63488);
            _MF_PERFORM_1261562_26(ref _MF_LCDATA);
        }

        /// <summary>
        /// 10-byte literal line that closes a text, output or cause-file section.
        /// </summary>
        private void _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 125, _MF_WSBLOCK, 63496, 10, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies the open input file into the report record by record. The status byte at 256648
        /// is checked: a value of 49 ends the loop, and values below it write the record. A higher
        /// status writes nothing and also ends the loop.
        /// </summary>
        private void _MF_PERFORM_1261562_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Opening lines: a literal, the test name line, and the 15-byte literal at 110.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 102, ws, 63496, 8, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_21(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 110, ws, 63496, 15, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            outpg = 1;
            // The record from this first read is not copied out. A status below 49 only clears the
            // line buffer, and 49 ends the copy before the loop. A status above 49 leaves outpg at
            // 1, so the loop reads again.
            InputFileOperation(245, ref _MF_LCDATA);
            if (49 >= ws[256648])
            {
                if (49 == ws[256648])
                    outpg = 2;
                else
                    Alphanumeric.InitBlock(ws, 63496, (byte)32, 63488);
            }
            while (!_MF_LEVEL_88_CONDITION_ONLY_outpg2())
            {
                InputFileOperation(245, ref _MF_LCDATA);
                if (49 >= ws[256648])
                {
                    if (49 == ws[256648])
                    {
                        outpg = 2;
                    }
                    else
                    {
                        // The input control block's record pointer targets workspace 0, so the
                        // full 63488-byte record area is copied into the line buffer and written
                        // raw.
                        System.Buffer.BlockCopy(ws, 0, ws, 63496, 63488);
                        _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                        WriteOutputRecord(ref _MF_LCDATA);
                    }
                }
                else
                {
                    outpg = 2;
                }
            }
            // Closes the section with the literals at 125 and 135, then the closing line from
            // _MF_PERFORM_1261562_19.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 125, ws, 63496, 10, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 135, ws, 63496, 9, 63488);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
        }

        private void _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Counts openings in the line buffer. Each '&lt;' (byte 60) whose two-byte pair matches
        /// none of the literals at 643, 645 and 647 adds one to indentLevel. Positions 1 to 63487
        /// are checked, so the last two-byte comparison ends on the buffer's final byte.
        /// </summary>
        private void _MF_PERFORM_1261562_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA.scanPos = 1;
            while (_MF_LCDATA.scanPos != 63488)
            {
                int at = 63496 + _MF_LCDATA.scanPos - 1;
                if (Alphanumeric.CompareAlphaToAlpha(ws, at, _MF_LITBLOCK, 643, 2, 2) != 0
                    && Alphanumeric.CompareAlphaToAlpha(ws, at, _MF_LITBLOCK, 645, 2, 2) != 0
                    && Alphanumeric.CompareAlphaToAlpha(ws, at, _MF_LITBLOCK, 647, 2, 2) != 0
                    && ws[at] == 60)
                {
                    indentLevel++;
                }
                _MF_LCDATA.scanPos = _MF_LCDATA.scanPos + 1;
            }
        }

        /// <summary>
        /// Lowers indentLevel once for each position whose two bytes match the literal at 643. This
        /// runs after the line is shifted, so closings affect only the lines that follow.
        /// </summary>
        private void _MF_PERFORM_1261562_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA.scanPos = 1;
            while (_MF_LCDATA.scanPos != 63488)
            {
                if (Alphanumeric.CompareAlphaToAlpha(ws, 63496 + _MF_LCDATA.scanPos - 1, _MF_LITBLOCK, 643, 2, 2) == 0)
                    indentLevel--;
                _MF_LCDATA.scanPos = _MF_LCDATA.scanPos + 1;
            }
        }

        /// <summary>
        /// Copies one external file into the report. The input name buffer at 256160 gets a 15-byte
        /// literal followed by the entry's 250-byte name field, the input block pointers are set,
        /// and request 0 is sent. Only on a good status does it print the heading and records and
        /// then send request 128; a failing request writes nothing.
        /// </summary>
        private void WriteCauseFile(ref _MF_LCTYPE_1 _MF_LCDATA, int fileNameField, int headingOffset, int headingLength)
        {
            byte[] ws = _MF_WSBLOCK;
            int fileName = TestEntryOffset(_MF_LCDATA.testTableOffset + fileNameField);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, ws, 256160, 15);
            // The literal plus name take 265 bytes, ending at 256425, before the output control
            // block at 256432.
            System.Buffer.BlockCopy(_MF_LCDATA.testTable, fileName, ws, 256160 + 15, 250);
            ws[unchecked(256648 + 28)] = 0;
            Comp5.Store64bit(Reference.GetPointer64(ws, 256160, 0, this), ws, unchecked(256648 + 168));
            Comp5.Store64bit(Reference.GetPointer64(ws, 0, 0, this), ws, unchecked(256648 + 160));
            InputFileOperation(0, ref _MF_LCDATA);
            if (_MF_LEVEL_88_CONDITION_ONLY_input_file_ok())
            {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, headingOffset, ws, 63496, headingLength, 63488);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 52, ws, 63496, 25, 63488);
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                _MF_PERFORM_1261562_25(ref _MF_LCDATA);
                InputFileOperation(128, ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Prints two lines. The first holds the entry's start value from field 85122 minus a fixed
        /// constant, and the second holds the edited duration at 127200 from timeStart.
        /// </summary>
        private void WriteTimestampAndDuration(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int started = TestEntryOffset(_MF_LCDATA.testTableOffset + 85122);
            // Start value and result are 38 unsigned display digits; the leading zeros of the
            // result are counted next.
            BigDecimal.StoreDisplayU(BigDecimal.Subtract(BigDecimal.LoadDisplayU(_MF_LCDATA.testTable, started, 38, 0), BigDecimal.LoadULong(11644560000000ul)), ws, 127240, 38, 0);
            timestampStart = 0;
            timestampStart += CountLeadingZeros(ws, 127240, 38);
            // start is the leading-zero count minus one, so the timestamp copy begins on the last
            // leading '0'. The duration copy below uses timeStart - 1, which is its first
            // significant character.
            int start = timestampStart - 1;
            if (38 - start < 0)
                throw new COBOLRefModOverflowException();
            int position = AppendToLine(0, _MF_LITBLOCK, 534, 11);
            position = AppendToLine(position, ws, 127240 + start, 38 - start);
            AppendToLine(position, _MF_LITBLOCK, 545, 12);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);

            start = timeStart - 1;
            if (38 - start < 0)
                throw new COBOLRefModOverflowException();
            position = AppendToLine(0, _MF_LITBLOCK, 557, 7);
            position = AppendToLine(position, ws, 127200 + start, 38 - start);
            AppendToLine(position, _MF_LITBLOCK, 564, 8);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Measures the text line beginning at outlin. It counts bytes into outpos until it reaches
        /// a line feed, leaving outlin on it, or until outlin passes the text length at 76237.
        /// lineBytes and lineOffset must already point at the text.
        /// </summary>
        private void FindLineEnd(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            outpos = 0;
            while (_MF_LCDATA.lineBytes[_MF_LCDATA.lineOffset + outlin - 1] != 10)
            {
                outpos++;
                outlin++;
                int textLength = (int)Comp5.Load32bitU(_MF_LCDATA.testTable, TestEntryOffset(_MF_LCDATA.testTableOffset + 76237), 4);
                if (textLength >= 0 && outlin > textLength)
                    break;
            }
        }

        /// <summary>
        /// Sets the 2-byte field at output block offset 62 to 1 and sends request 243 on the output
        /// block, whose record pointer targets the line buffer at 63496.
        /// </summary>
        private void WriteOutputRecord(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            CompX.Store32bitU(1u, _MF_WSBLOCK, unchecked(256432 + 62), 2);
            OutputFileOperation(243, ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies up to length bytes into the line buffer at position, clipped to the 63488-byte
        /// buffer, and returns the next free position. Example: position 63480 with length 20
        /// copies 8 bytes and returns 63488; any later append then copies nothing.
        /// </summary>
        private int AppendToLine(int position, byte[] source, int sourceOffset, int length)
        {
            int count = 63488 - position;
            if (length < count)
                count = length;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 63496 + position, source, sourceOffset, count);
            return position + count;
        }

        /// <summary>
        /// Length of a slot's text: the number of bytes before the first 4-byte match with the
        /// literal at 193. Stopping at 322 keeps the comparison inside the 325-byte slot (321 + 4 =
        /// 325) and reports the full slot.
        /// </summary>
        private int OutputLineLength(int offset)
        {
            int length = 0;
            while (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 193, _MF_WSBLOCK, offset + length, 4) != 0)
            {
                length++;
                if (length >= 322)
                    return 325;
            }
            return length;
        }

        /// <summary>
        /// Offset of a field in the current entry: each entry is 77336 bytes and testIndex is
        /// 1-based. Example: testIndex 3 adds 2 × 77336 = 154672 to the field offset; testIndex 0
        /// or 1025 throws.
        /// </summary>
        private int TestEntryOffset(int fieldOffset)
        {
            int entry = testIndex - 1;
            if (entry >= 1024 || entry < 0)
                throw new COBOLSubscriptOverflowException();
            return fieldOffset + entry * 77336;
        }

        /// <summary>
        /// Number of '0' bytes (48) at the start of the field, capped at length.
        /// </summary>
        private static int CountLeadingZeros(byte[] data, int offset, int length)
        {
            int count = 0;
            while (count < length && data[offset + count] == 48)
                count++;
            return count;
        }

        /// <summary>
        /// Sends request 128 for each control block whose byte 7 is below 128, each through its own
        /// cached handler. It then clears the first-time flag so the next initialization refills
        /// the workspace. Nothing happens if initialization never ran.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                if (128 > _MF_WSBLOCK[unchecked(256432 + 7)])
                {
                    IObjectControl handler = _MF_CIPTR_8;
                    if (handler == null)
                    {
                        _MF_CIPTR_8 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        handler = _MF_CIPTR_8;
                    }
                    GARDELIO fileHandler = (GARDELIO)handler;
                    _MF_WSBLOCK[unchecked(256432 + 68)] = 250;
                    _MF_WSBLOCK[unchecked(256432 + 69)] = 128;
                    fileHandler.EXTFH(new Reference(_MF_WSBLOCK, unchecked(256432 + 68), 2), new Reference(_MF_WSBLOCK, 256432, 216));
                }
                if (128 > _MF_WSBLOCK[unchecked(256648 + 7)])
                {
                    IObjectControl handler = _MF_CIPTR_9;
                    if (handler == null)
                    {
                        _MF_CIPTR_9 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        handler = _MF_CIPTR_9;
                    }
                    GARDELIO fileHandler = (GARDELIO)handler;
                    _MF_WSBLOCK[unchecked(256648 + 68)] = 250;
                    _MF_WSBLOCK[unchecked(256648 + 69)] = 128;
                    fileHandler.EXTFH(new Reference(_MF_WSBLOCK, unchecked(256648 + 68), 2), new Reference(_MF_WSBLOCK, 256648, 216));
                }
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Runs on every call. The first time, or after _MF_CANCEL, it fills the workspace with
        /// spaces, copies the 216-byte template from literal 1031 into both control blocks, sets
        /// their pointers and resets the fields. Each call then binds the 6400-byte external area
        /// into the struct.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(ws, 0, (byte)32, 256864);
                Alphanumeric.CopyBlock(ws, 256432, _MF_LITBLOCK, 1031, 216);
                // Output block: the pointer at +168 targets 255888, and the record pointer at +160
                // targets the line buffer, which is why lines are written from 63496.
                Comp5.Store64bit(Reference.GetPointer64(ws, 255888, 0, this), ws, unchecked(256432 + 168));
                Comp5.Store64bit(Reference.GetPointer64(ws, 63496, 0, this), ws, unchecked(256432 + 160));
                Alphanumeric.CopyBlock(ws, 256648, _MF_LITBLOCK, 1031, 216);
                // Input block: the pointer at +168 targets the name buffer that WriteCauseFile
                // fills, and the record pointer targets offset 0, which _MF_PERFORM_1261562_25
                // copies from.
                Comp5.Store64bit(Reference.GetPointer64(ws, 256160, 0, this), ws, unchecked(256648 + 168));
                Comp5.Store64bit(Reference.GetPointer64(ws, 0, 0, this), ws, unchecked(256648 + 160));
                outpos = 0;
                outlin = 0;
                outcol = 0;
                outw = 0;
                outtot = 0;
                outfail = (ushort)0;
                outpass = (ushort)0;
                outpg = (byte)0;
                timeStart = 0;
                timestampStart = 0;
                outputIndex = 0;
                outputCount = 0;
                testIndex = 0;
                // Starts at 1 because _MF_PERFORM_1261562_8 shifts each line by indentLevel - 1.
                indentLevel = 1;
                ex_status = 0;
                ex_code = 0;
                outts = 0L;
            }
            Reference nls = ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = nls.Bytes;
            _MF_LCDATA.nlsOffset = nls.Index;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_outpg1()
        {
            return 1 == outpg;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_outpg2()
        {
            return 2 == outpg;
        }

        /// <summary>
        /// Good status: the two bytes copied by InputFileOperation match the 2-byte literal at
        /// 1029.
        /// </summary>
        private bool _MF_LEVEL_88_CONDITION_ONLY_input_file_ok()
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127144, _MF_LITBLOCK, 1029, 2) == 0;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_output_file_ok()
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127152, _MF_LITBLOCK, 1029, 2) == 0;
        }

        /// <summary>
        /// True when the byte at offset 1543 of the given area is 121 or 89, so either case of y
        /// passes.
        /// </summary>
        private bool _MF_LEVEL_88_CONDITION_ONLY_fn_first_switch_y(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool condition = (_MF_ADDR[_MF_ADDO + 1543] == 121);
            if (!condition) condition = (_MF_ADDR[_MF_ADDO + 1543] == 89);
            return condition;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_fn_second_switch_y(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool condition = (_MF_ADDR[_MF_ADDO + 1547] == 121);
            if (!condition) condition = (_MF_ADDR[_MF_ADDO + 1547] == 89);
            return condition;
        }

        /// <summary>
        /// Detail byte at entry offset 8571 equals 51; the 0-based subscript must be 0 to 1023 or
        /// the method throws.
        /// </summary>
        private bool _MF_LEVEL_88_CONDITION_ONLY_result_detail_3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8571;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 51;
        }

        /// <summary>
        /// The result conditions test the same byte at 8572 against 50, 51, 52 and 53, so at most
        /// one of them holds for an entry.
        /// </summary>
        private bool _MF_LEVEL_88_CONDITION_ONLY_result_2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8572;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 50;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_result_3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8572;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 51;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_result_4(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8572;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 52;
        }

        private bool _MF_LEVEL_88_CONDITION_ONLY_result_5(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8572;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 53;
        }

        /// <summary>
        /// The flag byte at 8576 must be exactly 121; unlike the switch checks, 89 does not count.
        /// </summary>
        private bool _MF_LEVEL_88_CONDITION_ONLY_entry_flag_y(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] array = _MF_ADDR;
            int num = _MF_ADDO + 8576;
            int num2 = _MF_SUB_1;
            if (num2 >= 1024 || num2 < 0) throw new COBOLSubscriptOverflowException();
            return array[num + num2*77336] == 121;
        }

        /// <summary>
        /// Per-call state passed by ref. It carries the external area, the text window walked by
        /// FindLineEnd, the test table base and the cursor shared by the two indent scans.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] nlsBytes;
            public int nlsOffset;
            /// <summary>
            /// Window over the text FindLineEnd walks; _MF_PERFORM_1261562_18 points it at the
            /// current entry's text.
            /// </summary>
            public byte[] lineBytes;
            public int lineOffset;
            /// <summary>
            /// Test table and the offset its fields are relative to; TestEntryOffset adds the
            /// per-entry stride on top.
            /// </summary>
            public byte[] testTable;
            public int testTableOffset;
            public int reserved;
            /// <summary>
            /// 1-based cursor reused by both indent scans, so neither may run inside the other.
            /// </summary>
            public int scanPos;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }
    }
}
