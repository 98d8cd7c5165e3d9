/*
 * Implements byte-stream file services on top of ByteStreamAPI: flush, lock get/test/free, unlock,
 * and semaphore set/free, plus one entry that passes two alphanumeric values through a shared
 * scratch area. All state lives in one byte array that every method addresses by fixed offsets. A
 * typical entry copies its arguments from the _MF_LCTYPE_1 structure into that array, runs a
 * worker, then runs a trailer routine when the word at 10592 is 0 or 1. Workers call
 * _MF_PERFORM_346_57 first and branch on the big-endian selector at 288..289. They then store the
 * library's return value big-endian at 11936..11939, where later steps compare it against literal
 * bytes.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using System;
using System.Diagnostics;
namespace QuabeVex.COBOL.FileHandler
{
    #pragma warning disable 109
    [Settings(16387, 7172, 0), Callable, Charset("ASCII")]
    public partial class BSIO : IObjectControl
    {
        private uint bp;
        private byte bq;
        private uint br;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }

            set
            {
                this._MF_control = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private int _MF_FIRST_TIME_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private byte[] _MF_WSBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Trailer for _MF_PERFORM_346_125: writes 118 into the word at 11208, then runs
        /// _MF_PERFORM_346_120. The sibling trailers differ only in the value written and the
        /// routine they run.
        /// </summary>
        private void _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(118, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_120(ref _MF_LCDATA);
        }

        /// <summary>
        /// Processes two alphanumeric inputs in turn. Each passes through the scratch field at 2200
        /// and _MF_PERFORM_346_34, and its result is saved to its own slot: 832 and 1612 for the
        /// first, 1092 and 1616 for the second.
        /// </summary>
        private bool _MF_PERFORM_346_125(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            // Runs _MF_PERFORM_346_1 only while the word at 10536 is zero; the other entries that
            // call it use the same guard.
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            // Stages the bt value (starting at index bu) into the scratch field at 2200, using the
            // lengths 255 and 260, for _MF_PERFORM_346_34 to work on.
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, (int)_MF_LCDATA.bu, _MF_TEMPBLOCK, 2200, 255, 260);
            _MF_PERFORM_346_34(ref _MF_LCDATA);
            // _MF_PERFORM_346_35 runs only when the byte at 10498 is not 128. The lock entries
            // check this same byte for 128 before copying data back.
            if (_MF_TEMPBLOCK[10498] != 128)
            {
                _MF_PERFORM_346_35(ref _MF_LCDATA);
            }
            // Saves the whole 260-byte scratch area (254+1+5) to 832 before the second value
            // overwrites 2200; without this copy the first result would be lost.
            System.Buffer.BlockCopy(_MF_TEMPBLOCK, 2200, _MF_TEMPBLOCK, 832, 254 + 1 + 5);
            // Reads the 2-byte number at 9968 and stores it as a 4-byte number at 1612, pairing it
            // with the copy at 832.
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 9968, 2), _MF_TEMPBLOCK, 1612);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cr, (int)_MF_LCDATA.cs, _MF_TEMPBLOCK, 2200, 255, 260);
            _MF_PERFORM_346_34(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_TEMPBLOCK, 2200, _MF_TEMPBLOCK, 1092, 254 + 1 + 5);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 9968, 2), _MF_TEMPBLOCK, 1616);
            // The test is unsigned, so the trailer runs only when the word at 10592 is 0 or 1.
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                _MF_PERFORM_346_36(ref _MF_LCDATA);
            }
            // Always returns true; callers find the outcome in the block, not in the return value.
            return true;
        }

        private void _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(117, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_121(ref _MF_LCDATA);
        }

        /// <summary>
        /// Flushes the stream whose 4-byte handle sits at 292.
        /// </summary>
        private void _MF_PERFORM_346_75(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_4BYTE;
            _MF_TEMP_4BYTE = ByteStreamAPI.CBL_FLUSH_FILE(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603));
            // Stores the return code most significant byte first. For example, 0x00000102 becomes
            // 00 00 01 02 in 11936..11939, which lets it be compared bytewise with the literal
            // bytes.
            _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE >> 24 & 255);
            _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE >> 16 & 255);
            _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE >> 8 & 255);
            _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE & 255);
        }

        /// <summary>
        /// Flush worker. Selector 0 flushes the single handle already at 292. Selector 1 flushes
        /// table entries one by one until a call fails or the count is reached. Any other selector
        /// makes no call and leaves 11936 as it was.
        /// </summary>
        private void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_57(ref _MF_LCDATA);
            // Combines the two bytes high-first; bytes 0x00 0x01 give 1.
            ushort mop = (ushort)(((uint)_MF_TEMPBLOCK[288] << 8) + _MF_TEMPBLOCK[289]);
            if (mop == 0)
            {
                this._MF_PERFORM_346_75(ref _MF_LCDATA);
            }
            else
            if (mop == 1)
            {
                // Seeds the 4-byte loop index at 200 from literal bytes 0..3.
                Alphanumeric.CopyBlock(_MF_TEMPBLOCK, 200, _MF_LITBLOCK, 0, 4);
                while (true)
                {
                    // Entry address is 6336 + index*12 (the +1-1 cancels); index 2 gives 6360.
                    // Only the first 4 bytes of each 12-byte entry go to the handle slot. The
                    // checked arithmetic throws OverflowException if the offset overflows an int.
                    System.Buffer.BlockCopy(_MF_TEMPBLOCK, checked(6336 + ((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) + 1 - 1) * 12), _MF_TEMPBLOCK, 292, 0 + 4);
                    this._MF_PERFORM_346_75(ref _MF_LCDATA);
                    // Stops at the first result that differs from literal bytes 0..3, leaving that
                    // result at 11936 for the caller.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 11936, _MF_LITBLOCK, 0, 4) != 0)
                    {
                        break;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) + 1, _MF_TEMPBLOCK, 200);
                    // The count test comes after the increment. For example, if the index starts
                    // at 0 and 6312 holds 3, entries 0, 1 and 2 are processed.
                    if (Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) == Comp5.Load32bitU(_MF_TEMPBLOCK, 6312, 4))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flush entry. It stages the 4-byte argument at 288 and runs the flush worker, then the
        /// trailer that writes 117.
        /// </summary>
        private bool _MF_PERFORM_346_126(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            // Fills 288..291: the first two bytes are the selector, and the last two are an entry
            // number that only _MF_PERFORM_346_87 reads.
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            this._MF_PERFORM_346_32(ref _MF_LCDATA);
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_33(ref _MF_LCDATA);
            }
            return true;
        }

        private void _MF_PERFORM_346_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(116, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_122(ref _MF_LCDATA);
        }

        /// <summary>
        /// Frees a lock. It converts the staged numbers into byte order at 240 and 280, then calls
        /// CBL_FREE_LOCK.
        /// </summary>
        private void _MF_PERFORM_346_74(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_4BYTE;
            // Writes the 8-byte value from 224 into 240..247 low byte last. The loop
            // pre-decrements from 248, so exactly 8 bytes are written. For example, 0x0102 yields
            // six zero bytes, then 01, then 02.
            ulong _dest_001 = 240 + 8;
            ulong _src_001 = Comp5.Load64bitU(_MF_TEMPBLOCK, 224, 8);
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_001))] = (byte)(_src_001 & 255);
                _src_001 = _src_001 >> 8;
            } while (_dest_001 > 240);
            // The same conversion for the 4-byte value at 268 into 280..283.
            uint _src_002 = Comp5.Load32bitU(_MF_TEMPBLOCK, 268, 4);
            _dest_001 = (ulong)checked((uint)(280 + 4));
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_001))] = (byte)(_src_002 & 255);
                _src_002 = _src_002 >> 8;
            } while (_dest_001 > 280);
            // Arguments: the handle at 292 (4 bytes), the converted fields at 240 (8) and 280 (4),
            // and the 6-byte area at 296..301.
            _MF_TEMP_4BYTE = ByteStreamAPI.CBL_FREE_LOCK(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603), new Reference(_MF_TEMPBLOCK, 240, 8, 169000967), new Reference(_MF_TEMPBLOCK, 280, 4, 168345603), new Reference(_MF_TEMPBLOCK, 296, 6, 168673285));
            _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE >> 24 & 255);
            _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE >> 16 & 255);
            _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE >> 8 & 255);
            _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE & 255);
        }

        /// <summary>
        /// Free-lock worker. Selector 0 calls directly. Selector 1 first runs _MF_PERFORM_346_64
        /// and frees only if that left a result equal to literal bytes 0..3; otherwise
        /// _MF_PERFORM_346_64's result stays at 11936.
        /// </summary>
        private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_57(ref _MF_LCDATA);
            ushort mop = (ushort)(((uint)_MF_TEMPBLOCK[288] << 8) + _MF_TEMPBLOCK[289]);
            if (mop == 0)
            {
                this._MF_PERFORM_346_74(ref _MF_LCDATA);
            }
            else
            if (mop == 1)
            {
                this._MF_PERFORM_346_64(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    this._MF_PERFORM_346_74(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Free-lock entry. It stages three arguments, runs the worker, then runs the trailer that
        /// writes 116.
        /// </summary>
        private bool _MF_PERFORM_346_127(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            // Copies the 8-byte argument to 224 as given; the worker reorders it into 240.
            System.Buffer.BlockCopy(_MF_LCDATA.ch, (int)_MF_LCDATA.ci, _MF_TEMPBLOCK, 224, 0 + 8);
            System.Buffer.BlockCopy(_MF_LCDATA.cj, (int)_MF_LCDATA.ck, _MF_TEMPBLOCK, 268, 0 + 4);
            this._MF_PERFORM_346_30(ref _MF_LCDATA);
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_31(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Trailer for the get-lock entry: writes 115 at 11208 and runs _MF_PERFORM_346_122.
        /// </summary>
        private void _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(115, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_122(ref _MF_LCDATA);
        }

        /// <summary>
        /// Same layout and conversions as _MF_PERFORM_346_74 but calls CBL_GET_LOCK; keep the two
        /// in step if any offset changes.
        /// </summary>
        private void _MF_PERFORM_346_73(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_4BYTE;
            ulong _dest_002 = 240 + 8;
            ulong _src_003 = Comp5.Load64bitU(_MF_TEMPBLOCK, 224, 8);
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_002))] = (byte)(_src_003 & 255);
                _src_003 = _src_003 >> 8;
            } while (_dest_002 > 240);
            uint _src_004 = Comp5.Load32bitU(_MF_TEMPBLOCK, 268, 4);
            _dest_002 = (ulong)checked((uint)(280 + 4));
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_002))] = (byte)(_src_004 & 255);
                _src_004 = _src_004 >> 8;
            } while (_dest_002 > 280);
            _MF_TEMP_4BYTE = ByteStreamAPI.CBL_GET_LOCK(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603), new Reference(_MF_TEMPBLOCK, 240, 8, 169000967), new Reference(_MF_TEMPBLOCK, 280, 4, 168345603), new Reference(_MF_TEMPBLOCK, 296, 6, 168673285));
            _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE >> 24 & 255);
            _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE >> 16 & 255);
            _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE >> 8 & 255);
            _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE & 255);
        }

        /// <summary>
        /// Get-lock worker; it uses the same selector rules as the free-lock worker.
        /// </summary>
        private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_57(ref _MF_LCDATA);
            ushort mop = (ushort)(((uint)_MF_TEMPBLOCK[288] << 8) + _MF_TEMPBLOCK[289]);
            if (mop == 0)
            {
                this._MF_PERFORM_346_73(ref _MF_LCDATA);
            }
            else
            if (mop == 1)
            {
                this._MF_PERFORM_346_64(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    this._MF_PERFORM_346_73(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Get-lock entry. Beyond staging and the trailer, it may copy four bytes back to the
        /// caller.
        /// </summary>
        private bool _MF_PERFORM_346_128(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            System.Buffer.BlockCopy(_MF_LCDATA.ch, (int)_MF_LCDATA.ci, _MF_TEMPBLOCK, 224, 0 + 8);
            System.Buffer.BlockCopy(_MF_LCDATA.cj, (int)_MF_LCDATA.ck, _MF_TEMPBLOCK, 268, 0 + 4);
            this._MF_PERFORM_346_28(ref _MF_LCDATA);
            // When the byte at 10498 is 128, copies 298..301 into cg. Those are the last four
            // bytes of the 6-byte area passed to the library at 296, so whatever the call left
            // there reaches the caller.
            if (_MF_TEMPBLOCK[10498] == 128)
            {
                _MF_LCDATA.cg = Comp5.Load32bitU(_MF_TEMPBLOCK, 298, 4);
            }
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_29(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Trailer for the test-lock entry: writes 114 at 11208 and runs _MF_PERFORM_346_122.
        /// </summary>
        private void _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(114, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_122(ref _MF_LCDATA);
        }

        /// <summary>
        /// Same as the other lock workers but calls CBL_TEST_LOCK.
        /// </summary>
        private void _MF_PERFORM_346_72(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_4BYTE;
            ulong _dest_003 = 240 + 8;
            ulong _src_005 = Comp5.Load64bitU(_MF_TEMPBLOCK, 224, 8);
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_003))] = (byte)(_src_005 & 255);
                _src_005 = _src_005 >> 8;
            } while (_dest_003 > 240);
            uint _src_006 = Comp5.Load32bitU(_MF_TEMPBLOCK, 268, 4);
            _dest_003 = (ulong)checked((uint)(280 + 4));
            do
            {
                _MF_TEMPBLOCK[unchecked((int)(--_dest_003))] = (byte)(_src_006 & 255);
                _src_006 = _src_006 >> 8;
            } while (_dest_003 > 280);
            _MF_TEMP_4BYTE = ByteStreamAPI.CBL_TEST_LOCK(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603), new Reference(_MF_TEMPBLOCK, 240, 8, 169000967), new Reference(_MF_TEMPBLOCK, 280, 4, 168345603), new Reference(_MF_TEMPBLOCK, 296, 6, 168673285));
            _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE >> 24 & 255);
            _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE >> 16 & 255);
            _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE >> 8 & 255);
            _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE & 255);
        }

        /// <summary>
        /// Test-lock worker; it uses the same selector rules as the get-lock and free-lock workers.
        /// </summary>
        private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_57(ref _MF_LCDATA);
            ushort mop = (ushort)(((uint)_MF_TEMPBLOCK[288] << 8) + _MF_TEMPBLOCK[289]);
            if (mop == 0)
            {
                this._MF_PERFORM_346_72(ref _MF_LCDATA);
            }
            else
            if (mop == 1)
            {
                this._MF_PERFORM_346_64(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    this._MF_PERFORM_346_72(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Test-lock entry; it copies 298..301 into cg under the same condition as the get-lock
        /// entry.
        /// </summary>
        private bool _MF_PERFORM_346_129(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            System.Buffer.BlockCopy(_MF_LCDATA.ch, (int)_MF_LCDATA.ci, _MF_TEMPBLOCK, 224, 0 + 8);
            System.Buffer.BlockCopy(_MF_LCDATA.cj, (int)_MF_LCDATA.ck, _MF_TEMPBLOCK, 268, 0 + 4);
            this._MF_PERFORM_346_26(ref _MF_LCDATA);
            if (_MF_TEMPBLOCK[10498] == 128)
            {
                _MF_LCDATA.cg = Comp5.Load32bitU(_MF_TEMPBLOCK, 298, 4);
            }
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_27(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Trailer for the unlock entry: writes 113 at 11208 and runs _MF_PERFORM_346_121.
        /// </summary>
        private void _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(113, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_121(ref _MF_LCDATA);
        }

        /// <summary>
        /// Unlocks the stream whose handle is at 292; the return code goes big-endian to 11936.
        /// </summary>
        private void _MF_PERFORM_346_71(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_4BYTE;
            _MF_TEMP_4BYTE = ByteStreamAPI.CBL_UNLOCK(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603));
            _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE >> 24 & 255);
            _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE >> 16 & 255);
            _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE >> 8 & 255);
            _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE & 255);
        }

        /// <summary>
        /// Unlock worker. It uses the same table loop as the flush worker, stopping on the first
        /// result that differs from literal bytes 0..3 or when the index reaches the count at 6312.
        /// </summary>
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_57(ref _MF_LCDATA);
            ushort mop = (ushort)(((uint)_MF_TEMPBLOCK[288] << 8) + _MF_TEMPBLOCK[289]);
            if (mop == 0)
            {
                this._MF_PERFORM_346_71(ref _MF_LCDATA);
            }
            else
            if (mop == 1)
            {
                Alphanumeric.CopyBlock(_MF_TEMPBLOCK, 200, _MF_LITBLOCK, 0, 4);
                while (true)
                {
                    // Same 12-byte entry arithmetic as the flush loop: offset 6336 + index*12.
                    System.Buffer.BlockCopy(_MF_TEMPBLOCK, checked(6336 + ((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) + 1 - 1) * 12), _MF_TEMPBLOCK, 292, 0 + 4);
                    this._MF_PERFORM_346_71(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 11936, _MF_LITBLOCK, 0, 4) != 0)
                    {
                        break;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) + 1, _MF_TEMPBLOCK, 200);
                    if (Comp5.Load32bitU(_MF_TEMPBLOCK, 200, 4) == Comp5.Load32bitU(_MF_TEMPBLOCK, 6312, 4))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unlock entry. Only the selector argument is staged, since unlocking needs nothing but
        /// the handle.
        /// </summary>
        private bool _MF_PERFORM_346_130(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            this._MF_PERFORM_346_24(ref _MF_LCDATA);
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_25(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Trailer for the free-semaphore entry: writes 110 at 11208 and runs _MF_PERFORM_346_123.
        /// </summary>
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(110, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_123(ref _MF_LCDATA);
        }

        /// <summary>
        /// Frees a semaphore unless the selector at 288..289 equals literal bytes 4..5; in that
        /// case no call is made and 11936 keeps its earlier contents.
        /// </summary>
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 288, _MF_LITBLOCK, 4, 2) != 0)
            {
                this._MF_PERFORM_346_87(ref _MF_LCDATA);
                // Only the low byte of the word at 188 is passed; for example, 0x0105 becomes
                // 0x05.
                _MF_TEMPBLOCK[302] = (byte)(Comp5.Load32bitU(_MF_TEMPBLOCK, 188, 4) & 255);
                int _MF_TEMP_4BYTE_ARRAY0;
                // The byte at 302 is passed by ref, so the library call can write back into it.
                _MF_TEMP_4BYTE_ARRAY0 = ByteStreamAPI.CBL_FREE_SEMAPHORE(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603), ref _MF_TEMPBLOCK[302]);
                _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 24 & 255);
                _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 16 & 255);
                _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 8 & 255);
                _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE_ARRAY0 & 255);
            }
        }

        /// <summary>
        /// Free-semaphore entry. Unlike most entries, it runs _MF_PERFORM_346_1 unconditionally
        /// rather than only when 10536 is zero.
        /// </summary>
        private bool _MF_PERFORM_346_131(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_1(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            // Stages the 4-byte cn argument at 188; the worker takes its low byte.
            System.Buffer.BlockCopy(_MF_LCDATA.cn, (int)_MF_LCDATA.co, _MF_TEMPBLOCK, 188, 0 + 4);
            this._MF_PERFORM_346_22(ref _MF_LCDATA);
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_23(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Builds a three-entry argument description, then runs _MF_PERFORM_346_119. For k = 0, 1,
        /// 2 it writes a 4-byte code at 11780+4k, a 64-bit pointer at 11840+8k and the value 4 at
        /// 11724+4k. The pointers refer to the caller's ce and cn data and to the result at 11936.
        /// </summary>
        private void _MF_PERFORM_346_123(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            // Stores 3 in the word at 11200, alongside the three entries filled below.
            Comp5.Store32bit(3, _MF_TEMPBLOCK, 11200);
            Comp5.Store32bit(4, _MF_TEMPBLOCK, 11780);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ce, _MF_LCDATA.cf, 0, this), _MF_TEMPBLOCK, 11840);
            Comp5.Store32bit(4, _MF_TEMPBLOCK, 11724);
            Comp5.Store32bit(3, _MF_TEMPBLOCK, (int)(checked((uint)(11780 + 4)) + 0));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.cn, _MF_LCDATA.co, 0, this), _MF_TEMPBLOCK, (int)(checked((uint)(11840 + 8)) + 0));
            Comp5.Store32bit(4, _MF_TEMPBLOCK, (int)(checked((uint)(11724 + 4)) + 0));
            Comp5.Store32bit(7, _MF_TEMPBLOCK, (int)(checked((uint)(11780 + 8)) + 0));
            // The third pointer refers to the return code inside this block, so it must already
            // hold the latest result.
            Comp5.Store64bit(Reference.GetPointer64(_MF_TEMPBLOCK, 11936, 0, this), _MF_TEMPBLOCK, (int)(checked((uint)(11840 + 16)) + 0));
            Comp5.Store32bit(4, _MF_TEMPBLOCK, (int)(checked((uint)(11724 + 8)) + 0));
            this._MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Trailer for the set-semaphore entry: writes 109 at 11208 and runs _MF_PERFORM_346_123.
        /// </summary>
        private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(109, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_123(ref _MF_LCDATA);
        }

        /// <summary>
        /// Puts the semaphore handle into 292, taking it from one of two tables depending on the
        /// selector.
        /// </summary>
        private void _MF_PERFORM_346_87(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            // Turns the 64-bit pointer stored at 136 into a Reference and keeps its array and
            // start index in ct/cu for the lookup below.
            Reference _MF_TEMPREF_1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_TEMPBLOCK, 136, 8), 0, this);
            _MF_LCDATA.ct = _MF_TEMPREF_1.Bytes;
            _MF_LCDATA.cu = _MF_TEMPREF_1.Index;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 288, _MF_LITBLOCK, 6, 2) == 0)
            {
                // The entry number n in 290..291 is read high byte first and treated as 1-based,
                // with 8-byte entries: n=1 reads from cu, and n=3 reads from cu+16. The first 4
                // bytes of the entry become the handle.
                System.Buffer.BlockCopy(_MF_LCDATA.ct, (int)_MF_LCDATA.cu + (checked((_MF_TEMPBLOCK[290] << 8) + _MF_TEMPBLOCK[291]) - 1) * 8, _MF_TEMPBLOCK, 292, 0 + 4);
            }
            else
            {
                // For any other selector, runs _MF_PERFORM_346_76, then uses the first 12-byte
                // entry at 6336 as the handle.
                this._MF_PERFORM_346_76(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_TEMPBLOCK, 6336, _MF_TEMPBLOCK, 292, 0 + 4);
            }
        }

        /// <summary>
        /// Sets a semaphore. It uses the same skip rule, handle resolution and low-byte argument as
        /// the free-semaphore worker, but calls CBL_SET_SEMAPHORE.
        /// </summary>
        private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMPBLOCK, 288, _MF_LITBLOCK, 4, 2) != 0)
            {
                this._MF_PERFORM_346_87(ref _MF_LCDATA);
                _MF_TEMPBLOCK[302] = (byte)(Comp5.Load32bitU(_MF_TEMPBLOCK, 188, 4) & 255);
                int _MF_TEMP_4BYTE_ARRAY0;
                _MF_TEMP_4BYTE_ARRAY0 = ByteStreamAPI.CBL_SET_SEMAPHORE(new Reference(_MF_TEMPBLOCK, 292, 4, 168345603), ref _MF_TEMPBLOCK[302]);
                _MF_TEMPBLOCK[11936] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 24 & 255);
                _MF_TEMPBLOCK[11937] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 16 & 255);
                _MF_TEMPBLOCK[11938] = (byte)(_MF_TEMP_4BYTE_ARRAY0 >> 8 & 255);
                _MF_TEMPBLOCK[11939] = (byte)(_MF_TEMP_4BYTE_ARRAY0 & 255);
            }
        }

        /// <summary>
        /// Set-semaphore entry. It stages the selector and the cn argument, runs the worker, then
        /// runs the trailer that writes 109.
        /// </summary>
        private bool _MF_PERFORM_346_132(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_TEMPBLOCK, 10536, 4) == 0)
            {
                this._MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ce, (int)_MF_LCDATA.cf, _MF_TEMPBLOCK, 288, 0 + 4);
            System.Buffer.BlockCopy(_MF_LCDATA.cn, (int)_MF_LCDATA.co, _MF_TEMPBLOCK, 188, 0 + 4);
            this._MF_PERFORM_346_20(ref _MF_LCDATA);
            if (1 >= Comp5.Load32bitU(_MF_TEMPBLOCK, 10592, 4))
            {
                this._MF_PERFORM_346_21(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Only delegates to _MF_PERFORM_346_17; there is no setup call, no argument staging and no
        /// trailer, and it always returns true.
        /// </summary>
        private bool _MF_PERFORM_346_133(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_17(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// Writes 108 at 11208, then runs _MF_PERFORM_346_122, in the same way as the other
        /// trailers.
        /// </summary>
        private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMPBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(108, _MF_TEMPBLOCK, 11208);
            this._MF_PERFORM_346_122(ref _MF_LCDATA);
        }
    }
    #pragma warning restore 109
}
