/*
 * Keeps a growable in-memory table of 12-byte entries, each an 8-byte key plus a 4-byte number,
 * reached through _MF_LCDATA.aoa/aob. The table's entry count is held at working-storage offset
 * 17816 and its capacity at 17824. The file also wraps positioned reads and writes through the
 * CBL_READ_FILE and CBL_WRITE_FILE byte-stream calls. _75 allocates the table before _80 or _77
 * search and append to it. Those two call _82 to double the storage when count reaches capacity,
 * and _81 passes the storage to _15 and clears the reference. The routines share the _MF_WSBLOCK
 * array, and the status at 15464 is compared with the first four literal bytes to judge success.
 */
using System;
using Cbll = QuabeVex.COBOL.Runtime.ByteStreamAPI;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
    public partial class GARDELIO : IObjectControl {


        /// <summary>
        /// Reads eight bytes most significant first, so bytes 00 00 00 00 00 00 01 02 give 1*256+2
        /// = 258. Callers use it for the 8-byte file offset at 17980 and the limit at 17972.
        /// </summary>
        private static long LoadBinary64(byte[] data, int offset) {
            long value = 0;
            for (int i = 0; i < 8; i++) {
                // Each step shifts the earlier bytes up by one byte and adds the next unsigned
                // byte, so a first byte of 0x80 or more ends in the sign bit and makes the result
                // negative.
                value = (value << 8) + data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Writes the low length bytes of value most significant first, filling from the last byte
        /// backward, so 258 with length 4 gives 00 00 01 02. Bytes that do not fit are dropped, so
        /// a 4-byte store keeps only the low 32 bits.
        /// </summary>
        private static void StoreBinary(byte[] data, int offset, long value, int length) {
            for (int i = length - 1; i >= 0; i--) {
                data[offset + i] = (byte)value;
                value >>= 8;
            }
        }

        /// <summary>
        /// Fills the argument block handed to _9. It sets code 407 at 16152 and argument count 5 at
        /// 16144, then gives each argument a type at 16724+4n, a pointer at 16784+8n and a length
        /// at 16668+4n. The arguments are the 4-byte status, the 4 bytes at 16160, and three
        /// 260-byte areas: two inside the aoc record and one at 19056.
        /// </summary>
        private void _MF_PERFORM_496014_73(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Comp5.Store32bit(407, _MF_WS, 16152);
            Comp5.Store32bit(5, _MF_WS, 16144);
            Comp5.Store32bit(7, _MF_WS, 16724);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 15464, 0, this), _MF_WS, 16784);
            Comp5.Store32bit(4, _MF_WS, 16668);
            Comp5.Store32bit(3, _MF_WS, 16724 + 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 16160, 0, this), _MF_WS, 16784 + 8);
            Comp5.Store32bit(4, _MF_WS, 16668 + 4);
            Comp5.Store32bit(1, _MF_WS, 16724 + 8);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod+616, 0, this), _MF_WS, 16784 + 16);
            Comp5.Store32bit(260, _MF_WS, 16668 + 8);
            Comp5.Store32bit(1, _MF_WS, 16724 + 12);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod+96, 0, this), _MF_WS, 16784 + 24);
            Comp5.Store32bit(260, _MF_WS, 16668 + 12);
            Comp5.Store32bit(1, _MF_WS, 16724 + 16);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 19056, 0, this), _MF_WS, 16784 + 32);
            Comp5.Store32bit(260, _MF_WS, 16668 + 16);
            this._MF_PERFORM_496014_9(ref _MF_LCDATA);
        }

        /// <summary>
        /// Releases the table by storing its address at 18128 for _15. A zero address skips _15
        /// entirely, and aoa is then left as it was.
        /// </summary>
        private void _MF_PERFORM_496014_81(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoa, _MF_LCDATA.aob, 0, this), _MF_WS, 18128);
            if (Comp5.Load64bitU(_MF_WS, 18128, 8) != 0UL) {
                this._MF_PERFORM_496014_15(ref _MF_LCDATA);
                _MF_LCDATA.aoa = null;
            }
        }

        /// <summary>
        /// Finds or appends an entry whose key is the 8 bytes copied from 16931 to 21032 and whose
        /// number is the value at 16884. The 1-based index at 17700 stops at the first entry
        /// matching both parts, or ends at count+1 when none matches.
        /// </summary>
        private void _MF_PERFORM_496014_80(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WS, 16931, _MF_WS, 21032, 8);
            Comp5.Store32bit(1, _MF_WS, 17700);
            while (Comp5.Load32bitU(_MF_WS, 17700, 4) <= Comp5.Load32bitU(_MF_WS, 17816, 4)) {
                // Entry n starts at aob+(n-1)*12, with its key in the first 8 bytes and its number
                // at +8. For example, entry 3 has its key at aob+24 and its number at aob+32.
                if (Comp5.Load64bitU(_MF_WS, 21032, 8) == Comp5.Load64bitU(_MF_LCDATA.aoa, _MF_LCDATA.aob+((int)Comp5.Load32bitU(_MF_WS, 17700, 4) - 1) * 12, 8) &&
                 (int)Comp5.Load32bitU(_MF_LCDATA.aoa, _MF_LCDATA.aob+8+((int)Comp5.Load32bitU(_MF_WS, 17700, 4) - 1) * 12, 4) == (int)LoadBinary32(_MF_WS, 16884)) {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17700, 4) + 1, _MF_WS, 17700);
            }
            // Growth is checked whether or not a match was found, so a full table is doubled even
            // when nothing will be appended.
            if (Comp5.Load32bitU(_MF_WS, 17816, 4) == Comp5.Load32bitU(_MF_WS, 17824, 4)) {
                this._MF_PERFORM_496014_82(ref _MF_LCDATA);
            }
            // An append needs a success status at 15464 and an index past count. When _82 did not
            // run, the status is the one left by the previous call.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) == 0 &&
             Comp5.Load32bitU(_MF_WS, 17700, 4) > Comp5.Load32bitU(_MF_WS, 17816, 4)) {
                // Count is raised first so the new entry lands in slot count: count 4 becomes 5
                // and the entry is written at aob+48.
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17816, 4) + 1, _MF_WS, 17816);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WS, 21032, 8), _MF_LCDATA.aoa, _MF_LCDATA.aob+((int)Comp5.Load32bitU(_MF_WS, 17816, 4) - 1) * 12);
                Comp5.Store32bit((int)LoadBinary32(_MF_WS, 16884), _MF_LCDATA.aoa, _MF_LCDATA.aob+8+((int)Comp5.Load32bitU(_MF_WS, 17816, 4) - 1) * 12);
            }
        }

        /// <summary>
        /// Writes at the running position kept as 4 bytes at aoc+44, widened into the 8-byte offset
        /// at 17980. The handle comes from aoc+72, the length from 17988 and the buffer from the
        /// address at 18152, and the call's result becomes the status at 15464.
        /// </summary>
        private void _MF_PERFORM_496014_79(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            StoreBinary(_MF_WS, 17980, LoadBinary32(_MF_LCDATA.aoc, _MF_LCDATA.aod+44), 8);
            _MF_WS[18018] = 0;
            StoreBinary(_MF_WS, 15464, Cbll.CBL_WRITE_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod+72, 4, 168345603), new Reference(_MF_WS, 17980, 8, 169000967), new Reference(_MF_WS, 17988, 4, 168345603), ref _MF_WS[18018], Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18152, 8), 0, this)), 4);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                // On success the position advances by the requested length, so calls write back to
                // back: position 100 with length 50 leaves 150.
                StoreBinary(_MF_LCDATA.aoc, _MF_LCDATA.aod+44, LoadBinary32(_MF_LCDATA.aoc, _MF_LCDATA.aod+44)+LoadBinary32(_MF_WS, 17988), 4);
            }
        }

        private void _MF_PERFORM_496014_48(ref _MF_LCTYPE_2 _MF_LCDATA) {
        }

        /// <summary>
        /// Reads from the handle at aoc+80 at the offset taken from aoc+20. The requested length at
        /// 17988 is copied to 17996, which is the count passed to the call and later taken into pa.
        /// </summary>
        private void _MF_PERFORM_496014_78(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            StoreBinary(_MF_WS, 17980, LoadBinary32(_MF_LCDATA.aoc, _MF_LCDATA.aod+20), 8);
            // A requested length above od runs _19 before the read.
            if (LoadBinary32(_MF_WS, 17988) > this.od) {
                this._MF_PERFORM_496014_19(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_WS, 17988, _MF_WS, 17996, 4);
            _MF_WS[18018] = 0;
            // When oz is 2 and pb is 1 the data goes into the buffer whose address is at 18160;
            // otherwise it goes into the one at 18152.
            if (this.oz == 2 && this.pb == 1) {
                StoreBinary(_MF_WS, 15464, Cbll.CBL_READ_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod+80, 4, 168345603), new Reference(_MF_WS, 17980, 8, 169000967), new Reference(_MF_WS, 17996, 4, 168345603), ref _MF_WS[18018], Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18160, 8), 0, this)), 4);
            } else {
                StoreBinary(_MF_WS, 15464, Cbll.CBL_READ_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod+80, 4, 168345603), new Reference(_MF_WS, 17980, 8, 169000967), new Reference(_MF_WS, 17996, 4, 168345603), ref _MF_WS[18018], Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18152, 8), 0, this)), 4);
            }
            // A failed read is reported only while the value at 15540 is 3 or less. The block sent
            // to _9 carries code 402 and five arguments: status, handle, 8-byte offset, length at
            // 17988 and the flags byte.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) != 0 &&
             3 >= Comp5.Load32bitU(_MF_WS, 15540, 4)) {
                Comp5.Store32bit(402, _MF_WS, 16152);
                Comp5.Store32bit(5, _MF_WS, 16144);
                Comp5.Store32bit(7, _MF_WS, 16724);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 15464, 0, this), _MF_WS, 16784);
                Comp5.Store32bit(4, _MF_WS, 16668);
                Comp5.Store32bit(4, _MF_WS, 16724 + 4);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod+80, 0, this), _MF_WS, 16784 + 8);
                Comp5.Store32bit(4, _MF_WS, 16668 + 4);
                Comp5.Store32bit(4, _MF_WS, 16724 + 8);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 17980, 0, this), _MF_WS, 16784 + 16);
                Comp5.Store32bit(8, _MF_WS, 16668 + 8);
                Comp5.Store32bit(4, _MF_WS, 16724 + 12);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 17988, 0, this), _MF_WS, 16784 + 24);
                Comp5.Store32bit(4, _MF_WS, 16668 + 12);
                Comp5.Store32bit(4, _MF_WS, 16724 + 16);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 18018, 0, this), _MF_WS, 16784 + 32);
                Comp5.Store32bit(1, _MF_WS, 16668 + 16);
                this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            } else if (this.oz == 2 && this.pb == 1) {
                this.pa = LoadBinary32(_MF_WS, 17996);
                this.pc = 3;
                this._MF_PERFORM_496014_48(ref _MF_LCDATA);
                this.pb = 0;
            }
        }

        /// <summary>
        /// Doubles the capacity and asks _11 for capacity*12 bytes, with the new address returned
        /// at 18120. A full table of 8 entries grows to 16, requesting 192 bytes and copying 96.
        /// </summary>
        private void _MF_PERFORM_496014_82(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17824, 4) * 2, _MF_WS, 17824);
            this.oe = Comp5.Load32bitU(_MF_WS, 17824, 4);
            this.oe *= 12;
            this._MF_PERFORM_496014_11(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                Reference _MF_R = Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18120, 8), 0, this);
                _MF_LCDATA.aoq = _MF_R.Bytes;
                _MF_LCDATA.aor = _MF_R.Index;
                // Only count*12 bytes, the entries in use, are copied into the new storage at
                // aoq/aor.
                Buffer.BlockCopy(_MF_WS, 17816, _MF_WS, 17696, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17696, 4) * 12, _MF_WS, 17696);
                Buffer.BlockCopy(_MF_LCDATA.aoa, _MF_LCDATA.aob, _MF_LCDATA.aoq, _MF_LCDATA.aor, (int)Comp5.Load32bitU(_MF_WS, 17696, 4));
                // The old address goes to 18128 for _15 before aoa/aob are switched to the new
                // storage. The new address is also kept at 27280.
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoa, _MF_LCDATA.aob, 0, this), _MF_WS, 18128);
                this._MF_PERFORM_496014_15(ref _MF_LCDATA);
                _MF_R = Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18120, 8), 0, this);
                _MF_LCDATA.aoa = _MF_R.Bytes;
                _MF_LCDATA.aob = _MF_R.Index;
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_WS, 18120, 8), _MF_WS, 27280);
            }
        }

        /// <summary>
        /// Does the same search, growth and append as _80, but the key comes from 16917. The flag
        /// at 17704 starts as the first literal bytes and is set to 1 when a matching entry is
        /// found.
        /// </summary>
        private void _MF_PERFORM_496014_77(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS, 17704, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_WS, 16917, _MF_WS, 21032, 8);
            Comp5.Store32bit(1, _MF_WS, 17700);
            while (Comp5.Load32bitU(_MF_WS, 17700, 4) <= Comp5.Load32bitU(_MF_WS, 17816, 4)) {
                if (Comp5.Load64bitU(_MF_WS, 21032, 8) == Comp5.Load64bitU(_MF_LCDATA.aoa, _MF_LCDATA.aob+((int)Comp5.Load32bitU(_MF_WS, 17700, 4) - 1) * 12, 8) &&
                 (int)Comp5.Load32bitU(_MF_LCDATA.aoa, _MF_LCDATA.aob+8+((int)Comp5.Load32bitU(_MF_WS, 17700, 4) - 1) * 12, 4) == (int)LoadBinary32(_MF_WS, 16884)) {
                    Comp5.Store32bit(1, _MF_WS, 17704);
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17700, 4) + 1, _MF_WS, 17700);
            }
            if (Comp5.Load32bitU(_MF_WS, 17816, 4) == Comp5.Load32bitU(_MF_WS, 17824, 4)) {
                this._MF_PERFORM_496014_82(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) == 0 &&
             Comp5.Load32bitU(_MF_WS, 17700, 4) > Comp5.Load32bitU(_MF_WS, 17816, 4)) {
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 17816, 4) + 1, _MF_WS, 17816);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WS, 21032, 8), _MF_LCDATA.aoa, _MF_LCDATA.aob+((int)Comp5.Load32bitU(_MF_WS, 17816, 4) - 1) * 12);
                Comp5.Store32bit((int)LoadBinary32(_MF_WS, 16884), _MF_LCDATA.aoa, _MF_LCDATA.aob+8+((int)Comp5.Load32bitU(_MF_WS, 17816, 4) - 1) * 12);
            }
        }

        /// <summary>
        /// Prepares a chunk read at the offset from aoc+20. The end is that offset plus the 4-byte
        /// literal at 2614, and past the 8-byte limit at 17972 the length at 17996 becomes limit
        /// minus offset. For example, offset 900 with limit 1000 gives a length of 100.
        /// </summary>
        private void _MF_PERFORM_496014_76(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            StoreBinary(_MF_WS, 17980, LoadBinary32(_MF_LCDATA.aoc, _MF_LCDATA.aod+20), 8);
            Alphanumeric.CopyBlock(_MF_WS, 18000, _MF_LITBLOCK, 2614, 4);
            StoreBinary(_MF_WS, 18000, LoadBinary32(_MF_WS, 18000)+LoadBinary64(_MF_WS, 17980), 4);
            // The sum is read back after being cut to 4 bytes, and that value is compared with the
            // limit.
            if ((uint)LoadBinary32(_MF_WS, 18000) > (ulong)LoadBinary64(_MF_WS, 17972)) {
                StoreBinary(_MF_WS, 17996, LoadBinary64(_MF_WS, 17972)-LoadBinary64(_MF_WS, 17980), 4);
            } else if (this.oz == 3) {
                Alphanumeric.CopyBlock(_MF_WS, 17996, _MF_LITBLOCK, 2614, 4);
            }
            _MF_WS[18018] = 0;
            // The read is issued only when oz is 3, into the 349-byte area at 16880. For other oz
            // values only the offset, and possibly the length, are prepared.
            if (this.oz == 3) {
                StoreBinary(_MF_WS, 15464, Cbll.CBL_READ_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod+80, 4, 168345603), new Reference(_MF_WS, 17980, 8, 169000967), new Reference(_MF_WS, 17996, 4, 168345603), ref _MF_WS[18018], new Reference(_MF_WS, 16880, 349, -1744830464)), 4);
            }
        }

        /// <summary>
        /// Allocates the table by asking _11 for oc bytes. On success aoa/aob point at the returned
        /// storage, also stored at 27280, and count takes the first literal bytes. Capacity becomes
        /// oe/12, so 120 bytes give 10 entries and any remainder under 12 is left unused.
        /// </summary>
        private void _MF_PERFORM_496014_75(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_WS = this._MF_WSBLOCK;
            this.oe = this.oc;
            this._MF_PERFORM_496014_11(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                Reference _MF_R = Reference.GetReference((long) Comp5.Load64bitU(_MF_WS, 18120, 8), 0, this);
                _MF_LCDATA.aoa = _MF_R.Bytes;
                _MF_LCDATA.aob = _MF_R.Index;
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_WS, 18120, 8), _MF_WS, 27280);
                Alphanumeric.CopyBlock(_MF_WS, 17816, _MF_LITBLOCK, 0, 4);
                Comp5.Store32bit((int)this.oe, _MF_WS, 17824);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS, 17824, 4) / 12), _MF_WS, 17824);
            } else {
                // On failure aoa is cleared, and count and capacity keep their previous values.
                _MF_LCDATA.aoa = null;
            }
        }
    }
}
