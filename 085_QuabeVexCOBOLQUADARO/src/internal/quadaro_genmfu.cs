/*
 * Writes a report about test entries to an output file through the GARDELIO file handler, reading
 * from a caller-supplied data area and two external areas. All state lives in one 194224-byte
 * working block: the output record at offset 0, the input record at 63496, a 10-digit number
 * buffer, two status fields and two 216-byte file control blocks at the end. _MF_INITDAT_00133FFA
 * must run first to lay out that block and bind the external areas, and _MF_PERFORM_1261562_1 then
 * runs the main pass. Every line goes out through _MF_PERFORM_1261562_10, which writes the record
 * and blanks it again, so each writer can start at column 0 on a space-filled record. The loops
 * share the 1-based cursor testIndex and each resets it to 1, so they must run one after another;
 * _MF_CANCEL makes a final handler call on each control block and forces the next init to rebuild
 * everything.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    
    [
    CharsetAttribute(@"ASCII")]
    [
    SettingsAttribute(49155, 7172, 0)]
    [
    CallableAttribute()]
    public partial class quadaro_genmfu : IObjectControl
    {
        /// <summary>
        /// Size of the output record at offset 0 of _MF_WSBLOCK, and of the input record that
        /// starts at 63496. StringBytes cuts every copy at this bound, and the write routines blank
        /// exactly this many bytes.
        /// </summary>
        private const Int32 RecordLength = 63488;
        /// <summary>
        /// Ten ASCII digits used to render numbers. Callers store a value here with
        /// Display.Store64bitU or Store64bitUU, and TrimLeadingZeros or _MF_PERFORM_1261562_15 read
        /// it back; for example, 42 is held as '0000000042'.
        /// </summary>
        private const Int32 NumberBuffer = 127016;
        /// <summary>
        /// 216-byte control block for the output file. Its leading status bytes are copied to
        /// 126984 after each call, bytes 68 and 69 hold the two-byte opcode, and offsets 160 and
        /// 168 hold 64-bit pointers to the record at offset 0 and to the area at 193248.
        /// </summary>
        private const Int32 OutputFcd = 193792;
        /// <summary>
        /// Input control block, the last 216 bytes of the working block (194008 + 216 = 194224).
        /// Its record pointer at +160 refers to 63496, and its status is copied to 126992.
        /// </summary>
        private const Int32 InputFcd = 194008;
        /// <summary>
        /// Stride of one test entry in the caller's data area. Fields are read at dataIndex + field
        /// offset + (testIndex - 1) * 77336, for at most 1024 entries.
        /// </summary>
        private const Int32 TestEntrySize = 77336;
        /// <summary>
        /// Stride of one group entry, addressed from dataIndex + 79200634, for at most 128 entries.
        /// </summary>
        private const Int32 GroupEntrySize = 1284;
        
        /// <summary>
        /// Scratch counts for number formatting. TrimLeadingZeros leaves leadingZeros as the
        /// 1-based position of the first kept digit, while _MF_PERFORM_1261562_15 sets both counts
        /// from its own zero scan.
        /// </summary>
        private Int32 leadingZeros;
        private Int32 trailingZeros;
        /// <summary>
        /// Set to zero on the first init, as are the other work fields below.
        /// </summary>
        private Int32 workCount;
        /// <summary>
        /// One state byte per test entry, indexed by testIndex - 1. It is allocated with 1024 bytes
        /// on the first init, matching TestEntryOffset's bound, and is read by IsTestState1 and
        /// IsTestState2.
        /// </summary>
        private Byte[] _MF_FILLER_00140EC0;
        /// <summary>
        /// 1-based cursor used by the test and group loops and by CurrentTestOffset and
        /// CurrentGroupOffset. Each loop sets it to 1 when it starts. While it is 0, any offset
        /// lookup throws, because 0 - 1 is out of range.
        /// </summary>
        private Int32 testIndex;
        private Byte workFlag1;
        private Byte workFlag2;
        private Int32 workValue1;
        private Int32 workValue2;
        internal Int64 workTotal;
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
        protected internal IObjectControl _MF_CIPTR_16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_17;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_18;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static Byte[] _MF_LITBLOCK;
        
        /// <summary>
        /// Per-call state passed by reference through every routine. It carries the caller's data
        /// area and the two external areas that _MF_INITDAT_00133FFA binds.
        /// </summary>
        [
        StructLayoutAttribute(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Bound to the 6400-byte external area named MFU-NLS on every init.
            /// </summary>
            public Byte[] nlsBytes;
            public Int32 nlsIndex;
            /// <summary>
            /// Bound to the 268318-byte external area named MFU-GLOBALS on every init.
            /// </summary>
            public Byte[] globalsBytes;
            public Int32 globalsIndex;
            /// <summary>
            /// Caller's data area. Every test, group and global field in this class is read at
            /// dataIndex plus a fixed offset.
            /// </summary>
            public Byte[] dataBytes;
            public Int32 dataIndex;
            public Int32 work1;
            public Int32 work2;
            public Int32 work3;
            public Int32 work4;
            public Int32 work5;
            public Int32 work6;
            public Byte[] _MF_LCBLOCK;
            public Int64 _MF_RETTEMP;
        }
        
        /// <summary>
        /// Only allocates the block, whose bytes stay zero until _MF_INITDAT_00133FFA fills it with
        /// spaces and sets up the control blocks.
        /// </summary>
        public quadaro_genmfu()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new Byte[194224];
        }
        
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
        /// Issues one handler call on the output control block. Byte 68 is set to 250 and byte 69
        /// to the low byte of _MF_FHPARAM; the handler gets that 2-byte opcode plus the whole
        /// 216-byte block, and the resulting status is copied to 126984 for IsOutputStatusOk. Only
        /// the low 8 bits are sent, so 243 and 128 pass through as they are, while 256 would arrive
        /// as 0.
        /// </summary>
        private void CallOutputFileHandler(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            IObjectControl handlerControl = _MF_CIPTR_1;
            // Loaded once and cached in _MF_CIPTR_1, so later calls reuse the same handler
            // instance.
            if (handlerControl is null)
            {
                _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                handlerControl = _MF_CIPTR_1;
            }
            QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(handlerControl);
            _MF_WSBLOCK[OutputFcd + 68] = 250;
            _MF_WSBLOCK[OutputFcd + 69] = (Byte)_MF_FHPARAM;
            fileHandler.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, OutputFcd + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, OutputFcd, 216));
            QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, OutputFcd, _MF_WSBLOCK, 126984);
        }
        
        /// <summary>
        /// Same call as CallOutputFileHandler, but on the input control block. The status is copied
        /// to 126992, and the handler is cached separately in _MF_CIPTR_2.
        /// </summary>
        private void CallInputFileHandler(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            IObjectControl handlerControl = _MF_CIPTR_2;
            if (handlerControl is null)
            {
                _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                handlerControl = _MF_CIPTR_2;
            }
            QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(handlerControl);
            _MF_WSBLOCK[InputFcd + 68] = 250;
            _MF_WSBLOCK[InputFcd + 69] = (Byte)_MF_FHPARAM;
            fileHandler.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, InputFcd + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, InputFcd, 216));
            QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, InputFcd, _MF_WSBLOCK, 126992);
        }
        
        /// <summary>
        /// Maps a 0-based test subscript to a byte offset in the test table. Valid subscripts run
        /// from 0 to 1023, and anything else throws COBOLSubscriptOverflowException; for example,
        /// subscript 2 gives 2 * 77336 = 154672.
        /// </summary>
        private static Int32 TestEntryOffset(Int32 subscript)
        {
            if (subscript >= 1024 || subscript < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return subscript * TestEntrySize;
        }
        
        /// <summary>
        /// Same check for the group table, with valid subscripts from 0 to 127; for example,
        /// subscript 3 gives 3 * 1284 = 3852.
        /// </summary>
        private static Int32 GroupEntryOffset(Int32 subscript)
        {
            if (subscript >= 128 || subscript < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return subscript * GroupEntrySize;
        }
        
        /// <summary>
        /// Converts the 1-based testIndex to a 0-based subscript, so testIndex 0 or any value above
        /// 1024 throws.
        /// </summary>
        private Int32 CurrentTestOffset()
        {
            return TestEntryOffset(testIndex - 1);
        }
        
        /// <summary>
        /// Group counterpart of CurrentTestOffset; it throws once testIndex passes 128.
        /// </summary>
        private Int32 CurrentGroupOffset()
        {
            return GroupEntryOffset(testIndex - 1);
        }
        
        /// <summary>
        /// Copies the whole literal to pointer and returns the next free position; for example,
        /// pointer 0 with length 1 returns 1. Nothing is cut here, so callers test RecordLength
        /// &gt; pointer before appending more.
        /// </summary>
        private Int32 StringLiteral(Int32 pointer, Int32 literalOffset, Int32 length)
        {
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, pointer, _MF_LITBLOCK, literalOffset, length);
            return pointer + length;
        }
        
        /// <summary>
        /// Appends up to length bytes but cuts the count to RecordLength - pointer. For example,
        /// pointer 63480 with length 20 copies 8 bytes and returns 63488, after which every
        /// caller's RecordLength &gt; pointer test fails and no more is appended.
        /// </summary>
        private Int32 StringBytes(Int32 pointer, Byte[] source, Int32 sourceOffset, Int32 length)
        {
            Int32 count = RecordLength - pointer;
            if (length < count)
            {
                count = length;
            }
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, pointer, source, sourceOffset, count);
            return pointer + count;
        }
        
        /// <summary>
        /// Returns how many bytes come before the first space, capped at maxLength. For example,
        /// 'ab c' with maxLength 8 gives 2, and a field starting with a space gives 0.
        /// </summary>
        private static Int32 CountUntilSpace(Byte[] source, Int32 offset, Int32 maxLength)
        {
            Int32 count = 0;
            while (count < maxLength && source[offset + count] != 32)
            {
                count++;
            }
            return count;
        }
        
        /// <summary>
        /// Counts the '0' digits at the start of the number buffer, returning 10 when the whole
        /// buffer is zeros.
        /// </summary>
        private Int32 CountLeadingZeros()
        {
            Int32 count = 0;
            while (count < 10 && _MF_WSBLOCK[NumberBuffer + count] == 48)
            {
                count++;
            }
            return count;
        }
        
        /// <summary>
        /// Finds the significant digits of the number buffer, returning their start in _MF_WSBLOCK
        /// and their count in length. For '0000000042' there are 8 leading zeros, so leadingZeros
        /// becomes 9, start is 8, length is 2 and the result is NumberBuffer + 8. An all-zero
        /// buffer gives length 0, so a zero value prints as nothing.
        /// </summary>
        private Int32 TrimLeadingZeros(out Int32 length)
        {
            leadingZeros = 1;
            leadingZeros += CountLeadingZeros();
            Int32 start = leadingZeros - 1;
            length = 10 - start;
            if (length < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }
            return NumberBuffer + start;
        }
        
        /// <summary>
        /// Copies the literal to the start of the record and writes it. The rest of the record is
        /// spaces only because _MF_PERFORM_1261562_10 blanks it after every write.
        /// </summary>
        private void WriteLiteral(Int32 literalOffset, Int32 length, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Buffer.BlockCopy(_MF_LITBLOCK, literalOffset, _MF_WSBLOCK, 0, length);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Like WriteLiteral, but uses MoveAlphaToAlpha into a RecordLength-byte field instead of a
        /// raw byte copy.
        /// </summary>
        private void WriteMovedLiteral(Int32 literalOffset, Int32 length, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, literalOffset, _MF_WSBLOCK, 0, length, RecordLength);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Writes one line holding the label followed by the value, with the value cut at the
        /// record end by StringBytes. The caller passes the length, which is usually a 32-bit count
        /// stored next to the value.
        /// </summary>
        private void WriteLabelledValue(Int32 literalOffset, Int32 literalLength, Byte[] source, Int32 sourceOffset, Int32 length, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Int32 pointer = StringLiteral(0, literalOffset, literalLength);
            StringBytes(pointer, source, sourceOffset, length);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Writes the label followed by the number buffer without its leading zeros. The caller
        /// must store the value in the number buffer first.
        /// </summary>
        private void WriteLabelledNumber(Int32 literalOffset, Int32 literalLength, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Int32 digitCount;
            Int32 digits = TrimLeadingZeros(out digitCount);
            WriteLabelledValue(literalOffset, literalLength, _MF_WSBLOCK, digits, digitCount, ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Writes the label, then the one-byte literal at 664, then the value. The separator and
        /// the value are left out if the label alone already reaches the record end.
        /// </summary>
        private void WriteDelimitedValue(Int32 literalOffset, Int32 literalLength, Byte[] source, Int32 sourceOffset, Int32 length, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Int32 pointer = StringLiteral(0, literalOffset, literalLength);
            if (RecordLength > pointer)
            {
                pointer = StringLiteral(pointer, 664, 1);
                StringBytes(pointer, source, sourceOffset, length);
            }
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Like WriteDelimitedValue, but the value stops at its first space or at maxLength,
        /// whichever comes first, so a padded field prints only its leading word. For example, an
        /// 8-byte field 'abc     ' writes 'abc'.
        /// </summary>
        private void WriteLabelledText(Int32 literalOffset, Int32 literalLength, Byte[] source, Int32 sourceOffset, Int32 maxLength, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Int32 pointer = StringLiteral(0, literalOffset, literalLength);
            if (RecordLength > pointer)
            {
                pointer = StringLiteral(pointer, 664, 1);
                Int32 length = CountUntilSpace(source, sourceOffset, maxLength);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, pointer, source, sourceOffset, length);
            }
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Runs _MF_PERFORM_1261562_9 once per test entry, using the count read once from dataIndex
        /// + 8466, so a count of 0 writes nothing. Unlike _MF_PERFORM_1261562_7, it does not
        /// consult the state bytes and prints nothing to the console.
        /// </summary>
        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            testIndex = 1;
            UInt32 remaining = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8466, 4);
            while (remaining != 0U)
            {
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                testIndex++;
                remaining--;
            }
        }
        
        /// <summary>
        /// Writes an 8-byte literal line on a freshly blanked record, then hands over to
        /// _MF_PERFORM_1261562_12.
        /// </summary>
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 0, _MF_WSBLOCK, 0, 8, RecordLength);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Main pass over the output file. It resets byte 28 of the output control block, points
        /// the block at the area at 193248 and at the record at offset 0, and issues handler call
        /// 1. Only when _MF_PERFORM_1261562_2 returns false does it run _3, the group section in _4
        /// and every test entry through _5, then issue call 128 and return false. Otherwise it
        /// returns true and writes nothing further.
        /// </summary>
        private Boolean _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[OutputFcd + 28] = 0;
            // These pointers are stored here as well as at init, so each pass starts with both of
            // them in place.
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 193248, 0, this), _MF_WSBLOCK, OutputFcd + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, OutputFcd + 160);
            CallOutputFileHandler(1, ref _MF_LCDATA);
            if (!(_MF_PERFORM_1261562_2(ref _MF_LCDATA)))
            {
                _MF_PERFORM_1261562_3(ref _MF_LCDATA);
                _MF_PERFORM_1261562_4(ref _MF_LCDATA);
                _MF_PERFORM_1261562_5(ref _MF_LCDATA);
                CallOutputFileHandler(128, ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Console-aware pass over the tests. For each entry whose state byte is 1, it writes the
        /// entry's block through _MF_PERFORM_1261562_9. When global byte 1543 is 'y' or 'Y' and the
        /// entry is not flagged 'y' at 8576, it first prints '  New test case : ' followed by the
        /// name. Entries in any other state are skipped but still advance the cursor.
        /// </summary>
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            testIndex = 1;
            while (true)
            {
                Int32 current = testIndex;
                // The count is read again on every pass, so the loop stops once testIndex exceeds
                // whatever value is then stored at 8466.
                UInt32 count = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8466, 4);
                if ((Int32)count >= 0 && current > (Int32)count)
                    break;
                if (IsTestState1(testIndex - 1))
                {
                    if (IsGlobalYes1543(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex) && !(IsTestLowerY8576(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1)))
                    {
                        // Stages the 80-byte name and a 128-byte field in the working block;
                        // _MF_PERFORM_1261562_9 copies them again. The printed name is cut to the
                        // length stored at 8669.
                        System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8589 + CurrentTestOffset(), _MF_WSBLOCK, 127208, 80);
                        System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9694 + CurrentTestOffset(), _MF_WSBLOCK, 127288, 128);
                        QuabeVex.COBOL.Program.ConsoleIO.Write("  New test case : ");
                        Int32 nameLength = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8669 + CurrentTestOffset(), 4);
                        QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_WSBLOCK, 127208, nameLength, this);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                }
                testIndex++;
            }
        }
        
        /// <summary>
        /// Writes one test entry's block of lines: a heading with the name, one line per field or
        /// flag that is set, and a closing blank line. An entry flagged 'y' at 8576 produces
        /// nothing. Each optional line has its own guard (a non-zero length, a non-zero number or a
        /// 'y'/'Y' flag), so an entry with nothing set writes only the heading and the blank line.
        /// </summary>
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (IsTestLowerY8576(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
                return ;
            System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8589 + CurrentTestOffset(), _MF_WSBLOCK, 127208, 80);
            System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9694 + CurrentTestOffset(), _MF_WSBLOCK, 127288, 128);
            Int32 pointer;
            // When the value at 8757 is non-zero, the heading adds a 5-byte literal and wraps the
            // name in the one-byte literals at 28 and 29. Otherwise the name follows the first
            // literal directly and only literal 29 closes it.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8757 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 nameLength = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8669 + CurrentTestOffset(), 4);
                pointer = StringLiteral(0, 22, 1);
                pointer = StringLiteral(pointer, 23, 5);
                if (RecordLength > pointer)
                {
                    pointer = StringLiteral(pointer, 28, 1);
                    // The name is cut to whatever room remains, and the closing literal is added
                    // only if the record still has space.
                    pointer = StringBytes(pointer, _MF_WSBLOCK, 127208, nameLength);
                    if (RecordLength > pointer)
                    {
                        StringLiteral(pointer, 29, 1);
                    }
                }
            }
            else
            {
                Int32 nameLength = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8669 + CurrentTestOffset(), 4);
                pointer = StringLiteral(0, 22, 1);
                pointer = StringBytes(pointer, _MF_WSBLOCK, 127208, nameLength);
                if (RecordLength > pointer)
                {
                    StringLiteral(pointer, 29, 1);
                }
            }
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8753 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 8673 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8753 + CurrentTestOffset(), 4);
                // The value sits at 8673 and its length at 8753; the line is written at all only
                // when that length is non-zero.
                WriteLabelledValue(30, 15, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9822 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9822 + CurrentTestOffset(), 4);
                // The value comes from the 128-byte copy staged at 127288, not from the data area,
                // with its length stored at 9822.
                WriteLabelledValue(45, 12, _MF_WSBLOCK, 127288, length, ref _MF_LCDATA);
            }
            if (!(IsTestLowerY8576(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1)) && IsTestYes12166(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteLiteral(57, 9, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12162 + CurrentTestOffset(), 4) != 0U)
            {
                // Renders the 32-bit value as 10 digits. When it differs from the 64-bit global at
                // 7071, _MF_PERFORM_1261562_15 formats it, reading these same digits back from the
                // number buffer.
                QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12162 + CurrentTestOffset(), 4), _MF_WSBLOCK, NumberBuffer, 10);
                if (QuabeVex.COBOL.Program.Display.Load64bitU(_MF_WSBLOCK, NumberBuffer, 10) != (Int64)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7071, 8))
                {
                    _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                }
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9954 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 9826 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 9954 + CurrentTestOffset(), 4);
                WriteLabelledValue(66, 7, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (IsTestLowerY85206(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteLiteral(73, 18, ref _MF_LCDATA);
            }
            if (IsTestLowerY85207(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteLiteral(91, 19, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 10982 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 9958 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 10982 + CurrentTestOffset(), 4);
                WriteLabelledValue(110, 16, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 10986 + CurrentTestOffset(), 8) != 0UL)
            {
                // The modulo keeps only the low 10 decimal digits, which is all the buffer holds;
                // for example, 12345678901 becomes 2345678901.
                QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)((Int64)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 10986 + CurrentTestOffset(), 8) % 10000000000L), _MF_WSBLOCK, NumberBuffer, 10);
                WriteLabelledNumber(126, 14, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12018 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 10994 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12018 + CurrentTestOffset(), 4);
                WriteLabelledValue(140, 19, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12022 + CurrentTestOffset(), 8) != 0UL)
            {
                QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)((Int64)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12022 + CurrentTestOffset(), 8) % 10000000000L), _MF_WSBLOCK, NumberBuffer, 10);
                WriteLabelledNumber(159, 13, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12158 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 12030 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12158 + CurrentTestOffset(), 4);
                WriteLabelledValue(172, 16, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85210 + CurrentTestOffset(), 4) != 0U)
            {
                // The 32-bit value at 85210 is widened to 64 bits and then printed without its
                // leading zeros.
                QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85210 + CurrentTestOffset(), 4), _MF_WSBLOCK, NumberBuffer, 10);
                WriteLabelledNumber(188, 9, ref _MF_LCDATA);
            }
            // Each flag below writes its own fixed line when it is 'y' or 'Y'. Several can appear
            // for one entry, always in this order.
            if (IsTestYes8578(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(197, 10, ref _MF_LCDATA);
            }
            if (IsTestYes8585(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(207, 13, ref _MF_LCDATA);
            }
            if (IsTestYes8577(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(220, 13, ref _MF_LCDATA);
            }
            if (IsTestYes8580(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(233, 13, ref _MF_LCDATA);
            }
            if (IsTestYes8583(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(246, 16, ref _MF_LCDATA);
            }
            if (IsTestYes8587(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(262, 26, ref _MF_LCDATA);
            }
            if (IsTestYes8579(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(288, 20, ref _MF_LCDATA);
            }
            if (IsTestYes8586(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(308, 23, ref _MF_LCDATA);
            }
            if (IsTestCode8568(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(331, 8, ref _MF_LCDATA);
            }
            if (IsTestYes8588(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(339, 19, ref _MF_LCDATA);
            }
            if (IsTestYes12167(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
            {
                WriteMovedLiteral(358, 18, ref _MF_LCDATA);
            }
            // The 128-byte field at 12168 is written only when it differs from a run of the
            // one-byte literal at 376. It goes at column 12 after a 12-byte label, and
            // _MF_PERFORM_1261562_18 runs once that line is written.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12168 + CurrentTestOffset(), _MF_LITBLOCK, 376, 128, 1) != 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
                Int32 source = _MF_LCDATA.dataIndex + 12168 + CurrentTestOffset();
                System.Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_WSBLOCK, 0, 12);
                System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, source, _MF_WSBLOCK, 12, 128);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                _MF_PERFORM_1261562_18(ref _MF_LCDATA);
            }
            // The single byte at 76076 is shown unless it is ',' (44), placed right after a
            // 17-byte label.
            if (_MF_LCDATA.dataBytes[_MF_LCDATA.dataIndex + 76076 + CurrentTestOffset()] != 44)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
                Int32 source = _MF_LCDATA.dataIndex + 76076 + CurrentTestOffset();
                System.Buffer.BlockCopy(_MF_LITBLOCK, 389, _MF_WSBLOCK, 0, 17);
                _MF_WSBLOCK[17] = _MF_LCDATA.dataBytes[source];
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            // The 128-byte field at 76077 is placed at column 24 after a 24-byte label.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 76077 + CurrentTestOffset(), _MF_LITBLOCK, 376, 128, 1) != 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
                Int32 source = _MF_LCDATA.dataIndex + 76077 + CurrentTestOffset();
                System.Buffer.BlockCopy(_MF_LITBLOCK, 406, _MF_WSBLOCK, 0, 24);
                System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, source, _MF_WSBLOCK, 24, 128);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            // The 255-byte field at 75801 is placed at column 13 after a 13-byte label.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 75801 + CurrentTestOffset(), _MF_LITBLOCK, 376, 255, 1) != 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
                Int32 source = _MF_LCDATA.dataIndex + 75801 + CurrentTestOffset();
                System.Buffer.BlockCopy(_MF_LITBLOCK, 430, _MF_WSBLOCK, 0, 13);
                System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, source, _MF_WSBLOCK, 13, 255);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            // Repeats the 12168 test and picks one of two fixed lines by whether byte 12300 is
            // 'y'. Any other value, including 'Y', takes the second line.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 12168 + CurrentTestOffset(), _MF_LITBLOCK, 376, 128, 1) != 0)
            {
                if (IsTestLowerY12300(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
                {
                    WriteMovedLiteral(443, 12, ref _MF_LCDATA);
                }
                else
                {
                    WriteMovedLiteral(455, 13, ref _MF_LCDATA);
                }
            }
            // When either global field at 7376 (8 bytes) or 7385 (255 bytes) is set, three
            // either/or lines follow, each chosen by a lowercase 'y' at 76073, 76074 or 76075.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7376, _MF_LITBLOCK, 376, 8, 1) != 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7385, _MF_LITBLOCK, 376, 255, 1) != 0)
            {
                if (IsTestLowerY76073(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
                {
                    WriteMovedLiteral(468, 15, ref _MF_LCDATA);
                }
                else
                {
                    WriteMovedLiteral(483, 16, ref _MF_LCDATA);
                }
                if (IsTestLowerY76074(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
                {
                    WriteMovedLiteral(499, 17, ref _MF_LCDATA);
                }
                else
                {
                    WriteMovedLiteral(516, 18, ref _MF_LCDATA);
                }
                if (IsTestLowerY76075(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, testIndex - 1))
                {
                    WriteMovedLiteral(534, 15, ref _MF_LCDATA);
                }
                else
                {
                    WriteMovedLiteral(549, 16, ref _MF_LCDATA);
                }
            }
            // This is the same value at 8757 that chose the heading form, printed here without
            // leading zeros.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8757 + CurrentTestOffset(), 4) != 0U)
            {
                QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8757 + CurrentTestOffset(), 4), _MF_WSBLOCK, NumberBuffer, 10);
                WriteLabelledNumber(565, 12, ref _MF_LCDATA);
            }
            // Writes the 36-byte field at 8761 whole, at column 5 after a 5-byte label.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 8761 + CurrentTestOffset(), _MF_LITBLOCK, 376, 36, 1) != 0)
            {
                Int32 source = _MF_LCDATA.dataIndex + 8761 + CurrentTestOffset();
                System.Buffer.BlockCopy(_MF_LITBLOCK, 577, _MF_WSBLOCK, 0, 5);
                System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, source, _MF_WSBLOCK, 5, 36);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85346 + CurrentTestOffset(), 4) != 0U)
            {
                Int32 source = _MF_LCDATA.dataIndex + 85218 + CurrentTestOffset();
                Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85346 + CurrentTestOffset(), 4);
                WriteLabelledValue(582, 6, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            // Both 0 and 255 are left out; any other value is printed.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 75789 + CurrentTestOffset(), 4) != 0U)
            {
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 75789 + CurrentTestOffset(), 4) != 255U)
                {
                    QuabeVex.COBOL.Program.Display.Store64bitUU((UInt64)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 75789 + CurrentTestOffset(), 4), _MF_WSBLOCK, NumberBuffer, 10);
                    WriteLabelledNumber(588, 14, ref _MF_LCDATA);
                }
            }
            // These three lengths are read as signed values, unlike the unsigned ones above.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85729 + CurrentTestOffset(), 4) != 0)
            {
                Int32 source = _MF_LCDATA.dataIndex + 85649 + CurrentTestOffset();
                Int32 length = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85729 + CurrentTestOffset(), 4);
                WriteLabelledValue(602, 17, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85813 + CurrentTestOffset(), 4) != 0)
            {
                Int32 source = _MF_LCDATA.dataIndex + 85733 + CurrentTestOffset();
                Int32 length = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85813 + CurrentTestOffset(), 4);
                WriteLabelledValue(619, 17, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85897 + CurrentTestOffset(), 4) != 0)
            {
                Int32 source = _MF_LCDATA.dataIndex + 85817 + CurrentTestOffset();
                Int32 length = QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 85897 + CurrentTestOffset(), 4);
                WriteLabelledValue(636, 22, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
            }
            // Writes the record left blank by the previous write, which gives an empty separator
            // line after the entry.
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Copies input lines that start with '#' or ';' straight to the output file, reading until
        /// the input record area matches a run of the literal at 376. It writes through
        /// CallOutputFileHandler, not _MF_PERFORM_1261562_10, so a failed write prints no message
        /// and the output record keeps the copied line instead of being blanked.
        /// </summary>
        private void _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 63496, _MF_LITBLOCK, 376, RecordLength, 1) != 0)
            {
                CallInputFileHandler(245, ref _MF_LCDATA);
                // Statuses above '1' end the loop as '1' does; only status '0' lines are checked
                // for the comment prefix.
                if (49 >= _MF_WSBLOCK[InputFcd])
                {
                    if (49 == _MF_WSBLOCK[InputFcd])
                    {
                        // A status of '1' blanks the input record and sets the end flag at 127072
                        // to 'y', which IsInputAtEnd reports.
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 63496, (Byte)32, RecordLength);
                        _MF_WSBLOCK[127072] = 121;
                    }
                    else if ((_MF_WSBLOCK[63496] == 35) || (_MF_WSBLOCK[63496] == 59))
                    {
                        // The full RecordLength is copied, so the output record becomes an exact
                        // image of the input record, including its trailing bytes.
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 63496, _MF_WSBLOCK, 0, RecordLength);
                        // Sets the same 2-byte field at output block offset 62 to 1, as
                        // _MF_PERFORM_1261562_10 does before each write.
                        QuabeVex.COBOL.Program.CompX.Store32bitU(1U, _MF_WSBLOCK, OutputFcd + 62, 2);
                        CallOutputFileHandler(243, ref _MF_LCDATA);
                    }
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 63496, (Byte)32, RecordLength);
                    _MF_WSBLOCK[127072] = 121;
                }
            }
        }
        
        /// <summary>
        /// Writes one block per group entry when the group count at 79200630 is non-zero. Each
        /// block holds a heading with the group name cut at its first space (at most 80 bytes), the
        /// 1-based group number, two optional values and a blank line. The count is read again on
        /// every pass, as in _MF_PERFORM_1261562_7.
        /// </summary>
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79200630, 4) != 0U)
            {
                testIndex = 1;
                while (true)
                {
                    Int32 current = testIndex;
                    UInt32 count = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79200630, 4);
                    if ((Int32)count >= 0 && current > (Int32)count)
                        break;
                    Int32 nameOffset = _MF_LCDATA.dataIndex + 79200634 + CurrentGroupOffset();
                    Int32 pointer = StringLiteral(0, 22, 1);
                    // The heading is built like the test heading in _MF_PERFORM_1261562_9, but
                    // with the 4-byte literal at 658 in place of the 5-byte one.
                    pointer = StringLiteral(pointer, 658, 4);
                    if (RecordLength > pointer)
                    {
                        pointer = StringLiteral(pointer, 28, 1);
                        Int32 nameLength = CountUntilSpace(_MF_LCDATA.dataBytes, nameOffset, 80);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, pointer, _MF_LCDATA.dataBytes, nameOffset, nameLength);
                        // The pointer is advanced by hand because CopyBlock, unlike StringBytes,
                        // returns no position.
                        pointer += nameLength;
                        if (RecordLength > pointer)
                        {
                            StringLiteral(pointer, 29, 1);
                        }
                    }
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    // Prints the group's ordinal, not a stored value. For the third group the
                    // buffer holds '0000000003' and '3' is written after the 2-byte label.
                    QuabeVex.COBOL.Program.Display.Store64bitU((Int64)testIndex, _MF_WSBLOCK, NumberBuffer, 10);
                    Int32 digitCount;
                    Int32 digits = TrimLeadingZeros(out digitCount);
                    WriteDelimitedValue(662, 2, _MF_WSBLOCK, digits, digitCount, ref _MF_LCDATA);
                    // Each value is written only when its stored length is non-zero; the values
                    // sit at 79201746 and 79201830, with their lengths at 79201826 and 79201910.
                    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79201826 + CurrentGroupOffset(), 4) != 0U)
                    {
                        Int32 source = _MF_LCDATA.dataIndex + 79201746 + CurrentGroupOffset();
                        Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79201826 + CurrentGroupOffset(), 4);
                        WriteDelimitedValue(665, 5, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
                    }
                    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79201910 + CurrentGroupOffset(), 4) != 0U)
                    {
                        Int32 source = _MF_LCDATA.dataIndex + 79201830 + CurrentGroupOffset();
                        Int32 length = (Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 79201910 + CurrentGroupOffset(), 4);
                        WriteDelimitedValue(670, 8, _MF_LCDATA.dataBytes, source, length, ref _MF_LCDATA);
                    }
                    // The blank record left by the last write becomes the group's separator line.
                    _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    testIndex++;
                }
            }
        }
        
        /// <summary>
        /// Writes the global settings section. Each text field that differs from a run of literal
        /// 376 gets a line showing it up to its first space, byte 7756 gets a line only when it is
        /// not a space, and a final line is always written.
        /// </summary>
        private void _MF_PERFORM_1261562_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7376, _MF_LITBLOCK, 376, 8, 1) != 0)
            {
                WriteLabelledText(678, 14, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7376, 8, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7385, _MF_LITBLOCK, 376, 255, 1) != 0)
            {
                WriteLabelledText(692, 10, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7385, 255, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7376, _MF_LITBLOCK, 376, 8, 1) != 0)
            {
                // Byte 7384 equal to 'l' selects the 16-byte line, and any other value selects the
                // 17-byte one. Both are raw copies, which relies on the record being blank after
                // the last write.
                if (IsGlobalL7384(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex))
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 702, _MF_WSBLOCK, 0, 16);
                }
                else
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 718, _MF_WSBLOCK, 0, 17);
                }
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7640, _MF_LITBLOCK, 376, 8, 1) != 0)
            {
                WriteLabelledText(735, 9, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7640, 8, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7656, _MF_LITBLOCK, 376, 100, 1) != 0)
            {
                WriteLabelledText(744, 11, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7656, 100, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7648, _MF_LITBLOCK, 376, 8, 1) != 0)
            {
                WriteLabelledText(755, 13, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7648, 8, ref _MF_LCDATA);
            }
            // A single byte is tested against a space directly, instead of through the literal at
            // 376.
            if (_MF_LCDATA.dataBytes[_MF_LCDATA.dataIndex + 7756] != 32)
            {
                WriteLabelledText(768, 12, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7756, 1, ref _MF_LCDATA);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7757, _MF_LITBLOCK, 376, 255, 1) != 0)
            {
                WriteLabelledText(780, 9, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 7757, 255, ref _MF_LCDATA);
            }
            // The final line is an 18-byte label, the 5 bytes at 3176, a ':' at column 23 and the
            // 5 bytes at 3171 at column 24, so the field stored later in memory prints first.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 789, _MF_WSBLOCK, 0, 18);
            System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 3176, _MF_WSBLOCK, 18, 5);
            _MF_WSBLOCK[23] = 58;
            System.Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 3171, _MF_WSBLOCK, 24, 5);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Writes a 16-byte line when global byte 1541 is 'y' or 'Y', followed by optional lines
        /// for bytes 1536 and 1537. Otherwise it writes a single 14-byte line.
        /// </summary>
        private void _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (IsGlobalYes1541(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex))
            {
                WriteLiteral(807, 16, ref _MF_LCDATA);
                if (IsGlobalYes1536(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex))
                {
                    WriteLiteral(823, 9, ref _MF_LCDATA);
                }
                if (IsGlobalYes1537(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex))
                {
                    WriteLiteral(832, 8, ref _MF_LCDATA);
                }
            }
            else
            {
                WriteLiteral(840, 14, ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Formats the number buffer after an 8-byte label. When the number ends in three or more
        /// zeros, those three are dropped and the literal at 862 follows; otherwise all significant
        /// digits are written, followed by the 2-byte literal at 863. For example, '0000012000' has
        /// 5 leading and 3 trailing zeros, so 7 - 5 = 2 digits, '12', are written, while
        /// '0000001500' has only 2 trailing zeros and writes '1500'.
        /// </summary>
        private void _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            leadingZeros = 0;
            trailingZeros = 0;
            leadingZeros += CountLeadingZeros();
            Int32 zeros = 0;
            Int32 position = 10;
            // Scans back from the last digit (index 9) while it is '0'. For '0000012000' the scan
            // stops at index 6, giving 3.
            while (--position >= 0 && _MF_WSBLOCK[NumberBuffer + position] == 48)
            {
                zeros++;
            }
            trailingZeros += zeros;
            Int32 pointer;
            if (trailingZeros >= 3)
            {
                // 7 - leadingZeros keeps every significant digit except the last three, which is
                // why at least three trailing zeros are required on this path.
                trailingZeros = 7 - leadingZeros;
                pointer = StringLiteral(0, 854, 8);
                pointer = StringBytes(pointer, _MF_WSBLOCK, NumberBuffer + leadingZeros, trailingZeros);
                if (RecordLength > pointer)
                {
                    StringLiteral(pointer, 862, 1);
                }
            }
            else
            {
                Int32 length = 10 - leadingZeros;
                if (length < 0)
                {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                pointer = StringLiteral(0, 854, 8);
                pointer = StringBytes(pointer, _MF_WSBLOCK, NumberBuffer + leadingZeros, length);
                StringLiteral(pointer, 863, 2);
            }
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Same reading loop as _MF_PERFORM_1261562_13, but it copies '#' and ';' lines through
        /// _MF_PERFORM_1261562_10. Each write is therefore status-checked and the record is blanked
        /// afterwards.
        /// </summary>
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 63496, _MF_LITBLOCK, 376, RecordLength, 1) != 0)
            {
                CallInputFileHandler(245, ref _MF_LCDATA);
                if (49 >= _MF_WSBLOCK[InputFcd])
                {
                    if (49 == _MF_WSBLOCK[InputFcd])
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 63496, (Byte)32, RecordLength);
                        _MF_WSBLOCK[127072] = 121;
                    }
                    else if ((_MF_WSBLOCK[63496] == 35) || (_MF_WSBLOCK[63496] == 59))
                    {
                        // The input line overwrites the whole output record, so no earlier content
                        // can remain before the write.
                        System.Buffer.BlockCopy(_MF_WSBLOCK, 63496, _MF_WSBLOCK, 0, RecordLength);
                        _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                    }
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 63496, (Byte)32, RecordLength);
                    _MF_WSBLOCK[127072] = 121;
                }
            }
        }
        
        /// <summary>
        /// Writes the output record and then always blanks it, which every other writer relies on,
        /// since labels copied at column 0 need the rest of the record to be spaces. A failed write
        /// only prints the 2-byte status to the console, and processing carries on.
        /// </summary>
        private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Sets the 2-byte field at offset 62 of the output control block to 1 before each
            // write.
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, _MF_WSBLOCK, OutputFcd + 62, 2);
            CallOutputFileHandler(243, ref _MF_LCDATA);
            if (!(IsOutputStatusOk()))
            {
                QuabeVex.COBOL.Program.ConsoleIO.Write("INFO: write-record failed [");
                QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_WSBLOCK, 126984, 2, this);
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine("]");
            }
            // Blanking happens whether or not the write succeeded, so a failed line is dropped
            // rather than merged into the next one.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, RecordLength);
        }
        
        private Boolean IsOutputStatusOk()
        {
            // True when the 2-byte output status equals the literal at 1744.
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 126984, _MF_LITBLOCK, 1744, 2) == 0;
        }
        
        private Boolean IsInputStatusOk()
        {
            // Same test on the input status at 126992.
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 126992, _MF_LITBLOCK, 1744, 2) == 0;
        }
        
        /// <summary>
        /// True when the end flag set by the input loops is 'y' or 'Y'.
        /// </summary>
        private Boolean IsInputAtEnd()
        {
            return _MF_WSBLOCK[127072] == 121 || _MF_WSBLOCK[127072] == 89;
        }
        
        /// <summary>
        /// Reads the per-test state array with a 0-based subscript. Unlike TestEntryOffset, an
        /// index past 1023 raises IndexOutOfRangeException, and the array exists only after the
        /// first init.
        /// </summary>
        private Boolean IsTestState1(Int32 _MF_SUB_1)
        {
            return 1 == _MF_FILLER_00140EC0[_MF_SUB_1];
        }
        
        private Boolean IsTestState2(Int32 _MF_SUB_1)
        {
            return 2 == _MF_FILLER_00140EC0[_MF_SUB_1];
        }
        
        /// <summary>
        /// True only for a lowercase 'y' at 127416.
        /// </summary>
        private Boolean IsFlag127416Set()
        {
            return _MF_WSBLOCK[127416] == 121;
        }
        
        /// <summary>
        /// Each global predicate reads one byte at the given area plus a fixed offset. 'Yes'
        /// accepts 'y' or 'Y', 'LowerY' accepts only 'y', 'UpperY' accepts only 'Y', and N, O,
        /// Eight and L test for 'n', 'o', '8' and 'l'.
        /// </summary>
        private Boolean IsGlobalYes1535(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1535] == 121 || _MF_ADDR[_MF_ADDO + 1535] == 89;
        }
        
        private Boolean IsGlobalYes1536(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1536] == 121 || _MF_ADDR[_MF_ADDO + 1536] == 89;
        }
        
        private Boolean IsGlobalYes1537(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1537] == 121 || _MF_ADDR[_MF_ADDO + 1537] == 89;
        }
        
        private Boolean IsGlobalYes1541(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1541] == 121 || _MF_ADDR[_MF_ADDO + 1541] == 89;
        }
        
        private Boolean IsGlobalYes1543(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1543] == 121 || _MF_ADDR[_MF_ADDO + 1543] == 89;
        }
        
        private Boolean IsGlobalYes1547(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1547] == 121 || _MF_ADDR[_MF_ADDO + 1547] == 89;
        }
        
        private Boolean IsGlobalYes1551(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1551] == 121 || _MF_ADDR[_MF_ADDO + 1551] == 89;
        }
        
        private Boolean IsGlobalYes1552(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1552] == 121 || _MF_ADDR[_MF_ADDO + 1552] == 89;
        }
        
        private Boolean IsGlobalYes1553(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1553] == 121 || _MF_ADDR[_MF_ADDO + 1553] == 89;
        }
        
        private Boolean IsGlobalYes1554(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1554] == 121 || _MF_ADDR[_MF_ADDO + 1554] == 89;
        }
        
        private Boolean IsGlobalYes1557(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1557] == 121 || _MF_ADDR[_MF_ADDO + 1557] == 89;
        }
        
        /// <summary>
        /// Lowercase only, so a 'Y' here reads as false.
        /// </summary>
        private Boolean IsGlobalLowerY1566(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1566] == 121;
        }
        
        /// <summary>
        /// Byte 1567 has three separate tests, for 'Y', 'y' and 'n'; any other value makes all
        /// three false.
        /// </summary>
        private Boolean IsGlobalUpperY1567(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1567] == 89;
        }
        
        private Boolean IsGlobalLowerY1567(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1567] == 121;
        }
        
        private Boolean IsGlobalN1567(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1567] == 110;
        }
        
        private Boolean IsGlobalLowerY1578(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1578] == 121;
        }
        
        private Boolean IsGlobalYes1580(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1580] == 121 || _MF_ADDR[_MF_ADDO + 1580] == 89;
        }
        
        private Boolean IsGlobalEight2898(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 2898] == 56;
        }
        
        private Boolean IsGlobalYes3154(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3154] == 121 || _MF_ADDR[_MF_ADDO + 3154] == 89;
        }
        
        private Boolean IsGlobalYes3155(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3155] == 121 || _MF_ADDR[_MF_ADDO + 3155] == 89;
        }
        
        private Boolean IsGlobalLowerY3161(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3161] == 121;
        }
        
        private Boolean IsGlobalLowerY3162(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3162] == 121;
        }
        
        private Boolean IsGlobalYes3164(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3164] == 121 || _MF_ADDR[_MF_ADDO + 3164] == 89;
        }
        
        private Boolean IsGlobalUpperY3170(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3170] == 89;
        }
        
        private Boolean IsGlobalLowerY6131(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 6131] == 121;
        }
        
        private Boolean IsGlobalL7384(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 7384] == 108;
        }
        
        private Boolean IsGlobalYes8015(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8015] == 121 || _MF_ADDR[_MF_ADDO + 8015] == 89;
        }
        
        private Boolean IsGlobalYes8180(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8180] == 121 || _MF_ADDR[_MF_ADDO + 8180] == 89;
        }
        
        /// <summary>
        /// Byte 8462 likewise has separate tests for 'n', 'o' and '8'.
        /// </summary>
        private Boolean IsGlobalN8462(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8462] == 110;
        }
        
        private Boolean IsGlobalO8462(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8462] == 111;
        }
        
        private Boolean IsGlobalEight8462(Byte[] _MF_ADDR, Int32 _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8462] == 56;
        }
        
        /// <summary>
        /// Per-test predicates take a 0-based subscript and go through TestEntryOffset, so a
        /// subscript outside 0 to 1023 throws before any byte is read. This one compares the 3
        /// bytes at 8568 with the literal at 1746.
        /// </summary>
        private Boolean IsTestCode8568(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8568 + TestEntryOffset(_MF_SUB_1);
            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, offset, _MF_LITBLOCK, 1746, 3, 1) == 0;
        }
        
        /// <summary>
        /// Only a lowercase 'y' counts. Both _MF_PERFORM_1261562_9 and _MF_PERFORM_1261562_7 use it
        /// to suppress an entry's output.
        /// </summary>
        private Boolean IsTestLowerY8576(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8576 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        /// <summary>
        /// Accepts 'y' or 'Y', as do the other 'Yes' tests on per-test bytes.
        /// </summary>
        private Boolean IsTestYes8577(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8577 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8578(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8578 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8579(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8579 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8580(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8580 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8583(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8583 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8585(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8585 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8586(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8586 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8587(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8587 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes8588(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 8588 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes12166(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 12166 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        private Boolean IsTestYes12167(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 12167 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121 || _MF_ADDR[offset] == 89;
        }
        
        /// <summary>
        /// Accepts only a lowercase 'y', as do the tests at 76073 to 76075 and at 85206 and 85207
        /// below.
        /// </summary>
        private Boolean IsTestLowerY12300(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 12300 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        private Boolean IsTestLowerY76073(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 76073 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        private Boolean IsTestLowerY76074(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 76074 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        private Boolean IsTestLowerY76075(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 76075 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        private Boolean IsTestLowerY85206(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 85206 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        private Boolean IsTestLowerY85207(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
        {
            Int32 offset = _MF_ADDO + 85207 + TestEntryOffset(_MF_SUB_1);
            return _MF_ADDR[offset] == 121;
        }
        
        /// <summary>
        /// Prepares the instance for a call. On the first call, or the first after _MF_CANCEL, it
        /// blanks the whole block and copies one 216-byte template from literal 1747 into both
        /// control blocks. It then points the output block at 193248 and record 0, points the input
        /// block at 193520 and record 63496, sets the number buffer and the 38 bytes at 127032 to
        /// '0', and resets the counters. The external areas are bound on every call, not just the
        /// first.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this._MF_FIRST_TIME_1 == 0)
            {
                this._MF_FIRST_TIME_1 = 1;
                // Every area not set below starts as spaces, including both records.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, 194224);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, OutputFcd, _MF_LITBLOCK, 1747, 216);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 193248, 0, this), _MF_WSBLOCK, OutputFcd + 168);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, OutputFcd + 160);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, InputFcd, _MF_LITBLOCK, 1747, 216);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 193520, 0, this), _MF_WSBLOCK, InputFcd + 168);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 63496, 0, this), _MF_WSBLOCK, InputFcd + 160);
                // The number buffer starts as ten '0' digits, so TrimLeadingZeros on an unused
                // buffer yields an empty value.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, NumberBuffer, (Byte)48, 10);
                this.leadingZeros = 0;
                this.trailingZeros = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 127032, (Byte)48, 38);
                this.workCount = 0;
                // One state byte for each possible test entry. All start at 0, which neither
                // IsTestState1 nor IsTestState2 matches.
                this._MF_FILLER_00140EC0 = new Byte[1024];
                this.testIndex = 0;
                this.workFlag1 = 0;
                this.workFlag2 = 0;
                this.workValue1 = 0;
                this.workValue2 = 0;
                this.workTotal = 0L;
            }
            // Binds 6400 bytes of the shared area named MFU-NLS; GetExternalData supplies the byte
            // array and the start index within it.
            QuabeVex.COBOL.Program.Reference externalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = externalData.Bytes;
            _MF_LCDATA.nlsIndex = externalData.Index;
            externalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globalsBytes = externalData.Bytes;
            _MF_LCDATA.globalsIndex = externalData.Index;
        }
        
        /// <summary>
        /// Does nothing unless the instance has been initialized. For each control block whose byte
        /// 7 is below 128, it issues handler call 128 through its own cached handler; it then
        /// clears _MF_FIRST_TIME_1 so the next init rebuilds everything. No status is copied back
        /// and nothing is printed.
        /// </summary>
        public void _MF_CANCEL()
        {
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this._MF_FIRST_TIME_1 != 0)
            {
                // A byte 7 value of 128 or above skips the call for that file.
                if (128 > _MF_WSBLOCK[OutputFcd + 7])
                {
                    IObjectControl outputControl = _MF_CIPTR_17;
                    if (outputControl is null)
                    {
                        _MF_CIPTR_17 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                        outputControl = _MF_CIPTR_17;
                    }
                    QuabeVex.COBOL.FileHandler.GARDELIO outputHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(outputControl);
                    _MF_WSBLOCK[OutputFcd + 68] = 250;
                    _MF_WSBLOCK[OutputFcd + 69] = 128;
                    outputHandler.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, OutputFcd + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, OutputFcd, 216));
                }
                if (128 > _MF_WSBLOCK[InputFcd + 7])
                {
                    IObjectControl inputControl = _MF_CIPTR_18;
                    if (inputControl is null)
                    {
                        _MF_CIPTR_18 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                        inputControl = _MF_CIPTR_18;
                    }
                    QuabeVex.COBOL.FileHandler.GARDELIO inputHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(inputControl);
                    _MF_WSBLOCK[InputFcd + 68] = 250;
                    _MF_WSBLOCK[InputFcd + 69] = 128;
                    inputHandler.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, InputFcd + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, InputFcd, 216));
                }
                // Clearing the flag also makes the next _MF_INITDAT_00133FFA reallocate the state
                // array and reset every counter.
                this._MF_FIRST_TIME_1 = 0;
            }
        }
    }
}
