/*
 * Works on one shared working-storage byte array, _MF_WSBLOCK, which is read and written at fixed
 * offsets, along with a few fields and the byte-array-plus-index pairs in _MF_LCDATA. One routine
 * files an entry into chained tables of 16-byte slots and records it in growable arrays. Others
 * size, allocate and register buffers, and set the flags and lengths that later steps read. Many
 * steps check whether the first byte of the two-byte status at 0x89e0 (also written as 35296) is
 * 0x30 after a call, and skip the rest if it is not. Order matters: _161 sets the sizes at 0xfd40,
 * 0xfd00 and 0xfd70 that _164 allocates and splits, _699 drives _164, _165 and _152, and _135 sets
 * the art/aru pair that _759 reads.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Program;
    using System;

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Finds the first free slot in a chain of tables of 512 slots of 16 bytes each. In a slot,
        /// byte 0 is the kind, bytes 2-3 are a big-endian counter, bytes 4-7 hold a 32-bit index
        /// into qk/ql, and bytes 8-15 hold a 64-bit pointer. Kind 0 ends the search and kind 2
        /// follows the pointer to another table; any other kind is passed over. The free slot is
        /// then filled with the pointer at 0x7528 and marked kind 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_125(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            // The search starts at the table held in qr/qq, with tq as a 1-based slot number that
            // is also kept as 16 bits at offset 37394. Slot n begins at (n-1)*16, so slot 3 starts
            // 32 bytes in.
            _MF_LCDATA.aqm = this.qr;
            _MF_LCDATA.aql = this.qq;
            this.tq = 1;
            Comp5.Store16bit((short) 1, __array, 37394);
            while (true)
            {
                if (_MF_LCDATA.aql[_MF_LCDATA.aqm + (((int) this.tq) - 1) * 0x10] == 0)
                {
                    break;
                }
                // A kind-2 slot restarts the count at slot 1 of the table its pointer resolves to.
                if (_MF_LCDATA.aql[_MF_LCDATA.aqm + (((int) this.tq) - 1) * 0x10] == 2)
                {
                    Reference reference = Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.aql, _MF_LCDATA.aqm + 8 + (((int) this.tq) - 1) * 0x10, 8), 0, this);
                    _MF_LCDATA.aql = reference.Bytes;
                    _MF_LCDATA.aqm = reference.Index;
                    this.tq = 1;
                    continue;
                }
                this.tq++;
                Comp5.Store16bit((short) (Comp5.Load32bitU(__array, 37394, 2) + 1), __array, 37394);
            }
            // Stopping on slot 512 means the only free slot is the table's last one, which is used
            // for a link instead. The current table's pointer is saved at 35592 so it can be
            // reloaded after _249, _35 and _140 have run.
            if (this.tq == 0x200)
            {
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aql, _MF_LCDATA.aqm, 0, this), __array, 35592);
                this._MF_PERFORM_802794_249(ref _MF_LCDATA);
                this._MF_PERFORM_802794_35(ref _MF_LCDATA);
                if (__array[35296] == 0x30)
                {
                    this._MF_PERFORM_802794_140(ref _MF_LCDATA);
                    Reference reference2 = Reference.GetReference((long) Comp5.Load64bitU(__array, 35592, 8), 0, this);
                    _MF_LCDATA.aql = reference2.Bytes;
                    _MF_LCDATA.aqm = reference2.Index;
                    // Writes the 64-bit value held at 35432 into the last slot's pointer field
                    // (offset 8 + 0x1ff0, i.e. slot 512) and marks that slot kind 2. It then
                    // follows the link, so slot 1 of the new table takes the entry.
                    Comp5.Store64bit((long) Comp5.Load64bitU(__array, 35432, 8), _MF_LCDATA.aql, _MF_LCDATA.aqm + 8 + 0x1ff0);
                    _MF_LCDATA.aql[_MF_LCDATA.aqm + (((int) this.tq) - 1) * 0x10] = 2;
                    reference2 = Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.aql, _MF_LCDATA.aqm + 8 + (((int) this.tq) - 1) * 0x10, 8), 0, this);
                    _MF_LCDATA.aql = reference2.Bytes;
                    _MF_LCDATA.aqm = reference2.Index;
                    this.tq = 1;
                }
            }
            // This block runs only while the status byte is 0x30, so nothing is filed when the
            // table extension above left some other status.
            if (__array[35296] == 0x30)
            {
                long num = (long) Comp5.Load64bitU(__array, 0x7528, 8);
                Comp5.Store64bit(num, _MF_LCDATA.aql, _MF_LCDATA.aqm + 8 + (((int) this.tq) - 1) * 0x10);
                _MF_LCDATA.aql[_MF_LCDATA.aqm + (((int) this.tq) - 1) * 0x10] = 1;
                // Adds 1 to the slot's big-endian 16-bit counter byte by byte. For example, bytes
                // 0x00 0xFF become 0x0100 and are stored back as 0x01 0x00. A counter of 0xFFFF
                // wraps to 0x0000 because only the low 16 bits are written back.
                int num2 = ((_MF_LCDATA.aql[_MF_LCDATA.aqm + 2 + (((int) this.tq) - 1) * 0x10] << 8) + _MF_LCDATA.aql[(_MF_LCDATA.aqm + 2 + (((int) this.tq) - 1) * 0x10) + 1]) + 1;
                int num3 = _MF_LCDATA.aqm + 2 + (((int) this.tq) - 1) * 0x10;
                _MF_LCDATA.aql[num3 + 1] = (byte) num2;
                num2 = num2 >> 8;
                _MF_LCDATA.aql[num3] = (byte) num2;
                int num4 = (_MF_LCDATA.aql[_MF_LCDATA.aqm + 2 + (((int) this.tq) - 1) * 0x10] << 8) + _MF_LCDATA.aql[(_MF_LCDATA.aqm + 2 + (((int) this.tq) - 1) * 0x10) + 1];
                // The new count is stored as 16 bits at 0x9210, and the 4 bytes starting there are
                // copied to 0x7538.
                Comp5.Store16bit((short) num4, __array, 0x9210);
                Buffer.BlockCopy(__array, 0x9210, __array, 0x7538, 4);
                // Looks for the first null entry in qk, with qm counted from 1. If there is none,
                // qm ends at qk.Length + 1 and the arrays are grown before use.
                this.qm = 1;
                while ((this.qm <= this.qk.Length) && (this.qk[((int) this.qm) - 1] != null))
                {
                    this.qm++;
                }
                // When full the tables are replaced by new ones twice as long, for example 8
                // entries become 16; the old entries are copied into the new arrays.
                if (this.qm > this.qk.Length)
                {
                    Comp5.Store32bit(this.qk.Length, __array, 0x8a9c);
                    Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a9c, 4)) * 2, __array, 0x8a9c);
                    int len = (int) Comp5.Load32bitU(__array, 0x8a9c, 4);
                    byte[][] oldQk = this.qk;
                    int[] oldQl = this.ql;
                    this.qk = new byte[len][];
                    int[] temp_7 = new int[len];
                    this.ql = temp_7;
                    Array.Copy(oldQk, this.qk, oldQk.Length);
                    Array.Copy(oldQl, this.ql, oldQk.Length);
                }
                // qb and qa go into ql and qk at the same index, and that index is written into
                // bytes 4-7 of the slot.
                this.ql[((int) this.qm) - 1] = this.qb;
                this.qk[((int) this.qm) - 1] = this.qa;
                Comp5.Store32bit((int) this.qm, _MF_LCDATA.aql, _MF_LCDATA.aqm + 4 + (((int) this.tq) - 1) * 0x10);
                // The value at 0x8784 is read unsigned, so _862 runs only when it is exactly 0.
                if (0 >= Comp5.Load32bitU(__array, 0x8784, 4))
                {
                    this._MF_PERFORM_802794_862(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Prints a message and ends the run. The stop code is the big-endian 32-bit value at
        /// 0x3c68-0x3c6b, with its top byte cast to sbyte so the sign is kept.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_37(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            ConsoleIO.WriteLine("Not enough memory to run File Handler");
            Control.StopRun((((((((sbyte) __array[0x3c68]) << 8) + __array[0x3c69]) << 8) + __array[0x3c6a]) << 8) + __array[0x3c6b], this);
        }

        /// <summary>
        /// Replaces the buffer tracked at 0x75f8 only when the size requested at 0x8a44 exceeds rp;
        /// an equal or smaller request changes nothing. The old pointer is handed to _174 through
        /// 0x8a68, and _36 is given 8 bytes more than the request. Any status other than 0x30 stops
        /// the run through _37.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_135(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (Comp5.Load32bitU(__array, 0x8a44, 4) > this.rp)
            {
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x75f8, 8), __array, 0x8a68);
                this._MF_PERFORM_802794_174(ref _MF_LCDATA);
                // rp records the request without the extra 8 bytes. For example, a request of 100
                // sets rp to 100 while _36 is asked for 108.
                this.rp = Comp5.Load32bitU(__array, 0x8a44, 4);
                Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a44, 4)) + 8, __array, 0x8a44);
                Comp5.Store64bit(0L, __array, 0x75f8);
                this._MF_PERFORM_802794_36(ref _MF_LCDATA);
                if (__array[35296] != 0x30)
                {
                    this._MF_PERFORM_802794_37(ref _MF_LCDATA);
                }
                else
                {
                    // On success, the pointer left at 0x8a68 becomes the new value at 0x75f8 and
                    // is resolved into art/aru, with qg/qh holding a copy of the same pair.
                    Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x8a68, 8), __array, 0x75f8);
                    Reference reference = Reference.GetReference((long) Comp5.Load64bitU(__array, 0x75f8, 8), 0, this);
                    _MF_LCDATA.art = reference.Bytes;
                    _MF_LCDATA.aru = reference.Index;
                    this.qg = _MF_LCDATA.art;
                    this.qh = _MF_LCDATA.aru;
                }
            }
        }
        /// <summary>
        /// When qt is 0, requests rl + 4 bytes from _36 and keeps the resulting pointer at 0x75e0,
        /// in arj/ark and in qc/qd. Otherwise it only sets the status at 0x89e0 to the literal at
        /// 760. In either case, a status equal to that literal zeroes rl, so the next _209 call
        /// finds rl at 0 and skips _986.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_974(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (0 == this.qt)
            {
                Comp5.Store32bit((int) this.rl, __array, 0x8a44);
                Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a44, 4)) + 4, __array, 0x8a44);
                this._MF_PERFORM_802794_36(ref _MF_LCDATA);
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x8a68, 8), __array, 0x75e0);
                Reference reference = Reference.GetReference((long) Comp5.Load64bitU(__array, 0x75e0, 8), 0, this);
                _MF_LCDATA.arj = reference.Bytes;
                _MF_LCDATA.ark = reference.Index;
                this.qc = _MF_LCDATA.arj;
                this.qd = _MF_LCDATA.ark;
            }
            else
            {
                Alphanumeric.CopyBlock(__array, 0x89e0, _MF_LITBLOCK, 760, 2);
            }
            if (Alphanumeric.CompareAlphaToAlpha(__array, 0x89e0, _MF_LITBLOCK, 760, 2) == 0)
            {
                this.rl = 0;
            }
        }
        /// <summary>
        /// When qt is 0, passes the pointer that _974 stored at 0x75e0 to _174 through 0x8a68;
        /// otherwise it does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_986(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (0 == this.qt)
            {
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x75e0, 8), __array, 0x8a68);
                this._MF_PERFORM_802794_174(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Writes the byte at 0xfdde (the same byte as 64990) as three digits at 0xfcd5, preceded
        /// by one of two 5-byte literals chosen by whether the byte is below 0x80. It then makes
        /// sure rl covers the length at 0xfd18 plus 8, with 0x1000 as the minimum.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_209(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            Display.Store32bitUU((uint) __array[64990], __array, 0xfcd5, 3);
            if (__array[64990] < 0x80)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 0xc22, __array, 0xfcd0, 5);
            }
            else
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 0xc27, __array, 0xfcd0, 5);
            }
            // Example: a length of 100 needs 108; with rl at 0, rl becomes 108, is raised to 4096,
            // and _974 then asks for 4100 bytes when qt is 0. A length of 5000 gives rl 5008. When
            // rl is nonzero, the previous buffer goes to _986 first.
            if ((ulong) ((long) (Comp5.Load32bitU(__array, 0xfd18, 4) + 8L)) > this.rl)
            {
                if (this.rl != 0)
                {
                    this._MF_PERFORM_802794_986(ref _MF_LCDATA);
                }
                this.rl = Comp5.Load32bitU(__array, 0xfd18, 4);
                this.rl += 8;
                if (this.rl < 0x1000)
                {
                    this.rl = 0x1000;
                }
                this._MF_PERFORM_802794_974(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Copies the four bytes at 0x91f8 to 0xfd14, first refreshing 0x91f8 from 0x91fc when the
        /// byte at 0xfdd6 is 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_204(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (__array[0xfdd6] == 0)
            {
                Buffer.BlockCopy(__array, 0x91fc, __array, 0x91f8, 4);
            }
            Buffer.BlockCopy(__array, 0x91f8, __array, 0xfd14, 4);
        }

        /// <summary>
        /// Sets the 32-bit value at 0xfdb8 to 8 when the byte at 0xfdd3 is 0xff. Otherwise it sets
        /// 2 for a length at 0xfd18 below 0xfff (4095) and 4 from 4095 up.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_700(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (__array[0xfdd3] != 0xff)
            {
                if (Comp5.Load32bitU(__array, 0xfd18, 4) < 0xfff)
                {
                    Comp5.Store32bit(2, __array, 0xfdb8);
                }
                else
                {
                    Comp5.Store32bit(4, __array, 0xfdb8);
                }
            }
            else
            {
                Comp5.Store32bit(8, __array, 0xfdb8);
            }
        }
        /// <summary>
        /// Sets the value at 0xfd20 to what _136 leaves in 0x8a44 for the length at 0xfd18, plus
        /// the 2, 4 or 8 chosen by _700.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_208(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            // When 0xfdde is set, the length grows by one for each started 32 bytes: 100 becomes
            // 100 + (100+31)/32 = 104, and 64 becomes 66.
            if (__array[0xfdde] != 0)
            {
                Buffer.BlockCopy(__array, 0xfd18, __array, 0x8a44, 4);
                Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a44, 4)) + 0x1f, __array, 0x8a44);
                Comp5.Store32bit((int) (Comp5.Load32bitU(__array, 0x8a44, 4) / 0x20L), __array, 0x8a44);
                Comp5.Store32bit((int) (Comp5.Load32bitU(__array, 0xfd18, 4) + Comp5.Load32bitU(__array, 0x8a44, 4)), __array, 0xfd18);
            }
            // _700 has to come after the adjustment above because it compares the adjusted length
            // against 0xfff.
            this._MF_PERFORM_802794_204(ref _MF_LCDATA);
            this._MF_PERFORM_802794_700(ref _MF_LCDATA);
            Buffer.BlockCopy(__array, 0xfd18, __array, 0x8a44, 4);
            this._MF_PERFORM_802794_136(ref _MF_LCDATA);
            Buffer.BlockCopy(__array, 0x8a44, __array, 0xfd20, 4);
            Comp5.Store32bit((int) (Comp5.Load32bitU(__array, 0xfd20, 4) + Comp5.Load32bitU(__array, 0xfdb8, 4)), __array, 0xfd20);
        }
        /// <summary>
        /// If 0xfd04 is 0, copies the length at 0xfd18 to 0xfd14. Otherwise it sets 0xfdd7 to twice
        /// 0xfdd5, using byte arithmetic that wraps past 255. When all four flag and literal tests
        /// pass, it also reloads 0xfd18 from the buffer at art/aru set by _135.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_759(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (Comp5.Load32bitU(__array, 0xfd04, 4) == 0)
            {
                Buffer.BlockCopy(__array, 0xfd18, __array, 0xfd14, 4);
            }
            else
            {
                __array[0xfdd7] = __array[0xfdd5];
                __array[0xfdd7] = (byte) (__array[0xfdd7] + __array[0xfdd7]);
                if (((__array[0xfdd9] == 0) && (Alphanumeric.CompareAlphaToAlpha(__array, 0x90d6, _MF_LITBLOCK, 0x3d, 2) == 0)) && ((__array[0xfc3b] == 0) && (Alphanumeric.CompareAlphaToAlpha(__array, 0x90e8, _MF_LITBLOCK, 0x144, 2) == 0)))
                {
                    byte[] __array2 = _MF_LCDATA.art;
                    // Reads the four bytes at offsets 0x36 to 0x39 as a big-endian integer; for
                    // example, bytes 00 00 01 00 give 256.
                    int num = _MF_LCDATA.aru + 0x36;
                    byte[] __array3 = __array2;
                    int num2 = num + 3;
                    int num3 = __array3[num];
                    do
                    {
                        num3 = num3 << 8;
                        byte[] __array4 = __array3;
                        num++;
                        num3 += __array4[num];
                    }
                    while (num != num2);
                    Comp5.Store32bit(num3, __array, 0xfd18);
                }
            }
            // A nonzero 0xfdd9 replaces the doubled value with 3. Otherwise, when 0xfdd5 is set,
            // the length goes through _208, and if 0xfdde is set, _209 then makes sure rl is large
            // enough for it.
            if (__array[0xfdd9] == 0)
            {
                if (__array[0xfdd5] != 0)
                {
                    this._MF_PERFORM_802794_208(ref _MF_LCDATA);
                    if (__array[0xfdde] != 0)
                    {
                        this._MF_PERFORM_802794_209(ref _MF_LCDATA);
                    }
                }
            }
            else
            {
                __array[0xfdd7] = 3;
            }
        }
        /// <summary>
        /// Sets 0xfd38 to the value at 0xfd34 by default. Only when 0xfdcb is set and 0xfde3 is 2
        /// does it run _983, _627 and possibly _189 and _390, and then overwrite 0xfd38 with the
        /// value at 0x8a84.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_152(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            Buffer.BlockCopy(__array, 0xfd34, __array, 0xfd38, 4);
            if ((__array[0xfdcb] != 0) && (__array[0xfde3] == 2))
            {
                this._MF_PERFORM_802794_983(ref _MF_LCDATA);
                __array[0x8bac] = 0;
                // Both sides are built big-endian from four bytes, and only inequality matters:
                // when the two 32-bit values differ, 2 goes into 0x90d0 and _189 runs.
                if ((((((__array[0xfd30] << 8) + __array[0xfd31]) << 8) + __array[0xfd32]) << 8) + __array[0xfd33] != (((((__array[0x7554] << 8) + __array[0x7555]) << 8) + __array[0x7556]) << 8) + __array[0x7557])
                {
                    Comp5.Store32bit(2, __array, 0x90d0);
                    this._MF_PERFORM_802794_189(ref _MF_LCDATA);
                }
                this._MF_PERFORM_802794_627(ref _MF_LCDATA);
                // _390 runs when the status is anything other than the literal at 0x144.
                if (Alphanumeric.CompareAlphaToAlpha(__array, 0x89e0, _MF_LITBLOCK, 0x144, 2) != 0)
                {
                    this._MF_PERFORM_802794_390(ref _MF_LCDATA);
                }
                Buffer.BlockCopy(__array, 0x8a84, __array, 0xfd38, 4);
            }
        }
        /// <summary>
        /// Copies the number of bytes given at 0xfd64 from offset 0x9258 of working storage into
        /// the apx buffer, starting 0x329 bytes past apy. Buffer.BlockCopy throws if that count
        /// runs past the end of either array.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_165(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            byte[] __array2 = __array;
            int bq = 0x9258;
            byte[] dest = _MF_LCDATA.apx;
            int num2 = _MF_LCDATA.apy;
            int num3 = (int) Comp5.Load32bitU(__array, 0xfd64, 4);
            Buffer.BlockCopy(__array2, bq, dest, num2 + 0x329, num3);
        }
        /// <summary>
        /// Asks _36 for a block of the size at 0xfd40 and, unless the status matches the literal at
        /// 760, links and registers it. The previous apx/apy pair is kept in apz/aqa before _680
        /// runs, and the apx/apy pair after _680 is saved in py/pz.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_164(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            byte[] source = _MF_LCDATA.apx;
            int num = _MF_LCDATA.apy;
            _MF_LCDATA.apz = source;
            _MF_LCDATA.aqa = num;
            Buffer.BlockCopy(__array, 0xfd40, __array, 0x8a44, 4);
            this._MF_PERFORM_802794_36(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(__array, 0x89e0, _MF_LITBLOCK, 760, 2) != 0)
            {
                // 0x7618 holds the most recently allocated block. When there is one, its first 8
                // bytes receive the new block's pointer, and 0xfc58 keeps the old value before
                // 0x7618 is moved to the new block.
                if (Comp5.Load64bitU(__array, 0x7618, 8) != 0L)
                {
                    Reference reference = Reference.GetReference((long) Comp5.Load64bitU(__array, 0x7618, 8), 0, this);
                    _MF_LCDATA.aqr = reference.Bytes;
                    _MF_LCDATA.aqs = reference.Index;
                    Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x8a68, 8), _MF_LCDATA.aqr, _MF_LCDATA.aqs);
                }
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x8a68, 8), __array, 0x7530);
                this._MF_PERFORM_802794_680(ref _MF_LCDATA);
                this.py = _MF_LCDATA.apx;
                this.pz = _MF_LCDATA.apy;
                Comp5.Store64bit(0L, __array, 0xfc50);
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x7618, 8), __array, 0xfc58);
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x7530, 8), __array, 0x7618);
                __array[0xfde5] = 0;
                Alphanumeric.CopyBlock(__array, 0xfde6, _MF_LITBLOCK, 0, 4);
                // 0xfc64 points 0xfd00 bytes into the new block when the size at 0xfd70 is
                // nonzero, and is 0 otherwise. With the sizes from _161, a request of 13 with
                // 0xfd70 at 4096 allocates 4120 bytes, and 0xfc64 starts 16 bytes in.
                if (Comp5.Load32bitU(__array, 0xfd70, 4) == 0)
                {
                    Comp5.Store64bit(0L, __array, 0xfc64);
                }
                else
                {
                    Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x7530, 8), __array, 0xfc64);
                    Reference.ChangePointer64Address(__array, 0xfc64, (int) Comp5.Load32bitU(__array, 0xfd00, 4), 0, this);
                }
                Comp5.Store64bit((long) Comp5.Load64bitU(__array, 0x7530, 8), __array, 0xfb98);
                // Uses the same first-free search and doubling as _125 does for qk, here over
                // qn/qo; the slot number is also stored at 0xfba0 and 0xfc60.
                this.qp = 1;
                while ((this.qp <= this.qn.Length) && (this.qn[((int) this.qp) - 1] != null))
                {
                    this.qp++;
                }
                if (this.qp > this.qn.Length)
                {
                    Comp5.Store32bit(this.qn.Length, __array, 0x8a9c);
                    Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a9c, 4)) * 2, __array, 0x8a9c);
                    int len = (int) Comp5.Load32bitU(__array, 0x8a9c, 4);
                    byte[][] oldQn = this.qn;
                    int[] oldQo = this.qo;
                    this.qn = new byte[len][];
                    int[] temp_7 = new int[len];
                    this.qo = temp_7;
                    Array.Copy(oldQn, this.qn, oldQn.Length);
                    Array.Copy(oldQo, this.qo, oldQn.Length);
                }
                Comp5.Store32bit((int) this.qp, __array, 0xfba0);
                Comp5.Store32bit((int) this.qp, __array, 0xfc60);
                this.qn[((int) this.qp) - 1] = this.py;
                this.qo[((int) this.qp) - 1] = this.pz;
                // When 0xfc1d is 1, or 2 with 0xfc3a at 1 or bit 0x40 of 0x9248 set, 0xfc1d is
                // kept and _989 runs if se is 0. Otherwise _990 runs when 0xfc1d is 2 and 0x879c
                // holds at most 3, and 0xfc1d is then reset to 0.
                if ((__array[0xfc1d] == 1) || ((__array[0xfc1d] == 2) && ((__array[0xfc3a] == 1) || ((__array[0x9248] & 0x40) != 0))))
                {
                    if (0 == this.se)
                    {
                        this._MF_PERFORM_802794_989(ref _MF_LCDATA);
                    }
                    if ((__array[0xfc1d] == 1) && (Alphanumeric.CompareAlphaToAlpha(__array, 0x3c68, _MF_LITBLOCK, 0, 4) == 0))
                    {
                        Alphanumeric.CopyBlock(__array, 0xfde6, _MF_LITBLOCK, 0x2ae, 4);
                    }
                }
                else
                {
                    if ((3L >= Comp5.Load32bitU(__array, 0x879c, 4)) && (__array[0xfc1d] == 2))
                    {
                        this._MF_PERFORM_802794_990(ref _MF_LCDATA);
                    }
                    Alphanumeric.CopyBlock(__array, 0xfde6, _MF_LITBLOCK, 0, 4);
                    __array[0xfc1d] = 0;
                }
            }
        }
        /// <summary>
        /// Runs _164, _165, the _763/_764 choice and _152 in turn, each only while the status byte
        /// at 0x89e0 is still 0x30. The status seen on entry is kept at 0x90e8 and restored at the
        /// end when all steps pass, so a failure leaves its own status in place.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_699(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            Buffer.BlockCopy(__array, 0x89e0, __array, 0x90e8, 2);
            this._MF_PERFORM_802794_164(ref _MF_LCDATA);
            if (__array[0x89e0] == 0x30)
            {
                this._MF_PERFORM_802794_165(ref _MF_LCDATA);
            }
            if (__array[0x89e0] == 0x30)
            {
                // When the byte at 0x90e0 is below 0x80, _763 is called only if 0xfe80 is 0 (or 6
                // with 0xfdd5 at 1) and the entry status matched the literal at 0x144; the 6 case
                // also sets 0xfdcf to 1. A byte of 0x80 or more calls _764 unconditionally.
                if (__array[0x90e0] < 0x80)
                {
                    if ((__array[0xfe80] == 0) || ((__array[0xfe80] == 6) && (__array[0xfdd5] == 1)))
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(__array, 0x90e8, _MF_LITBLOCK, 0x144, 2) == 0)
                        {
                            this._MF_PERFORM_802794_763(ref _MF_LCDATA);
                            if (__array[0xfe80] == 6)
                            {
                                __array[0xfdcf] = 1;
                            }
                        }
                    }
                }
                else
                {
                    this._MF_PERFORM_802794_764(ref _MF_LCDATA);
                }
            }
            if (__array[0x89e0] == 0x30)
            {
                this._MF_PERFORM_802794_152(ref _MF_LCDATA);
            }
            if (__array[0x89e0] == 0x30)
            {
                Buffer.BlockCopy(__array, 0x90e8, __array, 0x89e0, 2);
            }
        }
        /// <summary>
        /// Copies 0xfdd5 into 0xfdcf when 0xfd70 is nonzero or the value at 0xfd20 is above 0x400
        /// (1024); a value of exactly 1024 does not qualify.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_163(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if ((Comp5.Load32bitU(__array, 0xfd70, 4) != 0) || (Comp5.Load32bitU(__array, 0xfd20, 4) > 0x400))
            {
                __array[0xfdcf] = __array[0xfdd5];
            }
        }
        /// <summary>
        /// Sets the 32-bit size at 0xfd70. If the byte at 0x923f is 0, the size becomes 0x1000 when
        /// 0xfdc9 is at most 1 and is left unchanged otherwise. If the byte is nonzero, the size is
        /// 2 to the power of that byte after raising it to at least 12, so 5 gives 4096 and 14
        /// gives 16384.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_981(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            if (__array[0x923f] == 0)
            {
                if (__array[0xfdc9] <= 1)
                {
                    Comp5.Store32bit(0x1000, __array, 0xfd70);
                }
            }
            else
            {
                if (__array[0x923f] < 12)
                {
                    // The raised value is written back to 0x923f, so later reads also see at least
                    // 12.
                    __array[0x923f] = 12;
                }
                Comp5.Store32bit(__array[0x923f], __array, 0x8a98);
                Comp5.Store32bit(1, __array, 0xfd70);
                do
                {
                    Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0xfd70, 4)) * 2, __array, 0xfd70);
                    Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0x8a98, 4)) - 1, __array, 0x8a98);
                }
                while (Comp5.Load32bitU(__array, 0x8a98, 4) != 0);
            }
            // If any one of four ORed groups of flag tests holds, the size is replaced with the
            // 4-byte literal at offset 0. The first group is 0xfdd9 and 0xfdd5 both being 0 while
            // 0xfd20 is larger than the computed size.
            if ((((__array[0xfdd9] == 0) && (Comp5.Load32bitU(__array, 0xfd20, 4) > Comp5.Load32bitU(__array, 0xfd70, 4))) && (__array[0xfdd5] == 0)) || (__array[0xfe80] != 0) || ((__array[0xfdd9] == 0) && ((__array[0xfc3b] != 0) || ((__array[0xfdcb] != 0) && (((__array[0x9254] & 2) != 2) || (__array[0xfc20] != 0))) || (__array[0xfc3d] != 0))) || ((__array[0xfc20] == 3) && (__array[0x8bab] == 1) && ((__array[0x9248] & 0x40) != 0) && (__array[0xfc3a] == 1) && ((__array[0x9256] & 0x10) != 0) && (__array[0xfdc9] == 1)))
            {
                Alphanumeric.CopyBlock(__array, 0xfd70, _MF_LITBLOCK, 0, 4);
            }
        }
        /// <summary>
        /// Rounds the 32-bit value at 0xfd40 up to a multiple of 8: 13 becomes 20, then 2, then 16,
        /// while 16 stays 16.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_160(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0xfd40, 4)) + 7, __array, 0xfd40);
            Comp5.Store32bit((int) (Comp5.Load32bitU(__array, 0xfd40, 4) / 8L), __array, 0xfd40);
            Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0xfd40, 4)) * 8, __array, 0xfd40);
        }
        /// <summary>
        /// Keeps the rounded size at 0xfd00. When _981 leaves 0xfd70 nonzero, it adds that amount
        /// plus 8 to 0xfd40, giving the layout _164 uses to place 0xfc64. 0xfcf0 is always set to a
        /// value with its low 56 bits set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_161(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            this._MF_PERFORM_802794_160(ref _MF_LCDATA);
            Buffer.BlockCopy(__array, 0xfd40, __array, 0xfd00, 4);
            this._MF_PERFORM_802794_981(ref _MF_LCDATA);
            if (Comp5.Load32bitU(__array, 0xfd70, 4) != 0)
            {
                Comp5.Store32bit((int) (Comp5.Load32bitU(__array, 0xfd40, 4) + Comp5.Load32bitU(__array, 0xfd70, 4)), __array, 0xfd40);
                Comp5.Store32bit(((int) Comp5.Load32bitU(__array, 0xfd40, 4)) + 8, __array, 0xfd40);
            }
            Comp5.Store64bit(0xffffffffffffffL, __array, 0xfcf0);
        }
        /// <summary>
        /// Sets 0xfda8 to 2 along with one pair of literals. It switches to 1 and another pair when
        /// 0xfdd9 is not 1 and exactly one of these holds: the byte at 0x8b32 is 0x80, or bit 8 of
        /// 0x9240 is set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_701(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] __array = _MF_WSBLOCK;
            Comp5.Store32bit(2, __array, 0xfda8);
            Buffer.BlockCopy(_MF_LITBLOCK, 0xbb5, __array, 0xfdc0, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 0xbb7, __array, 0xfdc2, 2);
            if (__array[0xfdd9] != 1)
            {
                if (((__array[0x8b32] == 0x80) && ((__array[0x9240] & 8) == 0)) || ((__array[0x8b32] != 0x80) && ((__array[0x9240] & 8) != 0)))
                {
                    Comp5.Store32bit(1, __array, 0xfda8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 0xbb1, __array, 0xfdc0, 2);
                    Buffer.BlockCopy(_MF_LITBLOCK, 0x2b8, __array, 0xfdc2, 2);
                }
            }
            // The bytes 10 and 13 go to 0xfdc6 and 0xfdc7 in that order, and are swapped when bit
            // 1 of 0x9240 is set.
            __array[0xfdc6] = 10;
            __array[0xfdc7] = 13;
            if ((__array[0x9240] & 1) != 0)
            {
                __array[0xfdc6] = 13;
                __array[0xfdc7] = 10;
            }
        }
    }
}
