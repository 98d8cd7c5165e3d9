/*
 * Two COBOL-runtime classes that work on file control blocks (FCDs) held as byte arrays behind
 * Reference values. hoststat edits the first two bytes of a caller's FCD in place. When the first
 * byte is 57, it replaces the second through a 255-byte working-storage table loaded on the first
 * call, then adjusts the result using FCD bytes +5 and +27. INOUTDD packs data for a path into
 * fixed-size blocks: Write gets or creates the path's connection block through Link, copies bytes
 * into its record area, and sends each full block to the GARDELIO handler through Flush. WriteLast
 * also sends the final partial block, and REMOVEDDENTRY frees a path's block.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Collections;
using System.Collections.Generic;
namespace QuabeVex.COBOL.FileHandler
{
    [Charset("ASCII")]
    [Callable]
    [Settings(16387, 7172, 0)]
    public partial class hoststat : IObjectControl
    {
        /// <summary>
        /// Holds the original second FCD byte from the last call whose first byte was 57;
        /// _MF_PERFORM_346_0 tests it after the table lookup has already overwritten that byte in
        /// the FCD.
        /// </summary>
        private ushort i;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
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
        [SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] != _MF_LITBLOCK[0] &&
            _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] != _MF_LITBLOCK[1])
            {
                _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] = 48;
            }
        }

        [SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] @as = _MF_WSBLOCK;
            if (i == 144)
            {
                if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 5] == 1)
                {
                    _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD] = _MF_LITBLOCK[2];
                }
                else
                {
                    _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD] = _MF_LITBLOCK[0];
                }
                _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] = _MF_LITBLOCK[3];
            }
        }

        [Callable]
        public int _MF_FILE_STATUS_MAP(Reference FCD) 
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_TID = default(RunUnitThread);
            try
            {
                _MF_TID = Control.ProgramEnter(this);
                // Must come before the lookup, because on the first call after construction or
                // _MF_CANCEL the table is still empty.
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                Reference _MF_REF_1 = FCD;
                _MF_LCDATA._MF_LINK_FCD = _MF_REF_1.Bytes;
                _MF_LCDATA._MF_LNKO_FCD = _MF_REF_1.Index;
                byte[] @as = _MF_WSBLOCK;
                if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD] == 57) // X"39"
                {
                    i = _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1];
                    // Example: an original byte of 5 reads @as[4], which initialization copied
                    // from _MF_LITBLOCK[8].
                    _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] = @as[0 + ((i - 1))];
                    if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] == 57) // X"39"
                    {
                        _MF_PERFORM_346_0(ref _MF_LCDATA);
                    }
                    else
                    {
                        if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 5] == 1)
                        {
                            _MF_PERFORM_346_1(ref _MF_LCDATA);
                        }
                    }
                    // Runs after either branch, but only while the first byte is still 57, so a
                    // first byte changed by _MF_PERFORM_346_0 skips this step.
                    if (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 27] >= 128 && (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD] == 57)) // X"39"
                    {
                        // The byte cast wraps modulo 256, so adding 192 subtracts 64 from values
                        // of 64 or more: 70 becomes 262, which is stored as 6.
                        _MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] = (byte) (_MF_LCDATA._MF_LINK_FCD[_MF_LCDATA._MF_LNKO_FCD + 1] + 192u);
                    }
                }
            }
            finally {
                // Pairs ProgramEnter with an exit even when the body throws.
                Control.ProgramExit(_MF_TID);
            }
            return 0;
        }
        [SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] @as = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                // Space-fills all 256 bytes first, so byte 255, which the 255-byte copy below does
                // not reach, stays a space.
                Alphanumeric.InitBlock(@as, 0, (byte)32, 256);
                i = 0;
                byte[] _MF_SRC;
                // Copies starting at _MF_LITBLOCK[4], so table slot n holds literal byte n+4.
                Alphanumeric.CopyBlock(@as, 0, _MF_SRC = _MF_LITBLOCK, 4, 255);
            }
        }     
        public void _MF_CANCEL() 
        {
            // Only clears the flag; the table bytes remain until the next _MF_FILE_STATUS_MAP call
            // reloads them.
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        public hoststat() 
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[256];
        }

        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] _MF_LINK_FCD;
            public int _MF_LNKO_FCD;
        }
    }
}
namespace QuabeVex.COBOL.FileHandler
{
    [Settings(16387, 5124, 0)]
    [Charset("ASCII")]
    public partial class INOUTDD : IObjectControl
    {
        #region Fields
        /// <summary>
        /// Maps each path to its allocated connection block; Link creates it lazily, and
        /// REMOVEDDENTRY deletes entries after freeing their memory.
        /// </summary>
        private IDictionary<string, Reference> dategals;
        private INOUTDD g_instance;
        /// <summary>
        /// Counts the bytes already placed in the current block's record area. Write advances it,
        /// while Flush and Link reset it to zero; the instance has one such counter, not one per
        /// path.
        /// </summary>
        private int nkcontor;
        #region Member data items (level 01)
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        /// <summary>
        /// Cached GARDELIO instance, loaded on first use by Handler.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        #endregion
        #region Non Data Items
        #region Immediates
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion
        #endregion
        #endregion

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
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

        #region Constructor

        public INOUTDD()
        {
            RunUnitThread tid = default(RunUnitThread);
            try
            {
                tid = Control.ProgramEnter(this);
                _MF_OSBLOCK = new byte[8];
                Alphanumeric.InitBlock(_MF_OSBLOCK,0, (byte)32, 8);
                nkcontor = 0;
                if (g_instance == null)
                {
                    g_instance = this;
                }
            }
            finally
            {
                Control.ProgramExit(tid);
            }
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Write the specified blocks of data
        /// </summary>
        /// <param name="_MF_fileData">Data to be written </param>
        /// <param name="_MF_nrBytes">How much to write </param>
        /// <param name="_MF_filePath">File path </param>
        /// <param name="_MF_keyNo">Key used for retriving the connection block</param>
        /// <param name="_MF_connectorNumber">Determines which file connection block to use</param>
        public void Write(Reference _MF_fileData, int _MF_nrBytes, String _MF_filePath, int _MF_keyNo, int _MF_connectorNumber )
        {
            RunUnitThread tid = default(RunUnitThread);
            try
            {
                tid = Control.ProgramEnter(this);
                byte[] _MF_LCSTORAGE = Control.AllocateLocalStorage(tid, 8);

                Reference _MF_TEMP_346;
                Reference _MF_REF_1 = _MF_fileData;
                byte[] _MF_LOCAL_BUFFER = _MF_REF_1.Bytes;
                int _MF_IDX_LOC = _MF_REF_1.Index;

                byte[] _MF_LOCAL_BUFFER_PTR_1 = null;
                int _MF_LOCAL_BUFFER_PTR_IDX = 0;

                byte[] _MF_LOCAL_BUFFER_CONN_1 = null;
                int _MF_LOCAL_BUFFER_CONN_IDX_1 = 0;

                // Turns the block Reference into a 64-bit address in local storage and resolves it
                // back. The address stored at +160 is then resolved to reach the record area that
                // Link placed behind the FCD.
                Comp5.Store64bit(Reference.Value64(Link(_MF_filePath, _MF_keyNo, _MF_connectorNumber), 0, this), _MF_LCSTORAGE, 0);
                _MF_TEMP_346 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCSTORAGE, 0, 8), 0, this);
                _MF_LOCAL_BUFFER_CONN_1 = _MF_TEMP_346.Bytes;
                _MF_LOCAL_BUFFER_CONN_IDX_1 = _MF_TEMP_346.Index;
                _MF_TEMP_346 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LOCAL_BUFFER_CONN_1, _MF_LOCAL_BUFFER_CONN_IDX_1 + 160, 8), 0, this);
                _MF_LOCAL_BUFFER_PTR_1 = _MF_TEMP_346.Bytes;
                _MF_LOCAL_BUFFER_PTR_IDX = _MF_TEMP_346.Index;

                // Block size comes from offset +96, which Link set to its _MF_connectorNumber.
                int _MF_W_SIZE = ReadBlockSize(_MF_LOCAL_BUFFER_CONN_1, _MF_LOCAL_BUFFER_CONN_IDX_1 + 96);
                int _MF_WRITE_SIZE = _MF_nrBytes;
                int _MF_WRITE_POS = 0;
                while (true)
                {
                    // Each fresh block is space-filled, so a block flushed before it is full is
                    // padded with spaces.
                    if (nkcontor == 0)
                    {
                        Alphanumeric.InitBlock(_MF_LOCAL_BUFFER_PTR_1, _MF_LOCAL_BUFFER_PTR_IDX, (byte)32, ReadBlockSize(_MF_LOCAL_BUFFER_CONN_1, _MF_LOCAL_BUFFER_CONN_IDX_1 + 96));
                    }

                    int _MF_SIZE_LEFT = _MF_WRITE_SIZE - _MF_WRITE_POS;
                    int _MF_W_LEFT = _MF_W_SIZE - nkcontor;
                    // A zero-byte write also ends here, after at most the space fill above.
                    if (_MF_SIZE_LEFT == 0)
                    {
                        break;
                    }
                    // The test is strictly greater, so input that exactly fills the remaining room
                    // takes the else path and is flushed at once.
                    if (_MF_W_LEFT > _MF_SIZE_LEFT)
                    {

                        System.Buffer.BlockCopy(_MF_LOCAL_BUFFER, _MF_IDX_LOC + _MF_WRITE_POS, _MF_LOCAL_BUFFER_PTR_1, _MF_LOCAL_BUFFER_PTR_IDX + nkcontor, _MF_SIZE_LEFT);
                        nkcontor = nkcontor + _MF_SIZE_LEFT;
                        break;
                    }
                    else
                    {

                        // Example: block size 100, nkcontor 30 and 150 bytes of input. The first
                        // 70 bytes fill this block and flush it; the loop then space-fills the
                        // next block and stores the last 80 bytes, leaving nkcontor at 80.
                        System.Buffer.BlockCopy(_MF_LOCAL_BUFFER, _MF_IDX_LOC + _MF_WRITE_POS, _MF_LOCAL_BUFFER_PTR_1, _MF_LOCAL_BUFFER_PTR_IDX + nkcontor, _MF_W_LEFT);
                        nkcontor = _MF_W_SIZE;
                        // Flush resets nkcontor to 0, which makes the next pass space-fill the
                        // record area again.
                        Flush(new Reference(_MF_LOCAL_BUFFER_CONN_1, _MF_LOCAL_BUFFER_CONN_IDX_1, 216, -1744830464));
                        _MF_WRITE_POS = _MF_WRITE_POS + _MF_W_LEFT;
                    }
                }
            }
            finally 
            {
                Control.ProgramExit(tid);
            }

        }

        /// <summary>
        /// Combines four bytes, most significant first: 00 00 01 00 gives 256. A first byte of 128
        /// or more gives a negative int.
        /// </summary>
        private static int ReadBlockSize(byte[] _MF_block, int _MF_offset)
        {
            int _MF_value = _MF_block[_MF_offset];
            for (int _MF_pos = 1; _MF_pos <= 3; _MF_pos++)
            {
                _MF_value = (_MF_value << 8) + _MF_block[_MF_offset + _MF_pos];
            }
            return _MF_value;
        }

        /// <summary>
        /// Write the last block of data and flush the buffer
        /// </summary>
        /// <param name="_MF_fileData">Data to be written </param>
        /// <param name="_MF_nrBytes">How much to write </param>
        /// <param name="_MF_filePath">File path </param>
        /// <param name="_MF_keyNo">Key used for retriving the connection block</param>
        /// <param name="_MF_connectorNumber">Determines which file connection block to use</param>
        public void WriteLast(Reference _MF_fileData, int _MF_nrBytes, String _MF_filePath, int _MF_keyNo, int _MF_connectorNumber )
        {
            RunUnitThread tid = default(RunUnitThread);
            try
            {
                tid = Control.ProgramEnter(this);
                byte[] _MF_LCSTORAGE = Control.AllocateLocalStorage(tid, 8);

                Reference _MF_TEMP_347;
                Reference _MF_REF_3 = _MF_fileData;
                byte[] _MF_LOCAL_BUFFER = _MF_REF_3.Bytes;
                int _MF_IDX_LOC = _MF_REF_3.Index;

                byte[] _MF_LOCAL_BUFFER_PTR_2 = null;
                int _MF_LOCAL_BUFFER_PTR_IDX_1 = 0;
                // Write reads only the array and index of this Reference, so its length of 1 does
                // not limit how many bytes are copied.
                Write(new Reference(_MF_LOCAL_BUFFER, _MF_IDX_LOC, 1, -1744830464), _MF_nrBytes, _MF_filePath, _MF_keyNo, _MF_connectorNumber);

                Comp5.Store64bit(Reference.Value64(Link(_MF_filePath, _MF_keyNo, _MF_connectorNumber), 0, this), _MF_LCSTORAGE, 0);
                _MF_TEMP_347 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCSTORAGE, 0, 8), 0, this);
                _MF_LOCAL_BUFFER_PTR_2 = _MF_TEMP_347.Bytes;
                _MF_LOCAL_BUFFER_PTR_IDX_1 = _MF_TEMP_347.Index;
                Flush(new Reference(_MF_LOCAL_BUFFER_PTR_2, _MF_LOCAL_BUFFER_PTR_IDX_1, 216, -1744830464));
            }
            finally
            {
                 Control.ProgramExit(tid);
            }
        }

        /// <summary>
        /// Gives the connection block of a DD path: a 216-byte FCD that is opened for output
        /// through the file handler the first time the path is named, and kept in dategals until
        /// the file handler removes the DD (REMOVEDDENTRY frees it). The block is allocated with
        /// the record area (block size _MF_connectorNumber, set at +88/+96 and addressed from +160)
        /// and the name (length at +54, address at +168) behind it, so one CBL_FREE_MEM frees all.
        /// _MF_keyNo is not needed to find the block: a path has one block.
        /// </summary>
        private Reference Link(String _MF_filePath, int _MF_keyNo, int _MF_connectorNumber)
        {
            Reference _MF_block;
            if (dategals == null)
            {
                dategals = new Dictionary<string, Reference>();
            }
            if (dategals.TryGetValue(_MF_filePath, out _MF_block))
            {
                return _MF_block;
            }
            // CBL_ALLOC_MEM writes the new address into this 8-byte buffer, which is then resolved
            // to a Reference.
            byte[] _MF_pointer = new byte[8];
            // Example: block size 80 and a 10-character path allocate 306 bytes, with the FCD at 0
            // to 215, the record area at 216 to 295 and the name at 296 to 305.
            QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_pointer, 0, 8, -1627389952), (uint)(216 + _MF_connectorNumber + _MF_filePath.Length), 0);
            _MF_block = Reference.GetReference((long)Comp5.Load64bitU(_MF_pointer, 0, 8), 0, this);
            byte[] _MF_fcd = _MF_block.Bytes;
            int _MF_at = _MF_block.Index;
            // Zeroes only the FCD; Write space-fills the record area before each new block.
            Alphanumeric.InitBlock(_MF_fcd, _MF_at, (byte)0, 216);
            // FCD3, line sequential, sequential access, closed (128).
            _MF_fcd[_MF_at + 3] = 216;
            _MF_fcd[_MF_at + 4] = 1;
            _MF_fcd[_MF_at + 7] = 128;
            // Stores the name length big-endian in two bytes: a 300-character path gives 1 and 44.
            _MF_fcd[_MF_at + 54] = (byte)(_MF_filePath.Length >> 8);
            _MF_fcd[_MF_at + 55] = (byte)_MF_filePath.Length;
            // Every record written is one full block: the current (+88) and the largest (+96)
            // record length are the block size.
            CompX.Store32bitU((uint)_MF_connectorNumber, _MF_fcd, _MF_at + 88, 4);
            CompX.Store32bitU((uint)_MF_connectorNumber, _MF_fcd, _MF_at + 96, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_fcd, _MF_at + 216, 0, this), _MF_fcd, _MF_at + 160);
            Helper.MoveStringToAlpha(_MF_fcd, _MF_at + 216 + _MF_connectorNumber, _MF_filePath.Length, _MF_filePath, this);
            Comp5.Store64bit(Reference.GetPointer64(_MF_fcd, _MF_at + 216 + _MF_connectorNumber, 0, this), _MF_fcd, _MF_at + 168);
            dategals[_MF_filePath] = _MF_block;
            GARDELIO _MF_handler = Handler();
            _MF_handler.EXTFH(new Reference(new byte[] { 0xFA, 0x01 }, 0, 2, -1744830464), new Reference(_MF_fcd, _MF_at, 216, -1744830464));
            // The file handler hands the DD back (REMOVEDDENTRY) when it releases it.
            INOUTDD _MF_self = this;
            _MF_handler.EXTFH_SETLINK(new Reference(_MF_fcd, _MF_at, 216, -1744830464), ref _MF_self);
            // A newly linked block starts with no bytes placed in it.
            nkcontor = 0;
            return _MF_block;
        }

        /// <summary>
        /// Writes the block held at the connection block's record area as one record through the
        /// file handler, and empties it for the next Write. An empty block writes nothing.
        /// </summary>
        private void Flush(Reference _MF_connection)
        {
            // This also makes a Flush right after another one do nothing, as happens in WriteLast
            // after a Write that ended on a block boundary.
            if (nkcontor == 0)
            {
                return;
            }
            Handler().EXTFH(new Reference(new byte[] { 0xFA, 0xF3 }, 0, 2, -1744830464), _MF_connection);
            nkcontor = 0;
        }

        /// <summary>
        /// Loads GARDELIO on the first call and reuses it, so the EXTFH calls made by Link and
        /// Flush go to one handler instance.
        /// </summary>
        private GARDELIO Handler()
        {
            if (_MF_CIPTR_1 == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            }
            return (GARDELIO)_MF_CIPTR_1;
        }

        /// <summary>
        /// Frees the block Link allocated for the path and forgets it, so a later Write to that
        /// path allocates and opens a new block. An unknown path, or a call before any Link,
        /// changes nothing.
        /// </summary>
        public virtual  void REMOVEDDENTRY(string _MF_filePath)
        {
            Reference _MF_v_ptr = default(Reference);
            ushort _MF_ret_value = 0;
            int _MF_aux = 0;
            byte[] _MF_lcstorage = null;
            RunUnitThread tid = default(RunUnitThread);
            try
            {
                tid = Control.ProgramEnter(this);
                _MF_lcstorage = Control.AllocateLocalStorage(tid, 8);
                _MF_aux = 0;
                if (dategals == null)
                {
                    // Returning inside try still runs the finally block, so ProgramExit stays
                    // paired with ProgramEnter.
                    return;
                }
                if (!dategals.TryGetValue(_MF_filePath, out _MF_v_ptr))
                { 
                    _MF_v_ptr = default(Reference);
                }else
                {
                    // CBL_FREE_MEM takes an IntPtr, so the Reference is converted back to its
                    // 64-bit address through local storage.
                    Comp5.Store64bit(Reference.Value64(_MF_v_ptr, 0, this), _MF_lcstorage, 0);
                    _MF_ret_value = (ushort) QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Comp5.Load64bitU(_MF_lcstorage, 0, 8));
                    dategals.Remove(_MF_filePath);
                }
            }
            finally
            {
                Control.ProgramExit(tid);
            }
        }
        #endregion

    }
}
