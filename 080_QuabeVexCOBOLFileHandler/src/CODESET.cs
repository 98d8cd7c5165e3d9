/*
 * Translates or converts a caller's byte buffer between two encodings, choosing one of four
 * strategies from shared state: a call through a stored entry address, byte lookup through a
 * 512-byte table, lookup that hands spans marked by bytes 14 and 15 to MFTRNSDT, or
 * CBL_CCSID_CONVERT between two stored CCSIDs. Each public entry allocates a 104-byte local block,
 * runs the first-time working-storage initializer, binds its references into a fresh _MF_LCTYPE_1
 * and passes it by ref down a chain of _MF_PERFORM_346_* routines. CODESET_ENTRY and
 * DOT_NET_CODESET both end in the dispatcher _MF_PERFORM_346_0. That dispatcher runs
 * _MF_PERFORM_346_1 under a program lock before the first use, then branches on
 * _MF_ws_CODESET_MODE. CODESET_SET_MAPPING forces that setup and marks it done, and CODESET_RESET
 * clears the mark so the next dispatch repeats it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
    [CharsetAttribute("ASCII")]
    [SettingsAttribute(16387, 7684, 0)]
    [CallableAttribute()]
    public partial class CODESET: QuabeVex.COBOL.Program.IObjectControl {
        // program-id: CODESET
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            /// <summary>
            /// Function code from the caller; _MF_PERFORM_346_19 widens it into _MF_var_FUNCTION,
            /// and CODESET_ENTRY writes it back through its ref parameter on a normal return.
            /// </summary>
            public byte _MF_parm_CODESET_FUNCTION;
            /// <summary>
            /// Caller's control area. Bytes 1-4 hold a big-endian input length, and functions 6 and
            /// 7 overwrite them with the produced length. Bytes 5-8 hold a big-endian output
            /// capacity that functions 6 and 7 read.
            /// </summary>
            public byte[] _MF_parm_CODESET_TABLE;
            /// <summary>
            /// Each byte[] in this struct is paired with an index giving where the referenced data
            /// starts in that array; every access adds the index.
            /// </summary>
            public int _MF_parm_CODESET_TABLE_index;
            /// <summary>
            /// Arguments of DOT_NET_CODESET, moved into _MF_var_LEN and _MF_var_FUNCTION by
            /// _MF_PERFORM_346_17.
            /// </summary>
            public uint _MF_link_LEN;
            public uint _MF_link_CODEPAGE;
            /// <summary>
            /// Data being processed. The table paths rewrite it in place or receive the work
            /// buffer's output. The conversion path copies it to a heap block first and then uses
            /// it as the target.
            /// </summary>
            public byte[] _MF_parm_CODESET_BUFFER;
            public int _MF_parm_CODESET_BUFFER_index;
            /// <summary>
            /// Table reached through the address at working-storage offset 8. Bytes 0-255 map
            /// values for functions 0 and 6, and bytes 256-511 map them for 1 and 7. Because the
            /// byte value is the index, value b becomes table[b] or table[256 + b].
            /// </summary>
            public byte[] _MF_out1_DBCLEN;
            public int _MF_out1_DBCLEN_index;
            /// <summary>
            /// Heap block from CBL_ALLOC_MEM. Its address is kept at local-block offset 48 so that
            /// CBL_FREE_MEM can release it when the routine that uses it finishes.
            /// </summary>
            public byte[] _MF_work_BUFFER;
            public int _MF_work_BUFFER_index;
            /// <summary>
            /// Caller data for CODESET_SET_MAPPING; only its first 10 bytes are read.
            /// </summary>
            public byte[] _MF_link_MFCODESET;
            public int _MF_link_MFCODESET_index;
            public uint LEN_0001C3D1;
            public uint TEMP_0001C433;
            public uint CIDX_0001C2E0;
            public uint CODEPAGE_0001C79A;
            /// <summary>
            /// Selector for the switches in _MF_PERFORM_346_2, _3 and _4; values outside 0-7 match
            /// no case.
            /// </summary>
            public uint _MF_var_FUNCTION;
            /// <summary>
            /// Input byte count. _MF_PERFORM_346_2 counts it down to zero while translating, so it
            /// is not preserved there.
            /// </summary>
            public uint _MF_var_LEN;
            /// <summary>
            /// CIDX is the zero-based read position in the caller's buffer and DIDX the write
            /// position in the output; _MF_PERFORM_346_3 resets both before any scan.
            /// </summary>
            public uint _MF_var_CIDX;
            public uint _MF_var_DIDX;
            /// <summary>
            /// Passed by ref as the first MFTRNSDT_ENTRY argument: 4 for functions 0, 4 and 6, and
            /// 5 for 1, 5 and 7.
            /// </summary>
            public byte _MF_var_TRANS_MODE;
            /// <summary>
            /// REMAIN bounds the search for a byte 15, SPAN is the length of a marked run, and
            /// START is where the run's byte 14 sits.
            /// </summary>
            public uint _MF_var_REMAIN;
            public uint _MF_var_SPAN;
            public uint _MF_var_START;
            /// <summary>
            /// Size and flags handed to CBL_ALLOC_MEM by _MF_PERFORM_346_10.
            /// </summary>
            public uint _MF_var_ALLOC_LEN;
            public uint _MF_var_ALLOC_FLAGS;
            /// <summary>
            /// 1 while a double-byte run opened by _MF_PERFORM_346_12 has not yet been closed.
            /// </summary>
            public byte _MF_var_MODE;
            /// <summary>
            /// Accumulator and current digit of the hexadecimal parse in _MF_PERFORM_346_5.
            /// </summary>
            public uint _MF_var_VALUE;
            public uint _MF_var_DCODE;
            /// <summary>
            /// Status each entry returns. Runtime calls also write their return codes here, so a
            /// later step overwrites an earlier one.
            /// </summary>
            public int _MF_inline;
            /// <summary>
            /// 104-byte per-call local block from AllocateLocalStorage. Offsets used: 0-9 mapping
            /// bytes, 40-43 a big-endian length for MFTRNSDT, 48-55 a heap address, 56 a
            /// character-width result, 64-91 conversion arguments, and 96-99 hex digits.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            }

        /// <summary>
        /// Nonzero once setup has run. _MF_PERFORM_346_0 reads it without the lock and then
        /// rechecks it under the lock.
        /// </summary>
        private uint _MF_ws_CODESET_SET;
        /// <summary>
        /// Strategy used by _MF_PERFORM_346_0: 0 forwards to an external entry, 1 plain table
        /// lookup, 2 span-aware lookup, 3 CCSID conversion. Any other value leaves the buffer
        /// untouched.
        /// </summary>
        private uint _MF_ws_CODESET_MODE;
        /// <summary>
        /// Set to 1 by CODESET_SET_MAPPING before its setup runs.
        /// </summary>
        private byte _MF_ws_MAPPING_FLAG;
        /// <summary>
        /// CCSIDs written into the conversion argument block; the function code decides which one
        /// goes into slot 68 and which into slot 72.
        /// </summary>
        private uint _MF_ws_LOCAL_CCSID;
        private uint _MF_ws_HOST_CCSID;

        #region Auto-generated program control and constructors
        /// <summary>
        /// Backing field for _MF_CONTROL.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        /// <summary>
        /// MFTRNSDT instance slots, one per call site. A call site loads its slot with Control.Load
        /// on first use and reuses it afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        /// <summary>
        /// 0 until _MF_INITDAT_0000015A fills working storage; _MF_CANCEL sets it back to 0 so the
        /// next entry starts over.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
        /// <summary>
        /// 22552-byte working storage shared by every call on this instance. Offset 0 holds an
        /// 8-byte entry address, offset 8 an 8-byte table address and offset 16 a one-byte scratch
        /// value. From offset 24 on are 44 blocks of 512 bytes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Read-only literal bytes copied into working storage at first use. Its bytes 4 and 5
        /// close and open runs in _MF_PERFORM_346_12, bytes 6-9 feed an MFTRNSDT length field, and
        /// bytes 0-3 are the first conversion argument for functions 6 and 7.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK;
        // Virtual program control property
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL 
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        /// <summary>
        /// Clearing the flag makes the next entry refill working storage, which also zeroes
        /// _MF_ws_CODESET_SET, so setup runs again.
        /// </summary>
        public void _MF_CANCEL() {
            // Reset static storage items
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Working storage is only sized here; the first entry call writes its content.
        /// </summary>
        public CODESET() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[22552];
        }
        #endregion auto-generated program control and constructors

        /// <summary>
        /// Serves CODESET_SET_MAPPING. It stages the caller's first 10 bytes at local offset 0 and
        /// raises the mapping flag. Under the program lock it then runs _MF_PERFORM_346_1 and marks
        /// setup done, so later dispatches skip their lazy setup. It does not test the flag first,
        /// so every call repeats the setup.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_link_MFCODESET, _MF_LCDATA._MF_link_MFCODESET_index, (Array)_MF_LCDATA._MF_LCBLOCK, 0, 10);
            _MF_ws_MAPPING_FLAG = 1;
            // The lock's return code is overwritten by the unlock's, which becomes the entry's
            // return value.
            _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
            _MF_PERFORM_346_1(ref _MF_LCDATA);
            // SET CODESET-IS-SET TO TRUE.
            _MF_ws_CODESET_SET = 1;
            _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            return true;
        }
        /// <summary>
        /// Serves DOT_NET_CODESET: the code page argument becomes the function selector and LEN the
        /// byte count, then the shared dispatcher runs with no table bound.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_var_FUNCTION = _MF_LCDATA._MF_link_CODEPAGE;
            _MF_LCDATA._MF_var_LEN = _MF_LCDATA._MF_link_LEN;
            _MF_PERFORM_346_0(ref _MF_LCDATA);
            return true;
        }
        /// <summary>
        /// Serves CODESET_RESET by clearing the setup flag under the program lock, so the next
        /// dispatch reruns _MF_PERFORM_346_1; the unlock return code is the entry's result.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
            // SET CODESET-IS-NOT-SET TO TRUE.
            _MF_ws_CODESET_SET = 0;
            _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            return true;
        }
        /// <summary>
        /// Runs one CCSID conversion. It copies _MF_var_LEN bytes of the caller's buffer into a
        /// fresh heap block and converts from that copy into the caller's buffer, so source and
        /// target never share memory. It then frees the block. All other arguments come from the
        /// local block that _MF_PERFORM_346_4 filled.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // The allocated address is written into local bytes 48-55 and reloaded on the next
            // line to form a managed reference to the block.
            _MF_LCDATA._MF_inline = Runtime.MemoryAPI.CBL_ALLOC_MEM((QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 48, 8, -1627389952)), _MF_LCDATA._MF_var_LEN, 0);
            QuabeVex.COBOL.Program.Reference _MF_tmpref_107 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 48, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
            _MF_LCDATA._MF_work_BUFFER = _MF_tmpref_107.Bytes;
            _MF_LCDATA._MF_work_BUFFER_index = _MF_tmpref_107.Index;
            // Copies the source before conversion, since the caller's buffer is about to be
            // written as the target.
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, (Array)_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index, (int)_MF_LCDATA._MF_var_LEN);
            // Argument order: the value at 64, the copy and its length, the value at 68, the
            // caller's buffer as a 256-byte target, the size at 84, the value at 72, and a 4-byte
            // slot at 88 for a result that functions 6 and 7 copy into the table header. This
            // return code is overwritten by the free that follows.
            _MF_LCDATA._MF_inline = (int)Runtime.CharAPI.CBL_CCSID_CONVERT(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 64, 4), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index, 1, -1744830464)), _MF_LCDATA._MF_var_LEN, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256, -1744830464)), QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 84, 4), QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 72, 4), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 88, 4, 185122819)));
            _MF_LCDATA._MF_inline = Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 48, 8));
        }
        /// <summary>
        /// Mode 3: fills the conversion argument block and runs _MF_PERFORM_346_14. Functions 0 and
        /// 4 put the host CCSID at 68 and the local one at 72, while 1 and 5 swap them. Functions 0
        /// and 1 store 2 at 64 and 4 and 5 store 1. All four use _MF_var_LEN as the target size.
        /// Functions 2 and 3 do nothing in this mode.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            switch (_MF_LCDATA._MF_var_FUNCTION) {
                case 0:
                    {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 64);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA._MF_var_LEN, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        break;
                    }

                case 1:
                    {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 64);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA._MF_var_LEN, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 64);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA._MF_var_LEN, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        break;
                    }

                case 5:
                    {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 64);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA._MF_var_LEN, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        break;
                    }

                // Function 6 takes slot 64 from four literal bytes and the target size from table
                // bytes 5-8 instead of the input length. For example, a capacity of 00 00 01 00
                // gives a target size of 256.
                case 6:
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 64, _MF_LITBLOCK, 0, 4);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        // Bytes 5-8 are combined most significant first, the same layout used for
                        // every length in the table header.
                        int _MF_table_length = ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1]));
                        QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_table_length, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        // The slot at 88 was filled by the conversion call; it is written back so
                        // the caller sees the produced length in table bytes 1-4.
                        uint _MF_converted = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 88, 4);
                        // Stored most significant byte first, mirroring how the header is read:
                        // 300 becomes 00 00 01 2C.
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 4 - 1] = (byte)_MF_converted;
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 3 - 1] = (byte)(_MF_converted >> 8);
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 2 - 1] = (byte)(_MF_converted >> 16);
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 1 - 1] = (byte)(_MF_converted >> 24);
                        break;
                    }

                // Function 7 is function 6 with the two CCSIDs swapped.
                case 7:
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 64, _MF_LITBLOCK, 0, 4);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_LOCAL_CCSID, _MF_LCDATA._MF_LCBLOCK, 68);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_ws_HOST_CCSID, _MF_LCDATA._MF_LCBLOCK, 72);
                        int _MF_table_length = ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                            ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1]));
                        QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_table_length, _MF_LCDATA._MF_LCBLOCK, 84);
                        _MF_PERFORM_346_14(ref _MF_LCDATA);
                        uint _MF_converted = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 88, 4);
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 4 - 1] = (byte)_MF_converted;
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 3 - 1] = (byte)(_MF_converted >> 8);
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 2 - 1] = (byte)(_MF_converted >> 16);
                        _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 1 - 1] = (byte)(_MF_converted >> 24);
                        break;
                    }

            }
        }
        /// <summary>
        /// Function 7 in mode 2. It copies input into the work buffer and translates single-byte
        /// characters through the upper table half. Each run of double-byte characters is wrapped
        /// between an opening literal byte (offset 5) and a closing one (offset 4), and MFTRNSDT
        /// converts each copied pair in place. CBL_MBCS_CHAR_LEN decides the width at each
        /// position. Output is bounded by the capacity in table bytes 5-8.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // A run starts closed.
            _MF_LCDATA._MF_var_MODE = 0;
            while (true) {
                // The loop stops when the input is consumed or the output has reached capacity;
                // the capacity is reread from the table on every test.
                if (!(_MF_LCDATA._MF_var_CIDX < _MF_LCDATA._MF_var_LEN)) {
                    break;
                }
                if (!(_MF_LCDATA._MF_var_DIDX < (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1]))))) {
                    break;
                }
                // Byte 56 is primed with 2 and passed as the result field. Afterwards a value of 1
                // means a single-byte character, and anything else is handled as a 2-byte one.
                _MF_LCDATA._MF_LCBLOCK[56] = 2;
                _MF_LCDATA._MF_inline = Runtime.CharAPI.CBL_MBCS_CHAR_LEN((QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 56, 2, -1744830464)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1, 2, -1744830464)), 2, 0);
                if (_MF_LCDATA._MF_LCBLOCK[56] == 1) {
                    // Leaving a double-byte run: the closing byte goes out first so the
                    // single-byte character follows it.
                    if (0 != _MF_LCDATA._MF_var_MODE) {
                        _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LITBLOCK[5-1];
                        _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                        _MF_LCDATA._MF_var_MODE = 0;
                    }
                    // Closing the run may have used the last free byte. In that case nothing is
                    // written, CIDX stays put, and the loop ends on the capacity test.
                    if ((_MF_LCDATA._MF_var_DIDX) < (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1])))) {
                        _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1];
                        _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + 256 + (int)_MF_WS[16] + 1 - 1];
                        _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                        _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                    }
                }
                else {
                    // Room needed: with no run open, an opening byte, two data bytes and a closing
                    // byte, 4 in all; inside a run, 3. Reserving the closing byte here keeps room
                    // for the final close. With capacity 10, DIDX 6 and no run open, 6 + 4 = 10,
                    // so the pair lands at 7-8 and byte 9 stays free. At DIDX 7 the sum is 11 and
                    // conversion stops.
                    _MF_LCDATA._MF_var_SPAN = 4;
                    _MF_LCDATA._MF_var_SPAN = _MF_LCDATA._MF_var_SPAN - _MF_LCDATA._MF_var_MODE;
                    // The sum is widened to 64 bits, so a DIDX near the top of the uint range
                    // cannot wrap below the capacity.
                    if ((ulong)_MF_LCDATA._MF_var_DIDX + _MF_LCDATA._MF_var_SPAN <= (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                        ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1])))) {
                        if (0 == _MF_LCDATA._MF_var_MODE) {
                            _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LITBLOCK[6-1];
                            _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                            _MF_LCDATA._MF_var_MODE = 1;
                        }
                        // The pair is copied untranslated first; MFTRNSDT then rewrites it where
                        // it lies in the output.
                        Buffer.BlockCopy((Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1, (Array)_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1, 2);
                        _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 2;
                        // Four literal bytes become the length argument passed to MFTRNSDT for
                        // this pair.
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LITBLOCK, 6, 4);
                        // The translator is loaded on first use and kept in _MF_CIPTR_1 for later
                        // pairs and later calls.
                        if (_MF_CIPTR_1 is null) {
                            _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
                        }
                        MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_1;
                        _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1, 2, -1744830464)));
                        _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 2;
                    }
                    else {
                        if (0 != _MF_LCDATA._MF_var_MODE) {
                            _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LITBLOCK[5-1];
                            _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                            _MF_LCDATA._MF_var_MODE = 0;
                        }
                        // Forcing CIDX to LEN ends the loop; the unconsumed input is not copied,
                        // and any open run was closed just before.
                        _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_LEN;
                    }
                }
            }
            // A run still open at the end is closed if a byte is free, which the reservation above
            // provides.
            if (0 != _MF_LCDATA._MF_var_MODE) {
                if (_MF_LCDATA._MF_var_DIDX < (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                    ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1])))) {
                    _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LITBLOCK[5-1];
                    _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                }
            }
            // Publishes the output length and copies the output back to the caller.
            _MF_PERFORM_346_13(ref _MF_LCDATA);
        }
        /// <summary>
        /// Finishes functions 6 and 7 in mode 2. It writes the output length DIDX into table bytes
        /// 1-4, most significant first, and copies DIDX bytes from the work buffer to the start of
        /// the caller's buffer. It then frees the block whose address _MF_PERFORM_346_10 stored at
        /// local offset 48.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 4 - 1] = (byte)_MF_LCDATA._MF_var_DIDX;
            _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 3 - 1] = (byte)(_MF_LCDATA._MF_var_DIDX >> 8);
            _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 2 - 1] = (byte)(_MF_LCDATA._MF_var_DIDX >> 16);
            _MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 1 - 1] = (byte)(_MF_LCDATA._MF_var_DIDX >> 24);
            // The caller's buffer is overwritten from its first byte; any bytes beyond DIDX keep
            // their previous content.
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index, (Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, (int)_MF_LCDATA._MF_var_DIDX);
            _MF_LCDATA._MF_inline = Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 48, 8));
        }
        /// <summary>
        /// Function 6 in mode 2: copies input into the work buffer and translates ordinary bytes
        /// through the lower table half. Each span between a byte 14 and the next byte 15 is copied
        /// without those two marker bytes and then passed to MFTRNSDT, so the output can be shorter
        /// than the input.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            while (true) {
                if (!(_MF_LCDATA._MF_var_CIDX < _MF_LCDATA._MF_var_LEN)) {
                    break;
                }
                if (_MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1] != 14) {
                    _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1];
                    _MF_LCDATA._MF_work_BUFFER[_MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + (int)_MF_WS[16] + 1 - 1];
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                    _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + 1;
                }
                else {
                    // START points at the byte 14 itself; the scan begins there too, which does no
                    // harm because 14 is not 15.
                    _MF_LCDATA._MF_var_REMAIN = _MF_LCDATA._MF_var_LEN - _MF_LCDATA._MF_var_CIDX;
                    _MF_LCDATA._MF_var_START = _MF_LCDATA._MF_var_CIDX;
                    int _MF_scan = 0;
                    int _MF_scan_limit = ((int)_MF_LCDATA._MF_var_REMAIN);
                    // The scan is bounded by REMAIN, so a missing 15 stops it at the end of the
                    // input.
                    while (_MF_scan < _MF_scan_limit && _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_START + 1 - 1 + _MF_scan] != 15) {
                        _MF_scan++;
                    }
                    // Example: input 0E x y 0F at CIDX 0 gives REMAIN 4 and scan 3, so CIDX
                    // becomes 4 past the marker. SPAN is 4 - 0 - 2 = 2, so x and y are copied and
                    // translated and DIDX advances by 2. If no 15 follows, scan equals REMAIN and
                    // SPAN covers every byte after the 14.
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + (uint)_MF_scan;
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                    _MF_LCDATA._MF_var_SPAN = _MF_LCDATA._MF_var_CIDX - _MF_LCDATA._MF_var_START;
                    _MF_LCDATA._MF_var_SPAN = _MF_LCDATA._MF_var_SPAN - 2;
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_START + 2 - 1, (Array)_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1, (int)_MF_LCDATA._MF_var_SPAN);
                    // The span length is passed to MFTRNSDT as a big-endian 4-byte field at local
                    // offset 40.
                    _MF_LCDATA._MF_LCBLOCK[40+3] = (byte)_MF_LCDATA._MF_var_SPAN;
                    _MF_LCDATA._MF_LCBLOCK[40+2] = (byte)(_MF_LCDATA._MF_var_SPAN >> 8);
                    _MF_LCDATA._MF_LCBLOCK[40+1] = (byte)(_MF_LCDATA._MF_var_SPAN >> 16);
                    _MF_LCDATA._MF_LCBLOCK[40+0] = (byte)(_MF_LCDATA._MF_var_SPAN >> 24);
                    if (_MF_CIPTR_2 is null) {
                        _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
                    }
                    MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_2;
                    // MFTRNSDT rewrites the copied span inside the work buffer, not in the
                    // caller's buffer.
                    _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_work_BUFFER, _MF_LCDATA._MF_work_BUFFER_index + (int)_MF_LCDATA._MF_var_DIDX + 1 - 1, (int)_MF_LCDATA._MF_var_SPAN, -1744830464)));
                    _MF_LCDATA._MF_var_DIDX = _MF_LCDATA._MF_var_DIDX + _MF_LCDATA._MF_var_SPAN;
                }
            }
            _MF_PERFORM_346_13(ref _MF_LCDATA);
        }
        /// <summary>
        /// Allocates the work buffer for functions 6 and 7, sized by the capacity in table bytes
        /// 5-8 with no flags. Its address goes to local offset 48, where _MF_PERFORM_346_13 finds
        /// it to free it.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_var_ALLOC_FLAGS = 0;
            _MF_LCDATA._MF_var_ALLOC_LEN = (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 5 - 1]) << 24) | 
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 6 - 1]) << 16) |
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 7 - 1]) << 8) | 
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 8 - 1])));
            _MF_LCDATA._MF_inline = Runtime.MemoryAPI.CBL_ALLOC_MEM((QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 48, 8, -1627389952)), _MF_LCDATA._MF_var_ALLOC_LEN, _MF_LCDATA._MF_var_ALLOC_FLAGS);
            QuabeVex.COBOL.Program.Reference _MF_tmpref_116 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 48, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
            _MF_LCDATA._MF_work_BUFFER = _MF_tmpref_116.Bytes;
            _MF_LCDATA._MF_work_BUFFER_index = _MF_tmpref_116.Index;
        }
        /// <summary>
        /// Function 1 in mode 2: translates the caller's buffer in place through the upper table
        /// half. Each byte 14 and byte 15 marker stays where it is, and the bytes between them go
        /// to MFTRNSDT instead of the table. Unlike function 7 it neither allocates nor changes the
        /// length header.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            while (true) {
                if (!(_MF_LCDATA._MF_var_CIDX < _MF_LCDATA._MF_var_LEN)) {
                    break;
                }
                if (_MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1] != 14) {
                    _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1];
                    _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + 256 + (int)_MF_WS[16] + 1 - 1];
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                }
                else {
                    // Stepping past the 14 makes the scan and the MFTRNSDT span start at the first
                    // enclosed byte.
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                    _MF_LCDATA._MF_var_REMAIN = _MF_LCDATA._MF_var_LEN - _MF_LCDATA._MF_var_CIDX;
                    _MF_LCDATA._MF_var_SPAN = 0;
                    int _MF_scan = 0;
                    int _MF_scan_limit = ((int)_MF_LCDATA._MF_var_REMAIN);
                    while (_MF_scan < _MF_scan_limit && _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1 + _MF_scan] != 15) {
                        _MF_scan++;
                    }
                    // SPAN counts the bytes before the next 15, or all remaining bytes if none
                    // follows.
                    _MF_LCDATA._MF_var_SPAN = _MF_LCDATA._MF_var_SPAN + (uint)_MF_scan;
                    _MF_LCDATA._MF_LCBLOCK[40+3] = (byte)_MF_LCDATA._MF_var_SPAN;
                    _MF_LCDATA._MF_LCBLOCK[40+2] = (byte)(_MF_LCDATA._MF_var_SPAN >> 8);
                    _MF_LCDATA._MF_LCBLOCK[40+1] = (byte)(_MF_LCDATA._MF_var_SPAN >> 16);
                    _MF_LCDATA._MF_LCBLOCK[40+0] = (byte)(_MF_LCDATA._MF_var_SPAN >> 24);
                    if (_MF_CIPTR_5 is null) {
                        _MF_CIPTR_5 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
                    }
                    MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_5;
                    _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1, (int)_MF_LCDATA._MF_var_SPAN, -1744830464)));
                    // Resumes after the span and its closing 15. Example: LEN 6 and input a 0E x y
                    // 0F b. At CIDX 1 the marker moves CIDX to 2, the scan finds 15 at 4 so SPAN
                    // is 2, and CIDX becomes 1 + 2 + 2 = 5, where b is translated. Without a 15,
                    // CIDX passes LEN and the loop ends.
                    _MF_LCDATA._MF_var_CIDX = 1 + _MF_LCDATA._MF_var_SPAN + _MF_LCDATA._MF_var_CIDX;
                }
            }
        }
        /// <summary>
        /// Function 0 in mode 2: the same in-place walk as _MF_PERFORM_346_7, but single bytes use
        /// the lower table half; the caller sets TRANS_MODE to 4 first.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            while (true) {
                if (!(_MF_LCDATA._MF_var_CIDX < _MF_LCDATA._MF_var_LEN)) {
                    break;
                }
                if (_MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1] != 14) {
                    _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1];
                    _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + (int)_MF_WS[16] + 1 - 1];
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                }
                else {
                    _MF_LCDATA._MF_var_CIDX = _MF_LCDATA._MF_var_CIDX + 1;
                    _MF_LCDATA._MF_var_REMAIN = _MF_LCDATA._MF_var_LEN - _MF_LCDATA._MF_var_CIDX;
                    _MF_LCDATA._MF_var_SPAN = 0;
                    int _MF_scan = 0;
                    int _MF_scan_limit = ((int)_MF_LCDATA._MF_var_REMAIN);
                    while (_MF_scan < _MF_scan_limit && _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1 + _MF_scan] != 15) {
                        _MF_scan++;
                    }
                    _MF_LCDATA._MF_var_SPAN = _MF_LCDATA._MF_var_SPAN + (uint)_MF_scan;
                    _MF_LCDATA._MF_LCBLOCK[40+3] = (byte)_MF_LCDATA._MF_var_SPAN;
                    _MF_LCDATA._MF_LCBLOCK[40+2] = (byte)(_MF_LCDATA._MF_var_SPAN >> 8);
                    _MF_LCDATA._MF_LCBLOCK[40+1] = (byte)(_MF_LCDATA._MF_var_SPAN >> 16);
                    _MF_LCDATA._MF_LCBLOCK[40+0] = (byte)(_MF_LCDATA._MF_var_SPAN >> 24);
                    if (_MF_CIPTR_6 is null) {
                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.Load(typeof(MFTRNSDT).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
                    }
                    MFTRNSDT _MF_translator = (MFTRNSDT)(object)_MF_CIPTR_6;
                    _MF_LCDATA._MF_inline = _MF_translator.MFTRNSDT_ENTRY(ref _MF_LCDATA._MF_var_TRANS_MODE, (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 40, 4, 168345603)), (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_CIDX + 1 - 1, (int)_MF_LCDATA._MF_var_SPAN, -1744830464)));
                    _MF_LCDATA._MF_var_CIDX = 1 + _MF_LCDATA._MF_var_SPAN + _MF_LCDATA._MF_var_CIDX;
                }
            }
        }
        /// <summary>
        /// Mode 2 dispatcher. It binds the table from the address at working-storage offset 8,
        /// resets both cursors, sets TRANS_MODE and calls the routine for the function code.
        /// Functions 6 and 7 must allocate before they walk, because their walk writes into the
        /// work buffer. Codes outside 0-7 leave the buffer alone.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // The table is rebound on every call, because its address lives in shared working
            // storage rather than in the per-call struct.
            QuabeVex.COBOL.Program.Reference _MF_tmpref_118 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 8, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
            _MF_LCDATA._MF_out1_DBCLEN = _MF_tmpref_118.Bytes;
            _MF_LCDATA._MF_out1_DBCLEN_index = _MF_tmpref_118.Index;
            _MF_LCDATA._MF_var_CIDX = 0;
            _MF_LCDATA._MF_var_DIDX = 0;
            switch (_MF_LCDATA._MF_var_FUNCTION) {
                case 0:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 4;
                        _MF_PERFORM_346_6(ref _MF_LCDATA);
                        break;
                    }

                case 1:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 5;
                        _MF_PERFORM_346_7(ref _MF_LCDATA);
                        break;
                    }

                // Functions 2 and 3 copy the lower or upper 256 table bytes into the caller's
                // buffer; unlike mode 1, this happens whatever the length is.
                case 2:
                    {
                        Buffer.BlockCopy((Array)_MF_LCDATA._MF_out1_DBCLEN, _MF_LCDATA._MF_out1_DBCLEN_index, (Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256);
                        break;
                    }

                case 3:
                    {
                        Buffer.BlockCopy((Array)_MF_LCDATA._MF_out1_DBCLEN, _MF_LCDATA._MF_out1_DBCLEN_index + 256, (Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256);
                        break;
                    }

                case 4:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 4;
                        _MF_PERFORM_346_8(ref _MF_LCDATA);
                        break;
                    }

                case 5:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 5;
                        _MF_PERFORM_346_9(ref _MF_LCDATA);
                        break;
                    }

                case 6:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 4;
                        _MF_PERFORM_346_10(ref _MF_LCDATA);
                        _MF_PERFORM_346_11(ref _MF_LCDATA);
                        break;
                    }

                case 7:
                    {
                        _MF_LCDATA._MF_var_TRANS_MODE = 5;
                        _MF_PERFORM_346_10(ref _MF_LCDATA);
                        _MF_PERFORM_346_12(ref _MF_LCDATA);
                        break;
                    }

            }
        }
        /// <summary>
        /// Mode 1: plain byte translation in place through the table addressed at working-storage
        /// offset 8. Functions 0 and 6 use the lower half and 1 and 7 the upper half, while 2 and 3
        /// copy one half into the buffer.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference _MF_tmpref_120 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 8, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
            _MF_LCDATA._MF_out1_DBCLEN = _MF_tmpref_120.Bytes;
            _MF_LCDATA._MF_out1_DBCLEN_index = _MF_tmpref_120.Index;
            // A zero length skips every function, including the two table copies.
            if (_MF_LCDATA._MF_var_LEN != 0) {
                switch (_MF_LCDATA._MF_var_FUNCTION) {
                    case 0: 
                    case 6:
                        // Walks from the last byte to the first, decrementing LEN before each use:
                        // LEN 3 touches offsets 2, 1 and 0 and ends with LEN at 0. The guard above
                        // keeps the loop from starting at 0 and wrapping.
                        do {
                            _MF_LCDATA._MF_var_LEN = _MF_LCDATA._MF_var_LEN - 1;
                            // The byte is staged in working-storage offset 16 and then used as the
                            // table index.
                            _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_LEN + 1 - 1];
                            _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_LEN + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + (int)_MF_WS[16] + 1 - 1];
                        }
                        while (_MF_LCDATA._MF_var_LEN != 0);
                        break;
                    case 1: 
                    case 7:
                        do {
                            _MF_LCDATA._MF_var_LEN = _MF_LCDATA._MF_var_LEN - 1;
                            _MF_WS[16] = _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_LEN + 1 - 1];
                            _MF_LCDATA._MF_parm_CODESET_BUFFER[_MF_LCDATA._MF_parm_CODESET_BUFFER_index + (int)_MF_LCDATA._MF_var_LEN + 1 - 1] = _MF_LCDATA._MF_out1_DBCLEN[_MF_LCDATA._MF_out1_DBCLEN_index + 256 + (int)_MF_WS[16] + 1 - 1];
                        }
                        while (_MF_LCDATA._MF_var_LEN != 0);
                        break;
                    case 2:
                        Buffer.BlockCopy((Array)_MF_LCDATA._MF_out1_DBCLEN, _MF_LCDATA._MF_out1_DBCLEN_index, (Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256);
                        break;
                    case 3:
                        Buffer.BlockCopy((Array)_MF_LCDATA._MF_out1_DBCLEN, _MF_LCDATA._MF_out1_DBCLEN_index + 256, (Array)_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256);
                        break;
                }
            }
        }
        /// <summary>
        /// Parses four hexadecimal ASCII digits from local bytes 96-99 into _MF_var_VALUE, most
        /// significant first. Digits 0-9, A-F and a-f are accepted, and any other byte counts as 0.
        /// Example: "1A2f" gives ((1*16+10)*16+2)*16+15 = 6703.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_var_VALUE = 0;
            _MF_LCDATA.TEMP_0001C433 = 0;
            for (uint _MF_digits = 4; _MF_digits != 0; _MF_digits--) {
                _MF_LCDATA.TEMP_0001C433 = _MF_LCDATA.TEMP_0001C433 + 1;
                // TEMP_0001C433 runs 1 to 4 and selects the digit at 96 + TEMP - 1.
                _MF_LCDATA._MF_var_DCODE = _MF_LCDATA._MF_LCBLOCK[96 + ((int)_MF_LCDATA.TEMP_0001C433 - 1)];
                switch (_MF_LCDATA._MF_var_DCODE) {
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                        _MF_LCDATA._MF_var_DCODE = _MF_LCDATA._MF_var_DCODE - 48;
                        break;
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                        // 65-70 are 'A'-'F', so subtracting 55 yields 10-15; 'a'-'f' (97-102)
                        // minus 87 gives the same range.
                        _MF_LCDATA._MF_var_DCODE = _MF_LCDATA._MF_var_DCODE - 55;
                        break;
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                        _MF_LCDATA._MF_var_DCODE = _MF_LCDATA._MF_var_DCODE - 87;
                        break;
                    default:
                        _MF_LCDATA._MF_var_DCODE = 0;
                        break;
                }
                // Shifting the previous value one hex digit left before adding keeps the first
                // digit most significant.
                _MF_LCDATA._MF_var_VALUE = 16 * _MF_LCDATA._MF_var_VALUE + _MF_LCDATA._MF_var_DCODE;
            }
        }
        /// <summary>
        /// Shared dispatcher for CODESET_ENTRY and DOT_NET_CODESET. Until the flag is set it runs
        /// _MF_PERFORM_346_1 with double-checked locking. The unlocked test keeps the lock off the
        /// common path, and the second test under the lock stops two threads from both running
        /// setup. It then branches on _MF_ws_CODESET_MODE; a mode outside 0-3 leaves _MF_inline as
        /// set earlier.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if (_MF_ws_CODESET_SET == 0) {
                _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_LOCK();
                if (_MF_ws_CODESET_SET == 0) {
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    // SET CODESET-IS-SET TO TRUE.
                    _MF_ws_CODESET_SET = 1;
                }
                _MF_LCDATA._MF_inline = Runtime.ThreadingAPI.CBL_THREAD_PROG_UNLOCK();
            }
            switch (_MF_ws_CODESET_MODE) {
                case 0:
                {
                    // Mode 0 forwards the call to the routine whose address is at working-storage
                    // offset 0; an address of 0 returns 1 and leaves the buffer alone.
                    ulong _MF_entry = QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 0, 8);
                    if (_MF_entry == 0) {
                        _MF_LCDATA._MF_inline = 1;
                    }
                    else {
                        // The arguments mirror CODESET_ENTRY: the function code in an object slot,
                        // a 4-byte table reference and a 256-byte buffer reference.
                        object[] _MF_parms_107 = new object[3];
                        _MF_parms_107[0] = _MF_LCDATA._MF_parm_CODESET_FUNCTION;
                        _MF_parms_107[1] = (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_TABLE, _MF_LCDATA._MF_parm_CODESET_TABLE_index, 4, 168345603));
                        _MF_parms_107[2] = (QuabeVex.COBOL.Program.Reference)(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_parm_CODESET_BUFFER, _MF_LCDATA._MF_parm_CODESET_BUFFER_index, 256, -1744830464));
                        _MF_LCDATA._MF_inline = QuabeVex.COBOL.Program.Control.Call(0u, (long)_MF_entry, _MF_parms_107, (QuabeVex.COBOL.Program.IObjectControl)this);
                        // The function code is read back from its slot, and the callee's return
                        // code is replaced by 0.
                        _MF_LCDATA._MF_parm_CODESET_FUNCTION = (byte)_MF_parms_107[0];
                        _MF_LCDATA._MF_inline = 0;
                    }
                    break;
                }

                case 1:
                {
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                    _MF_LCDATA._MF_inline = 0;
                    break;
                }

                case 2:
                {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    _MF_LCDATA._MF_inline = 0;
                    break;
                }

                case 3:
                {
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    _MF_LCDATA._MF_inline = 0;
                    break;
                }

            }
            return true;
        }
        /// <summary>
        /// Unpacks the CODESET_ENTRY arguments. The function code is widened, and the length is
        /// read big-endian from table bytes 1-4: 00 00 00 50 gives 80.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA._MF_var_FUNCTION = _MF_LCDATA._MF_parm_CODESET_FUNCTION;
            _MF_LCDATA._MF_var_LEN = (uint)(((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 1 - 1]) << 24) | 
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 2 - 1]) << 16) |
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 3 - 1]) << 8) | 
                ((int)(_MF_LCDATA._MF_parm_CODESET_TABLE[_MF_LCDATA._MF_parm_CODESET_TABLE_index + 4 - 1])));
            _MF_PERFORM_346_0(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>Program CODESET entry 'CODESET'.</summary>
        [CallableAttribute()]
        public int CODESET_ENTRY(ref byte CODESET_FUNCTION, QuabeVex.COBOL.Program.Reference CODESET_TABLE, QuabeVex.COBOL.Program.Reference CODESET_BUFFER) {
            // Each call gets its own _MF_LCTYPE_1 and local block, so cursors and scratch values
            // never carry over between calls; shared state lives only in working storage and the
            // instance fields. ProgramExit runs in finally even if a routine throws.
            _MF_LCTYPE_1 _MF_lc_data = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_ru_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_ru_thread = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                _MF_lc_data._MF_LCBLOCK = (byte[])QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ru_thread, 104);
                // Initialization comes first because the routines below read working storage that
                // it fills on first use.
                _MF_INITDAT_0000015A(ref _MF_lc_data);
                QuabeVex.COBOL.Program.Reference _MF_tmpref_123 = CODESET_TABLE;
                _MF_lc_data._MF_parm_CODESET_TABLE = _MF_tmpref_123.Bytes;
                _MF_lc_data._MF_parm_CODESET_TABLE_index = _MF_tmpref_123.Index;
                _MF_tmpref_123 = CODESET_BUFFER;
                _MF_lc_data._MF_parm_CODESET_BUFFER = _MF_tmpref_123.Bytes;
                _MF_lc_data._MF_parm_CODESET_BUFFER_index = _MF_tmpref_123.Index;
                _MF_lc_data._MF_out1_DBCLEN = null;
                _MF_lc_data._MF_out1_DBCLEN_index = 0;
                _MF_lc_data._MF_work_BUFFER = null;
                _MF_lc_data._MF_work_BUFFER_index = 0;
                _MF_lc_data._MF_link_MFCODESET = null;
                _MF_lc_data._MF_link_MFCODESET_index = 0;
                _MF_lc_data._MF_parm_CODESET_FUNCTION = CODESET_FUNCTION;
                _MF_PERFORM_346_19(ref _MF_lc_data);
            } finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ru_thread);
            }
            // Reached only on a normal return, so a thrown call does not write the function code
            // back.
            CODESET_FUNCTION = _MF_lc_data._MF_parm_CODESET_FUNCTION;
            return _MF_lc_data._MF_inline;

        }
        /// <summary>Program CODESET entry 'CODESET_RESET'.</summary>
        [CallableAttribute()]
        public int CODESET_RESET() {
            // Takes no arguments, so every reference stays null; only the flag reset runs.
            _MF_LCTYPE_1 _MF_lc_data = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_ru_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_ru_thread = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                _MF_lc_data._MF_LCBLOCK = (byte[])QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ru_thread, 104);
                _MF_INITDAT_0000015A(ref _MF_lc_data);
                _MF_lc_data._MF_parm_CODESET_TABLE = null;
                _MF_lc_data._MF_parm_CODESET_TABLE_index = 0;
                _MF_lc_data._MF_parm_CODESET_BUFFER = null;
                _MF_lc_data._MF_parm_CODESET_BUFFER_index = 0;
                _MF_lc_data._MF_out1_DBCLEN = null;
                _MF_lc_data._MF_out1_DBCLEN_index = 0;
                _MF_lc_data._MF_work_BUFFER = null;
                _MF_lc_data._MF_work_BUFFER_index = 0;
                _MF_lc_data._MF_link_MFCODESET = null;
                _MF_lc_data._MF_link_MFCODESET_index = 0;
                _MF_PERFORM_346_18(ref _MF_lc_data);
            } finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ru_thread);
            }
            return _MF_lc_data._MF_inline;

        }
        /// <summary>Program CODESET entry 'DOT_NET_CODESET'.</summary>
        [CallableAttribute()]
        public int DOT_NET_CODESET(uint CODEPAGE, uint LEN, QuabeVex.COBOL.Program.Reference MFCODESET) {
            // The MFCODESET reference is bound as the buffer the dispatcher works on; this entry
            // has no table argument, so that reference stays null.
            _MF_LCTYPE_1 _MF_lc_data = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_ru_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_ru_thread = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                _MF_lc_data._MF_LCBLOCK = (byte[])QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ru_thread, 104);
                _MF_INITDAT_0000015A(ref _MF_lc_data);
                _MF_lc_data._MF_parm_CODESET_TABLE = null;
                _MF_lc_data._MF_parm_CODESET_TABLE_index = 0;
                QuabeVex.COBOL.Program.Reference _MF_tmpref_125 = MFCODESET;
                _MF_lc_data._MF_parm_CODESET_BUFFER = _MF_tmpref_125.Bytes;
                _MF_lc_data._MF_parm_CODESET_BUFFER_index = _MF_tmpref_125.Index;
                _MF_lc_data._MF_out1_DBCLEN = null;
                _MF_lc_data._MF_out1_DBCLEN_index = 0;
                _MF_lc_data._MF_work_BUFFER = null;
                _MF_lc_data._MF_work_BUFFER_index = 0;
                _MF_lc_data._MF_link_MFCODESET = null;
                _MF_lc_data._MF_link_MFCODESET_index = 0;
                _MF_lc_data._MF_link_CODEPAGE = CODEPAGE;
                _MF_lc_data._MF_link_LEN = LEN;
                _MF_PERFORM_346_17(ref _MF_lc_data);
            } finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ru_thread);
            }
            return _MF_lc_data._MF_inline;

        }
        /// <summary>Program CODESET entry 'CODESET_SET_MAPPING'.</summary>
        [CallableAttribute()]
        public int CODESET_SET_MAPPING(QuabeVex.COBOL.Program.Reference MFCODESET) {
            // Binds only the mapping reference; the buffer and table references stay null.
            _MF_LCTYPE_1 _MF_lc_data = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_ru_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_ru_thread = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                _MF_lc_data._MF_LCBLOCK = (byte[])QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ru_thread, 104);
                _MF_INITDAT_0000015A(ref _MF_lc_data);
                _MF_lc_data._MF_parm_CODESET_TABLE = null;
                _MF_lc_data._MF_parm_CODESET_TABLE_index = 0;
                _MF_lc_data._MF_parm_CODESET_BUFFER = null;
                _MF_lc_data._MF_parm_CODESET_BUFFER_index = 0;
                _MF_lc_data._MF_out1_DBCLEN = null;
                _MF_lc_data._MF_out1_DBCLEN_index = 0;
                _MF_lc_data._MF_work_BUFFER = null;
                _MF_lc_data._MF_work_BUFFER_index = 0;
                QuabeVex.COBOL.Program.Reference _MF_tmpref_127 = MFCODESET;
                _MF_lc_data._MF_link_MFCODESET = _MF_tmpref_127.Bytes;
                _MF_lc_data._MF_link_MFCODESET_index = _MF_tmpref_127.Index;
                _MF_PERFORM_346_16(ref _MF_lc_data);
            } finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ru_thread);
            }
            return _MF_lc_data._MF_inline;

        }
        // MF alternate entry-points
        [CallableAttribute()]
        public int _CODESET(ref byte _MF_p0, QuabeVex.COBOL.Program.Reference _MF_p1, QuabeVex.COBOL.Program.Reference _MF_p2) {
            // Alternate name that forwards its arguments unchanged to CODESET_ENTRY.
            return CODESET_ENTRY(ref _MF_p0, _MF_p1, _MF_p2);
        }
        /// <summary>
        /// Fills working storage once per instance, or again after _MF_CANCEL, inside a monitor on
        /// this object so concurrent first calls cannot both initialize it. Every byte is set to
        /// space and the five setup fields are zeroed. Then 44 blocks of 512 bytes from offset 24
        /// are copied from the literal block, ending exactly at 22552. Some blocks share a source
        /// offset, so those regions start out identical.
        /// </summary>
        [SpecialName]
        void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            bool _MF_Lock_6 = false;
            QuabeVex.COBOL.Program.Threading.MonitorEnter((object)this, ref _MF_Lock_6);
            // The flag is raised before filling, but the monitor keeps other callers out until the
            // fill is complete.
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WS, 0, (byte)32, 22552);
                _MF_ws_CODESET_SET = 0;
                _MF_ws_CODESET_MODE = 0;
                _MF_ws_MAPPING_FLAG = 0;
                _MF_ws_LOCAL_CCSID = 0;
                _MF_ws_HOST_CCSID = 0;
                byte[] _MF_Fill = _MF_LITBLOCK;
                // Offsets 0-23, which hold the two addresses and the scratch byte, are not
                // overwritten here and keep the space fill.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 24, _MF_Fill, 42, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 536, _MF_Fill, 554, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 1048, _MF_Fill, 1066, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 1560, _MF_Fill, 1578, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 2072, _MF_Fill, 2090, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 2584, _MF_Fill, 2602, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 3096, _MF_Fill, 3114, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 3608, _MF_Fill, 42, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 4120, _MF_Fill, 42, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 4632, _MF_Fill, 3626, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 5144, _MF_Fill, 4138, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 5656, _MF_Fill, 4650, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 6168, _MF_Fill, 5162, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 6680, _MF_Fill, 5674, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 7192, _MF_Fill, 6186, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 7704, _MF_Fill, 6698, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 8216, _MF_Fill, 7210, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 8728, _MF_Fill, 7722, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 9240, _MF_Fill, 8234, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 9752, _MF_Fill, 8746, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 10264, _MF_Fill, 9258, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 10776, _MF_Fill, 9770, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 11288, _MF_Fill, 10282, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 11800, _MF_Fill, 6186, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 12312, _MF_Fill, 6186, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 12824, _MF_Fill, 10794, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 13336, _MF_Fill, 5162, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 13848, _MF_Fill, 11306, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 14360, _MF_Fill, 11818, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 14872, _MF_Fill, 12330, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 15384, _MF_Fill, 12842, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 15896, _MF_Fill, 13354, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 16408, _MF_Fill, 13866, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 16920, _MF_Fill, 14378, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 17432, _MF_Fill, 14890, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 17944, _MF_Fill, 15402, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 18456, _MF_Fill, 15914, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 18968, _MF_Fill, 16426, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 19480, _MF_Fill, 16938, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 19992, _MF_Fill, 17450, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 20504, _MF_Fill, 17962, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 21016, _MF_Fill, 18474, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 21528, _MF_Fill, 18986, 512);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 22040, _MF_Fill, 19498, 512);
            }
            QuabeVex.COBOL.Program.Threading.MonitorExit((object)this);
            // Every entry starts from status 0.
            _MF_LCDATA._MF_inline = 0;
        }
    }
}
