/*
 * Splits a byte buffer kept at local offset 3584 into a leading part and the rest, then records
 * both parts in a table of 368-byte entries (ajd) and in the ahx area. _153 drives the scan,
 * moving a position counter stored at local offset 44. On each step it fills an 8-byte window
 * through _163, measures a matched 6-byte lead through _164, and advances through _160, which can
 * hand off to _170 to step over a multi-byte character. The leading part, at most 260 bytes, is
 * copied to offset 968 and its length is kept in alb. _157 then copies the bytes after it into
 * memory addressed by the 8-byte pointer at offset 14050, and _107 frees that memory. The entry
 * that _157 and _190 write is chosen by the 1-based index at local offset 388, so entry n starts
 * at aje + (n-1)*368.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO
        : IObjectControl 
    {
        /// <summary>
        /// When the pointer at local offset 14050 is non-zero, frees it and stores the 4-byte
        /// status big-endian at working-storage offset 15464. It then reports through _110 when the
        /// value at working-storage offset 48 is 0, or when that value is 1 to 3 and the status
        /// differs from the 4-byte literal at literal offset 0.
        /// </summary>
        private void _MF_PERFORM_346_107(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8) != 0ul)
            {
                int status = MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8));
                byte[] target = _MF_WSBLOCK;
                int value = status;
                // The status is written most significant byte first; for example 0x00000102
                // becomes the bytes 00 00 01 02 at 15464..15467.
                target[15467] = (byte)value;
                target[15466] = (byte)(value >>= 8);
                target[15465] = (byte)(value >>= 8);
                target[15464] = (byte)(value >>= 8);
                // Because the value is unsigned, 0 >= x holds only when x is 0.
                if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)
                    || (3u >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4) && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0))
                {
                    _MF_PERFORM_346_110(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Fills a two-slot parameter list before calling _76. Pointers go at 14920 with an 8-byte
        /// stride, sizes at 14804 and values at 14860, each with a 4-byte stride. The sizes 8 and 4
        /// match the widths of the pointer field at 14050 and the status field at 15464 that the
        /// two pointers address.
        /// </summary>
        private void _MF_PERFORM_346_110(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(13, _MF_LCDATA._MF_LCBLOCK, 14288);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14050, 0, (IObjectControl)this), _MF_LCDATA._MF_LCBLOCK, 14920);
            Comp5.Store32bit(8, _MF_LCDATA._MF_LCBLOCK, 14804);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14860);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 15464, 0, (IObjectControl)this), _MF_LCDATA._MF_LCBLOCK, 14920 + 8);
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14804 + 4);
            Comp5.Store32bit(7, _MF_LCDATA._MF_LCBLOCK, 14860 + 4);
            _MF_PERFORM_346_76(ref _MF_LCDATA);
        }

        /// <summary>
        /// Copies the part of the buffer that follows the leading part into the memory at the
        /// pointer stored at 14050, then stores that length in the current entry. For example, with
        /// aln 20 and alb 5, aln becomes 14 and bytes 3584+6 onward are copied. This skips alb
        /// bytes plus one further byte.
        /// </summary>
        private void _MF_PERFORM_346_157(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // aln is changed in place, so after this call it holds the length of the remainder
            // rather than of the whole buffer.
            _MF_LCDATA.aln -= _MF_LCDATA.alb;
            _MF_LCDATA.aln -= 1;
            Reference targetRef = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), 0, (IObjectControl)this);
            _MF_LCDATA.ajf = targetRef.Bytes;
            _MF_LCDATA.ajg = targetRef.Index;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584 + ((int)_MF_LCDATA.alb + 2) - 1, _MF_LCDATA.ajf, _MF_LCDATA.ajg, (int)(_MF_LCDATA.aln));
            uint length = _MF_LCDATA.aln;
            byte[] buffer = _MF_LCDATA.ajd;
            // Entry offset: with index 3 at offset 388, the 2-byte length lands at aje + 2*368 +
            // 72.
            int start = _MF_LCDATA.aje + 72 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368;
            byte[] target = buffer;
            int position = start + 2;
            int remaining = (int)length;
            // Writes the low bytes of remaining from the last byte backwards, giving big-endian
            // order. For example, 300 (0x012C) becomes 01 2C, and bits above 16 are dropped.
            do
            {
                byte[] dest = target;
                int index = --position;
                int current = remaining;
                remaining >>= 8;
                dest[index] = (byte)current;
            }
            while (position != start);
        }

        /// <summary>
        /// Extends the one-byte step made by _160 to the full length of the character at the
        /// current position. CBL_MBCS_CHAR_LEN returns that length in the byte at 12352, and the
        /// 8-byte window at 352 is passed to it as the text to measure.
        /// </summary>
        private void _MF_PERFORM_346_170(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 28, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 352, _MF_LCDATA._MF_LCBLOCK, 76, 1);
            int status = CharAPI.CBL_MBCS_CHAR_LEN(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 12352, 2, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 352, 8, -1744830464), 4u, Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4));
            byte[] target = _MF_WSBLOCK;
            int value = status;
            target[15467] = (byte)value;
            target[15466] = (byte)(value >>= 8);
            target[15465] = (byte)(value >>= 8);
            target[15464] = (byte)(value >>= 8);
            // On the literal status, the counter gains the character length minus 1. With _160's
            // +1, a 3-byte character advances the position by 3 in total.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+_MF_LCDATA._MF_LCBLOCK[12352]),_MF_LCDATA._MF_LCBLOCK,44);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)-1),_MF_LCDATA._MF_LCBLOCK,44);
            }
            else
            {
                // On any other status, 14048 is set to the literal at offset 580 and alb to 0.
                // _153 compares 14048 after each step and stops the scan when it differs from the
                // literal at offset 324.
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 580, 2);
                _MF_LCDATA.alb = 0;
            }
        }

        /// <summary>
        /// Fills the current entry and the ahx area around calls to _62, _51, _52 and _48. It first
        /// saves the 8-byte value at 14112 into 432 and the 2-byte value at 14182 into alp. Then it
        /// points 14112 at the prefix copy at 968, with length alb. Later the saved values, not the
        /// new ones, are written into ahx.
        /// </summary>
        private void _MF_PERFORM_346_190(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 69, _MF_LCDATA._MF_LCBLOCK, 368, 2);
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            _MF_PERFORM_346_62(ref _MF_LCDATA);
            Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8)), _MF_LCDATA._MF_LCBLOCK, 432);
            _MF_LCDATA.alp = (ushort)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14182, 2);
            _MF_PERFORM_346_51(ref _MF_LCDATA);
            _MF_PERFORM_346_52(ref _MF_LCDATA);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 968, 0, (IObjectControl)this), _MF_LCDATA._MF_LCBLOCK, 14112);
            Comp5.Store16bit(((short)_MF_LCDATA.alb), _MF_LCDATA._MF_LCBLOCK, 14182);
            // Bit 64 of byte 14212 is recomputed only when byte 83 of the current entry is
            // non-zero; otherwise it keeps its earlier value.
            if (_MF_LCDATA.ajd[ _MF_LCDATA.aje+83+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368] != 0)
            {
                if (_MF_LCDATA._MF_LINK_JSEB[ _MF_LCDATA._MF_LNKO_JSEB+126] == 128)
                {
                    // Bit 128 of byte 14228 selects which test, yk or yj, decides the flag when
                    // link byte 126 is 128.
                    if (((_MF_LCDATA._MF_LCBLOCK[14228] & 128) != 0 && yk(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)) || ((_MF_LCDATA._MF_LCBLOCK[14228] & 128) == 0 && yj(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)))
                    {
                        _MF_LCDATA._MF_LCBLOCK[14212] |= (byte)(64);
                    }
                    else
                    {
                        _MF_LCDATA._MF_LCBLOCK[14212] &= unchecked((byte)(~64));
                    }
                }
                else if (_MF_LCDATA.ajd[ _MF_LCDATA.aje+88+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368] != _MF_LCDATA._MF_LINK_JSEB[ _MF_LCDATA._MF_LNKO_JSEB+168])
                {
                    // When entry byte 88 differs from link byte 168, the flag is cleared only if
                    // bit 128 of 14228 is clear and yk succeeds; in every other case it is set.
                    if (((_MF_LCDATA._MF_LCBLOCK[14228] & 128) == 0 && yk(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)))
                    {
                        _MF_LCDATA._MF_LCBLOCK[14212] &= unchecked((byte)(~64));
                    }
                    else
                    {
                        _MF_LCDATA._MF_LCBLOCK[14212] |= (byte)(64);
                    }
                }
                else
                {
                    _MF_LCDATA._MF_LCBLOCK[14212] &= unchecked((byte)(~64));
                }
            }
            // 14148 and 14144 are filled from amn and amo only once while they are zero, and only
            // when ahx byte 5 is 0 or 1.
            if (1 == _MF_LCDATA.amm)
            {
                if (0 == Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4))
                {
                    if (_MF_LCDATA.ahx[_MF_LCDATA.ahy+5] == 0 || _MF_LCDATA.ahx[_MF_LCDATA.ahy+5] == 1)
                    {
                        Comp5.Store32bit((int)_MF_LCDATA.amn,_MF_LCDATA._MF_LCBLOCK,14148);
                        Comp5.Store32bit((int)_MF_LCDATA.amo,_MF_LCDATA._MF_LCBLOCK,14144);
                    }
                }
            }
            _MF_PERFORM_346_48(ref _MF_LCDATA);
            // The 2-byte code at 368 passed to _29 comes from entry offset 80 when entry byte 83
            // is set, otherwise from the literal at offset 61.
            if (_MF_LCDATA.ajd[ _MF_LCDATA.aje+83+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368] != 0)
            {
                Buffer.BlockCopy(_MF_LCDATA.ajd, _MF_LCDATA.aje+80+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, _MF_LCDATA._MF_LCBLOCK, 368, 2);
            }
            else
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 61, _MF_LCDATA._MF_LCBLOCK, 368, 2);
            }
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            // A high bit in ahx byte 7 skips all entry updates, and the 2 literal bytes at offset
            // 1087 are put at the start of ahx instead.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy+7] < 128)
            {
                // ahx byte 4 chooses between two layouts of source offsets in ahx. Layout 1 also
                // copies 8 bytes into entry offset 359.
                if (1 != _MF_LCDATA.ahx[_MF_LCDATA.ahy+4])
                {
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+31, _MF_LCDATA.ajd, _MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 4);
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+110, _MF_LCDATA.ajd, _MF_LCDATA.aje+74+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 2);
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+106, _MF_LCDATA.ajd, _MF_LCDATA.aje+64+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 4);
                    _MF_LCDATA.ajd[_MF_LCDATA.aje+89+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368] = _MF_LCDATA.ahx[_MF_LCDATA.ahy+5];
                }
                else
                {
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+152, _MF_LCDATA.ajd, _MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 4);
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+50, _MF_LCDATA.ajd, _MF_LCDATA.aje+74+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 2);
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+100, _MF_LCDATA.ajd, _MF_LCDATA.aje+64+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 4);
                    _MF_LCDATA.ajd[_MF_LCDATA.aje+89+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368] = _MF_LCDATA.ahx[_MF_LCDATA.ahy+5];
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy+114, _MF_LCDATA.ajd, _MF_LCDATA.aje+359+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)-1) * 368, 8);
                }
                // Only the low 16 bits of the 4-byte value at 384 fit the 2-byte entry field at
                // offset 76.
                uint value = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4);
                byte[] buffer = _MF_LCDATA.ajd;
                int start = _MF_LCDATA.aje + 76 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368;
                byte[] target = buffer;
                int position = start + 2;
                int remaining = (int)value;
                do
                {
                    byte[] dest = target;
                    int index = --position;
                    int current = remaining;
                    remaining >>= 8;
                    dest[index] = (byte)current;
                }
                while (position != start);
                Buffer.BlockCopy(_MF_LITBLOCK, 78, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                _MF_PERFORM_346_29(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1087, 2);
            }
            // The values saved at the start go to ahx offsets 71 and 11, or to 168 and 54 when ahx
            // byte 4 is 1.
            if (_MF_LCDATA.ahx[ _MF_LCDATA.ahy+4] != 1)
            {
                Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 432, 8)),_MF_LCDATA.ahx, _MF_LCDATA.ahy+71);
                
                ushort value = _MF_LCDATA.alp;
                byte[] buffer = _MF_LCDATA.ahx;
                int start = _MF_LCDATA.ahy + 11;
                byte[] target = buffer;
                int position = start + 2;
                int remaining = value;
                do
                {
                    byte[] dest = target;
                    int index = --position;
                    int current = remaining;
                    remaining >>= 8;
                    dest[index] = (byte)current;
                }
                while (position != start);
            }
            else
            {
                Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 432, 8)),_MF_LCDATA.ahx, _MF_LCDATA.ahy+168);
                
                ushort value = _MF_LCDATA.alp;
                byte[] buffer = _MF_LCDATA.ahx;
                int start = _MF_LCDATA.ahy + 54;
                byte[] target = buffer;
                int position = start + 2;
                int remaining = value;
                do
                {
                    byte[] dest = target;
                    int index = --position;
                    int current = remaining;
                    remaining >>= 8;
                    dest[index] = (byte)current;
                }
                while (position != start);
            }
            // amm is cleared so that amn and amo are written into ahx at most once per setting.
            if (1 == _MF_LCDATA.amm)
            {
                _MF_LCDATA.amm = 0;
                if (0 == _MF_LCDATA.ahx[ _MF_LCDATA.ahy+4])
                {
                    
                    ushort value = _MF_LCDATA.amn;
                    byte[] buffer = _MF_LCDATA.ahx;
                    int start = _MF_LCDATA.ahy + 45;
                    byte[] target = buffer;
                    int position = start + 2;
                    int remaining = value;
                    do
                    {
                        byte[] dest = target;
                        int index = --position;
                        int current = remaining;
                        remaining >>= 8;
                        dest[index] = (byte)current;
                    }
                    while (position != start);
                    
                    value = _MF_LCDATA.amo;
                    buffer = _MF_LCDATA.ahx;
                    start = _MF_LCDATA.ahy + 57;
                    target = buffer;
                    position = start + 2;
                    remaining = value;
                    do
                    {
                        byte[] dest = target;
                        int index = --position;
                        int current = remaining;
                        remaining >>= 8;
                        dest[index] = (byte)current;
                    }
                    while (position != start);
                }
                else
                {
                    
                    // These fields are 4 bytes wide. The 16-bit value fills the low two bytes and
                    // zeroes the high two, so 0x1234 becomes 00 00 12 34.
                    ushort value = _MF_LCDATA.amn;
                    byte[] buffer = _MF_LCDATA.ahx;
                    int start = _MF_LCDATA.ahy + 96;
                    byte[] target = buffer;
                    int position = start + 4;
                    int remaining = value;
                    do
                    {
                        byte[] dest = target;
                        int index = --position;
                        int current = remaining;
                        remaining >>= 8;
                        dest[index] = (byte)current;
                    }
                    while (position != start);
                    
                    value = _MF_LCDATA.amo;
                    buffer = _MF_LCDATA.ahx;
                    start = _MF_LCDATA.ahy + 92;
                    target = buffer;
                    position = start + 4;
                    remaining = value;
                    do
                    {
                        byte[] dest = target;
                        int index = --position;
                        int current = remaining;
                        remaining >>= 8;
                        dest[index] = (byte)current;
                    }
                    while (position != start);
                }
            }
        }

        /// <summary>
        /// Scans the buffer from the position set at offset 44 while that position is below aln,
        /// and stops at the first point that ends the leading part. Byte 81 records why the scan
        /// stopped: 1 or 2, or 0 if it ran to the end. Byte 83 tracks pairs of byte 34: after one
        /// is seen, the scan ignores everything until the next. On return, 968 holds up to 260
        /// leading bytes and alb holds their count. If a character step fails, aln is set to 0 and
        /// nothing is copied.
        /// </summary>
        private void _MF_PERFORM_346_153(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            _MF_LCDATA._MF_LCBLOCK[81] = 0;
            _MF_LCDATA._MF_LCBLOCK[83] = 0;
            // Byte 360 holds the byte examined on the previous step, starting as 32.
            _MF_LCDATA._MF_LCBLOCK[360] = 32;
            while (true)
            {
                uint position = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
                uint limit = _MF_LCDATA.aln;
                if (!(position < limit))
                    break;
                _MF_PERFORM_346_163(ref _MF_LCDATA);
                // Inside a byte-34 pair, the only check is for the closing 34. After it, byte 83
                // becomes 2, so the next step is tested normally again.
                if (_MF_LCDATA._MF_LCBLOCK[83] == 1)
                {
                    if (_MF_LCDATA._MF_LCBLOCK[352] == 34)
                    {
                        _MF_LCDATA._MF_LCBLOCK[83] = 2;
                    }
                }
                else
                {
                    _MF_PERFORM_346_164(ref _MF_LCDATA);
                    if (0 != _MF_LCDATA.akt)
                    {
                        // A matched 6-byte lead and what _164 measured after it are skipped as a
                        // whole. Byte 81 becomes 1 only if more than one byte remains, for example
                        // position 10 with aln 12.
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+_MF_LCDATA.akt),_MF_LCDATA._MF_LCBLOCK,44);
                        if ((ulong)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1 < (ulong)_MF_LCDATA.aln)
                        {
                            _MF_LCDATA._MF_LCBLOCK[81] = 1;
                        }
                        break;
                    }
                    else if (_MF_LCDATA._MF_LCBLOCK[352] == _MF_WSBLOCK[648])
                    {
                        // A byte equal to working-storage byte 648 ends the scan only when byte 79
                        // is non-zero. Otherwise it is treated as an ordinary byte.
                        if (0 != _MF_LCDATA._MF_LCBLOCK[79])
                        {
                            _MF_LCDATA._MF_LCBLOCK[81] = 1;
                            break;
                        }
                    }
                    else if (_MF_LCDATA._MF_LCBLOCK[352] == 43)
                    {
                        // Byte 43 ends the scan with reason 2 only when ls is non-zero.
                        if (0 != ls)
                        {
                            _MF_LCDATA._MF_LCBLOCK[81] = 2;
                            break;
                        }
                    }
                    else if (_MF_LCDATA._MF_LCBLOCK[352] == 34)
                    {
                        _MF_LCDATA._MF_LCBLOCK[83] = 1;
                    }
                }
                _MF_LCDATA._MF_LCBLOCK[360] = _MF_LCDATA._MF_LCBLOCK[352];
                _MF_PERFORM_346_160(ref _MF_LCDATA);
                // Stops as soon as a multi-byte step in _170 fails. Setting aln to 0 makes later
                // uses of the buffer length empty.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) != 0)
                {
                    _MF_LCDATA.aln = 0;
                    return;
                }
            }
            // The copy to 968 is capped at 260 bytes even if a skipped lead carried the position
            // further.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) > 260)
            {
                Comp5.Store32bit(260,_MF_LCDATA._MF_LCBLOCK,44);
            }
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 968, (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
            _MF_LCDATA.alb = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
        }

        /// <summary>
        /// Loads the 8 bytes starting at the current position into the window at 352. Near the end
        /// of the 261-byte region (offsets 0 to 260) only the remaining bytes are taken as the
        /// source. For example, at position 255 the source length is 261 - 255 = 6.
        /// </summary>
        private void _MF_PERFORM_346_163(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+8L>260L)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+1)-1, _MF_LCDATA._MF_LCBLOCK, 352, (int)(261L-Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)), 8);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+1)-1, _MF_LCDATA._MF_LCBLOCK, 352, 8);
            }
        }

        /// <summary>
        /// Returns in akt the number of bytes to skip when the 6 bytes at the current position
        /// match the literal at offset 725, otherwise 0. Positions akr, akq, akw, aks, aku and akv
        /// are 1-based. akr is the start of the match and akq walks from the first byte after it.
        /// </summary>
        private void _MF_PERFORM_346_164(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.akt = 0;
            // The 6-byte compare needs position + 6 <= 260, so a match cannot start past offset
            // 254.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+6L<=260L)
            {
                if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+1)-1, _MF_LITBLOCK, 725, 6, 6)==0)
                {
                    _MF_LCDATA.aks = 0;
                    _MF_LCDATA.aku = 0;
                    _MF_LCDATA.akv = 0;
                    _MF_LCDATA.akw = 0;
                    _MF_LCDATA.akr = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1;
                    _MF_LCDATA.akq = _MF_LCDATA.akr + 6;
                    while (true)
                    {
                        int position = _MF_LCDATA.akq;
                        uint limit = _MF_LCDATA.aln;
                        // The walk ends at aln when aln read as a signed int is non-negative. In
                        // that case akq finishes at aln + 1 and akt becomes aln - position, the
                        // rest of the buffer.
                        if ((int)limit >= 0 && position > (int)limit)
                            break;
                        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584+((int)_MF_LCDATA.akq)-1, _MF_LCDATA._MF_LCBLOCK, 0, 1);
                        // akw keeps the last place byte 47 was seen. Byte 58 ends the walk only
                        // after one has appeared.
                        if (47 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            _MF_LCDATA.akw = _MF_LCDATA.akq;
                        }
                        else if (92 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            // When mf is not 128, byte 92 ends the walk unless a byte 61 following
                            // a byte 63 was seen since the last byte 59 (aks non-zero).
                            if(mf != 128 && _MF_LCDATA.aks == 0)
                            {
                                break;
                            }
                        }
                        else if (58 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            if (0 != _MF_LCDATA.akw)
                            {
                                if(mf == 128)
                                {
                                    _MF_LCDATA.aku = _MF_LCDATA.akq;
                                }
                                break;
                            }
                        }
                        else if (59 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            // When mf is not 128, byte 59 marks aku and ends the walk if aks is 0.
                            // Otherwise aks is reset and the walk continues.
                            if (mf != 128)
                            {
                                _MF_LCDATA.aku = _MF_LCDATA.akq;
                                if (_MF_LCDATA.aks == 0)
                                {
                                    break;
                                }
                            }
                            _MF_LCDATA.aks = 0;
                        }
                        else if (61 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            if (0 != _MF_LCDATA.akv)
                            {
                                _MF_LCDATA.aks = _MF_LCDATA.akq;
                            }
                        }
                        else if (63 == _MF_LCDATA._MF_LCBLOCK[0])
                        {
                            _MF_LCDATA.akv = _MF_LCDATA.akq;
                        }
                        _MF_LCDATA.akq = _MF_LCDATA.akq + 1;
                    }
                    // A marked stop after the last aks wins. For example, akr 1 with byte 59 at 10
                    // gives akt = 10 - 1 = 9, which excludes the byte 59; otherwise akt runs up to
                    // akq.
                    if (_MF_LCDATA.aku > _MF_LCDATA.aks)
                    {
                        _MF_LCDATA.akt = _MF_LCDATA.aku - _MF_LCDATA.akr;
                    }
                    else
                    {
                        _MF_LCDATA.akt = _MF_LCDATA.akq - _MF_LCDATA.akr;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the position at 44 by one byte. When lp is non-zero, _170 widens the step to a
        /// whole multi-byte character.
        /// </summary>
        private void _MF_PERFORM_346_160(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)+1),_MF_LCDATA._MF_LCBLOCK,44);
            if (0!=lp)
            {
                _MF_PERFORM_346_170(ref _MF_LCDATA);
            }
        }
    }
}
