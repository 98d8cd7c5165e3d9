/*
 * Converts a buffer of two-byte, big-endian characters in place using one of two lookup tables,
 * each loaded from a file whose name is built from a code set number. MFTRNSDT_ENTRY and
 * SET_MAPPING both start by running the once-per-instance setup of the 480-byte working block. The
 * entry point then loads the tables on first use under the runtime program lock, while SET_MAPPING
 * always reloads them using the caller's code set. Loading picks the code set from environment
 * variables, caller data or OS information and maps it to one of five cache slots in the working
 * block. It then either restores that slot or locates, reads and checks the table files and caches
 * the result. Function code 4 translates with the second header and table, code 5 with the first;
 * any other code loads the tables but leaves the buffer untouched.
 */
using System.Diagnostics;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// MFTRNSDT
    /// </summary>
    [QuabeVex.COBOL.Info.CallableAttribute()]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 7684, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class MFTRNSDT : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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

        /// <summary>
        /// Zero until _MF_INITDAT_0000015A has filled the working block. _MF_CANCEL clears it, so
        /// the next call runs setup again, which also resets mappingLoaded and refills all five
        /// cache slots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Shared by every call on this instance. Bytes 0-31 and 32-63 hold the first and second
        /// table headers, 64 and 72 hold 8-byte pointers to the matching tables, and 80-479 are
        /// five 80-byte cache slots, one per code set slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// These byte flags are passed by ref to the runtime file calls. Their values are set only
        /// during setup.
        /// </summary>
        private byte pathFlag;
        private byte locateMode;
        private byte denyMode;
        private byte DEVICE_00000C31;
        private byte FLAGS0_00000C9A;
        /// <summary>
        /// Holds 0x80 for the CBL_READ_FILE call that fills the 8-byte file size field;
        /// FLAGS0_00000C9A (zero) is used for the ordinary reads.
        /// </summary>
        private byte FLAGS128_00000D03;
        private byte accessMode;
        /// <summary>
        /// Set to 1 once the tables are loaded. It stays 1 until setup runs again, so later entry
        /// calls skip loading.
        /// </summary>
        private byte mappingLoaded;
        /// <summary>
        /// Set only by SET_MAPPING. It makes code set selection read the caller's 10 bytes instead
        /// of the MFCODESET variable.
        /// </summary>
        private byte mappingSetByCaller;

        public MFTRNSDT() 
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[480];
        }

        /// <summary>
        /// Resets only the first-time flag; the working block is refilled with spaces and literals
        /// on the next call.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Per-call state, passed by ref through every step. Its 424-byte block holds the located
        /// name at 0, the 64-byte path at 280, the file offset at 344, the file size at 352, the
        /// read length at 360, the code set text at 368, OS info at 384, the table and header
        /// pointers at 400 and 408, and a two-byte scratch area at 416.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte functionCode;
            public byte[] lengthBytes;
            public int lengthIndex;
            public byte[] bufferBytes;
            public int bufferIndex;
            public byte[] _MF_LINK_MFCODESET;
            public int _MF_LNKO_MFCODESET;
            /// <summary>
            /// Length of the directory-plus-literal part of the path; the four code set digits and
            /// later suffixes are placed at fixed distances after it.
            /// </summary>
            public uint pathLength;
            public uint fileHandle;
            public byte fileExists;
            public ushort codeSet;
            public uint LEN_000021BE;
            /// <summary>
            /// Cache slot 1-5; slot n starts at working block offset 80 + (n - 1) * 80.
            /// </summary>
            public int codeSetSlot;
            public uint tableSize;
            public ushort tableEntry;
            public int callStatus;
            /// <summary>
            /// One-based index of the current character; the loop runs while it is not greater than
            /// charCount.
            /// </summary>
            public uint charIndex;
            public uint charCount;
            public int returnCode;
            public byte[] _MF_LCBLOCK;
        }

        /// <summary>
        /// Entry point for translation. `function` selects the table pair, `lengthField` holds a
        /// 4-byte big-endian byte count, and `buffer` holds the characters, which are rewritten in
        /// place.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public int MFTRNSDT_ENTRY(ref byte function, QuabeVex.COBOL.Program.Reference lengthField, QuabeVex.COBOL.Program.Reference buffer)
        {
            _MF_LCTYPE_1 MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread c = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                c = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Fresh 424-byte local block for each call; only the working block carries state
                // between calls.
                MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(c, 424);
                _MF_INITDAT_0000015A(ref MF_LCDATA);
                MF_LCDATA.lengthBytes = lengthField.Bytes;
                MF_LCDATA.lengthIndex = lengthField.Index;
                MF_LCDATA.bufferBytes = buffer.Bytes;
                MF_LCDATA.bufferIndex = buffer.Index;
                MF_LCDATA._MF_LINK_MFCODESET = null;
                MF_LCDATA._MF_LNKO_MFCODESET = 0;
                MF_LCDATA.functionCode = function;
                // _MF_PERFORM_346_19 always returns true, so the empty branch never runs.
                if (!_MF_PERFORM_346_19(ref MF_LCDATA))
                {
                }
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(c);
            }
            // The function code is returned to the caller unchanged.
            function = MF_LCDATA.functionCode;
            // Zero from setup, or the CBL_THREAD_PROG_UNLOCK status if this call loaded the
            // tables.
            return MF_LCDATA.returnCode;
        }

        /// <summary>
        /// Forces a table load for the code set in the caller's 10-byte field. The length and
        /// buffer references are left null because no translation happens on this path.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public int SET_MAPPING(QuabeVex.COBOL.Program.Reference MFCODESET)
        {
            _MF_LCTYPE_1 MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread c = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                c = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(c, 424);
                _MF_INITDAT_0000015A(ref MF_LCDATA);
                MF_LCDATA.lengthBytes = null;
                MF_LCDATA.lengthIndex = 0;
                MF_LCDATA.bufferBytes = null;
                MF_LCDATA.bufferIndex = 0;
                MF_LCDATA._MF_LINK_MFCODESET = MFCODESET.Bytes;
                MF_LCDATA._MF_LNKO_MFCODESET = MFCODESET.Index;
                _MF_PERFORM_346_18(ref MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(c);
            }
            return MF_LCDATA.returnCode;
        }

        /// <summary>
        /// Runs its one-time setup under a monitor on this instance, so only the first caller fills
        /// the working block. Every call leaves returnCode at 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            bool MF_LOCKOBJ = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref MF_LOCKOBJ);
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Every byte of the working block becomes a space before headers and slots are
                // filled from the literal block.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)' ', 480);
                byte[] _MF_LCBLOCK = _MF_LITBLOCK;
                pathFlag = 0x00;
                locateMode = 0x00;
                denyMode = 0x01;
                DEVICE_00000C31 = 0x00;
                FLAGS0_00000C9A = 0x00;
                FLAGS128_00000D03 = 0x80;
                accessMode = 0x01;
                mappingLoaded = 0x00;
                mappingSetByCaller = 0x00;
                // Both header areas, at 0 and 32, receive the same 32 literal bytes.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_LCBLOCK, 207, 32);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 32, _MF_LCBLOCK, 207, 32);
                {
                    // The loop copies the same 80 literal bytes into each cache slot. The offset
                    // goes 0, 80, 160, 240, 320, filling working block offsets 80 through 400, and
                    // it stops after the copy at 320 because 320 >= 319.
                    int CLSTBL_00001171_REF = 0;
                    int CLSTBL_00001171 = CLSTBL_00001171_REF;
                    while (true)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 80 + CLSTBL_00001171, _MF_LCBLOCK, 239, 80);
                        if (CLSTBL_00001171 >= 319)
                        {
                            break;
                        }
                        CLSTBL_00001171 = CLSTBL_00001171 + 80;
                    }
                }
            }
            QuabeVex.COBOL.Program.Threading.MonitorExit(this);
            // Set after the monitor is released, so even calls that skip setup start with
            // returnCode 0.
            MF_LCDATA.returnCode = 0;
        }

        /// <summary>
        /// Reads an unsigned 16-bit value, high byte first, at the reference's index plus offset;
        /// bytes 0x81, 0x40 give 0x8140.
        /// </summary>
        private static int LoadBigEndian16(QuabeVex.COBOL.Program.Reference reference, int offset)
        {
            return (reference.Bytes[reference.Index + offset] << 8) + reference.Bytes[reference.Index + offset + 1];
        }

        /// <summary>
        /// Picks the code set and its slot. If the slot already holds both table pointers, it
        /// restores them into the current header and pointer area; otherwise it builds the file
        /// path, loads both tables and caches them in the slot.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_2(ref MF_LCDATA);
            _MF_PERFORM_346_3(ref MF_LCDATA);
            // A slot counts as cached only when both 8-byte pointers are nonzero; slot 2, for
            // example, is checked at offsets 160 and 168.
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 80 + (MF_LCDATA.codeSetSlot - 1) * 80, 8) != 0 && QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 88 + (MF_LCDATA.codeSetSlot - 1) * 80, 8) != 0)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 80 + (MF_LCDATA.codeSetSlot - 1) * 80, 8), _MF_WSBLOCK, 64);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 88 + (MF_LCDATA.codeSetSlot - 1) * 80, 8), _MF_WSBLOCK, 72);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 96 + (MF_LCDATA.codeSetSlot - 1) * 80, _MF_WSBLOCK, 0, 32);
                System.Buffer.BlockCopy(_MF_WSBLOCK, 128 + (MF_LCDATA.codeSetSlot - 1) * 80, _MF_WSBLOCK, 32, 32);
            }
            else
            {
                // Without MFCODESET_DBCSDIR the path starts from a 24-byte literal; with it, the
                // directory value is written at the start of the path field and followed by a
                // 23-byte literal, and pathLength records where the code set digits go.
                QuabeVex.COBOL.Program.EnvVar.SetName("MFCODESET_DBCSDIR", this);
                // IsOnException is true when the variable is not set.
                string dbcsDirectory = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                if (QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 183, MF_LCDATA._MF_LCBLOCK, 280, 24, 64);
                    MF_LCDATA.pathLength = 24;
                }
                else
                {
                    // The value is space-padded to 64 bytes, then trailing spaces are trimmed to
                    // find its length. For a value of "/opt/tab" the length is 8 and pathLength
                    // becomes 31; an all-space value gives a length of 0.
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(MF_LCDATA._MF_LCBLOCK, 280, 64, dbcsDirectory, this);
                    int directoryLength = 64;
                    while (directoryLength > 0 && MF_LCDATA._MF_LCBLOCK[280 + directoryLength - 1] == (byte)' ')
                    {
                        directoryLength = directoryLength - 1;
                    }
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 160, MF_LCDATA._MF_LCBLOCK, 280 + directoryLength, 23);
                    MF_LCDATA.pathLength = (uint)(directoryLength + 23);
                }
                {
                    // The code set is written as four display digits right after the path prefix.
                    // For example, 886 becomes "0886" at path positions pathLength to pathLength +
                    // 3.
                    QuabeVex.COBOL.Program.Display.Store32bitUAlpha((uint)MF_LCDATA.codeSet, MF_LCDATA._MF_LCBLOCK, 280 + (int)MF_LCDATA.pathLength + 1 - 1, 4, 4);
                    // The first load fills header 0 and pointer 64, the second header 32 and
                    // pointer 72. Each overwrites only the suffix bytes after the digits, so they
                    // share one path prefix.
                    _MF_PERFORM_346_4(ref MF_LCDATA);
                    _MF_PERFORM_346_5(ref MF_LCDATA);
                    // Copies both pointers and both headers into the slot, so a later reload of
                    // the same code set skips file access.
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64, 8), _MF_WSBLOCK, 80 + (MF_LCDATA.codeSetSlot - 1) * 80);
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 72, 8), _MF_WSBLOCK, 88 + (MF_LCDATA.codeSetSlot - 1) * 80);
                    System.Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_WSBLOCK, 96 + (MF_LCDATA.codeSetSlot - 1) * 80, 32);
                    System.Buffer.BlockCopy(_MF_WSBLOCK, 32, _MF_WSBLOCK, 128 + (MF_LCDATA.codeSetSlot - 1) * 80, 32);
                }
            }
        }

        /// <summary>
        /// Loads the tables if needed, then translates the buffer for function codes 4 and 5. It
        /// always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_19(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (mappingLoaded == 0)
            {
                // The flag is tested again after the lock is taken, so two threads arriving
                // together load the tables once. returnCode is overwritten by the unlock status.
                MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
                if (mappingLoaded == 0)
                {
                    {
                        _MF_PERFORM_346_0(ref MF_LCDATA);
                        mappingLoaded = 1;
                    }
                }
                MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            }
            MF_LCDATA.charIndex = 1;
            // The 4-byte big-endian byte count is halved to get a character count: bytes 00 00 00
            // 0A give 10 bytes, so 5 characters. An odd count drops its last byte.
            MF_LCDATA.charCount = (uint)((((MF_LCDATA.lengthBytes[MF_LCDATA.lengthIndex] << 8) + MF_LCDATA.lengthBytes[MF_LCDATA.lengthIndex + 1] << 8) + MF_LCDATA.lengthBytes[MF_LCDATA.lengthIndex + 2] << 8) + MF_LCDATA.lengthBytes[MF_LCDATA.lengthIndex + 3]) / 2;
            if (MF_LCDATA.functionCode == 4)
            {
                // Function 4 points translation at the second header (working offset 32) and its
                // table pointer (offset 72).
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32, 0, this), MF_LCDATA._MF_LCBLOCK, 408);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 72, 8), MF_LCDATA._MF_LCBLOCK, 400);
                _MF_PERFORM_346_1(ref MF_LCDATA);
            }
            else if (MF_LCDATA.functionCode == 5)
            {
                // Function 5 uses the first header (offset 0) and its table pointer (offset 64).
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), MF_LCDATA._MF_LCBLOCK, 408);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64, 8), MF_LCDATA._MF_LCBLOCK, 400);
                _MF_PERFORM_346_1(ref MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Marks the mapping as caller-set before loading, so code set selection reads the caller's
        /// bytes, then marks the tables loaded. Unlike the entry path it reloads every time.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_346_18(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
            mappingSetByCaller = 1;
            _MF_PERFORM_346_0(ref MF_LCDATA);
            mappingLoaded = 1;
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            return true;
        }

        /// <summary>
        /// Rewrites each two-byte character in the buffer using the header at the pointer in local
        /// offset 408 and the table at the pointer in 400, so it relies on both pointers being set
        /// beforehand.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            while (!(MF_LCDATA.charIndex > MF_LCDATA.charCount))
            {
                // Character n starts (n - 1) * 2 bytes into the caller's buffer.
                int bufferOffset = MF_LCDATA.bufferIndex + ((int)MF_LCDATA.charIndex - 1) * 2;
                System.Buffer.BlockCopy(MF_LCDATA.bufferBytes, bufferOffset, MF_LCDATA._MF_LCBLOCK, 416, 2);
                int character = (MF_LCDATA._MF_LCBLOCK[416] << 8) + MF_LCDATA._MF_LCBLOCK[417];
                QuabeVex.COBOL.Program.Reference header = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 408, 8), 0, this);
                int firstCharacter = LoadBigEndian16(header, 14);
                // Header words at 14 and 16 bound the range of characters the table can translate,
                // inclusive.
                if (character >= firstCharacter && character <= LoadBigEndian16(header, 16))
                {
                    int offset = character - firstCharacter;
                    MF_LCDATA._MF_LCBLOCK[417] = (byte)offset;
                    MF_LCDATA._MF_LCBLOCK[416] = (byte)(offset >> 8);
                    // The offset from the first character is split into a high and a low byte, and
                    // the entry is high * (header word at 18) + low + 1. With first 0x8140,
                    // character 0x8243 and a multiplier of 192, the offset is 0x0103, the entry is
                    // 1 * 192 + 3 + 1 = 196, and the table bytes read are at 390 and 391.
                    MF_LCDATA.tableEntry = (ushort)(MF_LCDATA._MF_LCBLOCK[416] * LoadBigEndian16(header, 18) + MF_LCDATA._MF_LCBLOCK[417] + 1);
                    QuabeVex.COBOL.Program.Reference table = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 400, 8), 0, this);
                    System.Buffer.BlockCopy(table.Bytes, table.Index + (MF_LCDATA.tableEntry - 1) * 2, MF_LCDATA.bufferBytes, bufferOffset, 2);
                }
                else
                {
                    // A character outside the range is replaced by the two bytes at the start of
                    // the literal block.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(MF_LCDATA.bufferBytes, bufferOffset, _MF_LITBLOCK, 0, 2);
                }
                MF_LCDATA.charIndex = MF_LCDATA.charIndex + 1;
            }
        }

        /// <summary>
        /// Sets codeSet from, in order of precedence: MFCODESET_DBCS, the caller's bytes when
        /// mappingSetByCaller is 1, and then MFCODESET. Only the last two go through the OS-info
        /// check in _MF_PERFORM_346_14. With no source available, it places a literal message in
        /// the path field and raises runtime error 200.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.EnvVar.SetName("MFCODESET_DBCS", this);
            string dbcsCodeSet = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
            if (QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
            {
            }
            else
            {
                // Parsed directly by _MF_PERFORM_346_16, with no range check.
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(MF_LCDATA._MF_LCBLOCK, 368, 10, dbcsCodeSet, this);
                _MF_PERFORM_346_16(ref MF_LCDATA);
                return;
            }
            if (mappingSetByCaller == 1)
            {
                System.Buffer.BlockCopy(MF_LCDATA._MF_LINK_MFCODESET, MF_LCDATA._MF_LNKO_MFCODESET, MF_LCDATA._MF_LCBLOCK, 368, 10);
                _MF_PERFORM_346_14(ref MF_LCDATA);
            }
            else
            {
                QuabeVex.COBOL.Program.EnvVar.SetName("MFCODESET", this);
                string codeSet = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
                if (QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
                {
                }
                else
                {
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(MF_LCDATA._MF_LCBLOCK, 368, 10, codeSet, this);
                    _MF_PERFORM_346_14(ref MF_LCDATA);
                    return;
                }
                {
                    // The message takes the 64-byte path field because no file is being opened on
                    // this branch.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 118, MF_LCDATA._MF_LCBLOCK, 280, 42, 64);
                    _MF_PERFORM_346_15(ref MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Code sets 81, 886, 86 and 82 (hex 0x51, 0x376, 0x56, 0x52) get slots 1-4. Every other
        /// value, including 0, shares slot 5.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (MF_LCDATA.codeSet == 0x0051)
            {
                MF_LCDATA.codeSetSlot = 1;
            }
            else if (MF_LCDATA.codeSet == 0x0376)
            {
                MF_LCDATA.codeSetSlot = 2;
            }
            else if (MF_LCDATA.codeSet == 0x0056)
            {
                MF_LCDATA.codeSetSlot = 3;
            }
            else if (MF_LCDATA.codeSet == 0x0052)
            {
                MF_LCDATA.codeSetSlot = 4;
            }
            else
            {
                MF_LCDATA.codeSetSlot = 5;
            }
        }

        /// <summary>
        /// Completes the first table's file name, loads it with the header going to working offset
        /// 0, and stores the allocated table pointer at working offset 64.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] MF_CPYBLK = _MF_LITBLOCK;
                int MF_CPYBLK_IDX = 69;
                byte[] MF_CPYBLK_TGTPTR = MF_LCDATA._MF_LCBLOCK;
                int MF_CPYBLK_TGTOFFSET = 280;
                int MF_CPYBLK_COUNT = (int)MF_LCDATA.pathLength + 5 - 1;
                // Four literal bytes go right after the four code set digits, at path position
                // pathLength + 4.
                System.Buffer.BlockCopy(MF_CPYBLK, MF_CPYBLK_IDX, MF_CPYBLK_TGTPTR, MF_CPYBLK_TGTOFFSET + MF_CPYBLK_COUNT, 4);
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), MF_LCDATA._MF_LCBLOCK, 408);
            _MF_PERFORM_346_6(ref MF_LCDATA);
            // The table pointer that _MF_PERFORM_346_10 allocated at local offset 400 is kept in
            // the working block.
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 400, 8), _MF_WSBLOCK, 64);
        }

        /// <summary>
        /// Same as _MF_PERFORM_346_4, but with a different 4-byte suffix, the header at working
        /// offset 32 and the pointer at 72.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] MF_CPYBLK = _MF_LITBLOCK;
                int MF_CPYBLK_IDX = 2;
                byte[] MF_CPYBLK_TGTPTR = MF_LCDATA._MF_LCBLOCK;
                int MF_CPYBLK_TGTOFFSET = 280;
                int MF_CPYBLK_COUNT = (int)MF_LCDATA.pathLength + 5 - 1;
                System.Buffer.BlockCopy(MF_CPYBLK, MF_CPYBLK_IDX, MF_CPYBLK_TGTPTR, MF_CPYBLK_TGTOFFSET + MF_CPYBLK_COUNT, 4);
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32, 0, this), MF_LCDATA._MF_LCBLOCK, 408);
            _MF_PERFORM_346_6(ref MF_LCDATA);
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 400, 8), _MF_WSBLOCK, 72);
        }

        /// <summary>
        /// Appends one more literal byte at path position pathLength + 8, then runs the file steps
        /// in the order they depend on: locate and open, read size, read and check the header,
        /// allocate, read the table, close.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] MF_CPYBLK = _MF_LITBLOCK;
                int MF_CPYBLK_IDX = 68;
                byte[] MF_CPYBLK_TGTPTR = MF_LCDATA._MF_LCBLOCK;
                int MF_CPYBLK_TGTOFFSET = 280;
                int MF_CPYBLK_COUNT = (int)MF_LCDATA.pathLength + 9 - 1;
                System.Buffer.BlockCopy(MF_CPYBLK, MF_CPYBLK_IDX, MF_CPYBLK_TGTPTR, MF_CPYBLK_TGTOFFSET + MF_CPYBLK_COUNT, 1);
            }
            _MF_PERFORM_346_7(ref MF_LCDATA);
            _MF_PERFORM_346_8(ref MF_LCDATA);
            _MF_PERFORM_346_9(ref MF_LCDATA);
            _MF_PERFORM_346_10(ref MF_LCDATA);
            _MF_PERFORM_346_11(ref MF_LCDATA);
            _MF_PERFORM_346_12(ref MF_LCDATA);
        }

        /// <summary>
        /// Looks up the built path with CBL_LOCATE_FILE and opens the result only when the call
        /// succeeds and reports 3 in fileExists. In every other case it raises runtime error 255.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] MF_CPYBLK = _MF_LITBLOCK;
                int MF_CPYBLK_IDX = 66;
                byte[] MF_CPYBLK_TGTPTR = MF_LCDATA._MF_LCBLOCK;
                int MF_CPYBLK_TGTOFFSET = 0;
                int MF_CPYBLK_COUNT = 2;
                System.Buffer.BlockCopy(MF_CPYBLK, MF_CPYBLK_IDX, MF_CPYBLK_TGTPTR, MF_CPYBLK_TGTOFFSET, MF_CPYBLK_COUNT);
            }
            // The path is passed as the 64-byte field at 280, and the located name comes back in
            // the 267-byte area at local offset 0.
            MF_LCDATA.callStatus = QuabeVex.COBOL.Runtime.FileAPI.CBL_LOCATE_FILE(new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 280, 64, -1744830464), ref locateMode, new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 0, 267, -1744830464), ref MF_LCDATA.fileExists, ref pathFlag);
            if (MF_LCDATA.callStatus == 0 && 3 == MF_LCDATA.fileExists)
            {
                MF_LCDATA.fileHandle = 0;
                byte[] fileHandle = new byte[4];
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)MF_LCDATA.fileHandle, fileHandle, 0);
                // The open call takes the name from local offset 2, after the two literal bytes
                // written above. The handle is passed through a 4-byte array and read back
                // afterwards.
                MF_LCDATA.callStatus = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_OPEN_FILE(new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 2, 265, -1744830464), ref accessMode, ref denyMode, ref DEVICE_00000C31, new QuabeVex.COBOL.Program.Reference(fileHandle, 0, 4, 185122819));
                MF_LCDATA.fileHandle = QuabeVex.COBOL.Program.Comp5.Load32bitU(fileHandle, 0, 4);
            }
            if (MF_LCDATA.callStatus != 0 || 3 != MF_LCDATA.fileExists)
            {
                _MF_PERFORM_346_13(ref MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads the file size into the 8-byte field at local offset 352, using the 0x80 flag and
        /// no data buffer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] fileHandle = new byte[4];
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)MF_LCDATA.fileHandle, fileHandle, 0);
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new QuabeVex.COBOL.Program.Reference(fileHandle, 0, 4, 185122819), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 352, 8, 169000967), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 360, 4, 168345603), ref FLAGS128_00000D03, QuabeVex.COBOL.Program.Reference.getNull());
            MF_LCDATA.fileHandle = QuabeVex.COBOL.Program.Comp5.Load32bitU(fileHandle, 0, 4);
            if (0 != MF_LCDATA.returnCode)
            {
                _MF_PERFORM_346_13(ref MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads the header into the area the pointer at 408 refers to, using a length and offset
        /// taken from the literal block. It then checks that the first 8 bytes match a literal
        /// signature, that the word at 8 is zero, and that the words at 14, 16 and 18 are nonzero
        /// with 14 &lt;= 16.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(MF_LCDATA._MF_LCBLOCK, 360, _MF_LITBLOCK, 14, 4);
            }
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(MF_LCDATA._MF_LCBLOCK, 344, _MF_LITBLOCK, 18, 8);
            }
            byte[] fileHandle = new byte[4];
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)MF_LCDATA.fileHandle, fileHandle, 0);
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new QuabeVex.COBOL.Program.Reference(fileHandle, 0, 4, 185122819), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 344, 8, 169000967), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 360, 4, 168345603), ref FLAGS0_00000C9A, QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 408, 8), 0, this));
            MF_LCDATA.fileHandle = QuabeVex.COBOL.Program.Comp5.Load32bitU(fileHandle, 0, 4);
            if (0 != MF_LCDATA.returnCode)
            {
                _MF_PERFORM_346_13(ref MF_LCDATA);
            }
            QuabeVex.COBOL.Program.Reference header = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 408, 8), 0, this);
            // Every check must pass for the header to be accepted. If any fails, a literal message
            // is written after the suffix bytes in the path field and runtime error 200 is raised.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(header.Bytes, header.Index, _MF_LITBLOCK, 26, 8, 8) == 0
                && LoadBigEndian16(header, 8) == 0
                && LoadBigEndian16(header, 14) != 0
                && LoadBigEndian16(header, 16) != 0
                && LoadBigEndian16(header, 18) != 0
                && LoadBigEndian16(header, 14) <= LoadBigEndian16(header, 16))
            {
                return;
            }
            // The message starts at path position pathLength + 8. With pathLength 57 the start
            // would be 65, past the 64-byte field, so the overflow exception is thrown instead.
            int messageOffset = (int)MF_LCDATA.pathLength + 9 - 1;
            if (64 - messageOffset < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
            }
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 34, MF_LCDATA._MF_LCBLOCK, 280 + messageOffset, 32, 64 - messageOffset);
            _MF_PERFORM_346_15(ref MF_LCDATA);
        }

        /// <summary>
        /// Allocates memory for the table, storing its pointer at local offset 400. If the
        /// allocation fails, it raises runtime error 105.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            long fileSize = 0;
            for (int i = 352; i < 360; i++)
            {
                fileSize = (fileSize << 8) + MF_LCDATA._MF_LCBLOCK[i];
            }
            MF_LCDATA.tableSize = (uint)fileSize;
            // The table size is the file size less 32: a file of 65568 bytes gets 65536.
            MF_LCDATA.tableSize = MF_LCDATA.tableSize - 32;
            MF_LCDATA.callStatus = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 400, 8, -1627389952), MF_LCDATA.tableSize, 4);
            if (MF_LCDATA.callStatus != 0)
            {
                MF_LCDATA._MF_LCBLOCK[416] = 105;
                QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref MF_LCDATA._MF_LCBLOCK[416]);
            }
        }

        /// <summary>
        /// Reads file size less 32 bytes into the memory just allocated, with the file offset taken
        /// from the literal block.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            long fileSize = 0;
            for (int i = 352; i < 360; i++)
            {
                fileSize = (fileSize << 8) + MF_LCDATA._MF_LCBLOCK[i];
            }
            int readLength = (int)fileSize - 32;
            // The read length is stored big-endian in the 4-byte length field: 65536 becomes 00 01
            // 00 00.
            MF_LCDATA._MF_LCBLOCK[363] = (byte)readLength;
            MF_LCDATA._MF_LCBLOCK[362] = (byte)(readLength >> 8);
            MF_LCDATA._MF_LCBLOCK[361] = (byte)(readLength >> 16);
            MF_LCDATA._MF_LCBLOCK[360] = (byte)(readLength >> 24);
            {
                byte[] MF_CPYBLK = _MF_LITBLOCK;
                int MF_CPYBLK_IDX = 6;
                byte[] MF_CPYBLK_TGTPTR = MF_LCDATA._MF_LCBLOCK;
                int MF_CPYBLK_TGTOFFSET = 344;
                int MF_CPYBLK_COUNT = 8;
                System.Buffer.BlockCopy(MF_CPYBLK, MF_CPYBLK_IDX, MF_CPYBLK_TGTPTR, MF_CPYBLK_TGTOFFSET, MF_CPYBLK_COUNT);
            }
            byte[] fileHandle = new byte[4];
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)MF_LCDATA.fileHandle, fileHandle, 0);
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new QuabeVex.COBOL.Program.Reference(fileHandle, 0, 4, 185122819), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 344, 8, 169000967), new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 360, 4, 168345603), ref FLAGS0_00000C9A, QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(MF_LCDATA._MF_LCBLOCK, 400, 8), 0, this));
            MF_LCDATA.fileHandle = QuabeVex.COBOL.Program.Comp5.Load32bitU(fileHandle, 0, 4);
            if (0 != MF_LCDATA.returnCode)
            {
                _MF_PERFORM_346_13(ref MF_LCDATA);
            }
        }

        /// <summary>
        /// Closes the handle opened by _MF_PERFORM_346_7; a nonzero status raises runtime error
        /// 255.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] fileHandle = new byte[4];
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)MF_LCDATA.fileHandle, fileHandle, 0);
            MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new QuabeVex.COBOL.Program.Reference(fileHandle, 0, 4, 185122819));
            MF_LCDATA.fileHandle = QuabeVex.COBOL.Program.Comp5.Load32bitU(fileHandle, 0, 4);
            if (0 != MF_LCDATA.returnCode)
            {
                _MF_PERFORM_346_13(ref MF_LCDATA);
            }
        }

        /// <summary>
        /// Passes code 255 to CBL_X8F, the error raised for locate, open, read and close failures.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                MF_LCDATA._MF_LCBLOCK[416] = 255;
                QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref MF_LCDATA._MF_LCBLOCK[416]);
            }
        }

        /// <summary>
        /// Parses the code set text. Values from 2000 to 9999 are replaced by a code set chosen
        /// from the byte at offset 8 of the CBL_GET_OS_INFO block. Values outside that range are
        /// kept as parsed.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_16(ref MF_LCDATA);
            if (MF_LCDATA.codeSet > 1999 && MF_LCDATA.codeSet < 10000)
            {
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(MF_LCDATA._MF_LCBLOCK, 384, _MF_LITBLOCK, 73, 2);
                }
                // Two literal bytes are first written at the start of the 14-byte parameter block
                // before it is passed to CBL_GET_OS_INFO.
                MF_LCDATA.returnCode = QuabeVex.COBOL.Runtime.OsInfoAPI.CBL_GET_OS_INFO(new QuabeVex.COBOL.Program.Reference(MF_LCDATA._MF_LCBLOCK, 384, 14, -1744830464));
                // Byte values 1, 3, 5 and 6 map to 81, 886, 86 and 82; any other value raises
                // runtime error 200 after a literal message is placed in the path field.
                if (MF_LCDATA._MF_LCBLOCK[392] == 1)
                {
                    MF_LCDATA.codeSet = 0x0051;
                }
                else if (MF_LCDATA._MF_LCBLOCK[392] == 3)
                {
                    MF_LCDATA.codeSet = 0x0376;
                }
                else if (MF_LCDATA._MF_LCBLOCK[392] == 5)
                {
                    MF_LCDATA.codeSet = 0x0056;
                }
                else if (MF_LCDATA._MF_LCBLOCK[392] == 6)
                {
                    MF_LCDATA.codeSet = 0x0052;
                }
                else
                {
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 75, MF_LCDATA._MF_LCBLOCK, 280, 43, 64);
                    _MF_PERFORM_346_15(ref MF_LCDATA);
                }
                }
            }
        }

        /// <summary>
        /// Passes code 200 to CBL_X8F, the error used for missing or unusable code set settings and
        /// for a header that fails its checks.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                MF_LCDATA._MF_LCBLOCK[416] = 200;
                QuabeVex.COBOL.Runtime.X8FAPI.CBL_X8F(ref MF_LCDATA._MF_LCBLOCK[416]);
            }
        }

        /// <summary>
        /// Measures the code set text at local offset 368 up to the first space or zero byte, then
        /// converts at most its last four digits to a number.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            MF_LCDATA.LEN_000021BE = 0;
            while (true)
            {
                if (MF_LCDATA._MF_LCBLOCK[368 + (int)MF_LCDATA.LEN_000021BE + 1 - 1] == 0x20)
                {
                    break;
                }
                if (MF_LCDATA._MF_LCBLOCK[368 + (int)MF_LCDATA.LEN_000021BE + 1 - 1] == 0)
                {
                    break;
                }
                MF_LCDATA.LEN_000021BE = MF_LCDATA.LEN_000021BE + 1;
            }
            // Longer text keeps its last four digits: "012345" has length 6, so "2345" gives 2345.
            // Text of four characters or fewer is converted whole, so "932" gives 932.
            if ((int)MF_LCDATA.LEN_000021BE - 4 > 0)
            {
                MF_LCDATA.codeSet = QuabeVex.COBOL.Program.BigDecimal.GetTruncUShort(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(MF_LCDATA._MF_LCBLOCK, 368 + ((int)MF_LCDATA.LEN_000021BE - 4), 4, 0), 4, 0);
            }
            else
            {
                MF_LCDATA.codeSet = QuabeVex.COBOL.Program.BigDecimal.GetTruncUShort(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(MF_LCDATA._MF_LCBLOCK, 368, (int)MF_LCDATA.LEN_000021BE, 0), 4, 0);
            }
        }
    }
}
