/*
 * Rebuilds entries stored in a record byte buffer (_MF_LCDATA.aqd, starting at index aqe) into a
 * working area that begins at offset 44612 of _MF_WSBLOCK, moving a read cursor kept as a 4-byte
 * value at offset 40288. _MF_PERFORM_802794_574 reads up to two one-byte counts per entry.
 * _MF_PERFORM_802794_477 uses those counts to keep a leading run of the area's earlier contents,
 * copy the middle bytes and fill a trailing run. The smaller methods copy, peek at or step over
 * the fixed-size fields around an entry, while _MF_PERFORM_802794_470 and _MF_PERFORM_802794_499
 * compute su from the same flags and counts, and _MF_PERFORM_802794_437 loops on su against a
 * limit. The methods share state through _MF_WSBLOCK, the _MF_LCDATA struct passed by ref and
 * fields such as su, sw, sv and so, so each one depends on the cursor, counts and flag bytes left
 * by earlier calls.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Resets the 8 bytes at 40336 from a literal, then repeats: compute su, and if su is
        /// within the 4-byte limit at 64776, run the finishing calls once and stop. Otherwise call
        /// _MF_PERFORM_802794_473 and go round again only while the byte at 35296 is still 48; any
        /// other value ends the loop without the finishing calls.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_437(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 40336, _MF_LITBLOCK, 2590, 8);
            while (true)
            {
                _MF_PERFORM_802794_470(ref _MF_LCDATA);
                // _MF_PERFORM_802794_470 has just recomputed su, so each pass compares a fresh
                // value with the limit.
                if (su <= Comp5.Load32bitU(_MF_WSBLOCK, 64776, 4))
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 35336, _MF_WSBLOCK, 35328, 8);
                    // The 8 bytes at 40336 are handed on to 35368, and _MF_PERFORM_802794_457 is
                    // called, only when they are nonzero.
                    if (Comp5.Load64bitU(_MF_WSBLOCK, 40336, 8) != 0)
                    {
                        Buffer.BlockCopy(_MF_WSBLOCK, 40336, _MF_WSBLOCK, 35368, 8);
                        _MF_PERFORM_802794_457(ref _MF_LCDATA);
                    }
                    _MF_PERFORM_802794_471(ref _MF_LCDATA);
                    _MF_PERFORM_802794_435(ref _MF_LCDATA);
                    // _MF_PERFORM_802794_472 runs only when the preceding calls leave something
                    // other than 48 at 35296.
                    if (_MF_WSBLOCK[35296] != 48)
                    {
                        _MF_PERFORM_802794_472(ref _MF_LCDATA);
                    }
                    break;
                }
                _MF_PERFORM_802794_473(ref _MF_LCDATA);
                if (_MF_WSBLOCK[35296] != 48)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Works out su for the branch of _MF_PERFORM_802794_470 that depends on the per-entry
        /// counts, and it must be called from there because it uses the sw and sv values that
        /// method has just set. Both counts at 35552 and 35556 start from the same 4-byte literal,
        /// and so starts at 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_499(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35552, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35556, _MF_LITBLOCK, 0, 4);
            so = 0;
            // When flag 40269 is set and sn equals the length at 40212, the count arithmetic is
            // skipped: 35560 is marked with 128, and su starts from the value at 40248 with sw
            // cleared.
            if (_MF_WSBLOCK[40269] != 0 && sn == Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4))
            {
                _MF_WSBLOCK[35560] = 128;
                su = Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4);
                sw = 0;
            }
            else
            {
                // sp becomes the trailing count and is taken off sw, which holds the length from
                // 40212.
                Comp5.Store32bit((int)sp, _MF_WSBLOCK, 35556);
                sw -= Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4);
                if (_MF_WSBLOCK[40268] != 0)
                {
                    // Caps sn at 255, the largest value the single count byte read by
                    // _MF_PERFORM_802794_574 can hold.
                    if (sn > 255)
                    {
                        sn = 255;
                    }
                    Comp5.Store32bit((int)sn, _MF_WSBLOCK, 35552);
                    // Limits the leading count to what remains of sw. For example, with a length
                    // of 20, sp 4 and sn 6, sw becomes 16, the leading count 6, and sw ends at 10.
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4) > sw)
                    {
                        Comp5.Store32bit((int)sw, _MF_WSBLOCK, 35552);
                    }
                    sw -= Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4);
                    // When sv (set in _MF_PERFORM_802794_470 from 65120 minus the cursor) is
                    // nonzero, the two bytes at the cursor are read into 35298 and 35299. The
                    // first is subtracted from so, which starts at sm.
                    if (sv != 0)
                    {
                        so = sm;
                        byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                        int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                        Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1), _MF_WSBLOCK, 35298, 2);
                        so -= _MF_WSBLOCK[35298];
                        if (_MF_WSBLOCK[40267] != 0)
                        {
                            sq = _MF_WSBLOCK[35299];
                            Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35480, 4);
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - sm), _MF_WSBLOCK, 35480);
                            // If the length minus sm is smaller than the second byte sq, so is
                            // lowered by the difference and sq is clamped to that length.
                            if (Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) < sq)
                            {
                                so += Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4);
                                so -= sq;
                                sq = Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4);
                            }
                        }
                    }
                }
                // su = sw + value at 40248 - so + value at 40256. Continuing the example with
                // 40248 = 4, 40256 = 0 and so = 0, su = 10 + 4 = 14 before the common addition
                // below.
                su = sw;
                su += Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4);
                su -= so;
                su += Comp5.Load32bitU(_MF_WSBLOCK, 40256, 4);
            }
            // Both branches add the 4-byte value at 64912. In the example, with 64912 = 2, su
            // reaches 16.
            su += Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4);
        }
        /// <summary>
        /// Computes su by one of three routes chosen by flag bytes, then adds the value at 65120 in
        /// every case. It first sets sv, clears 35560 and loads sw, which _MF_PERFORM_802794_499
        /// relies on.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_470(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            sv = Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4);
            sv -= Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4);
            _MF_WSBLOCK[35560] = 0;
            sw = Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4);
            // This condition is the exact opposite of the one in _MF_PERFORM_802794_305, so the
            // two methods split the same cases between them.
            if (_MF_WSBLOCK[65078] != 0 && Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) == 0)
            {
                su = Comp5.Load32bitU(_MF_WSBLOCK, 37384, 4);
                // The extra 2 matches the two length bytes that _MF_PERFORM_802794_329 reads and
                // steps over when the same flag 64981 is set. Adding 40252 matches the step that
                // method also takes.
                if (_MF_WSBLOCK[64981] != 0)
                {
                    su += 2;
                }
                su += Comp5.Load32bitU(_MF_WSBLOCK, 40252, 4);
            }
            else if (_MF_WSBLOCK[40265] == 0)
            {
                su = Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4);
            }
            else
            {
                _MF_PERFORM_802794_499(ref _MF_LCDATA);
            }
            su += Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4);
        }
        /// <summary>
        /// Walks the entries from the start position at 64920 up to the cursor value held on entry,
        /// which is saved at 35488. For each entry it reads the counts, keeps the first count's
        /// bytes of the area at 44612 as they are, and copies the remaining length minus both
        /// counts from the record. The cursor is left at the end and the last entry's start at
        /// 35504.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_477(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35488, 4);
            Buffer.BlockCopy(_MF_WSBLOCK, 64920, _MF_WSBLOCK, 40288, 4);
            int MF_PF_Idx_1 = 0, MF_PF_Idx_2 = 0, MF_PF_Length = 0;
            do
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35504, 4);
                // Both counts are zeroed first, so a count whose flag is off in
                // _MF_PERFORM_802794_574 stays 0 rather than keeping the previous entry's value.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 35552, 0, 8);
                _MF_PERFORM_802794_574(ref _MF_LCDATA);
                // The literal at 2881 is the marker _MF_PERFORM_802794_574 writes to 35296 when
                // the counts overflow the length, and it stops the walk before any bytes are
                // copied.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2) == 0)
                {
                    break;
                }
                Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35480, 4);
                // Middle length = length at 40212 - leading - trailing. For example, a length of
                // 10 with counts 3 and 2 copies 5 bytes into area offsets 3 to 7.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4)), _MF_WSBLOCK, 35480);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4)), _MF_WSBLOCK, 35480);
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4) + 1 - 1;
                MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4);
                Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 44612 + MF_PF_Idx_2, MF_PF_Length);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4)), _MF_WSBLOCK, 40288);
                // After the middle bytes, the cursor also steps over a field of 40248 bytes and
                // one of 64912 bytes.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)), _MF_WSBLOCK, 40288);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
                // With flag 40269 set, following entries are skipped while the first byte of the
                // 64912-byte field just passed is 128 or more and the end is not reached. 35504
                // still tracks each skipped entry's start.
                if (_MF_WSBLOCK[40269] != 0)
                {
                    while (true)
                    {
                        MF_PF_Idx_1 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)) + 1 - 1;
                        if (__subcobol__gardelio_FD_FILE[__subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1] < 128 || Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) >= Comp5.Load32bitU(_MF_WSBLOCK, 35488, 4))
                        {
                            break;
                        }
                        Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35504, 4);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)), _MF_WSBLOCK, 40288);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
                    }
                }
            } while (Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 35488, 4));
            // Only the last entry's trailing count is filled, at the end of the area. Fill byte 32
            // is used when 40266 holds 32, and 0 otherwise.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4) != 0)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35480, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4)), _MF_WSBLOCK, 35480);
                if (_MF_WSBLOCK[40266] == 32)
                {
                    MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1 - 1;
                    MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4);
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 44612 + MF_PF_Idx_1, 32, MF_PF_Length);
                }
                else
                {
                    MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1 - 1;
                    MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4);
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 44612 + MF_PF_Idx_1, 0, MF_PF_Length);
                }
            }
            // Copies the 40248-byte field that came just before the final 64912-byte field to
            // 44612 + length, directly after the rebuilt area.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4) != 0)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35480, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 35480);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)), _MF_WSBLOCK, 35480);
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1 - 1;
                MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4) + 1 - 1;
                MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4);
                Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 44612 + MF_PF_Idx_2, MF_PF_Length);
            }
        }
        /// <summary>
        /// Turns a nonzero 8-byte value n at 35368 into (n - 1) times the 4-byte value at 64800.
        /// For example, n = 3 with a multiplier of 512 gives 1024, while zero is left as is. The
        /// arithmetic passes through the 4-byte work slot at 35464.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_381(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load64bitU(_MF_WSBLOCK, 35368, 8) != 0)
            {
                Comp5.Store64bitS((long)Comp5.Load64bitU(_MF_WSBLOCK, 35368, 8), _MF_WSBLOCK, 35464, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4) - 1, _MF_WSBLOCK, 35464);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4) * Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4)), _MF_WSBLOCK, 35464);
                Comp5.Store64bit((long)Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4), _MF_WSBLOCK, 35368);
            }
        }
        /// <summary>
        /// Runs only when _MF_PERFORM_802794_470 would not take its first branch. It copies the
        /// 64912 bytes just before the cursor into 35384 + the value at 64916, then moves the
        /// cursor back to where it was.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_305(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[65078] == 0 || Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) != 0)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                int MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                int MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 64916, 4) + 1 - 1;
                int MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4);
                Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 35384 + MF_PF_Idx_2, MF_PF_Length);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
                // With flag 65081 set, the first copied byte is masked with the byte at 28936.
                if (_MF_WSBLOCK[65081] != 0)
                {
                    MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 64916, 4) + 1 - 1;
                    _MF_WSBLOCK[35384 + MF_PF_Idx_1] = (byte)(_MF_WSBLOCK[35384 + MF_PF_Idx_1] & _MF_WSBLOCK[28936]);
                }
                _MF_PERFORM_802794_380(ref _MF_LCDATA);
                // The follow-up conversion runs only when byte 64979 is below 3. It uses
                // _MF_PERFORM_802794_381 when 65128 is 0 and _MF_PERFORM_802794_205 otherwise. vr
                // then takes whatever 35368 holds after these calls.
                if (_MF_WSBLOCK[64979] < 3)
                {
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 65128, 4) == 0)
                    {
                        _MF_PERFORM_802794_381(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_802794_205(ref _MF_LCDATA);
                    }
                }
                vr = Comp5.Load64bitU(_MF_WSBLOCK, 35368, 8);
            }
        }
        /// <summary>
        /// Reads one entry's payload at the cursor. It records the entry start at 35504, copies the
        /// 40248-byte field beside the area, steps the cursor by 40252, and gets a data length into
        /// 37388. That data is then either copied, gathered in pieces or passed to other routines,
        /// and the cursor is advanced by the data length.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_329(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35504, 4);
            // This copy reads at the cursor without moving it; only the step by 40252 below
            // advances it.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4) != 0)
            {
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                int MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                int MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4) + 1 - 1;
                int MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4);
                Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 44612 + MF_PF_Idx_2, MF_PF_Length);
            }
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40252, 4)), _MF_WSBLOCK, 40288);
                if (_MF_WSBLOCK[64981] == 0)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 64792, _MF_WSBLOCK, 37388, 4);
                }
                else
                {
                    byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                    int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                    int MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                    Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 35298, 2);
                    // Two length bytes are combined with the first as the high byte. For example,
                    // bytes 1 and 44 give 1 * 256 + 44 = 300, and the cursor then moves past those
                    // 2 bytes.
                    Comp5.Store32bit((int)((_MF_WSBLOCK[35298] << 8) + _MF_WSBLOCK[35299]), _MF_WSBLOCK, 37388);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 2, _MF_WSBLOCK, 40288);
                }
                if (_MF_WSBLOCK[64990] == 0)
                {
                    // When the count at 40244 is 1, one block the size of the length at 40212 is
                    // copied from cursor + the value at 40224 to the start of the area.
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 40244, 4) == 1)
                    {
                        byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                        int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                        int MF_PF_Idx_1 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40224, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4)) + 1 - 1;
                        int MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4);
                        Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 44612, MF_PF_Length);
                    }
                    else
                    {
                        // Otherwise 40244 pieces are gathered from offset 4092 of the area at
                        // 40520. Each pass calls _MF_PERFORM_802794_239 and then copies 40400
                        // bytes from cursor + the value at 40404, appending each piece after the
                        // previous one. The loop stops only when the counter at 35480 equals
                        // 40244.
                        Comp5.Store32bit(4092, _MF_WSBLOCK, 35484);
                        Buffer.BlockCopy(_MF_WSBLOCK, 40208, _MF_WSBLOCK, 35476, 4);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 35480, _MF_LITBLOCK, 0, 4);
                        while (true)
                        {
                            if (Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 40244, 4))
                            {
                                break;
                            }
                            _MF_PERFORM_802794_239(ref _MF_LCDATA);
                            byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                            int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                            int MF_PF_Idx_1 = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40404, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4)) + 1 - 1;
                            int MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4) + 1 - 1;
                            int MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40400, 4);
                            Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 40520 + MF_PF_Idx_2, MF_PF_Length);
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40400, 4)), _MF_WSBLOCK, 35484);
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1, _MF_WSBLOCK, 35480);
                        }
                    }
                }
                else
                {
                    // The current apj/apk reference is saved at 35424 before being re-pointed to
                    // the address at 30200. It is restored afterwards, so code after the calls to
                    // _MF_PERFORM_802794_344 and _MF_PERFORM_802794_586 sees the original
                    // reference.
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.apj, _MF_LCDATA.apk, 0, this), _MF_WSBLOCK, 35424);
                    Reference MF_TEMP_WS_1REF_44 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 30200, 8), 0, (IObjectControl)this);
                    _MF_LCDATA.apj = MF_TEMP_WS_1REF_44.Bytes;
                    _MF_LCDATA.apk = MF_TEMP_WS_1REF_44.Index;
                    {
                        byte[] __subcobol__gardelio_FD_FILE_TEMP = _MF_LCDATA.aqd;
                        int __subcobol__gardelio_FD_FILE_TEMP_idx = _MF_LCDATA.aqe + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1);
                        // arh/ari point at the record bytes under the cursor, and the data length
                        // is passed both as a 2-byte value at 35574 and as a 4-byte value at
                        // 35580.
                        _MF_LCDATA.arh = __subcobol__gardelio_FD_FILE_TEMP;
                        _MF_LCDATA.ari = __subcobol__gardelio_FD_FILE_TEMP_idx;
                        Comp5.Store16bit((short)Comp5.Load32bitU(_MF_WSBLOCK, 37388, 4), _MF_WSBLOCK, 35574);
                        Buffer.BlockCopy(_MF_WSBLOCK, 37388, _MF_WSBLOCK, 35580, 4);
                        _MF_PERFORM_802794_344(ref _MF_LCDATA);
                        _MF_PERFORM_802794_586(ref _MF_LCDATA);
                    }
                    MF_TEMP_WS_1REF_44 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 35424, 8), 0, (IObjectControl)this);
                    _MF_LCDATA.apj = MF_TEMP_WS_1REF_44.Bytes;
                    _MF_LCDATA.apk = MF_TEMP_WS_1REF_44.Index;
                }
                // Both branches end by advancing the cursor past the 37388 data bytes.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 37388, 4)), _MF_WSBLOCK, 40288);
            }
        }
        /// <summary>
        /// Reads the leading and trailing counts, one byte each, from the cursor, but only for the
        /// counts whose flags (40268, 40267) are set, advancing the cursor one byte per count read.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_574(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[40268] != 0)
            {
                Comp5.Store32bit((int)_MF_LCDATA.aqd[_MF_LCDATA.aqe + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1)], _MF_WSBLOCK, 35552);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1, _MF_WSBLOCK, 40288);
            }
            if (_MF_WSBLOCK[40267] != 0)
            {
                Comp5.Store32bit((int)_MF_LCDATA.aqd[_MF_LCDATA.aqe + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1)], _MF_WSBLOCK, 35556);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1, _MF_WSBLOCK, 40288);
            }
            // The sum is taken in 64 bits, so two large counts cannot wrap around. For example, a
            // length of 8 with counts 5 and 6 gives 11 > 8, so the leading count becomes the full
            // length and the trailing count the literal. Bytes 64362 and 37447 are set around the
            // call to _MF_PERFORM_802794_365, and the marker that _MF_PERFORM_802794_477 tests is
            // written to 35296.
            if ((ulong)((long)Comp5.Load32bitU(_MF_WSBLOCK, 35552, 4) + (long)Comp5.Load32bitU(_MF_WSBLOCK, 35556, 4)) > (ulong)(long)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4))
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 40212, _MF_WSBLOCK, 35552, 4);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35556, _MF_LITBLOCK, 0, 4);
                _MF_WSBLOCK[64362] = 16;
                _MF_PERFORM_802794_365(ref _MF_LCDATA);
                _MF_WSBLOCK[37447] = 15;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2);
            }
        }
        /// <summary>
        /// Copies the 40248-byte field at the cursor to 44612 + the length at 40212, just past the
        /// area, and moves the cursor over it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_579(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                int MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                int MF_PF_Idx_2 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4) + 1 - 1;
                int MF_PF_Length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4);
                Buffer.BlockCopy(__subcobol__gardelio_FD_FILE, __subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1, _MF_WSBLOCK, 44612 + MF_PF_Idx_2, MF_PF_Length);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)), _MF_WSBLOCK, 40288);
            }
        }
        /// <summary>
        /// Reads the first byte of the 64912-byte field just before the cursor into 35560, leaving
        /// the cursor where it started. This is the same byte _MF_PERFORM_802794_477 tests against
        /// 128.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_503(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
            {
                byte[] __subcobol__gardelio_FD_FILE = _MF_LCDATA.aqd;
                int __subcobol__gardelio_FD_FILE_idx = _MF_LCDATA.aqe;
                int MF_PF_Idx_1 = (int)Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1;
                _MF_WSBLOCK[35560] = __subcobol__gardelio_FD_FILE[__subcobol__gardelio_FD_FILE_idx + MF_PF_Idx_1];
            }
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), _MF_WSBLOCK, 40288);
        }
        /// <summary>
        /// Peeks back only when the cursor has moved past the start position at 64920, so the read
        /// never lands before the first entry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_578(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4))
            {
                _MF_PERFORM_802794_503(ref _MF_LCDATA);
            }
        }
    }
}
