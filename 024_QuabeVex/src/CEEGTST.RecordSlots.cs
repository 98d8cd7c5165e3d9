/*
 * Stores one 21-byte record into a virtual file, after first choosing the file offset where it
 * goes. _MF_PERFORM_169_12 chooses that offset. If the 4-byte word at leExternal+798 is zero, it
 * takes the running end offset at leExternal+794 and advances it by 21. Otherwise it reads the
 * slot at the offset held in +798 and replaces +798 with that slot's first four bytes, so reusable
 * slots are chained through their first words. _MF_PERFORM_169_11 then builds the record in
 * working storage at 1488 and writes it with CBL_WRITE_VFILE. Both methods keep their result in vp
 * and set the link status bytes when vp is nonzero. When flag bits at 332 are set and the word at
 * 328 is zero, they format a text line at 1672 and pass it to _MF_PERFORM_169_4.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

// PROGRAM-ID: CEEGTST
public partial class CEEGTST
{
    /// <summary>
    /// Runs the slot choice, then fills and writes the record. The offset left in vy by
    /// _MF_PERFORM_169_12 becomes wa, the write offset. The record length wb is fixed at 21. The
    /// record layout at 1488 is: bytes 0–3 a 32-bit word, byte 4 a single byte, bytes 5–8 a
    /// big-endian integer, bytes 9–12 a word, bytes 13–16 a big-endian integer, and bytes 17–20 a
    /// word. The read trace in _MF_PERFORM_169_12 decodes the 21 bytes at 1464 with this same
    /// layout.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Every offset used in this method indexes this one working-storage array. This includes
        // the record buffer at 1488, the edited number fields near 1000, the output line at 1672,
        // and the 100-byte area at 2672.
        byte[] _MF_BLOCK = this._MF_WSBLOCK;

        // PERFORM
        _MF_PERFORM_169_12(ref _MF_LCDATA);
        // A nonzero compare result means the first two link status bytes differ from the two-byte
        // literal at 1260. In that case the method leaves without building or writing a record,
        // and vu and the record buffer stay as they were.
        if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2))
            return;

        // MOVE
        this.vu = this.vy;

        // MOVE
        Alphanumeric.InitBlock(_MF_BLOCK, 1488, (byte)0, 21);
        // The 21 bytes are zeroed first, so bytes 9–16 of the record (1497..1504) are written to
        // the file as zeros because nothing below sets them. Only offsets 1488, 1492, 1493..1496
        // and 1505 receive values.
        Comp5.Store32bit((int)this.vr, _MF_BLOCK, 1488);
        // Byte 4 of the record is always written as 0. The trace therefore always shows 0 in its
        // two-digit field at 992.
        _MF_BLOCK[1492] = 0;

        // MOVE
        uint _MF_X001;
        {
            // DECIMAL-EXPR
            _MF_X001 = this.vs;
        }
        // DECIMAL-DISPLAY
        {
            // DECIMAL-EXPR
            int _MF_DX001 = (int)_MF_X001;

            // The value of vs is stored big-endian by hand, lowest byte at 1496 and highest at
            // 1493. For example, 0x00012345 gives 1493=0x00, 1494=0x01, 1495=0x23 and 1496=0x45.
            // Only the low byte of each shifted value is kept, so the sign that the int shift
            // carries never reaches the stored bytes.
            _MF_BLOCK[1496] = (byte)_MF_DX001;

            // Each right shift by 8 brings the next higher byte into the low position for the
            // (byte) cast that follows.
            _MF_DX001 = _MF_DX001 >> 8;
            _MF_BLOCK[1495] = (byte)_MF_DX001;

            _MF_DX001 = _MF_DX001 >> 8;
            _MF_BLOCK[1494] = (byte)_MF_DX001;

            _MF_DX001 = _MF_DX001 >> 8;
            _MF_BLOCK[1493] = (byte)_MF_DX001;
        }

        // MOVE
        Comp5.Store32bit((int)this.vt, _MF_BLOCK, 1505);
        // MOVE
        this.wa = this.vy;

        // MOVE
        this.wb = 21;

        // The trace runs when bit 0x80 or bit 0x800 is set in the word at 332, and the unsigned
        // word at 328 is zero. Because that word is unsigned, 0 >= value is true only for 0. The
        // same test guards the trace after the write.
        if ((0 != (0x00000080 & Comp5.Load32bitU(_MF_BLOCK, 332, 4)) || 0 != (0x00000800 & Comp5.Load32bitU(_MF_BLOCK, 332, 4))) && 0 >= Comp5.Load32bitU(_MF_BLOCK, 328, 4))
        {
            // wm and wl receive fixed values before each trace line is built. wl is 32 in both
            // traces of this method, 31 in the read path of _MF_PERFORM_169_12, and 10 in its
            // final trace.
            this.wm = 0;
            this.wl = 32;
            // Fills the 1000-byte output line at 1672 with byte 64 so that any bytes not
            // overwritten below keep that value. The fill ends at 2671, just before the area at
            // 2672 that is scanned later.
            Alphanumeric.InitBlock(_MF_BLOCK, 1672, (byte)64, 1000);

            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_BLOCK, 1050, (sbyte)4, _MF_LITBLOCK, 820, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_BLOCK, 996, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_BLOCK, 1005, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_BLOCK, 1488, 4) % 1000000000, _MF_BLOCK, 1014, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE(_MF_BLOCK[1492] % 100, _MF_BLOCK, 992, (sbyte)2, _MF_LITBLOCK, 877, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            {
                // Rebuilds the big-endian integer at 1493..1496 by shifting left 8 bits per byte,
                // so bytes 00 01 23 45 give 0x12345. If the top byte is 0x80 or more, the int
                // result is negative, and the % 1000000000 keeps that sign before formatting.
                int _MF_DX002 = _MF_BLOCK[1493];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1494];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1495];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1496];
                Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1023, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            }

            // ADDRESS-OF
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 1497, 4), _MF_BLOCK, 2772);

            // CALL
            _MF_PERFORM_169_3(ref _MF_LCDATA);
            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_BLOCK, 1505, 4) % 1000000000, _MF_BLOCK, 1032, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            {
                // Decodes record bytes 13–16 big-endian in the same way. In this method they are
                // always zero because InitBlock cleared them and nothing else writes them, so the
                // field at 1041 shows zero.
                int _MF_DX002 = _MF_BLOCK[1501];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1502];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1503];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1504];
                Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1041, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            }

            // DISPLAY
            int _MF_POS = 1672;
            // Concatenates literals and formatted fields into the line at 1672, with _MF_POS
            // advanced by each piece's length. The fixed pieces total
            // 25+8+4+9+9+6+9+18+9+7+2+7+9+12 = 134 bytes before the variable part. Any change to a
            // piece's length must be matched in its += step.
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1481, 25);
            _MF_POS += 25;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 918, 8);
            _MF_POS += 8;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1050, 4);
            _MF_POS += 4;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 856, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 996, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 865, 6);
            _MF_POS += 6;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1005, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1506, 18);
            _MF_POS += 18;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1014, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1172, 7);
            _MF_POS += 7;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 992, 2);
            _MF_POS += 2;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 947, 7);
            _MF_POS += 7;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1023, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 954, 12);
            _MF_POS += 12;
            // Measures the text at 2672 by counting bytes up to the first '@' (byte 64). The count
            // stops at 100 when no '@' is found, so the copied length ranges from 0 to 100. This
            // area ends at 2771, and the word copied to 2772 just before _MF_PERFORM_169_3 sits
            // directly after it.
            int _MF_LEN = 0;
            do
            {
                if (_MF_BLOCK[2672 + _MF_LEN] == '@')
                    break;
                _MF_LEN += 1;
            } while (_MF_LEN < 100);
            // A zero length copies nothing, and the following literal then starts right after the
            // first 134 bytes. At most the line reaches 134+100+10+9+9+9 = 271 bytes, well inside
            // the 1000-byte buffer.
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 2672, _MF_LEN);
            _MF_POS += _MF_LEN;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 966, 10);
            _MF_POS += 10;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1041, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 856, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1032, 9);
            // Called only after the whole line at 1672 has been built. The last field is copied
            // without advancing _MF_POS because nothing follows it.
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }

        // CALL
        this.vp = (uint)HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), this.wa, this.wb, new Reference(_MF_BLOCK, 1488, 21, -1207959552));

        // vp now holds the CBL_WRITE_VFILE result. That call received the 2-byte value at
        // leExternal+790 as a ushort, offset wa, length wb (21) and the record at 1488. The same
        // trace test as before decides whether this result is shown.
        if ((0 != (0x00000080 & Comp5.Load32bitU(_MF_BLOCK, 332, 4)) || 0 != (0x00000800 & Comp5.Load32bitU(_MF_BLOCK, 332, 4))) && 0 >= Comp5.Load32bitU(_MF_BLOCK, 328, 4))
        {
            this.wm = 0;
            this.wl = 32;
            // Refilling the line clears the earlier trace text, because both traces use the same
            // 1000-byte buffer.
            Alphanumeric.InitBlock(_MF_BLOCK, 1672, (byte)64, 1000);

            // MOVE
            Display.Store32bitLSE((int)this.vp % 1000000000, _MF_BLOCK, 1058, 9);
            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_BLOCK, 1050, (sbyte)4, _MF_LITBLOCK, 820, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_BLOCK, 996, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_BLOCK, 1005, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_BLOCK, 1488, 4) % 1000000000, _MF_BLOCK, 1014, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            Edited.Store32bitNumericEditedE(_MF_BLOCK[1492] % 100, _MF_BLOCK, 992, (sbyte)2, _MF_LITBLOCK, 877, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            {
                // The edited fields are formatted again from the record buffer. The shared slots
                // at 992..1050 may have been overwritten by _MF_PERFORM_169_3 or _MF_PERFORM_169_4
                // since the first trace.
                int _MF_DX002 = _MF_BLOCK[1493];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1494];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1495];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1496];
                Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1023, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            }

            // ADDRESS-OF
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 1497, 4), _MF_BLOCK, 2772);

            // CALL
            _MF_PERFORM_169_3(ref _MF_LCDATA);
            // MOVE
            Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_BLOCK, 1505, 4) % 1000000000, _MF_BLOCK, 1032, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            // MOVE
            {
                int _MF_DX002 = _MF_BLOCK[1501];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1502];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1503];
                _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1504];
                Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1041, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
            }

            // DISPLAY
            int _MF_POS = 1672;
            // This line matches the first trace except for its opening literals. A 25-byte literal
            // and a 13-byte literal come first, then 10 bytes from 1058 holding vp, then a 9-byte
            // literal, before the shared fields follow.
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1524, 25);
            _MF_POS += 25;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1141, 13);
            _MF_POS += 13;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1058, 10);
            _MF_POS += 10;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1377, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1050, 4);
            _MF_POS += 4;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 856, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 996, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 865, 6);
            _MF_POS += 6;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1005, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1506, 18);
            _MF_POS += 18;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1014, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 1172, 7);
            _MF_POS += 7;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 992, 2);
            _MF_POS += 2;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 947, 7);
            _MF_POS += 7;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1023, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 954, 12);
            _MF_POS += 12;
            int _MF_LEN = 0;
            do
            {
                if (_MF_BLOCK[2672 + _MF_LEN] == '@')
                    break;
                _MF_LEN += 1;
            } while (_MF_LEN < 100);
            // The '@' scan here is recomputed rather than reused, because _MF_PERFORM_169_3 runs
            // again above and may change the area at 2672.
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 2672, _MF_LEN);
            _MF_POS += _MF_LEN;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 966, 10);
            _MF_POS += 10;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1041, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 856, 9);
            _MF_POS += 9;
            Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1032, 9);
            // Runs whether or not the write succeeded. The status check on vp comes after the
            // trace.
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }

        // IF
        if (0 != this.vp)
        {
            // MOVE
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386 + 0, 2);
            // MOVE
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388 + 0, 2);
            // MOVE
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 5] = _MF_LITBLOCK[1257 + 0];

            // On a nonzero vp, the link status area is set as follows: bytes 0–1 and 2–3 from two
            // 2-byte literals, bytes 5–7 from the 3-byte literal at 1257, and byte 4 to 97 just
            // below. The method then simply ends, since nothing follows.
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 6] = _MF_LITBLOCK[1257 + 1];

            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 7] = _MF_LITBLOCK[1257 + 2];

            // MOVE
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97;
        }
    }

    /// <summary>
    /// Chooses the file offset for the next record and leaves it in vy. If the word at
    /// leExternal+798 is zero, vy receives the end offset at +794, and +794 grows by 21. For
    /// example, 420 gives vy=420 and leaves 441 in +794. Otherwise the method reads the 21-byte
    /// slot at the offset in +798 into 1464. On success it copies that slot's first four bytes into
    /// +798, which pops the slot off the chain.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Both branches of the test below work directly on the shared bytes of leExternal. Their
        // updates to +794 and +798 persist after this call and affect the next record that is
        // placed.
        byte[] _MF_BLOCK = this._MF_WSBLOCK;

        // IF
        if (0 == Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 798, 4))
        {
            // MOVE
            this.vy = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 794, 4);
            // ADD
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 794, 4) + 21, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 794);
        }
        else
        {
            // MOVE
            this.vy = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 798, 4);
            // MOVE
            this.wa = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 798, 4);
            // MOVE
            this.wb = 21;

            // Trace before the read. It uses the same flag test as the write traces, with wl=31.
            if ((0 != (0x00000080 & Comp5.Load32bitU(_MF_BLOCK, 332, 4)) || 0 != (0x00000800 & Comp5.Load32bitU(_MF_BLOCK, 332, 4))) && 0 >= Comp5.Load32bitU(_MF_BLOCK, 328, 4))
            {
                this.wm = 0;
                this.wl = 31;
                Alphanumeric.InitBlock(_MF_BLOCK, 1672, (byte)64, 1000);

                // MOVE
                Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_BLOCK, 1050, (sbyte)4, _MF_LITBLOCK, 820, (sbyte)2, _MF_LITBLOCK, 89);
                // MOVE
                Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_BLOCK, 996, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                // MOVE
                Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_BLOCK, 1005, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);

                // DISPLAY
                _MF_BLOCK[1672 + 0] = _MF_LITBLOCK[1390 + 0];
                // This unrolled copy builds a 74-byte line: 31 literal bytes, the 4-byte value
                // from 1050, a 9-byte literal, wa, a 6-byte literal, wb, and a 6-byte literal.
                _MF_BLOCK[1672 + 1] = _MF_LITBLOCK[1390 + 1];
                _MF_BLOCK[1672 + 2] = _MF_LITBLOCK[1390 + 2];
                _MF_BLOCK[1672 + 3] = _MF_LITBLOCK[1390 + 3];
                _MF_BLOCK[1672 + 4] = _MF_LITBLOCK[1390 + 4];
                _MF_BLOCK[1672 + 5] = _MF_LITBLOCK[1390 + 5];
                _MF_BLOCK[1672 + 6] = _MF_LITBLOCK[1390 + 6];
                _MF_BLOCK[1672 + 7] = _MF_LITBLOCK[1390 + 7];
                _MF_BLOCK[1672 + 8] = _MF_LITBLOCK[1390 + 8];
                _MF_BLOCK[1672 + 9] = _MF_LITBLOCK[1390 + 9];
                _MF_BLOCK[1672 + 10] = _MF_LITBLOCK[1390 + 10];
                _MF_BLOCK[1672 + 11] = _MF_LITBLOCK[1390 + 11];
                _MF_BLOCK[1672 + 12] = _MF_LITBLOCK[1390 + 12];
                _MF_BLOCK[1672 + 13] = _MF_LITBLOCK[1390 + 13];
                _MF_BLOCK[1672 + 14] = _MF_LITBLOCK[1390 + 14];
                _MF_BLOCK[1672 + 15] = _MF_LITBLOCK[1390 + 15];
                _MF_BLOCK[1672 + 16] = _MF_LITBLOCK[1390 + 16];
                _MF_BLOCK[1672 + 17] = _MF_LITBLOCK[1390 + 17];
                _MF_BLOCK[1672 + 18] = _MF_LITBLOCK[1390 + 18];
                _MF_BLOCK[1672 + 19] = _MF_LITBLOCK[1390 + 19];
                _MF_BLOCK[1672 + 20] = _MF_LITBLOCK[1390 + 20];
                _MF_BLOCK[1672 + 21] = _MF_LITBLOCK[1390 + 21];
                _MF_BLOCK[1672 + 22] = _MF_LITBLOCK[1390 + 22];
                _MF_BLOCK[1672 + 23] = _MF_LITBLOCK[1390 + 23];
                _MF_BLOCK[1672 + 24] = _MF_LITBLOCK[1390 + 24];
                _MF_BLOCK[1672 + 25] = _MF_LITBLOCK[1390 + 25];
                _MF_BLOCK[1672 + 26] = _MF_LITBLOCK[1390 + 26];
                _MF_BLOCK[1672 + 27] = _MF_LITBLOCK[1390 + 27];
                _MF_BLOCK[1672 + 28] = _MF_LITBLOCK[1390 + 28];
                _MF_BLOCK[1672 + 29] = _MF_LITBLOCK[1390 + 29];
                _MF_BLOCK[1672 + 30] = _MF_LITBLOCK[1390 + 30];
                _MF_BLOCK[1672 + 31] = _MF_BLOCK[1050 + 0];
                _MF_BLOCK[1672 + 32] = _MF_BLOCK[1050 + 1];
                _MF_BLOCK[1672 + 33] = _MF_BLOCK[1050 + 2];
                _MF_BLOCK[1672 + 34] = _MF_BLOCK[1050 + 3];
                _MF_BLOCK[1672 + 35] = _MF_LITBLOCK[856 + 0];
                _MF_BLOCK[1672 + 36] = _MF_LITBLOCK[856 + 1];
                _MF_BLOCK[1672 + 37] = _MF_LITBLOCK[856 + 2];
                _MF_BLOCK[1672 + 38] = _MF_LITBLOCK[856 + 3];
                _MF_BLOCK[1672 + 39] = _MF_LITBLOCK[856 + 4];
                _MF_BLOCK[1672 + 40] = _MF_LITBLOCK[856 + 5];
                _MF_BLOCK[1672 + 41] = _MF_LITBLOCK[856 + 6];
                _MF_BLOCK[1672 + 42] = _MF_LITBLOCK[856 + 7];
                _MF_BLOCK[1672 + 43] = _MF_LITBLOCK[856 + 8];
                _MF_BLOCK[1672 + 44] = _MF_BLOCK[996 + 0];
                _MF_BLOCK[1672 + 45] = _MF_BLOCK[996 + 1];
                _MF_BLOCK[1672 + 46] = _MF_BLOCK[996 + 2];
                _MF_BLOCK[1672 + 47] = _MF_BLOCK[996 + 3];
                _MF_BLOCK[1672 + 48] = _MF_BLOCK[996 + 4];
                _MF_BLOCK[1672 + 49] = _MF_BLOCK[996 + 5];
                _MF_BLOCK[1672 + 50] = _MF_BLOCK[996 + 6];
                _MF_BLOCK[1672 + 51] = _MF_BLOCK[996 + 7];
                _MF_BLOCK[1672 + 52] = _MF_BLOCK[996 + 8];
                _MF_BLOCK[1672 + 53] = _MF_LITBLOCK[865 + 0];
                _MF_BLOCK[1672 + 54] = _MF_LITBLOCK[865 + 1];
                _MF_BLOCK[1672 + 55] = _MF_LITBLOCK[865 + 2];
                _MF_BLOCK[1672 + 56] = _MF_LITBLOCK[865 + 3];
                _MF_BLOCK[1672 + 57] = _MF_LITBLOCK[865 + 4];
                _MF_BLOCK[1672 + 58] = _MF_LITBLOCK[865 + 5];
                _MF_BLOCK[1672 + 59] = _MF_BLOCK[1005 + 0];
                _MF_BLOCK[1672 + 60] = _MF_BLOCK[1005 + 1];
                _MF_BLOCK[1672 + 61] = _MF_BLOCK[1005 + 2];
                _MF_BLOCK[1672 + 62] = _MF_BLOCK[1005 + 3];
                _MF_BLOCK[1672 + 63] = _MF_BLOCK[1005 + 4];
                _MF_BLOCK[1672 + 64] = _MF_BLOCK[1005 + 5];
                _MF_BLOCK[1672 + 65] = _MF_BLOCK[1005 + 6];
                _MF_BLOCK[1672 + 66] = _MF_BLOCK[1005 + 7];
                _MF_BLOCK[1672 + 67] = _MF_BLOCK[1005 + 8];
                _MF_BLOCK[1672 + 68] = _MF_LITBLOCK[1045 + 0];
                _MF_BLOCK[1672 + 69] = _MF_LITBLOCK[1045 + 1];
                _MF_BLOCK[1672 + 70] = _MF_LITBLOCK[1045 + 2];
                _MF_BLOCK[1672 + 71] = _MF_LITBLOCK[1045 + 3];
                _MF_BLOCK[1672 + 72] = _MF_LITBLOCK[1045 + 4];
                _MF_BLOCK[1672 + 73] = _MF_LITBLOCK[1045 + 5];
                // Passes the pre-read line on. The read below happens only after it, so the line
                // always shows the offset and length that are about to be read.
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }

            // CALL
            this.vp = (uint)HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), this.wa, this.wb, new Reference(_MF_BLOCK, 1464, 21, -1207959552));

            // vp holds the CBL_READ_VFILE result. That call read wb (21) bytes at offset wa into
            // 1464..1484. This trace decodes those bytes with the same field layout the write path
            // uses at 1488.
            if ((0 != (0x00000080 & Comp5.Load32bitU(_MF_BLOCK, 332, 4)) || 0 != (0x00000800 & Comp5.Load32bitU(_MF_BLOCK, 332, 4))) && 0 >= Comp5.Load32bitU(_MF_BLOCK, 328, 4))
            {
                this.wm = 0;
                this.wl = 31;
                Alphanumeric.InitBlock(_MF_BLOCK, 1672, (byte)64, 1000);

                // MOVE
                Display.Store32bitLSE((int)this.vp % 1000000000, _MF_BLOCK, 1058, 9);
                // MOVE
                Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_BLOCK, 1050, (sbyte)4, _MF_LITBLOCK, 820, (sbyte)2, _MF_LITBLOCK, 89);
                // MOVE
                Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_BLOCK, 996, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                // MOVE
                Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_BLOCK, 1005, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);

                // MOVE
                {
                    // DECIMAL-EXPR
                    int _MF_DX001 = (int)Comp5.Load32bitU(_MF_BLOCK, 1464, 4);
                    {
                        // DECIMAL-EXPR
                        int _MF_X002 = _MF_DX001 % 1000000000;

                        // DECIMAL-DISPLAY
                        Edited.Store32bitNumericEditedE(_MF_X002, _MF_BLOCK, 1014, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                    }
                }

                // MOVE
                {
                    // DECIMAL-EXPR
                    // DECIMAL-DISPLAY
                    int _MF_DX001 = _MF_BLOCK[1468];
                    {
                        // DECIMAL-EXPR
                        int _MF_X002 = _MF_DX001 % 100;

                        // DECIMAL-DISPLAY
                        Edited.Store32bitNumericEditedE(_MF_X002, _MF_BLOCK, 992, (sbyte)2, _MF_LITBLOCK, 877, (sbyte)2, _MF_LITBLOCK, 89);
                    }
                }

                // MOVE
                {
                    // Decodes record bytes 5–8 big-endian. For example, 00 00 01 F4 gives 500.
                    int _MF_DX002 = _MF_BLOCK[1469];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1470];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1471];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1472];
                    Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1023, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                }

                // Special Register Reference
                // ADDRESS-OF
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 1473, 4), _MF_BLOCK, 2772);

                // CALL
                this._MF_PERFORM_169_3(ref _MF_LCDATA);
                // MOVE
                {
                    // DECIMAL-EXPR
                    int _MF_DX001 = (int)Comp5.Load32bitU(_MF_BLOCK, 1481, 4);
                    {
                        // DECIMAL-EXPR
                        int _MF_X002 = _MF_DX001 % 1000000000;

                        // DECIMAL-DISPLAY
                        Edited.Store32bitNumericEditedE(_MF_X002, _MF_BLOCK, 1032, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                    }
                }

                // MOVE
                {
                    // Decodes record bytes 13–16 big-endian. The formatted value at 1032 comes
                    // from bytes 17–20, which are read as a plain word at 1481.
                    int _MF_DX002 = _MF_BLOCK[1477];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1478];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1479];
                    _MF_DX002 = (_MF_DX002 << 8) + _MF_BLOCK[1480];
                    Edited.Store32bitNumericEditedE(_MF_DX002 % 1000000000, _MF_BLOCK, 1041, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                }

                // DISPLAY
                _MF_BLOCK[1672 + 0] = _MF_LITBLOCK[1421 + 0];
                // Unrolled concatenation. A 23-byte literal comes first, then 13 literal bytes,
                // then 10 bytes from 1058 holding vp. Then come 8 literal bytes, the 4-byte value
                // from 1050, a 9-byte literal, wa, a 6-byte literal and wb, each at the fixed
                // positions shown.
                _MF_BLOCK[1672 + 1] = _MF_LITBLOCK[1421 + 1];
                _MF_BLOCK[1672 + 2] = _MF_LITBLOCK[1421 + 2];
                _MF_BLOCK[1672 + 3] = _MF_LITBLOCK[1421 + 3];
                _MF_BLOCK[1672 + 4] = _MF_LITBLOCK[1421 + 4];
                _MF_BLOCK[1672 + 5] = _MF_LITBLOCK[1421 + 5];
                _MF_BLOCK[1672 + 6] = _MF_LITBLOCK[1421 + 6];
                _MF_BLOCK[1672 + 7] = _MF_LITBLOCK[1421 + 7];
                _MF_BLOCK[1672 + 8] = _MF_LITBLOCK[1421 + 8];
                _MF_BLOCK[1672 + 9] = _MF_LITBLOCK[1421 + 9];
                _MF_BLOCK[1672 + 10] = _MF_LITBLOCK[1421 + 10];
                _MF_BLOCK[1672 + 11] = _MF_LITBLOCK[1421 + 11];
                _MF_BLOCK[1672 + 12] = _MF_LITBLOCK[1421 + 12];
                _MF_BLOCK[1672 + 13] = _MF_LITBLOCK[1421 + 13];
                _MF_BLOCK[1672 + 14] = _MF_LITBLOCK[1421 + 14];
                _MF_BLOCK[1672 + 15] = _MF_LITBLOCK[1421 + 15];
                _MF_BLOCK[1672 + 16] = _MF_LITBLOCK[1421 + 16];
                _MF_BLOCK[1672 + 17] = _MF_LITBLOCK[1421 + 17];
                _MF_BLOCK[1672 + 18] = _MF_LITBLOCK[1421 + 18];
                _MF_BLOCK[1672 + 19] = _MF_LITBLOCK[1421 + 19];
                _MF_BLOCK[1672 + 20] = _MF_LITBLOCK[1421 + 20];
                _MF_BLOCK[1672 + 21] = _MF_LITBLOCK[1421 + 21];
                _MF_BLOCK[1672 + 22] = _MF_LITBLOCK[1421 + 22];
                _MF_BLOCK[1672 + 23] = _MF_LITBLOCK[905 + 0];
                _MF_BLOCK[1672 + 24] = _MF_LITBLOCK[905 + 1];
                _MF_BLOCK[1672 + 25] = _MF_LITBLOCK[905 + 2];
                _MF_BLOCK[1672 + 26] = _MF_LITBLOCK[905 + 3];
                _MF_BLOCK[1672 + 27] = _MF_LITBLOCK[905 + 4];
                _MF_BLOCK[1672 + 28] = _MF_LITBLOCK[905 + 5];
                _MF_BLOCK[1672 + 29] = _MF_LITBLOCK[905 + 6];
                _MF_BLOCK[1672 + 30] = _MF_LITBLOCK[905 + 7];
                _MF_BLOCK[1672 + 31] = _MF_LITBLOCK[905 + 8];
                _MF_BLOCK[1672 + 32] = _MF_LITBLOCK[905 + 9];
                _MF_BLOCK[1672 + 33] = _MF_LITBLOCK[905 + 10];
                _MF_BLOCK[1672 + 34] = _MF_LITBLOCK[905 + 11];
                _MF_BLOCK[1672 + 35] = _MF_LITBLOCK[905 + 12];
                _MF_BLOCK[1672 + 36] = _MF_BLOCK[1058 + 0];
                _MF_BLOCK[1672 + 37] = _MF_BLOCK[1058 + 1];
                _MF_BLOCK[1672 + 38] = _MF_BLOCK[1058 + 2];
                _MF_BLOCK[1672 + 39] = _MF_BLOCK[1058 + 3];
                _MF_BLOCK[1672 + 40] = _MF_BLOCK[1058 + 4];
                _MF_BLOCK[1672 + 41] = _MF_BLOCK[1058 + 5];
                _MF_BLOCK[1672 + 42] = _MF_BLOCK[1058 + 6];
                _MF_BLOCK[1672 + 43] = _MF_BLOCK[1058 + 7];
                _MF_BLOCK[1672 + 44] = _MF_BLOCK[1058 + 8];
                _MF_BLOCK[1672 + 45] = _MF_BLOCK[1058 + 9];
                _MF_BLOCK[1672 + 46] = _MF_LITBLOCK[918 + 0];
                _MF_BLOCK[1672 + 47] = _MF_LITBLOCK[918 + 1];
                _MF_BLOCK[1672 + 48] = _MF_LITBLOCK[918 + 2];
                _MF_BLOCK[1672 + 49] = _MF_LITBLOCK[918 + 3];
                _MF_BLOCK[1672 + 50] = _MF_LITBLOCK[918 + 4];
                _MF_BLOCK[1672 + 51] = _MF_LITBLOCK[918 + 5];
                _MF_BLOCK[1672 + 52] = _MF_LITBLOCK[918 + 6];
                _MF_BLOCK[1672 + 53] = _MF_LITBLOCK[918 + 7];
                _MF_BLOCK[1672 + 54] = _MF_BLOCK[1050 + 0];
                _MF_BLOCK[1672 + 55] = _MF_BLOCK[1050 + 1];
                _MF_BLOCK[1672 + 56] = _MF_BLOCK[1050 + 2];
                _MF_BLOCK[1672 + 57] = _MF_BLOCK[1050 + 3];
                _MF_BLOCK[1672 + 58] = _MF_LITBLOCK[856 + 0];
                _MF_BLOCK[1672 + 59] = _MF_LITBLOCK[856 + 1];
                _MF_BLOCK[1672 + 60] = _MF_LITBLOCK[856 + 2];
                _MF_BLOCK[1672 + 61] = _MF_LITBLOCK[856 + 3];
                _MF_BLOCK[1672 + 62] = _MF_LITBLOCK[856 + 4];
                _MF_BLOCK[1672 + 63] = _MF_LITBLOCK[856 + 5];
                _MF_BLOCK[1672 + 64] = _MF_LITBLOCK[856 + 6];
                _MF_BLOCK[1672 + 65] = _MF_LITBLOCK[856 + 7];
                _MF_BLOCK[1672 + 66] = _MF_LITBLOCK[856 + 8];
                _MF_BLOCK[1672 + 67] = _MF_BLOCK[996 + 0];
                _MF_BLOCK[1672 + 68] = _MF_BLOCK[996 + 1];
                _MF_BLOCK[1672 + 69] = _MF_BLOCK[996 + 2];
                _MF_BLOCK[1672 + 70] = _MF_BLOCK[996 + 3];
                _MF_BLOCK[1672 + 71] = _MF_BLOCK[996 + 4];
                _MF_BLOCK[1672 + 72] = _MF_BLOCK[996 + 5];
                _MF_BLOCK[1672 + 73] = _MF_BLOCK[996 + 6];
                _MF_BLOCK[1672 + 74] = _MF_BLOCK[996 + 7];
                _MF_BLOCK[1672 + 75] = _MF_BLOCK[996 + 8];
                _MF_BLOCK[1672 + 76] = _MF_LITBLOCK[865 + 0];
                _MF_BLOCK[1672 + 77] = _MF_LITBLOCK[865 + 1];
                _MF_BLOCK[1672 + 78] = _MF_LITBLOCK[865 + 2];
                _MF_BLOCK[1672 + 79] = _MF_LITBLOCK[865 + 3];
                _MF_BLOCK[1672 + 80] = _MF_LITBLOCK[865 + 4];
                _MF_BLOCK[1672 + 81] = _MF_LITBLOCK[865 + 5];
                _MF_BLOCK[1672 + 82] = _MF_BLOCK[1005 + 0];
                _MF_BLOCK[1672 + 83] = _MF_BLOCK[1005 + 1];
                _MF_BLOCK[1672 + 84] = _MF_BLOCK[1005 + 2];
                _MF_BLOCK[1672 + 85] = _MF_BLOCK[1005 + 3];
                _MF_BLOCK[1672 + 86] = _MF_BLOCK[1005 + 4];
                _MF_BLOCK[1672 + 87] = _MF_BLOCK[1005 + 5];
                _MF_BLOCK[1672 + 88] = _MF_BLOCK[1005 + 6];
                _MF_BLOCK[1672 + 89] = _MF_BLOCK[1005 + 7];
                _MF_BLOCK[1672 + 90] = _MF_BLOCK[1005 + 8];
                _MF_BLOCK[1672 + 91] = _MF_LITBLOCK[926 + 0];
                _MF_BLOCK[1672 + 92] = _MF_LITBLOCK[926 + 1];
                _MF_BLOCK[1672 + 93] = _MF_LITBLOCK[926 + 2];
                _MF_BLOCK[1672 + 94] = _MF_LITBLOCK[926 + 3];
                _MF_BLOCK[1672 + 95] = _MF_LITBLOCK[926 + 4];
                _MF_BLOCK[1672 + 96] = _MF_LITBLOCK[926 + 5];
                _MF_BLOCK[1672 + 97] = _MF_LITBLOCK[926 + 6];
                _MF_BLOCK[1672 + 98] = _MF_LITBLOCK[926 + 7];
                _MF_BLOCK[1672 + 99] = _MF_LITBLOCK[926 + 8];
                // From position 100 the copies switch to CopyBlock. They finish the 14-byte
                // literal at 926 and place the record fields, so the fixed part ends at position
                // 151.
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 100, _MF_LITBLOCK, 926 + 9, 5);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 105, _MF_BLOCK, 1014, 9);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 114, _MF_LITBLOCK, 940, 7);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 121, _MF_BLOCK, 992, 2);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 123, _MF_LITBLOCK, 947, 7);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 130, _MF_BLOCK, 1023, 9);
                Alphanumeric.CopyBlock(_MF_BLOCK, 1672 + 139, _MF_LITBLOCK, 954, 12);
                {
                    // OBJECT-ACCESS
                    int _MF_X001 = 0;
                    // Same '@' scan as in the write traces, returning 0 to 100 bytes. The variable
                    // text starts at 1672+151, and the line reaches at most 151+100+10+9+8+9 = 287
                    // bytes.
                    do
                    {
                        if (_MF_BLOCK[2672 + _MF_X001] == '@')
                            break;
                        _MF_X001 += 1;
                    /* UNTIL */ } while (_MF_X001 < 100);
                    int _MF_POS = 1672 + 151;
                    Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 2672, _MF_X001);
                    _MF_POS += _MF_X001;
                    Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 966, 10);
                    _MF_POS += 10;
                    Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1041, 9);
                    _MF_POS += 9;
                    Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_LITBLOCK, 976, 8);
                    _MF_POS += 8;
                    Alphanumeric.CopyBlock(_MF_BLOCK, _MF_POS, _MF_BLOCK, 1032, 9);
                }
                // Runs before vp is checked, so a failed read is shown before the status bytes are
                // set.
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }

            // IF
            if (0 != this.vp)
            {
                // MOVE
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386 + 0, 2);
                // MOVE
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388 + 0, 2);
                // MOVE
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 5] = _MF_LITBLOCK[1257 + 0];

                // The status bytes are set exactly as in _MF_PERFORM_169_11 for a nonzero write
                // result: two 2-byte literals, the 3-byte literal at 1257, and 97 in byte 4.
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 6] = _MF_LITBLOCK[1257 + 1];

                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 7] = _MF_LITBLOCK[1257 + 2];

                // MOVE
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97;

                // Returning here leaves +798 unchanged after a failed read, so the same slot stays
                // at the head of the chain. It also skips the final trace. The caller then sees
                // the status bytes through its check on the two-byte status.
                return;
            }
            // MOVE
            Buffer.BlockCopy(_MF_BLOCK, 1464, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 798, 4);
        }

        // Unlike the other traces, this one tests only bit 0x80, together with the zero word at
        // 328. It runs after either branch succeeds, and reports the chain head at +798 and the
        // end offset at +794 as they now stand.
        if (0 != (0x00000080 & Comp5.Load32bitU(_MF_BLOCK, 332, 4)) && 0 >= Comp5.Load32bitU(_MF_BLOCK, 328, 4))
        {
            this.wm = 0;
            // The fixed wl of 10 sets this trace apart from the 31 and 32 used in the read and
            // write traces.
            this.wl = 10;
            Alphanumeric.InitBlock(_MF_BLOCK, 1672, (byte)64, 1000);

            // MOVE
            {
                // DECIMAL-EXPR
                int _MF_DX001 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 798, 4);
                {
                    // DECIMAL-EXPR
                    int _MF_X002 = _MF_DX001 % 1000000000;

                    // DECIMAL-DISPLAY
                    Edited.Store32bitNumericEditedE(_MF_X002, _MF_BLOCK, 996, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                }
            }

            // MOVE
            {
                // DECIMAL-EXPR
                int _MF_DX001 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 794, 4);
                {
                    // DECIMAL-EXPR
                    int _MF_X002 = _MF_DX001 % 1000000000;

                    // DECIMAL-DISPLAY
                    Edited.Store32bitNumericEditedE(_MF_X002, _MF_BLOCK, 1005, (sbyte)9, _MF_LITBLOCK, 87, (sbyte)2, _MF_LITBLOCK, 89);
                }
            }

            // DISPLAY
            _MF_BLOCK[1672 + 0] = _MF_LITBLOCK[1444 + 0];
            // Builds a 55-byte line: a 17-byte literal, the +794 value from 1005, a 20-byte
            // literal, and the +798 value from 996. Note that +794 is placed before +798, the
            // reverse of the order in which they were formatted.
            _MF_BLOCK[1672 + 1] = _MF_LITBLOCK[1444 + 1];
            _MF_BLOCK[1672 + 2] = _MF_LITBLOCK[1444 + 2];
            _MF_BLOCK[1672 + 3] = _MF_LITBLOCK[1444 + 3];
            _MF_BLOCK[1672 + 4] = _MF_LITBLOCK[1444 + 4];
            _MF_BLOCK[1672 + 5] = _MF_LITBLOCK[1444 + 5];
            _MF_BLOCK[1672 + 6] = _MF_LITBLOCK[1444 + 6];
            _MF_BLOCK[1672 + 7] = _MF_LITBLOCK[1444 + 7];
            _MF_BLOCK[1672 + 8] = _MF_LITBLOCK[1444 + 8];
            _MF_BLOCK[1672 + 9] = _MF_LITBLOCK[1444 + 9];
            _MF_BLOCK[1672 + 10] = _MF_LITBLOCK[1444 + 10];
            _MF_BLOCK[1672 + 11] = _MF_LITBLOCK[1444 + 11];
            _MF_BLOCK[1672 + 12] = _MF_LITBLOCK[1444 + 12];
            _MF_BLOCK[1672 + 13] = _MF_LITBLOCK[1444 + 13];
            _MF_BLOCK[1672 + 14] = _MF_LITBLOCK[1444 + 14];
            _MF_BLOCK[1672 + 15] = _MF_LITBLOCK[1444 + 15];
            _MF_BLOCK[1672 + 16] = _MF_LITBLOCK[1444 + 16];
            _MF_BLOCK[1672 + 17] = _MF_BLOCK[1005 + 0];
            _MF_BLOCK[1672 + 18] = _MF_BLOCK[1005 + 1];
            _MF_BLOCK[1672 + 19] = _MF_BLOCK[1005 + 2];
            _MF_BLOCK[1672 + 20] = _MF_BLOCK[1005 + 3];
            _MF_BLOCK[1672 + 21] = _MF_BLOCK[1005 + 4];
            _MF_BLOCK[1672 + 22] = _MF_BLOCK[1005 + 5];
            _MF_BLOCK[1672 + 23] = _MF_BLOCK[1005 + 6];
            _MF_BLOCK[1672 + 24] = _MF_BLOCK[1005 + 7];
            _MF_BLOCK[1672 + 25] = _MF_BLOCK[1005 + 8];
            _MF_BLOCK[1672 + 26] = _MF_LITBLOCK[1461 + 0];
            _MF_BLOCK[1672 + 27] = _MF_LITBLOCK[1461 + 1];
            _MF_BLOCK[1672 + 28] = _MF_LITBLOCK[1461 + 2];
            _MF_BLOCK[1672 + 29] = _MF_LITBLOCK[1461 + 3];
            _MF_BLOCK[1672 + 30] = _MF_LITBLOCK[1461 + 4];
            _MF_BLOCK[1672 + 31] = _MF_LITBLOCK[1461 + 5];
            _MF_BLOCK[1672 + 32] = _MF_LITBLOCK[1461 + 6];
            _MF_BLOCK[1672 + 33] = _MF_LITBLOCK[1461 + 7];
            _MF_BLOCK[1672 + 34] = _MF_LITBLOCK[1461 + 8];
            _MF_BLOCK[1672 + 35] = _MF_LITBLOCK[1461 + 9];
            _MF_BLOCK[1672 + 36] = _MF_LITBLOCK[1461 + 10];
            _MF_BLOCK[1672 + 37] = _MF_LITBLOCK[1461 + 11];
            _MF_BLOCK[1672 + 38] = _MF_LITBLOCK[1461 + 12];
            _MF_BLOCK[1672 + 39] = _MF_LITBLOCK[1461 + 13];
            _MF_BLOCK[1672 + 40] = _MF_LITBLOCK[1461 + 14];
            _MF_BLOCK[1672 + 41] = _MF_LITBLOCK[1461 + 15];
            _MF_BLOCK[1672 + 42] = _MF_LITBLOCK[1461 + 16];
            _MF_BLOCK[1672 + 43] = _MF_LITBLOCK[1461 + 17];
            _MF_BLOCK[1672 + 44] = _MF_LITBLOCK[1461 + 18];
            _MF_BLOCK[1672 + 45] = _MF_LITBLOCK[1461 + 19];
            _MF_BLOCK[1672 + 46] = _MF_BLOCK[996 + 0];
            _MF_BLOCK[1672 + 47] = _MF_BLOCK[996 + 1];
            _MF_BLOCK[1672 + 48] = _MF_BLOCK[996 + 2];
            _MF_BLOCK[1672 + 49] = _MF_BLOCK[996 + 3];
            _MF_BLOCK[1672 + 50] = _MF_BLOCK[996 + 4];
            _MF_BLOCK[1672 + 51] = _MF_BLOCK[996 + 5];
            _MF_BLOCK[1672 + 52] = _MF_BLOCK[996 + 6];
            _MF_BLOCK[1672 + 53] = _MF_BLOCK[996 + 7];
            _MF_BLOCK[1672 + 54] = _MF_BLOCK[996 + 8];
            // Passes the finished 55-byte line on. The rest of the 1000-byte buffer keeps the byte
            // 64 fill from InitBlock.
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
    }
}
