/*
 * Implements the callable entry adq, which binds two named external areas, stores the four caller
 * arguments in per-call state and hands control to a chain of _MF_PERFORM_1261562_ routines. The
 * instance keeps a 3552-byte working block that lasts across calls. It holds a 255-byte record
 * area at 0, a two-byte status at 256, one 'y'/'n' mark per test from 264, an end-of-file flag at
 * 1288, a table of up to 255 eight-byte pointers at 1296, and a 216-byte block at 3336 that every
 * file-handler call passes to EXTFH. The routines split a comma-separated argument into parts,
 * read through the file handler until end of file, walk up to 1024 test records of 77336 bytes in
 * MFU-TEST-RESULTS, build texts for pointer entries with nonzero counts and free those pointers.
 * Setup happens once per instance until _MF_CANCEL resets it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.Callable]
    public partial class quadaro_preptests: QuabeVex.COBOL.Program.IObjectControl
    {
        private int reservedCount;
        /// <summary>
        /// Number of live slots in the pointer table at 1296 of _MF_WSBLOCK; loops treat slots 0 to
        /// allocatedCount-1 as valid, and subscript checks cap it at 255.
        /// </summary>
        private int allocatedCount;
        /// <summary>
        /// allocatedLengths and entryCounts run parallel to the pointer table, indexed by entry
        /// index minus one; the length bounds how many bytes of an entry are copied into a message,
        /// and a nonzero count selects the entry for reporting.
        /// </summary>
        private int[] allocatedLengths;
        private int[] entryCounts;
        /// <summary>
        /// Each CBL_FREE_MEM call overwrites this, so after a freeing loop only the status of the
        /// last pointer remains.
        /// </summary>
        internal long freeMemStatus;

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
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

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

        public quadaro_preptests()
        {
            _MF_FIRST_TIME_1 = 0;
            // Sized to end exactly at the handler block: 3336 + 216 = 3552.
            _MF_WSBLOCK = new byte[3552];
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] nlsBytes;
            public int nlsOffset;
            public byte[] resultsBytes;
            public int resultsOffset;
            public byte[] argument1Bytes;
            public int argument1Offset;
            public uint argument1Length;
            public byte[] argument2Bytes;
            public int argument2Offset;
            public uint argument2Length;
            public byte[] argument3Bytes;
            public int argument3Offset;
            public uint argument3Length;
            public byte[] entryBytes;
            public int entryOffset;
            public byte[] argument4Bytes;
            public int argument4Offset;
            public uint argument4Length;
            /// <summary>
            /// 1-based test number; results-area subscripts use testIndex - 1.
            /// </summary>
            public ulong testIndex;
            public int commaCount;
            public int partsRemaining;
            public int partLength;
            public int delimiterLength;
            public int firstPartFlag;
            public ushort delimiterPosition;
            /// <summary>
            /// 1-based index into the pointer table and both count arrays.
            /// </summary>
            public int entryIndex;
            public int spareIndex;
            /// <summary>
            /// 1-based position of the first nonzero digit in the 18-digit field at local offset
            /// 9344.
            /// </summary>
            public int firstDigit;
            public uint spareLength;
            public uint argumentLength;
            /// <summary>
            /// Local block layout: 0 working list, 256 current part, 512 following field, 5121 the
            /// 127 bytes that seed the record area, 5248 the 4096-byte message buffer, 9344 the
            /// 18-digit count, 9368 the argument text.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            public System.Int64 _MF_RETTEMP;
        }

        [QuabeVex.COBOL.Info.Callable]
        public System.Int64 adq (Reference argument1, System.UInt32 argument1Length, Reference argument2, System.UInt32 argument2Length, Reference argument3, System.UInt32 argument3Length, Reference argument4, System.UInt32 argument4Length)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                // 9624 bytes per call, enough for the layout listed at _MF_LCBLOCK (9368 + 256).
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 9624);
                // Must run after the local block exists: it does first-time setup and binds
                // nlsBytes and resultsBytes, which the routines read.
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference reftemp;

                reftemp = argument1;
                _MF_LCDATA.argument1Bytes = reftemp.Bytes; 
                _MF_LCDATA.argument1Offset = reftemp.Index; 
                _MF_LCDATA.argument1Length = argument1Length;

                reftemp = argument2;
                _MF_LCDATA.argument2Bytes = reftemp.Bytes; 
                _MF_LCDATA.argument2Offset = reftemp.Index; 
                _MF_LCDATA.argument2Length = argument2Length;

                reftemp = argument3;
                _MF_LCDATA.argument3Bytes = reftemp.Bytes; 
                _MF_LCDATA.argument3Offset = reftemp.Index; 
                _MF_LCDATA.argument3Length = argument3Length;
            
                _MF_LCDATA.entryBytes = null; 
                _MF_LCDATA.entryOffset = 0;

                reftemp = argument4;
                _MF_LCDATA.argument4Bytes = reftemp.Bytes; 
                _MF_LCDATA.argument4Offset = reftemp.Index; 
                _MF_LCDATA.argument4Length = argument4Length;
            
                // Processing continues in _MF_PERFORM_1261562_16.
                _MF_PERFORM_1261562_16(ref _MF_LCDATA);
            }
            finally
            {
                // In finally, so it runs even when a subscript or ref-mod exception leaves the
                // routines.
                Control.ProgramExit(_MF_THREAD);
            }
            // adq itself never assigns _MF_RETTEMP, so the caller gets the struct default 0 unless
            // the routine chain stores a value.
            return _MF_LCDATA._MF_RETTEMP;
        }

        [SpecialName]
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (allocatedCount == 0)
            {
                return;
            }  
            _MF_LCDATA.entryIndex = 1;
            for (; _MF_LCDATA.entryIndex <= allocatedCount;) {
                int subscript = _MF_LCDATA.entryIndex - 1;
                // With a count above 255, entry 256 throws after the first 255 pointers were freed
                // and before allocatedCount is reset.
                if (subscript >= 255 || subscript < 0)
                {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                this.freeMemStatus = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((System.IntPtr)(QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 1296 + (subscript * 8), 8)));
                _MF_LCDATA.entryIndex = _MF_LCDATA.entryIndex + 1;
                }  
            allocatedCount = 0;
        }
        
        [SpecialName]
        private bool _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // 'n' clears the end-of-file flag read by IsEndOfFile.
            _MF_WSBLOCK[1288] = 110;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 255);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, (5120) + 1, _MF_WSBLOCK, 0, 127, 255);
            // Offset 28 of the block handed to EXTFH.
            _MF_WSBLOCK[3364] = 0;
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 3504);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 3496);
            CallFileHandler(0, ref _MF_LCDATA);
            // Tests the status that CallFileHandler copied to offset 256 after code 0.
            if (IsFileStatusOk())
            {
                for (;;) {
                    if (IsEndOfFile())
                    {
                        break;
                    }  
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 255);
                    CallFileHandler(245, ref _MF_LCDATA);
                    // A first status byte below '1' is treated as a successful read and the record
                    // is processed; '1' or anything higher sets end of file, so the loop
                    // stops reading.
                    if (49 >= _MF_WSBLOCK[3336])
                    {
                        if (49 == _MF_WSBLOCK[3336])
                        {
                            _MF_WSBLOCK[1288] = 121;
                        }
                        else if (_MF_PERFORM_1261562_14(ref _MF_LCDATA)) 
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _MF_WSBLOCK[1288] = 121;
                    }
                }  
                CallFileHandler(128, ref _MF_LCDATA);
            }
            return false;
        }
        
        [SpecialName]
        private bool _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.commaCount = 0;
            byte[] argumentBlock = _MF_LCDATA._MF_LCBLOCK;
            int argumentStart = 9368;
            int argumentLength = (int)_MF_LCDATA.argumentLength;
            int commas = 0;
            for (int i = 0; i < argumentLength; i++)
            {
                if (44 == argumentBlock[argumentStart + i])
                {
                    commas = commas + 1;
                }
            }
            _MF_LCDATA.commaCount = _MF_LCDATA.commaCount + commas;
            if (_MF_LCDATA.commaCount != 0)
            {
                // The working list at local offset 0 takes the argument text; offset 512 is
                // cleared once here, not on each pass.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 9368, _MF_LCDATA._MF_LCBLOCK, 0, (int)_MF_LCDATA.argumentLength, 255);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, (256) + 256, (byte)32, 255);
                // N commas give N+1 parts, so the loop below runs once per part.
                _MF_LCDATA.commaCount = _MF_LCDATA.commaCount + 1;
                // Example: "A,BC,D" has 2 commas, so 3 passes. Pass 1 takes "A" (partLength 1) and
                // shifts from offset 2, leaving "BC,D". Pass 2 takes "BC" and leaves "D". Pass 3
                // meets no comma, so its field runs to byte 255 and no shift follows.
                for (int remaining = _MF_LCDATA.commaCount; remaining > 0; remaining--)
                {
                    byte[] listBlock = _MF_LCDATA._MF_LCBLOCK;
                    int position = 0;
                    int fieldCount = 0;
                    // Reads at most two fields: the first goes to local 256 and sets partLength,
                    // the second to local 512, and then the loop stops. A field ends at a comma,
                    // which is skipped, or at byte 255.
                    while (position < 255)
                    {
                        int fieldStart = position;
                        int fieldLength = 0;
                        while (position < 255)
                        {
                            if (44 == listBlock[position])
                            {
                                position = position + 1;
                                break;
                            }
                            position = position + 1;
                            fieldLength = fieldLength + 1;
                        }
                        fieldCount = fieldCount + 1;
                        if (fieldCount == 1)
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(listBlock, fieldStart, _MF_LCDATA._MF_LCBLOCK, 256, fieldLength, 255);
                            _MF_LCDATA.partLength = fieldLength;
                        }
                        else
                        {
                            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(listBlock, fieldStart, _MF_LCDATA._MF_LCBLOCK, 512, fieldLength, 255);
                            break;
                        }
                    }
                    // The whole 255-byte part area, trailing spaces included, becomes the record
                    // area for _MF_PERFORM_1261562_10.
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, (256), _MF_WSBLOCK, (0), (255));
                    if (_MF_PERFORM_1261562_10(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // Cleared so a shorter next part leaves none of this part's bytes.
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, (256), (byte)32, 255);
                    // partLength is 255 only when the scan met no comma, which is the final part,
                    // so nothing is left to shift. Otherwise the text after the part and its comma
                    // moves to offset 0 for the next pass.
                    if (_MF_LCDATA.partLength != 255)
                    {
                        int restStart = _MF_LCDATA.partLength + 1;
                        int restLength = 255 - restStart;
                        if (restLength < 0)
                        {
                            throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                        }
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, restStart, _MF_LCDATA._MF_LCBLOCK, 0, restLength, 255);
                    }
                } 
            } 
            else if (_MF_LCDATA._MF_LCBLOCK[9368]==64)
            {
                if (_MF_PERFORM_1261562_11(ref _MF_LCDATA))
                {
                    return true;
                }
            } 
            else 
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, (0), (byte)32, 255);
                // Copies a full 255 bytes from 9368 whatever argumentLength is.
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, (9368), _MF_WSBLOCK, (0), (255));
                if (_MF_PERFORM_1261562_10(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            return false;
        }
        
        [SpecialName]
        private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (!IsResultsFlag1Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                if (!IsResultsFlag2Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
                {
                    return;
                }
            }  
            _MF_LCDATA.entryIndex = 1;
            for (; _MF_LCDATA.entryIndex <= allocatedCount;) {
                if (entryCounts[_MF_LCDATA.entryIndex - 1] != 0) 
                {
                    int subscript = _MF_LCDATA.entryIndex - 1;
                    if (subscript >= 255 || subscript < 0) 
                    {
                        throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }      
                    // The 8-byte pointer in slot 1296 + i*8 is turned back into a byte array and
                    // index that give the entry's bytes.
                    QuabeVex.COBOL.Program.Reference reftemp = QuabeVex.COBOL.Program.Reference.GetReference((System.Int64)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 1296 + subscript * 8, 8), 0, this);
                    _MF_LCDATA.entryBytes = reftemp.Bytes;
                    _MF_LCDATA.entryOffset = reftemp.Index;
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, (5248), (byte)32, 4096);
                    _MF_LCDATA.firstDigit = 1;
                    // The count is written as 18 unsigned display digits: 42 becomes sixteen '0'
                    // then "42", so the loop finds 16 zeros, firstDigit is 17, digitsStart 16 and
                    // digitsLength 2. A zero count is skipped above, so at least one digit
                    // remains.
                    QuabeVex.COBOL.Program.Display.Store64bitU((System.Int64)entryCounts[_MF_LCDATA.entryIndex - 1], _MF_LCDATA._MF_LCBLOCK, 9344, 18);
                    int leadingZeros = 0;
                    while (leadingZeros < 18 && _MF_LCDATA._MF_LCBLOCK[9344 + leadingZeros] == 48)
                    {
                        leadingZeros = leadingZeros + 1;
                    }
                    _MF_LCDATA.firstDigit = _MF_LCDATA.firstDigit + leadingZeros;

                    int digitsStart = _MF_LCDATA.firstDigit - 1;
                    int digitsLength = 18 - digitsStart;
                    if (digitsLength < 0)
                    {
                        throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                    }
                    int entryLength = allocatedLengths[_MF_LCDATA.entryIndex - 1];
                    int target = 5248;
                    int written = 0;
                    int count = 9;
                    // written tracks the next free position in the 4096-byte buffer as each piece
                    // is appended.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + written, _MF_LITBLOCK, 90, count);
                    written = written + count;
                    count = 4096 - written;
                    // Entry bytes are capped to the space left after the 9-byte prefix, so a
                    // length of 5000 copies 4087 bytes.
                    if (entryLength < count)
                    {
                        count = entryLength;
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + written, _MF_LCDATA.entryBytes, _MF_LCDATA.entryOffset, count);
                    written = written + count;
                    count = 3;
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + written, _MF_LITBLOCK, 99, count);
                    written = written + count;
                    count = 4096 - written;
                    // The digits are capped the same way by the space still free.
                    if (digitsLength < count)
                    {
                        count = digitsLength;
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + written, _MF_LCDATA._MF_LCBLOCK, 9344 + digitsStart, count);
                    // Called once per reported entry, after the text is complete.
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                }  
                _MF_LCDATA.entryIndex = _MF_LCDATA.entryIndex + 1;
                }  
        }
        
        [SpecialName]
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.testIndex = 1u;
            // The iteration count is the 4-byte unsigned value at 8466 of the results area;
            // testIndex runs 1, 2, and so on alongside it, and testIndex 1025 or above throws
            // before any read.
            for(System.UInt32 loopCtrl5 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4);loopCtrl5 > 0;loopCtrl5 = loopCtrl5 - 1) {
                int testSubscript = (int)_MF_LCDATA.testIndex - 1;
                if (testSubscript >= 1024 || testSubscript < 0)
                {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // Each test takes 77336 bytes, so the field for test 3 is at 9954 + 2*77336 =
                // 164626.
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 9954 + (testSubscript * 77336), 4) != 0) 
                {
                    _MF_PERFORM_1261562_7(ref _MF_LCDATA);
                }  
                _MF_LCDATA.testIndex = _MF_LCDATA.testIndex + 1u;
                }  
            // Runs after the loop even when the test count is zero.
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }
        
        [SpecialName]
        private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
        }
        
        [SpecialName]
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.testIndex = 1u;
            for(System.UInt32 loopCtrl4 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4);loopCtrl4 > 0;loopCtrl4 = loopCtrl4 - 1) {
                if (IsTestProcessed(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, (int)_MF_LCDATA.testIndex - 1)) 
                {
                    _MF_WSBLOCK[264 + ((int)_MF_LCDATA.testIndex - 1)] = 121;
                } 
                else 
                {
                    _MF_WSBLOCK[264 + ((int)_MF_LCDATA.testIndex - 1)] = 110;
                }
                // The bound for this write was already checked in IsTestProcessed, which throws
                // for a subscript of 1024 or more.
                _MF_LCDATA.resultsBytes[_MF_LCDATA.resultsOffset + 12166 + ((int)_MF_LCDATA.testIndex - 1 - (0)) * 77336] = 121;
                _MF_LCDATA.testIndex = _MF_LCDATA.testIndex + 1u;
                }  
        }
        
        [SpecialName]
        private bool IsResultsFlag1Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_RETVAL;
            _MF_RETVAL = _MF_ADDR[_MF_ADDO + 1543] == 121;
            if (!_MF_RETVAL)
            {
                _MF_RETVAL = _MF_ADDR[_MF_ADDO + 1543] == 89;
            }
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private bool IsResultsFlag2Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_RETVAL;
            _MF_RETVAL = _MF_ADDR[_MF_ADDO + 1547] == 121;
            if (!_MF_RETVAL)
            {
                _MF_RETVAL = _MF_ADDR[_MF_ADDO + 1547] == 89;
            }
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private bool IsResultsFlag3Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3167] == 89;
        }
        
        [SpecialName]
        private bool IsTestProcessed(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            bool _MF_RETVAL;
            _MF_RETVAL = _MF_ADDR[_MF_ADDO + 12166 + (_MF_SUB_1 - 0) * 77336] == 121;
            if (!_MF_RETVAL)
            {
                _MF_RETVAL = _MF_ADDR[_MF_ADDO + 12166 + (_MF_SUB_1 - 0) * 77336] == 89;
            }
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private bool IsFileStatusOk()
        {
            bool _MF_RETVAL;
            _MF_RETVAL = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 0+256, _MF_LITBLOCK, 0+160, 2) == 0;
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private bool IsTestMarked(int _MF_SUB_1)
        {
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            bool _MF_RETVAL;
            _MF_RETVAL = _MF_WSBLOCK[264 + (_MF_SUB_1 - 0)] == 121;
            if (!_MF_RETVAL)
            {
                _MF_RETVAL = _MF_WSBLOCK[264 + (_MF_SUB_1 - 0)] == 89;
            }
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private bool IsEndOfFile()
        {
            bool _MF_RETVAL;
            _MF_RETVAL = _MF_WSBLOCK[1288] == 121;
            if (!_MF_RETVAL)
            {
                _MF_RETVAL = _MF_WSBLOCK[1288] == 89;
            }
            return _MF_RETVAL;
        }
        
        [SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) 
            {
                _MF_FIRST_TIME_1 = 1;
                // Spaces over the whole block, including the pointer table and the record area.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 3552);
                // 3120 + 216 is 3336, so the 216 constant bytes from offset 162 seed the block
                // passed to EXTFH.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 3120 + 216, _MF_LITBLOCK, 0+162, 216);
                // Both 3504 and 3496 get a pointer to offset 0, the record area;
                // _MF_PERFORM_1261562_12 stores the same pointers again before its code 0 call.
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 3504);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 3496);
                reservedCount = 0;
                allocatedCount = 0;
                // New arrays replace any earlier ones, so after _MF_CANCEL all lengths and counts
                // start at zero.
                allocatedLengths = new int[255];
                entryCounts = new int[255];
                freeMemStatus = 0;
            }
            // Outside the guard, so both named areas are looked up on every call: 6400 bytes for
            // MFU-NLS and 79365058 for MFU-TEST-RESULTS, enough for 1024 test records of 77336
            // bytes past their base offsets.
            QuabeVex.COBOL.Program.Reference external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = external.Bytes;
            _MF_LCDATA.nlsOffset = external.Index;
            external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.resultsBytes = external.Bytes;
            _MF_LCDATA.resultsOffset = external.Index;
            }
        
        public void _MF_CANCEL()
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 != 0)
            {
                if (128 > _MF_WSBLOCK[3336 + 7])
                {
                    QuabeVex.COBOL.Program.IObjectControl cpa;
                    cpa = _MF_CIPTR_19;
                    if (cpa == null)
                    {
                        _MF_CIPTR_19 = cpa = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    }
                    
                    QuabeVex.COBOL.FileHandler.GARDELIO cpb;
                    cpb = ((QuabeVex.COBOL.FileHandler.GARDELIO) cpa);
                    _MF_WSBLOCK[3336 + 68] = 250;
                    _MF_WSBLOCK[3336 + 69] = 128;
                    cpb.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 3336 + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 3336, 216));
                }
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        [SpecialName]
        private void CallFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.IObjectControl cpc;
            cpc = _MF_CIPTR_1;
            if (cpc == null)
            {
                _MF_CIPTR_1 = cpc = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            }
            
            QuabeVex.COBOL.FileHandler.GARDELIO cpd;
            cpd = ((QuabeVex.COBOL.FileHandler.GARDELIO) cpc);
            _MF_WSBLOCK[3336 + 68] = 250;
            _MF_WSBLOCK[3336 + 69] = (byte)_MF_FHPARAM;
            cpd.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 3336 + 68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 3336, 216));
            // Copies the status from the handler block to offset 256, where IsFileStatusOk reads
            // it.
            QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 3336, _MF_WSBLOCK, 256);
        }

    }
}
