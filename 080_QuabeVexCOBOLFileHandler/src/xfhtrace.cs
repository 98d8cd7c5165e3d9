/*
 * Writes a binary trace file of file-handler operations. A Trace call with function code 0 appends
 * one record: a 36-byte fixed prefix followed by length-prefixed sections copied from the caller's
 * Fcd block, its key block and its data buffers. Other codes set the file name, set append mode or
 * reopen the file. The first code 0 or 3 call allocates two 64000-byte buffers, opens or creates
 * the file, updates the 512-byte file header and registers TRACE_EXIT as an exit procedure. Every
 * method shares one 1080-byte work block whose fixed-position pointer, handle, offset and count
 * fields link the steps. TRACE_EXIT closes the file and frees both buffers, after which Trace
 * calls skip all work.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.Charset("ASCII"), global::QuabeVex.COBOL.Info.Settings(16387, 7172, 0), global::QuabeVex.COBOL.Info.Callable]
    public partial class xfhtrace : Program.IObjectControl
    {
        /// <summary>
        /// Holds, for one call, an array-and-offset pair for each block the code reads or writes:
        /// the caller's parameter block, the Fcd block it points to, that block's data and key
        /// areas, and the two allocated buffers for the record being built and the file header.
        /// Each pair is resolved from a stored pointer through Reference.GetReference, and both
        /// entry points clear every pair on entry.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] Params;
            public int ParamsOffset;
            public byte[] Fcd;
            public int FcdOffset;
            public byte[] Data;
            public int DataOffset;
            public byte[] Key;
            public int KeyOffset;
            public byte[] Record;
            public int RecordOffset;
            public byte[] Header;
            public int HeaderOffset;
        }

        /// <summary>
        /// Zero until the open routine has run once, whatever its outcome; while zero, codes 0 and
        /// 3 run the full allocate-and-open setup.
        /// </summary>
        private byte FIRSTTIMEFLAG_00000AA6;
        /// <summary>
        /// Set by TRACE_EXIT after the file is closed and the buffers freed; once nonzero, Trace
        /// skips its dispatch entirely, so nothing touches the freed buffers.
        /// </summary>
        private byte LASTTIMEFLAG_00000B16;
        /// <summary>
        /// Starts at 1 and is cleared when 100 open attempts fail; code 0 only builds and writes a
        /// record while it is 1.
        /// </summary>
        private byte USETRACEFILEFLAG_00000B85;
        /// <summary>
        /// Zero makes the open routine create the file; nonzero makes it open the existing file and
        /// create it only if that open fails. Code 2 sets it, and a code 3 reopen forces it to 1.
        /// </summary>
        private byte APPENDMODE;
        /// <summary>
        /// Access, deny, device and flag bytes are passed by reference to the byte-stream calls;
        /// the flags are 0 for ordinary reads and writes and 128 only during the size query.
        /// </summary>
        private byte BSACCESSMODE_000060F9;
        private byte BSDENYMODE_000062BA;
        private byte BSDEVICE_00006327;
        private byte BSFLAGS_000065BD;
        /// <summary>
        /// Set to 2 before each set or free of the semaphore, since the call receives it by
        /// reference.
        /// </summary>
        private byte SEMAPHOREFLAGS;
        /// <summary>
        /// Size and flags for CBL_ALLOC_MEM; the size is 64000 for both buffer allocations.
        /// </summary>
        private uint ALLOCSIZE_00006855;
        private uint ALLOCFLAGS_000068BD;
        private ushort COMPINPUTSIZE_00006A82;
        private ushort COMPOUTPUTSIZE_00006AEE;
        private byte COMPTYPE_00006B5B;
        /// <summary>
        /// Passed to CBL_EXIT_PROC when TRACE_EXIT is registered; initialized to 3.
        /// </summary>
        private byte TRACEEXITINSTALLFLAG_00006DA4;
        /// <summary>
        /// Table-mapped operation code, used when byte 770 is 250.
        /// </summary>
        private byte OPTYPE_00006EB0;
        /// <summary>
        /// Counts open attempts, stopping at 100.
        /// </summary>
        private ushort TEMPCOUNT_00006F15;
        /// <summary>
        /// Next write position in the record buffer. Each section advances it by two plus its
        /// length, and its final value becomes the record length.
        /// </summary>
        private ushort BUFFEROFFSET_00006F7D;
        /// <summary>
        /// Result of the most recent runtime call, returned by both entry points. Codes that make
        /// no runtime call, such as 1 and 2, return whatever value it already held.
        /// </summary>
        internal int RETURNCODE;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Program.ObjectControl _MF_control;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual Program.ObjectControl _MF_CONTROL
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
        /// Appends the finished record to the trace file while the semaphore is held: a read
        /// with flags 128 puts the current file size at 928, and the record is then written
        /// there with the count at 936.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_15(ref _MF_LCDATA);
            // The write count is the big-endian value at 936..939, which the record builder set to
            // its final buffer offset.
            RETURNCODE = Runtime.ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464), new Reference(_MF_WSBLOCK, 928, 8, 169000967), new Reference(_MF_WSBLOCK, 936, 4, 168345603), ref BSFLAGS_000065BD, new Reference(_MF_LCDATA.Record, _MF_LCDATA.RecordOffset, 2, -1744830464));
        }

        /// <summary>
        /// Frees the block whose pointer is at 940. Both allocations used that slot, so callers
        /// first copy the pointer they want released into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 940, 8));
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal Program.IObjectControl _MF_CIPTR_1;

        /// <summary>
        /// Closes the trace file and frees the record buffer (pointer at 964) and the header buffer
        /// (pointer at 972) through the 940 slot. It then sets the last-time flag, so later Trace
        /// calls do nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            Program.Comp5.Store64bit((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 964, 8), _MF_WSBLOCK, 940);
            _MF_PERFORM_346_18(ref _MF_LCDATA);
            Program.Comp5.Store64bit((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 972, 8), _MF_WSBLOCK, 940);
            _MF_PERFORM_346_18(ref _MF_LCDATA);
            LASTTIMEFLAG_00000B16 = (byte)1;
            return true;
        }

        /// <summary>
        /// Opens the file named by the 100-byte field at 824 with the current access, deny and
        /// device bytes, storing at 924 the handle that every later byte-stream call uses.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_WSBLOCK, 824, 100, -1744830464), ref BSACCESSMODE_000060F9, ref BSDENYMODE_000062BA, ref BSDEVICE_00006327, new Reference(_MF_WSBLOCK, 924, 4, -1744830464));
        }

        /// <summary>
        /// Creates the file with the same name and mode bytes as the open routine, also storing its
        /// handle at 924.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_WSBLOCK, 824, 100, -1744830464), ref BSACCESSMODE_000060F9, ref BSDENYMODE_000062BA, ref BSDEVICE_00006327, new Reference(_MF_WSBLOCK, 924, 4, -1744830464));
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // If every byte of the 100-byte name field equals the literal byte at literal offset
            // 0, a 12-byte default name from the literal block is moved into the field.
            if (Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 824, _MF_LITBLOCK, 0, 100, 1) == 0)
                Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1, _MF_WSBLOCK, 824, 12, 100);
            // Access mode ends up as 3 + 64 = 67 for every create and open below.
            BSACCESSMODE_000060F9 = (byte)3;
            BSACCESSMODE_000060F9 = (byte)unchecked(BSACCESSMODE_000060F9 + 64);
            // Without append mode the file is created. In append mode the existing file is opened,
            // and it is created only when that open returns nonzero.
            if (0 == APPENDMODE)
            {
                BSDENYMODE_000062BA = (byte)0;
                _MF_PERFORM_346_13(ref _MF_LCDATA);
            }
            else
            {
                BSDENYMODE_000062BA = (byte)3;
                _MF_PERFORM_346_14(ref _MF_LCDATA);
                if (0 != RETURNCODE)
                    _MF_PERFORM_346_13(ref _MF_LCDATA);
            }
            // This first handle only makes sure the file exists and is closed at once on success;
            // the handle kept for tracing comes from the reopen loop with deny mode 3.
            BSDENYMODE_000062BA = (byte)3;
            if (0 == RETURNCODE)
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            // Retries the open until it returns zero or 100 attempts have been made; if the ninth
            // attempt succeeds, the loop ends with the count at 9.
            TEMPCOUNT_00006F15 = (ushort)0;
            do
            {
                _MF_PERFORM_346_14(ref _MF_LCDATA);
                TEMPCOUNT_00006F15 = (ushort)(TEMPCOUNT_00006F15 + 1);
            } while (!(0 == RETURNCODE || TEMPCOUNT_00006F15 == 100));
            // If every attempt failed, tracing is switched off: later code 0 calls build no
            // records, but the first-time flag is still set below.
            if (0 != RETURNCODE)
                USETRACEFILEFLAG_00000B85 = (byte)0;
            else
            {
                // Takes the semaphore for the header update. The size query then puts the current
                // file length, most significant byte first, into 928..935, and a 4-byte count from
                // the literal block goes to 936.
                _MF_PERFORM_346_4(ref _MF_LCDATA);
                _MF_PERFORM_346_15(ref _MF_LCDATA);
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 936, _MF_LITBLOCK, 13, 4);
                // Rebuilds the 8-byte big-endian size; bytes 00 00 00 00 00 00 02 40 give 576.
                long fileSize = _MF_WSBLOCK[928];
                for (int i = 929; i <= 935; i++)
                    fileSize = (fileSize << 8) + _MF_WSBLOCK[i];
                // For a file of 512 bytes or more, the stored header is read at the literal offset
                // into the record buffer. Its first 512 bytes replace the default header at
                // 256..767 and its counter is advanced. A shorter file keeps the default header
                // built at initialization.
                if ((ulong)fileSize >= 512UL)
                {
                    Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 928, _MF_LITBLOCK, 17, 8);
                    _MF_PERFORM_346_16(ref _MF_LCDATA);
                    global::System.Buffer.BlockCopy(_MF_LCDATA.Record, _MF_LCDATA.RecordOffset, _MF_WSBLOCK, 256, 512);
                    // Adds one to the big-endian 4-byte counter at 262..265 and stores it back
                    // byte by byte; 00 00 00 FF becomes 00 00 01 00.
                    int sessionNumber = ((((((_MF_WSBLOCK[262] << 8) + _MF_WSBLOCK[263]) << 8) + _MF_WSBLOCK[264]) << 8) + _MF_WSBLOCK[265]) + 1;
                    _MF_WSBLOCK[265] = (byte)sessionNumber;
                    _MF_WSBLOCK[264] = (byte)(sessionNumber >> 8);
                    _MF_WSBLOCK[263] = (byte)(sessionNumber >> 16);
                    _MF_WSBLOCK[262] = (byte)(sessionNumber >> 24);
                }
                // Copies the header to the header buffer. The write count is the big-endian 2-byte
                // length in the header's first two bytes, widened into 936..939. The header is
                // written at the same literal offset the read used.
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 256, _MF_LCDATA.Header, _MF_LCDATA.HeaderOffset, 512);
                int headerLength = (_MF_WSBLOCK[256] << 8) + _MF_WSBLOCK[257];
                _MF_WSBLOCK[939] = (byte)headerLength;
                _MF_WSBLOCK[938] = (byte)(headerLength >> 8);
                _MF_WSBLOCK[937] = (byte)(headerLength >> 16);
                _MF_WSBLOCK[936] = (byte)(headerLength >> 24);
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 928, _MF_LITBLOCK, 17, 8);
                _MF_PERFORM_346_17(ref _MF_LCDATA);
            }
            // Set even when tracing was switched off, so setup is not repeated; the semaphore is
            // released on every path.
            FIRSTTIMEFLAG_00000AA6 = (byte)1;
            _MF_PERFORM_346_11(ref _MF_LCDATA);
        }

        /// <summary>
        /// Closes the handle at 924.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464));
        }

        /// <summary>
        /// Releases the semaphore held on the handle at 924, using the same flag value 2 as the set
        /// routine.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            SEMAPHOREFLAGS = (byte)2;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_FREE_SEMAPHORE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464), ref SEMAPHOREFLAGS);
        }

        /// <summary>
        /// Writes the header buffer at the offset in 928 with the count in 936; only the open
        /// routine calls it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464), new Reference(_MF_WSBLOCK, 928, 8, 169000967), new Reference(_MF_WSBLOCK, 936, 4, 168345603), ref BSFLAGS_000065BD, new Reference(_MF_LCDATA.Header, _MF_LCDATA.HeaderOffset, 3, -1744830464));
        }

        /// <summary>
        /// Reads at the offset in 928 into the record buffer, with the count in 936 and the current
        /// flags. With flags 0 this is the header read; with 128 it is the size query.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464), new Reference(_MF_WSBLOCK, 928, 8, 169000967), new Reference(_MF_WSBLOCK, 936, 4, 168345603), ref BSFLAGS_000065BD, new Reference(_MF_LCDATA.Record, _MF_LCDATA.RecordOffset, 2, -1744830464));
        }

        /// <summary>
        /// Size query: runs the read with flags 128, then resets the flags to 0 so later reads and
        /// writes are ordinary.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            BSFLAGS_000065BD = (byte)128;
            _MF_PERFORM_346_16(ref _MF_LCDATA);
            BSFLAGS_000065BD = (byte)0;
        }

        /// <summary>
        /// Fills the 36-byte fixed prefix at 784..819 and copies it to the start of the record
        /// buffer. The builder left that space free by starting its offset at 36.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Bytes 784..793 keep the fill set at initialization. The date goes to 804..811 and
            // the time to 796..803, both as display digits.
            Program.Display.Store32bitUAlpha((uint)Program.Date.GetDate(), _MF_WSBLOCK, 804, 8, 6);
            Program.Display.Store32bitUAlpha((uint)Program.Date.GetTime(), _MF_WSBLOCK, 796, 8, 8);
            // The two operation bytes at 770..771 go to 794 and bytes 772..773 go to 812. The
            // header counter at 262..265 goes to 814, so each record carries the counter of the
            // session that wrote it.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 770, _MF_WSBLOCK, 794, 2);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 772, _MF_WSBLOCK, 812, 2);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 262, _MF_WSBLOCK, 814, 4);
            // The 2-byte status at 774 is stored again, most significant byte first, at 818..819.
            int status = (int)Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2);
            _MF_WSBLOCK[819] = (byte)status;
            _MF_WSBLOCK[818] = (byte)(status >> 8);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 784, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset, 36);
        }

        /// <summary>
        /// Appends a data section: a two-byte big-endian length, then that many bytes. The bytes
        /// come from the buffer whose pointer sits at Fcd offset 160 when byte 4 is 1, or at 63
        /// otherwise.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Reference dataRef;
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
            {
                dataRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 160, 8), 0, this);
                _MF_LCDATA.Data = dataRef.Bytes;
                _MF_LCDATA.DataOffset = dataRef.Index;
            }
            else
            {
                dataRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 63, 8), 0, this);
                _MF_LCDATA.Data = dataRef.Bytes;
                _MF_LCDATA.DataOffset = dataRef.Index;
            }
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
            {
                // When byte 4 is 1, the length is a 4-byte big-endian value at offset 96 (if byte
                // 8 is 0) or 88, and only its low two bytes go to 820..821. For example, 00 00 01
                // F4 gives a 500-byte copy.
                int lengthOffset = _MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 8] == 0 ? 96 : 88;
                int recordLength = 0;
                for (int i = 0; i < 4; i++)
                    recordLength = (recordLength << 8) + _MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + lengthOffset + i];
                _MF_WSBLOCK[821] = (byte)recordLength;
                _MF_WSBLOCK[820] = (byte)(recordLength >> 8);
            }
            else if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 54] == 0)
            {
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 45, _MF_WSBLOCK, 820, 2);
            }
            else
            {
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 55, _MF_WSBLOCK, 820, 2);
            }
            // Length first, then the data, each advancing the record offset; the other section
            // routines follow the same pattern.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 820, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, 2);
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + 2);
            int fieldLength = (_MF_WSBLOCK[820] << 8) + _MF_WSBLOCK[821];
            global::System.Buffer.BlockCopy(_MF_LCDATA.Data, _MF_LCDATA.DataOffset, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, fieldLength);
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + fieldLength);
        }

        /// <summary>
        /// Appends a section from the buffer whose pointer is at Fcd offset 168 (byte 4 is 1) or
        /// 71, with its 2-byte length taken from offset 54 or 11.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Reference dataRef;
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
            {
                dataRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 168, 8), 0, this);
                _MF_LCDATA.Data = dataRef.Bytes;
                _MF_LCDATA.DataOffset = dataRef.Index;
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 54, _MF_WSBLOCK, 820, 2);
            }
            else
            {
                dataRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 71, 8), 0, this);
                _MF_LCDATA.Data = dataRef.Bytes;
                _MF_LCDATA.DataOffset = dataRef.Index;
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 11, _MF_WSBLOCK, 820, 2);
            }
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 820, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, 2);
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + 2);
            int fieldLength = (_MF_WSBLOCK[820] << 8) + _MF_WSBLOCK[821];
            global::System.Buffer.BlockCopy(_MF_LCDATA.Data, _MF_LCDATA.DataOffset, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, fieldLength);
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + fieldLength);
        }

        /// <summary>
        /// Appends a key section only when Fcd byte 5 is 2; the key block is found through the
        /// pointer at offset 184 or 79.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 5] == 2)
            {
                Reference keyRef;
                if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
                {
                    keyRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 184, 8), 0, this);
                    _MF_LCDATA.Key = keyRef.Bytes;
                    _MF_LCDATA.KeyOffset = keyRef.Index;
                }
                else
                {
                    keyRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset + 79, 8), 0, this);
                    _MF_LCDATA.Key = keyRef.Bytes;
                    _MF_LCDATA.KeyOffset = keyRef.Index;
                }
                // The key block's own first two bytes give the length, and the copy starts at the
                // block's first byte, so those two bytes are part of the section body. A value of
                // 00 0A copies ten bytes.
                global::System.Buffer.BlockCopy(_MF_LCDATA.Key, _MF_LCDATA.KeyOffset, _MF_WSBLOCK, 820, 2);
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 820, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, 2);
                BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + 2);
                int fieldLength = (_MF_WSBLOCK[820] << 8) + _MF_WSBLOCK[821];
                global::System.Buffer.BlockCopy(_MF_LCDATA.Key, _MF_LCDATA.KeyOffset, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, fieldLength);
                BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + fieldLength);
            }
        }

        /// <summary>
        /// Appends the Fcd block itself, with a 2-byte length taken from the literal block at
        /// offset 25 when byte 4 is 1, otherwise 27. Both branches copy from the block's first
        /// byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
            {
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 820, _MF_LITBLOCK, 25, 2);
            }
            else
            {
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 820, _MF_LITBLOCK, 27, 2);
            }
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 820, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, 2);
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + 2);
            int fieldLength = (_MF_WSBLOCK[820] << 8) + _MF_WSBLOCK[821];
            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 1)
            {
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, fieldLength);
            }
            else
            {
                global::System.Buffer.BlockCopy(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset, _MF_LCDATA.Record, _MF_LCDATA.RecordOffset + BUFFEROFFSET_00006F7D, fieldLength);
            }
            BUFFEROFFSET_00006F7D = (ushort)(BUFFEROFFSET_00006F7D + ((_MF_WSBLOCK[820] << 8) + _MF_WSBLOCK[821]));
        }

        /// <summary>
        /// Takes the semaphore on the trace file handle; each caller later calls the free routine.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            SEMAPHOREFLAGS = (byte)2;
            RETURNCODE = Runtime.ByteStreamAPI.CBL_SET_SEMAPHORE(new Reference(_MF_WSBLOCK, 924, 4, -1744830464), ref SEMAPHOREFLAGS);
        }

        /// <summary>
        /// Builds and appends one record for the operation described by the 16 parameter bytes at
        /// 768..783.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Refreshes both buffer views from the stored pointers, because the per-call struct
            // starts empty on each Trace call.
            Reference bufferRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 964, 8), 0, this);
            _MF_LCDATA.Record = bufferRef.Bytes;
            _MF_LCDATA.RecordOffset = bufferRef.Index;
            bufferRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 972, 8), 0, this);
            _MF_LCDATA.Header = bufferRef.Bytes;
            _MF_LCDATA.HeaderOffset = bufferRef.Index;
            BUFFEROFFSET_00006F7D = (ushort)1;
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            // Sections start after the 36-byte prefix, which is filled last.
            BUFFEROFFSET_00006F7D = (ushort)36;
            // When byte 770 is 250, byte 771 indexes the 256-byte table at 0..255 and the entry
            // found picks the sections. When byte 770 is 0, byte 771 picks them directly. Any
            // other value, or an unlisted code, gives a 36-byte prefix-only record.
            if (_MF_WSBLOCK[770] == 250)
            {
                OPTYPE_00006EB0 = _MF_WSBLOCK[_MF_WSBLOCK[771]];
                switch (OPTYPE_00006EB0)
                {
                    // Every listed case starts with the Fcd section, and the status at 774 decides
                    // the rest. Mapped code 0 adds key and the 168/71 section on status 0; 8 adds
                    // the 160/63 section only on status 1; 5 to 7 and 9 add it only on status 0.
                    case 0:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_6(ref _MF_LCDATA);
                            _MF_PERFORM_346_7(ref _MF_LCDATA);
                        }
                        break;
                    case 1:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        _MF_PERFORM_346_8(ref _MF_LCDATA);
                        break;
                    case 5:
                    case 6:
                    case 7:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_8(ref _MF_LCDATA);
                        }
                        break;
                    case 8:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 1)
                        {
                            _MF_PERFORM_346_8(ref _MF_LCDATA);
                        }
                        break;
                    case 9:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_8(ref _MF_LCDATA);
                        }
                        break;
                    case 10:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_7(ref _MF_LCDATA);
                        }
                        break;
                    case 11:
                    case 12:
                    case 255:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                }
            }
            else if (_MF_WSBLOCK[770] == 0)
            {
                // Direct code 6 adds the 168/71 section on status 0 and the key otherwise. Code 7
                // adds key and that section on status 0. Codes 8 and 15 add the 160/63 section on
                // status 1.
                switch (_MF_WSBLOCK[771])
                {
                    case 6:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_7(ref _MF_LCDATA);
                        }
                        else
                        {
                            _MF_PERFORM_346_6(ref _MF_LCDATA);
                        }
                        break;
                    case 7:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 0)
                        {
                            _MF_PERFORM_346_6(ref _MF_LCDATA);
                            _MF_PERFORM_346_7(ref _MF_LCDATA);
                        }
                        break;
                    case 8:
                    case 15:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        if (Program.Comp5.Load32bitU(_MF_WSBLOCK, 774, 2) == 1)
                        {
                            _MF_PERFORM_346_8(ref _MF_LCDATA);
                        }
                        break;
                    case 9:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                    case 12:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                    case 17:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                    case 18:
                        _MF_PERFORM_346_5(ref _MF_LCDATA);
                        break;
                }
            }
            // The final offset becomes the big-endian count at 936..939. If the Fcd section were
            // 80 bytes and nothing else were added, the count would be 36 + 2 + 80 = 118.
            _MF_PERFORM_346_9(ref _MF_LCDATA);
            int recordLength = BUFFEROFFSET_00006F7D;
            _MF_WSBLOCK[939] = (byte)recordLength;
            _MF_WSBLOCK[938] = (byte)(recordLength >> 8);
            _MF_WSBLOCK[937] = (byte)(recordLength >> 16);
            _MF_WSBLOCK[936] = (byte)(recordLength >> 24);
            // Appends the record, then releases the semaphore taken near the start of this
            // routine.
            _MF_PERFORM_346_10(ref _MF_LCDATA);
            _MF_PERFORM_346_11(ref _MF_LCDATA);
        }

        /// <summary>
        /// Allocates ALLOCSIZE bytes with ALLOCFLAGS, leaving the pointer at 940 and the call's
        /// result in the 2-byte field at 948, not in RETURNCODE.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Program.Comp5.Store32bitU((uint)Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 940, 8, -1627389952), ALLOCSIZE_00006855, ALLOCFLAGS_000068BD), _MF_WSBLOCK, 948, 2);
        }

        /// <summary>
        /// One-time setup: two 64000-byte allocations whose pointers move from the shared 940 slot
        /// to 964 (record buffer) and 972 (header buffer), then views on both, then the open
        /// routine.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            ALLOCSIZE_00006855 = (uint)64000;
            _MF_PERFORM_346_12(ref _MF_LCDATA);
            Program.Comp5.Store64bit((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 940, 8), _MF_WSBLOCK, 964);
            _MF_PERFORM_346_12(ref _MF_LCDATA);
            Program.Comp5.Store64bit((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 940, 8), _MF_WSBLOCK, 972);
            Reference bufferRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 964, 8), 0, this);
            _MF_LCDATA.Record = bufferRef.Bytes;
            _MF_LCDATA.RecordOffset = bufferRef.Index;
            bufferRef = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 972, 8), 0, this);
            _MF_LCDATA.Header = bufferRef.Bytes;
            _MF_LCDATA.HeaderOffset = bufferRef.Index;
            _MF_PERFORM_346_3(ref _MF_LCDATA);
            // Stores a procedure pointer for TRACE_EXIT at 952..959. CBL_EXIT_PROC receives it
            // together with the byte at 960, set at initialization, and registers the routine as
            // an exit procedure.
            Program.Comp5.Store64bit(Program.ProcedurePointer.GetProcedurePointer64Handle("TRACE_EXIT", this), _MF_WSBLOCK, 952);
            RETURNCODE = Runtime.RunUnitAPI.CBL_EXIT_PROC(ref TRACEEXITINSTALLFLAG_00006DA4, new Reference(_MF_WSBLOCK, 952, 9, -1744830464));
        }

        /// <summary>
        /// Dispatches on the 2-byte function code at the start of the parameter block, skipping
        /// everything once TRACE_EXIT has run; it always returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (0 == LASTTIMEFLAG_00000B16)
            {
                Reference reference;
                switch (Program.Comp5.Load32bitU(_MF_LCDATA.Params, _MF_LCDATA.ParamsOffset, 2))
                {
                    case 0:
                        if (0 == FIRSTTIMEFLAG_00000AA6)
                        {
                            _MF_PERFORM_346_0(ref _MF_LCDATA);
                        }
                        if (1 == USETRACEFILEFLAG_00000B85)
                        {
                            // Keeps the first 16 parameter bytes at 768..783 for the record prefix
                            // and the section choice; the 8 bytes at 776 point to the Fcd block.
                            global::System.Buffer.BlockCopy(_MF_LCDATA.Params, _MF_LCDATA.ParamsOffset, _MF_WSBLOCK, 768, 16);
                            reference = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 776, 8), 0, this);
                            _MF_LCDATA.Fcd = reference.Bytes;
                            _MF_LCDATA.FcdOffset = reference.Index;
                            if (_MF_LCDATA.Fcd[_MF_LCDATA.FcdOffset + 4] == 0)
                            {
                                reference = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 776, 8), 0, this);
                                _MF_LCDATA.Fcd = reference.Bytes;
                                _MF_LCDATA.FcdOffset = reference.Index;
                            }
                            _MF_PERFORM_346_1(ref _MF_LCDATA);
                        }
                        break;
                    // Sets the trace file name: the pointer at parameter offset 8 locates the
                    // name, and the 2-byte value at offset 6 gives its length. It is moved into
                    // the 100-byte field and used at the next open.
                    case 1:
                        reference = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_LCDATA.Params, _MF_LCDATA.ParamsOffset + 8, 8), 0, this);
                        _MF_LCDATA.Fcd = reference.Bytes;
                        _MF_LCDATA.FcdOffset = reference.Index;
                        Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.Fcd, _MF_LCDATA.FcdOffset, _MF_WSBLOCK, 824, (int)Program.Comp5.Load32bitU(_MF_LCDATA.Params, _MF_LCDATA.ParamsOffset + 6, 2), 100);
                        break;
                    // Keeps only the low byte of the 2-byte value at offset 6, so 256 becomes 0
                    // and selects create rather than append.
                    case 2:
                        APPENDMODE = (byte)Program.Comp5.Load32bitU(_MF_LCDATA.Params, _MF_LCDATA.ParamsOffset + 6, 2);
                        break;
                    // Before setup, this code just runs it. Afterwards it closes the current file
                    // and reopens it in append mode, so records already written stay in place.
                    case 3:
                        if (0 == FIRSTTIMEFLAG_00000AA6)
                        {
                            _MF_PERFORM_346_0(ref _MF_LCDATA);
                        }
                        else
                        {
                            APPENDMODE = (byte)1;
                            reference = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 964, 8), 0, this);
                            _MF_LCDATA.Record = reference.Bytes;
                            _MF_LCDATA.RecordOffset = reference.Index;
                            reference = Reference.GetReference((long)Program.Comp5.Load64bitU(_MF_WSBLOCK, 972, 8), 0, this);
                            _MF_LCDATA.Header = reference.Bytes;
                            _MF_LCDATA.HeaderOffset = reference.Index;
                            _MF_PERFORM_346_2(ref _MF_LCDATA);
                            _MF_PERFORM_346_3(ref _MF_LCDATA);
                        }
                        break;
                }
            }
            return true;
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Runs the one-time initialization, points the per-call struct at the caller's parameters
        /// with every other view cleared, and dispatches. ProgramEnter and ProgramExit bracket the
        /// work in try/finally, so the exit runs even if a step throws.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public int Trace(Reference parameters)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            Program.RunUnitThread _MF_THREADINFO = default(Program.RunUnitThread);
            try
            {
                _MF_THREADINFO = Program.Control.ProgramEnter(this);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                Reference parameterRef = parameters;
                _MF_LCDATA.Params = parameterRef.Bytes;
                _MF_LCDATA.ParamsOffset = parameterRef.Index;
                _MF_LCDATA.Fcd = null;
                _MF_LCDATA.FcdOffset = 0;
                _MF_LCDATA.Data = null;
                _MF_LCDATA.DataOffset = 0;
                _MF_LCDATA.Key = null;
                _MF_LCDATA.KeyOffset = 0;
                _MF_LCDATA.Record = null;
                _MF_LCDATA.RecordOffset = 0;
                _MF_LCDATA.Header = null;
                _MF_LCDATA.HeaderOffset = 0;
                _MF_PERFORM_346_21(ref _MF_LCDATA);
            }
            finally
            {
                Program.Control.ProgramExit(_MF_THREADINFO);
            }
            return RETURNCODE;
        }

        /// <summary>
        /// Registered by setup as the exit procedure; takes no parameters and runs the shutdown
        /// routine.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public int TRACE_EXIT()
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            Program.RunUnitThread _MF_THREADINFO = default(Program.RunUnitThread);
            try
            {
                _MF_THREADINFO = Program.Control.ProgramEnter(this);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                _MF_LCDATA.Params = null;
                _MF_LCDATA.ParamsOffset = 0;
                _MF_LCDATA.Fcd = null;
                _MF_LCDATA.FcdOffset = 0;
                _MF_LCDATA.Data = null;
                _MF_LCDATA.DataOffset = 0;
                _MF_LCDATA.Key = null;
                _MF_LCDATA.KeyOffset = 0;
                _MF_LCDATA.Record = null;
                _MF_LCDATA.RecordOffset = 0;
                _MF_LCDATA.Header = null;
                _MF_LCDATA.HeaderOffset = 0;
                _MF_PERFORM_346_20(ref _MF_LCDATA);
            }
            finally
            {
                Program.Control.ProgramExit(_MF_THREADINFO);
            }
            return RETURNCODE;
        }

        /// <summary>
        /// Runs only while _MF_FIRST_TIME_1 is 0, so the work block and fields are set once per
        /// instance until _MF_CANCEL clears the flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills the whole 1080-byte block with byte 32, then lays out the 256-byte table
                // at 0 and the default header at 256. The header is 18 literal bytes followed by
                // 494 zero bytes at 274..767, making 512 in all.
                Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 1080);
                FIRSTTIMEFLAG_00000AA6 = (byte)0;
                LASTTIMEFLAG_00000B16 = (byte)0;
                USETRACEFILEFLAG_00000B85 = (byte)1;
                APPENDMODE = (byte)0;
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_LITBLOCK, 29, 256);
                Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 256, _MF_LITBLOCK, 285, 18);
                Program.Alphanumeric.InitBlock(_MF_WSBLOCK, (256) + (18 + 1) - 1, (byte)0, 494);
                // Ten-byte fill that begins every record prefix.
                Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 784, (byte)42, 10);
                BSACCESSMODE_000060F9 = (byte)3;
                BSDENYMODE_000062BA = (byte)3;
                BSDEVICE_00006327 = (byte)0;
                BSFLAGS_000065BD = (byte)0;
                SEMAPHOREFLAGS = (byte)0;
                ALLOCSIZE_00006855 = (uint)0;
                ALLOCFLAGS_000068BD = (uint)0;
                COMPINPUTSIZE_00006A82 = (ushort)0;
                COMPOUTPUTSIZE_00006AEE = (ushort)0;
                COMPTYPE_00006B5B = (byte)0;
                // Ninth byte of the exit-procedure block at 952..960, passed with the TRACE_EXIT
                // pointer.
                _MF_WSBLOCK[(960) + (1) - 1] = (byte)209;
                TRACEEXITINSTALLFLAG_00006DA4 = (byte)3;
                OPTYPE_00006EB0 = (byte)0;
                TEMPCOUNT_00006F15 = (ushort)0;
                BUFFEROFFSET_00006F7D = (ushort)0;
                RETURNCODE = (int)0;
            }
        }

        /// <summary>
        /// Layout: 0..255 table, 256..767 header, 768..783 parameter copy, 784..819 prefix,
        /// 820..821 length scratch, 824..923 name, 924 handle, 928 offset, 936 count, 940
        /// allocation slot, 948 allocation result, 952 exit block, 964 and 972 buffer pointers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Constant bytes read by position: the default name and the counts, offsets and lengths
        /// copied into the work block.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Clears the first-time flag so the next entry reinitializes the work block and every
        /// field; buffers and the open file are left as they are.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the 1080-byte work block; its contents are set by the first entry, not here.
        /// </summary>
        public xfhtrace()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[1080];
        }
    }
}
