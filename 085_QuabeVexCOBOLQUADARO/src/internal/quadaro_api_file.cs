/*
 * Provides callable routines that move a whole file between disk and memory using the COBOL
 * runtime's file, byte-stream and memory APIs. MFUGETF reads an existing file into newly allocated
 * memory and returns its address and size. MFUPUTF writes a caller's buffer to a new file and
 * writes nothing when the file already exists. MFUINITIALIE returns the runtime status left by the
 * last call. Each entry point first runs the one-time working-storage setup, then fills a per-call
 * _MF_LCTYPE_1 from its arguments and calls one _MF_PERFORM method, whose _MF_RETTEMP becomes the
 * return value. The padded name, file details, byte count, offset and memory address all live in
 * the shared _MF_WSBLOCK, and returnCode keeps the last runtime status between calls.
 */
using System.Diagnostics;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [CharsetAttribute("ASCII")]
    [CallableAttribute]
    [SettingsAttribute(49155,7172,0)]
    public class quadaro_api_file : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Number of name bytes copied into working storage. It is found by scanning the caller's
        /// name and never exceeds 254.
        /// </summary>
        private int nameLength = 0;

        private byte accessMode = 0;
        private byte denyMode = 0;

        private byte device_000337C7 = 0;
        /// <summary>
        /// Handle returned by the last create or open call. It is passed to the runtime through a
        /// 4-byte buffer and read back after each call.
        /// </summary>
        private uint fileHandle = 0U;

        private byte flags_00033DFA = 0;

        // mem size
        private uint memSize_00033ECE = 0U;

        // mem flags
        private uint memFlags_00033F38 = 0U;
        /// <summary>
        /// Status of the most recent runtime call. It persists between calls on the same instance,
        /// which is what MFUINITIALIE reports.
        /// </summary>
        internal long returnCode  =  0L;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// While this is 0, the next entry initialises working storage and fields; _MF_CANCEL sets
        /// it back to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>
        /// Layout: bytes 0–254 hold the space-padded file name, 256–271 the file details from
        /// CBL_CHECK_FILE_EXIST, 272–275 the byte count, 280–287 the file offset, and 288–295 the
        /// allocated memory address.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = new byte[296]; // define the working storage block

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK; //* data for the block of literals.

        #region Object Methods region

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL 
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        #endregion Object Methods region

        /// <summary>
        /// Per-call state passed by ref to the perform methods, so the pointer, size and
        /// _MF_RETTEMP they set reach the entry point. Each byte array with its index addresses the
        /// caller's memory.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] bufferBytes;
            public int bufferIndex;
            public byte[] nameBytes;
            public int nameIndex;
            public byte[] pointerBytes;
            public int pointerIndex;
            public uint size;
            public long _MF_RETTEMP;
        }

        /// <summary>
        /// Writes size bytes from the caller's buffer to a new file and sets _MF_RETTEMP to 6 if
        /// the file already exists, 3 if creation fails, 7 if the write fails, 5 if the close
        /// fails, or 0 on success. It always returns true.
        /// </summary>
        private bool _MF_PERFORM_165714_1(ref _MF_LCTYPE_1
                                 _MF_LCDATA)
        {
            byte[]
                             ws = this._MF_WSBLOCK;
            int offset;

            // A name starting with a double quote is scanned up to the closing quote, with both
            // quotes counted. For example, the bytes "a b" (quotes included) give nameLength 5.
            // Without a closing quote the scan stops at 254.
            if (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex] == 34)

            {
                nameLength = 1;
                do
                {
                    nameLength++;
                    offset = nameLength - 1;
                } while (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] != 34 && 1L + nameLength != 255L);
            }
            else

            {
                // An unquoted name is scanned until a space, a NUL byte or 254 bytes, and the
                // stopping byte is counted. For example, data.txt followed by a space gives 9. The
                // counted space lands on an already space-filled buffer.
                nameLength = 0;
                do
                {
                    nameLength++;
                    offset = nameLength - 1;
                    if (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] == 32) break;
                } while (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] != 0 && 1L + nameLength != 255L);
            }

            // The name area is space-filled first so that the bytes beyond nameLength are spaces,
            // not leftovers from an earlier name.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 0, 0x20, 255);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.nameBytes, _MF_LCDATA.nameIndex, ws, 0, offset = nameLength, 255);
            // The details area starts from the literal's zeros before the existence check fills
            // it.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 256, _MF_LITBLOCK, 0, 8);
            returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new global::QuabeVex.COBOL.Program.Reference(ws, 0, 255, -1744830464), new global::QuabeVex.COBOL.Program.Reference(ws, 256, 16, -1744830464));
            // Status 0 means the file exists, so nothing is written. Any other status is taken as
            // absent, and creation goes ahead.
            if ((returnCode  ==  0) )
            {

                _MF_LCDATA._MF_RETTEMP  =  6;
            }
            else

            {
                // A single-pass loop: each break jumps past the remaining steps, and the final
                // break ends it after success.
                for (; ;)
                {
                    // Turns the 8-byte address stored in pointerBytes into a reference to the
                    // caller's buffer, which becomes the source of the write.
                    global::QuabeVex.COBOL.Program.Reference bufferRef = global::QuabeVex.COBOL.Program.Reference.GetReference((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.pointerBytes, _MF_LCDATA.pointerIndex, 8), 0, this);
                    _MF_LCDATA.bufferBytes = bufferRef.Bytes;
                    _MF_LCDATA.bufferIndex = bufferRef.Index;
                    accessMode = 3;
                    denyMode = 0;
                    byte[] handleBytes = new byte[4];
                    // The handle goes through a 4-byte buffer because the runtime takes it by
                    // reference; the value it writes back is loaded into fileHandle.
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                    returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CREATE_FILE(new global::QuabeVex.COBOL.Program.Reference(ws, 0, 255, -1744830464), ref accessMode, ref denyMode, ref device_000337C7, new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                    fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);
                    if ((returnCode  !=  0))
                    {
                        _MF_LCDATA._MF_RETTEMP  =  3;
                        break;
                    }
                    else

                    {
                        // The byte count is the caller's size and the offset is the literal's
                        // zero, so the whole buffer is written from the start of the file in one
                        // call.
                        global::QuabeVex.COBOL.Program.CompX.Store32bit((int)_MF_LCDATA.size, ws, 272);
                        flags_00033DFA = 0;
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280, _MF_LITBLOCK, 0, 8);
                        handleBytes = new byte[4];
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                        returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_WRITE_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819), new global::QuabeVex.COBOL.Program.Reference(ws, 280, 8, 169000967), new global::QuabeVex.COBOL.Program.Reference(ws, 272, 4, 168345603), ref flags_00033DFA, new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, 1, -1744830464));
                        fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);
                        if ((returnCode  !=  0))
                        {
                            // If the write fails, the file is closed and returnCode keeps the
                            // write status.
                            _MF_LCDATA._MF_RETTEMP  =  7;
                            handleBytes = new byte[4];
                            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                            QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                            break;
                        }
                        else

                        {
                            handleBytes = new byte[4];
                            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                            // A failed close after a successful write still gives 5, and the file
                            // keeps the written data.
                            returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                            fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);
                            if ((returnCode  !=  0))
                            {
                                _MF_LCDATA._MF_RETTEMP  =  5;
                                break;
                            }
                            else

                            {

                                _MF_LCDATA._MF_RETTEMP  =  0;

                            }
                        }

                    }
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads a whole existing file into newly allocated memory and sets _MF_RETTEMP to 1 if the
        /// existence check fails, 2 if allocation fails, 3 if open fails, 4 if read fails, 5 if
        /// close fails, or 0 on success. It always returns true.
        /// </summary>
        private bool _MF_PERFORM_165714_2(ref _MF_LCTYPE_1
                                 _MF_LCDATA)
        {
            byte[]
                             ws = this._MF_WSBLOCK;
            int offset;

            if (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex] == 34)

            {
                nameLength = 1;
                do
                {
                    nameLength++;
                    offset = nameLength - 1;
                } while (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] != 34 && 1L + nameLength != 255L);
            }
            else

            {
                nameLength = 0;
                do
                {
                    nameLength++;
                    offset = nameLength - 1;
                    if (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] == 32) break;
                } while (_MF_LCDATA.nameBytes[_MF_LCDATA.nameIndex + offset] != 0 && 1L + nameLength != 255L);
            }

            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 0, 0x20, 255);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.nameBytes, _MF_LCDATA.nameIndex, ws, 0, offset = nameLength, 255);

            // Address and size are cleared before any check, so every failure leaves the caller
            // with a zero address and size 0.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)0L, _MF_LCDATA.pointerBytes, _MF_LCDATA.pointerIndex);

            _MF_LCDATA.size  =  0;

            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 256, _MF_LITBLOCK, 0, 8);
            returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new global::QuabeVex.COBOL.Program.Reference(ws, 0, 255, -1744830464), new global::QuabeVex.COBOL.Program.Reference(ws, 256, 16, -1744830464));

            if ((returnCode  !=  0))

            {
                _MF_LCDATA._MF_RETTEMP  =  1;
            }
            else

            {
                for (; ;)
                {
                    // Clears the address slot before the allocation writes into it.
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)0L, ws, 288);
                    // Builds the file size from details bytes 256–263, most significant byte
                    // first. For example, 00 00 00 00 00 00 01 00 gives 256.
                    long fileSize = ws[256];
                    for (offset = 257; offset <= 263; offset++)
                    {
                        fileSize = (fileSize << 8) + ws[offset];
                    }
                    // This value is both the allocation size and the read count.
                    this.memSize_00033ECE = (uint)fileSize;

                    this.memFlags_00033F38  =  0;
                    // On success the runtime stores the new block's address at working-storage
                    // byte 288.
                    returnCode = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new global::QuabeVex.COBOL.Program.Reference(ws, 288, 8, -1627389952), memSize_00033ECE, memFlags_00033F38);

                    if ((returnCode  !=  0))
                    {
                        _MF_LCDATA._MF_RETTEMP  =  2;
                        break;
                    }
                    else

                    {

                        global::QuabeVex.COBOL.Program.Reference bufferRef = global::QuabeVex.COBOL.Program.Reference.GetReference((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 288, 8), 0, this);
                        _MF_LCDATA.bufferBytes = bufferRef.Bytes;
                        _MF_LCDATA.bufferIndex = bufferRef.Index;

                        accessMode = 1;
                        denyMode = 1;
                        byte[] handleBytes = new byte[4];
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                        returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_OPEN_FILE(new global::QuabeVex.COBOL.Program.Reference(ws, 0, 255, -1744830464), ref accessMode, ref denyMode, ref device_000337C7, new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                        fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);
                        if ((returnCode  !=  0))
                        {
                            // If this step or any later one fails, the allocated memory is
                            // freed, because the address is only copied out on success.
                            _MF_LCDATA._MF_RETTEMP  =  3;
                            QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM(new global::QuabeVex.COBOL.Program.Reference(ws, 288, 8, -1627389952));
                            break;
                        }
                        else

                        {
                            // The read count equals the allocated size and the offset is zero, so
                            // the whole file is read in one call.
                            global::QuabeVex.COBOL.Program.CompX.Store32bit((int)memSize_00033ECE, ws, 272);
                            flags_00033DFA = 0;
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 280, _MF_LITBLOCK, 0, 8);
                            handleBytes = new byte[4];
                            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                            returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819), new global::QuabeVex.COBOL.Program.Reference(ws, 280, 8, 169000967), new global::QuabeVex.COBOL.Program.Reference(ws, 272, 4, 168345603), ref flags_00033DFA, new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, 1, -1744830464));
                            fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);

                            if ((returnCode  !=  0))
                            {
                                _MF_LCDATA._MF_RETTEMP  =  4;
                                handleBytes = new byte[4];
                                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                                QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                                QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM(new global::QuabeVex.COBOL.Program.Reference(ws, 288, 8, -1627389952));
                                break;
                            }
                            else

                            {

                                handleBytes = new byte[4];
                                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)fileHandle, handleBytes, 0);
                                returnCode = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new global::QuabeVex.COBOL.Program.Reference(handleBytes, 0, 4, 185122819));
                                fileHandle = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(handleBytes, 0, 4);

                                if ((returnCode  !=  0))
                                {
                                    _MF_LCDATA._MF_RETTEMP  =  5;
                                    QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM(new global::QuabeVex.COBOL.Program.Reference(ws, 288, 8, -1627389952));
                                    break;
                                }
                                else

                                {

                                    // Copies the block's address into the caller's pointer
                                    // storage. From here the caller owns the memory, which is not
                                    // freed on this path.
                                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 288, 8), _MF_LCDATA.pointerBytes, _MF_LCDATA.pointerIndex);

                                    _MF_LCDATA.size  =  memSize_00033ECE;

                                    _MF_LCDATA._MF_RETTEMP  =  0;

                                }

                            }

                        }

                    }
                    break;
                }

            }

            return true;
        }

        /// <summary>
        /// Reports the status left in returnCode by the previous call on this instance, or 0 if
        /// none has run since initialisation.
        /// </summary>
        private bool _MF_PERFORM_165714_3(ref _MF_LCTYPE_1
                                 _MF_LCDATA)
        {
            _MF_LCDATA._MF_RETTEMP  =  returnCode;
            return true;
        }

        #region Initialize method

        /// <summary>
        /// Takes no arguments, so the buffer, name and pointer references are cleared rather than
        /// loaded.
        /// </summary>
        [Callable]
        public long MFUINITIALIE()
        {
            _MF_LCTYPE_1
                            _MF_LCDATA = default;
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;

            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);
                _MF_INITDAT_00028752(ref _MF_LCDATA);
                _MF_LCDATA.bufferBytes = null;
                _MF_LCDATA.bufferIndex = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.pointerBytes = null;
                _MF_LCDATA.pointerIndex = 0;

                //  Perform user statements
                _MF_PERFORM_165714_3(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        #endregion Initialize method

        #region MFUGETF method

        /// <summary>
        /// The pointer reference is kept as the caller's own memory, so the address of the read
        /// data is written straight into it.
        /// </summary>
        [Callable]
        public long MFUGETF(global::QuabeVex.COBOL.Program.Reference
                                 fileName,
                         global::QuabeVex.COBOL.Program.Reference
                                 pointer,
                         ref uint
                                 size)
        {
            _MF_LCTYPE_1
                            _MF_LCDATA = default;

            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;
            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);
                _MF_INITDAT_00028752(ref _MF_LCDATA);
                _MF_LCDATA.bufferBytes  =  null;
                _MF_LCDATA.bufferIndex  =  0;
                //
                //  Load the input arguments (BY REFERENCE or BY CONTENT)
                //
                global::QuabeVex.COBOL.Program.Reference
                        argument = fileName;
                _MF_LCDATA.nameBytes = argument.Bytes;
                _MF_LCDATA.nameIndex = argument.Index;
                argument  =  pointer;
                _MF_LCDATA.pointerBytes = argument.Bytes;
                _MF_LCDATA.pointerIndex = argument.Index;
                // The incoming size is copied in, but the perform method resets it to 0 before
                // using it.
                _MF_LCDATA.size = size;

                //  Perform user statements
                _MF_PERFORM_165714_2(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_RUTHREAD);
            }
            // Copied back after the run unit is left: the file's size on success, or 0 on any
            // failure.
            size = _MF_LCDATA.size;
            return _MF_LCDATA._MF_RETTEMP;
        }

        #endregion MFUGETF method

        #region MFUPUTF method

        /// <summary>
        /// The caller's buffer address is read once into a fresh 8-byte array, so the caller's
        /// pointer storage is never written.
        /// </summary>
        [Callable]
        public long MFUPUTF(global::QuabeVex.COBOL.Program.Reference
                                 fileName,
                         global::QuabeVex.COBOL.Program.Reference
                                 pointer,
                         uint
                                 size)
        {
            _MF_LCTYPE_1
                            _MF_LCDATA = default;
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default;
            try
            {
                _MF_RUTHREAD  =  Control.ProgramEnter(this);
                _MF_INITDAT_00028752(ref _MF_LCDATA);
                _MF_LCDATA.bufferBytes  =  null;
                _MF_LCDATA.bufferIndex  =  0;
                //
                //  Load the input arguments (BY REFERENCE or BY CONTENT)
                //
                global::QuabeVex.COBOL.Program.Reference argument = fileName;
                _MF_LCDATA.nameBytes = argument.Bytes;
                _MF_LCDATA.nameIndex = argument.Index;
                byte[]
                        pointerBytes = new byte[8];
                _MF_LCDATA.pointerBytes = pointerBytes;
                _MF_LCDATA.pointerIndex = 0;
                // Reference.Value64 reads the address held in the pointer argument; that address,
                // not the pointer's own location, is where the data is taken from.
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Reference.Value64(pointer, 0, this), pointerBytes, 0);
                _MF_LCDATA.size  =  size;
                //
                //  Perform user statements
                _MF_PERFORM_165714_1(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        #endregion MFUPUTF method

        #region Implicit INIT (compiler generated) section

        /// <summary>
        /// Runs its body only while _MF_FIRST_TIME_1 is 0: it space-fills all 296 working-storage
        /// bytes and zeroes every field, including returnCode.
        /// </summary>
        private void _MF_INITDAT_00028752(ref _MF_LCTYPE_1
                                              _MF_LCDATA)
        {
            byte[]
                             ws = this._MF_WSBLOCK;

            if (_MF_FIRST_TIME_1  ==  0)
            {
                _MF_FIRST_TIME_1  =  1;
                //
                //  Initialize WORKING-STORAGE, etc to VALUE clauses and INITIALIZE statements
                //
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 0, (byte)0x20, 296);

                this.nameLength  =  0;
                this.accessMode  =  0;
                this.denyMode  =  0;
                this.device_000337C7  =  0;
                this.fileHandle  =  0U;
                this.flags_00033DFA  =  0;
                this.memSize_00033ECE  =  0U;
                this.memFlags_00033F38  =  0U;
                this.returnCode  =  0L;
            }
        }

        /// <summary>
        /// Clears the first-time flag, so the next entry reinitialises working storage and resets
        /// returnCode to 0.
        /// </summary>
        public void _MF_CANCEL()
        {


            if (_MF_FIRST_TIME_1  !=  0)
            {
                _MF_FIRST_TIME_1  =  0;
            }
        }

        #endregion Implicit INIT (compiler generated) section

        /// <summary>
        /// The literal pool holds one 8-byte binary zero: the file offset of the whole-file read and
        /// write, and the seed of the file-details size before CBL_CHECK_FILE_EXIST fills it.
        /// </summary>
        static quadaro_api_file()
        {
            _MF_LITBLOCK = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            global::QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_api_file).TypeHandle);
        }

    }
}
