/*
 * Parses a length-prefixed byte string into working storage: a head field of up to 20 bytes, then
 * up to six list entries. The input is _MF_LCDATA.awe starting at awf. Its first two bytes give a
 * big-endian length, and its data is read with the 1-based cursor ii_00014445, which wraps modulo
 * 1000. _MF_PERFORM_169_34 is called at several points before the current byte is tested, and the
 * cursor is checked against the length again after each call. Results land in _MF_WSBLOCK: the
 * head at offset 2544, 40-byte entry rows from 2564, and the entry count in dq.
 */
using QuabeVex.COBOL.Program;

public partial class a : QuabeVex.COBOL.Program.IObjectControl
{
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_30(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // _MF_TXTBLOCK refers to the same array as the working-storage field, so every write below
        // changes instance state.
        byte[] _MF_TXTBLOCK = this._MF_WSBLOCK;
        this.dp = 0;
        // Fills the 20-byte head field with byte 64 first, so any bytes that are not overwritten
        // keep that value.
        Alphanumeric.InitBlock(_MF_TXTBLOCK, 2544, (byte)64, 20);
        this.dq = 0;
        // Resets all six 40-byte rows from the same 40-byte literal at offset 1746.
        for (int _MF_LITOFFSET = 0; _MF_LITOFFSET < 240; _MF_LITOFFSET += 40)
        {
            Alphanumeric.CopyBlock(_MF_TXTBLOCK, 2564 + _MF_LITOFFSET, _MF_LITBLOCK, 1746, 40);
        }
        _MF_PERFORM_169_34(ref _MF_LCDATA);
        // The length is big-endian, so bytes 0x01,0x02 give 258. A leading byte 107 is skipped
        // once.
        if (this.ii_00014445 <= (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1] && _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 107)
            this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
        if (this.ii_00014445 > (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1])
            return;
        this.j_000144A6 = 1;
        while (true)
        {
            // Bytes past the twentieth are still consumed but not stored, so a long head is cut to
            // 20 bytes.
            if (this.j_000144A6 <= 20)
                _MF_TXTBLOCK[2544 + this.j_000144A6 - 1] = _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1];
            this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
            this.j_000144A6 = (ushort)((this.j_000144A6 + 1) % 1000);
            if (this.ii_00014445 > (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1])
                return;
            // Byte 64 ends the head. After _MF_PERFORM_169_34, only a following 77 leads into the
            // list; any other byte, or the end of input, returns with the head uppercased.
            if (_MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 64)
            {
                _MF_PERFORM_169_34(ref _MF_LCDATA);
                if (this.ii_00014445 > (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1])
                {
                    byte[] upperName = Intrinsic.ToUpperE(_MF_TXTBLOCK, 2544, 20);
                    Alphanumeric.MoveAlphaToAlphaE(upperName, 0, _MF_TXTBLOCK, 2544, upperName.Length, 20);
                    return;
                }
                if (_MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 77)
                    break;
                byte[] upperText = Intrinsic.ToUpperE(_MF_TXTBLOCK, 2544, 20);
                Alphanumeric.MoveAlphaToAlphaE(upperText, 0, _MF_TXTBLOCK, 2544, upperText.Length, 20);
                return;
            }
            if (_MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 77)
                break;
        }
        byte[] upper = Intrinsic.ToUpperE(_MF_TXTBLOCK, 2544, 20);
        Alphanumeric.MoveAlphaToAlphaE(upper, 0, _MF_TXTBLOCK, 2544, upper.Length, 20);
        this.k_00015F21 = 0;
        while (true)
        {
            // Each pass starts one entry: the cursor steps past the separator, k counts entries
            // from 1, and j restarts at column 1.
            this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
            this.k_00015F21 = (ushort)((this.k_00015F21 + 1) % 1000);
            this.j_000144A6 = 1;
            this.ds = 0;
            _MF_PERFORM_169_34(ref _MF_LCDATA);
            while (true)
            {
                // A seventh entry stops parsing. With k = 7, dq becomes 7, count becomes 6, so dq
                // ends as 6.
                if (this.k_00015F21 > 6)
                {
                    this.dq = (byte)(this.k_00015F21 % 100);
                    int count = this.dq - 1;
                    if (count <= 0)
                        count = -count;
                    this.dq = (byte)(count % 100);
                    return;
                }
                // Running out of input before byte 93 sets dp to 1. A single entry for which fs(0)
                // returns false is reported as zero entries.
                if (this.ii_00014445 > (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1])
                {
                    this.dq = (byte)(this.k_00015F21 % 100);
                    if (1 == this.k_00015F21 && !this.fs(0))
                        this.dq = 0;
                    this.dp = 1;
                    return;
                }
                // Byte 93 closes the list and is consumed. The three delimiter tests apply only
                // while fu() returns false.
                if (!this.fu() && _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 93)
                {
                    this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
                    this.dq = (byte)(this.k_00015F21 % 100);
                    if (1 == this.k_00015F21 && !this.fs(0))
                        this.dq = 0;
                    return;
                }
                if (!this.fu() && _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 107)
                    break;
                if (!this.fu() && _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 64)
                {
                    _MF_PERFORM_169_34(ref _MF_LCDATA);
                    if (this.ii_00014445 <= (_MF_LCDATA.awe[_MF_LCDATA.awf] << 8) + _MF_LCDATA.awe[_MF_LCDATA.awf + 1] && _MF_LCDATA.awe[_MF_LCDATA.awf + 2 + this.ii_00014445 - 1] == 93)
                    {
                        this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
                        this.dq = (byte)(this.k_00015F21 % 100);
                        if (1 == this.k_00015F21 && !this.fs(0))
                            this.dq = 0;
                        return;
                    }
                    break;
                }
                // Any other byte is staged at 2832 and appended at column j of the row's text area
                // at 2583. The row's flag byte at 2603 is set to 241.
                System.Buffer.BlockCopy(_MF_LCDATA.awe, _MF_LCDATA.awf + 2 + this.ii_00014445 - 1, _MF_TXTBLOCK, 2832, 1);
                int row = this.k_00015F21 - 1;
                // Rows are 0 to 5; anything else throws instead of writing outside the six rows.
                if (row >= 6 || row < 0)
                    throw new COBOLSubscriptOverflowException();
                System.Buffer.BlockCopy(_MF_TXTBLOCK, 2832, _MF_TXTBLOCK, 2583 + row * 40 + this.j_000144A6 - 1, 1);
                _MF_TXTBLOCK[2603 + row * 40] = 241;
                // When fu() is false, bytes 125 and 127 set ds to 1 and record the byte at 2840.
                // When fu() is true, seeing that recorded byte again clears ds.
                if (_MF_TXTBLOCK[2832] == 125 || _MF_TXTBLOCK[2832] == 127)
                {
                    if (!this.fu())
                    {
                        this.ds = 1;
                        _MF_TXTBLOCK[2840] = _MF_TXTBLOCK[2832];
                    }
                    else if (_MF_TXTBLOCK[2832] == _MF_TXTBLOCK[2840])
                        this.ds = 0;
                }
                // A digit in column 1 seeds the row's 18-digit number at 2564 and sets flag byte
                // 2582 to 241.
                if (1 == this.j_000144A6)
                {
                    if (Display.IsNumericUE(_MF_TXTBLOCK, 2832, 1))
                    {
                        _MF_TXTBLOCK[2582 + row * 40] = 241;
                        Display.Store64bitTIE(Display.Load32bitU(_MF_TXTBLOCK, 2832, 1), _MF_TXTBLOCK, 2564 + row * 40, 18);
                    }
                }
                else if (this.fr(this.k_00015F21 - 1))
                {
                    // Later digits accumulate while fr returns true: '4' then '2' gives 4*10+2 =
                    // 42. A non-digit sets the flag to 240 and reloads the number from the literal
                    // at 1786.
                    if (Display.IsNumericUE(_MF_TXTBLOCK, 2832, 1))
                    {
                        Display.Store64bitTIE(Display.Load64bitTI(_MF_TXTBLOCK, 2564 + row * 40, 18) * 10L, _MF_TXTBLOCK, 2564 + row * 40, 18);
                        Display.Store64bitTIE(Display.Load64bitTI(_MF_TXTBLOCK, 2564 + row * 40, 18) + Display.Load32bitU(_MF_TXTBLOCK, 2832, 1), _MF_TXTBLOCK, 2564 + row * 40, 18);
                    }
                    else
                    {
                        _MF_TXTBLOCK[2582 + row * 40] = 240;
                        Alphanumeric.CopyBlock(_MF_TXTBLOCK, 2564 + row * 40, _MF_LITBLOCK, 1786, 18);
                    }
                }
                this.ii_00014445 = (ushort)((this.ii_00014445 + 1) % 1000);
                this.j_000144A6 = (ushort)((this.j_000144A6 + 1) % 1000);
            }
        }
    }
}
