/*
 * Computes absolute values, arcsines and arccosines for float, double and four-byte big-endian
 * integer arguments, and a quotient of two series sums. Each public entry point builds a fresh
 * _MF_LCTYPE_1, brackets the work with Control.ProgramEnter and ProgramExit, binds the caller's
 * buffers or copies its ref arguments in, runs one paragraph, copies ref values back and returns
 * alq. The entry paragraphs reset 12 bytes of the FC area, using the instance working storage when
 * FC has no bytes and dropping that substitute before returning. On out-of-domain input a
 * paragraph zeroes the result, writes literal bytes into the FC area and calls _MF_PERFORM_169_0,
 * the only code here that assigns alq.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

public partial class CEEMATH : IObjectControl {
    /// <summary>
    /// Builds two sums and leaves their quotient in ress. The first starts at parm1s and, for odd
    /// pwri 3, 5 … 99, adds the ress left by _MF_PERFORM_169_3 divided by pwri!, ending in
    /// sinhs_0000369D. The second starts at 1 over even pwri 2 … 100 and ends in coshs_00003701.
    /// </summary>
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // There is no null check on _MF_LINK_FC here, so the caller must already have bound it or
        // put working storage in its place, as _MF_PERFORM_169_55 does.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        this.ans_0000337B = _MF_LCDATA.parm1s;
        this.lastans_000034A3 = _MF_LCDATA.parm1s;
        // The parm1s seed in ans stands for the first term, so pwri starts at 3; stepping by 2,
        // the loop runs at most 49 times (3 to 99).
        this.pwri_00003440 = 3;
        while (!(this.pwri_00003440 > 100))
        {
            _MF_PERFORM_169_3(ref _MF_LCDATA);
            // 100! is about 9.3e157, well inside double range, so the largest divisor used still
            // converts; the guard only skips the add if the divisor were 0.
            double _MF_DIVISOR_1 = BigDecimal.GetDouble(BigDecimal.Factorial(this.pwri_00003440));
            if (_MF_DIVISOR_1 != 0d)
                this.ans_0000337B = (float) (((double) this.ans_0000337B) + _MF_LCDATA.ress / _MF_DIVISOR_1);
            this.changeans_00003570 = (float) Math.Abs((double) this.ans_0000337B - ((double) this.lastans_000034A3));
            // An exact zero change means the new term was too small to alter the float sum, which
            // ends the series before pwri reaches its limit.
            if (((double) this.changeans_00003570) == 0d)
                break;
            this.lastans_000034A3 = this.ans_0000337B;
            this.pwri_00003440 = this.pwri_00003440 + 2;
        }

        // Saved before ans, lastans and pwri are reused for the second series.
        this.sinhs_0000369D = this.ans_0000337B;
        // Seeding with 1 and starting at pwri 2 allows at most 50 iterations (2 to 100).
        this.ans_0000337B = 1f;
        this.lastans_000034A3 = 1f;
        this.pwri_00003440 = 2;
        while (!(this.pwri_00003440 > 100))
        {
            _MF_PERFORM_169_3(ref _MF_LCDATA);
            double _MF_DIVISOR_2 = BigDecimal.GetDouble(BigDecimal.Factorial(this.pwri_00003440));
            if (_MF_DIVISOR_2 != 0d)
                this.ans_0000337B = (float) (((double) this.ans_0000337B) + _MF_LCDATA.ress / _MF_DIVISOR_2);
            this.changeans_00003570 = (float) Math.Abs((double) this.ans_0000337B - ((double) this.lastans_000034A3));
            if (((double) this.changeans_00003570) == 0d)
                break;
            this.lastans_000034A3 = this.ans_0000337B;
            this.pwri_00003440 = this.pwri_00003440 + 2;
        }

        this.coshs_00003701 = this.ans_0000337B;
        // If the second sum is 0, ress keeps whatever it held after the last loop step instead of
        // a quotient.
        if (((double) this.coshs_00003701) != 0d)
            _MF_LCDATA.ress = (float) (((double) this.sinhs_0000369D) / ((double) this.coshs_00003701));
    }

    /// <summary>
    /// For |parm1s| below 1, returns in ress the reciprocal of the quotient from _MF_PERFORM_169_1;
    /// for any other value it returns 0 and fills the FC area.
    /// </summary>
    private bool _MF_PERFORM_169_55(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb00000b = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        // With no caller bytes, FC writes land in working storage from offset 0, so the error
        // bytes below have a target; the check at each exit sets the link back to null.
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        // Reset before either branch, so a success doesn't keep bytes left in the FC area by an
        // earlier failure.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        // The test is strict: parm1s = 1 or -1 gives Math.Abs = 1, not below 1, and takes the
        // error branch; NaN fails the comparison too. 0.5 goes to the series.
        if (!(Math.Abs((double) _MF_LCDATA.parm1s) < 1))
        {
            _MF_LCDATA.ress = 0f;
            // Bytes 0-1 come from literal offset 8 and bytes 2-3 from offset 15. Then bytes 5-7
            // come from offset 12 and byte 4 is set to 81. Only the bytes 2-3 source differs
            // between this error and the others.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 15, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            // Must follow the writes above, since _MF_PERFORM_169_0 may pass the three bytes at FC
            // offset 5 to _CODESET.
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // True only while the link still points at working storage offset 0, i.e. the
            // substitute set on entry; clearing it leaves _MF_LCDATA without a reference to
            // working storage.
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb00000b)
                _MF_LCDATA._MF_LINK_FC = null;
        }
        else
        {
            _MF_PERFORM_169_1(ref _MF_LCDATA);
            // A zero quotient is left as 0 rather than divided; otherwise, for example, a quotient
            // of 0.5 becomes 2.
            if (((double) _MF_LCDATA.ress) != 0d)
                _MF_LCDATA.ress = (float) (1 / ((double) _MF_LCDATA.ress));
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb00000b)
                _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Double arcsine. Any |parm1d| up to 1 gets Intrinsic.Asin in resd. Anything else, NaN
    /// included because the comparison is false, gets resd = 0 and the FC error bytes, with literal
    /// offset 19 in bytes 2-3.
    /// </summary>
    private bool _MF_PERFORM_169_56(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb000010 = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        // Example: -1 passes because |-1| = 1 <= 1; 1.0000001 fails.
        if (!(Math.Abs((double) _MF_LCDATA.parm1d) <= 1))
        {
            _MF_LCDATA.resd = 0;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            // Offset 19 is used by the asin and acos error paths in both widths.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 19, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000010)
                _MF_LCDATA._MF_LINK_FC = null;
        }
        else
        {
            // Stays in double throughout, so no narrowing happens on this path.
            _MF_LCDATA.resd = Intrinsic.Asin(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000010)
                _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Float twin of _MF_PERFORM_169_56: the check and Intrinsic.Asin run on parm1s widened to
    /// double, and only the result is narrowed.
    /// </summary>
    private bool _MF_PERFORM_169_57(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb000011 = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        if (!(Math.Abs((double) _MF_LCDATA.parm1s) <= 1))
        {
            _MF_LCDATA.ress = 0f;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 19, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000011)
                _MF_LCDATA._MF_LINK_FC = null;
        }
        else
        {
            // Narrowing rounds: for parm1s = 1 the double result near π/2 becomes the nearest
            // float.
            _MF_LCDATA.ress = (float) Intrinsic.Asin((double) _MF_LCDATA.parm1s);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000011)
                _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Double arccosine with the same domain, error bytes and cleanup as _MF_PERFORM_169_56. For
    /// parm1d = 1 Intrinsic.Acos yields 0, the same resd as the error branch, so only the FC bytes
    /// tell the two apart.
    /// </summary>
    private bool _MF_PERFORM_169_58(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb000012 = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        if (!(Math.Abs((double) _MF_LCDATA.parm1d) <= 1))
        {
            _MF_LCDATA.resd = 0;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 19, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000012)
                _MF_LCDATA._MF_LINK_FC = null;
        }
        else
        {
            _MF_LCDATA.resd = Intrinsic.Acos(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000012)
                _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Calls CGPIINFO.go with a two-byte binary parameter holding 2, keeps its return in alq and
    /// reads the parameter back. Only when 3 comes back does it call _CODESET, passing alp, four
    /// literal bytes staged in working storage and the three bytes at FC offset 5. Both targets
    /// come from Control.Load on first use and are cached in _MF_CIPTR_1 and _MF_CIPTR_2.
    /// </summary>
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        var _MF_LOCWS = this._MF_WSBLOCK;
        this.alo = 2;
        // A new array per call, so a value other than 2 read back can only have been written by
        // go.
        byte[] _MF_PARM_1 = new byte[2];
        Comp5.Store16bit((short) this.alo, _MF_PARM_1, 0);
        this.alq = ((CGPIINFO)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(_MF_PARM_1, 0, 2, 184664065));
        this.alo = (ushort) Comp5.Load32bitU(_MF_PARM_1, 0, 2);
        if (this.alo == 3)
        {
            // Zeroed before being passed by ref to _CODESET.
            this.alp = 0;
            // Working storage bytes 16-19 lie past the 12 bytes that stand in as the FC area at
            // offset 0, so staging here doesn't overwrite the error bytes.
            Alphanumeric.CopyBlock(_MF_LOCWS, 16, _MF_LITBLOCK, 34, 4);
            // This return replaces the one from go, so on this path the entry points return
            // _CODESET's result.
            this.alq = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.alp, new Reference(_MF_LOCWS, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
        }

    }

    /// <summary>
    /// Float arccosine; same shape as _MF_PERFORM_169_57 with Intrinsic.Acos in place of Asin.
    /// </summary>
    private bool _MF_PERFORM_169_59(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb00000d = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        // Example: parm1s = -1 passes and gives a double near π before narrowing; -1.5 zeroes ress
        // and fills the FC area.
        if (!(Math.Abs((double) _MF_LCDATA.parm1s) <= 1))
        {
            _MF_LCDATA.ress = 0f;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 19, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb00000d)
                _MF_LCDATA._MF_LINK_FC = null;
        }
        else
        {
            _MF_LCDATA.ress = (float) Intrinsic.Acos((double) _MF_LCDATA.parm1s);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb00000d)
                _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Double absolute value needs no domain check, so the FC area is only reset. NaN stays NaN and
    /// -0.0 becomes +0.0.
    /// </summary>
    private bool _MF_PERFORM_169_60(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb00000c = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        _MF_LCDATA.resd = Math.Abs(_MF_LCDATA.parm1d);
        if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
            _MF_RETCODE_bb00000c)
            _MF_LCDATA._MF_LINK_FC = null;
        return true;
    }

    /// <summary>
    /// Float absolute value via a widen, Math.Abs and narrow; the round trip is exact, so the
    /// result equals the float magnitude.
    /// </summary>
    private bool _MF_PERFORM_169_61(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb00000a = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        _MF_LCDATA.ress = (float) Math.Abs((double) _MF_LCDATA.parm1s);
        if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
            _MF_RETCODE_bb00000a)
            _MF_LCDATA._MF_LINK_FC = null;
        return true;
    }

    /// <summary>
    /// Absolute value of a four-byte big-endian signed integer read from parm1i's bytes and written
    /// to resi's bytes.
    /// </summary>
    private bool _MF_PERFORM_169_62(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_RETCODE_bb000009 = true;
        var _MF_LOCWS = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_LOCWS;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }

        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, 0, 12);
        int _MF_RD_0 = _MF_LCDATA._MF_LNKO_parm1i;
        // The first byte is sign-extended through sbyte, and each of the next three is added
        // unsigned after an 8-bit shift, so FF FF FF FE reads as -2.
        int _MF_T_1 = (int) unchecked((sbyte) _MF_LCDATA._MF_LINK_parm1i[_MF_RD_0]);
        // Runs three times, stopping once the index reaches the fourth byte.
        do {
            _MF_T_1 = _MF_T_1 << 8;
            _MF_RD_0++;
            _MF_T_1 += _MF_LCDATA._MF_LINK_parm1i[_MF_RD_0];
        } while (_MF_RD_0 != _MF_LCDATA._MF_LNKO_parm1i + 3);
        // +2147483648, the absolute value of int.MinValue (bytes 80 00 00 00), does not fit in
        // a fullword: as with CEESIXPI's overflow, the result is 0 and condition 2001 is set.
        if (_MF_T_1 == int.MinValue)
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi, (int) _MF_LCDATA._MF_LNKO_resi, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 10, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, (int) (_MF_LCDATA._MF_LNKO_FC + 5), 3);
            _MF_LCDATA._MF_LINK_FC[(int) (_MF_LCDATA._MF_LNKO_FC + 4)] = 81;
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
                _MF_RETCODE_bb000009)
                _MF_LCDATA._MF_LINK_FC = null;
            return true;
        }
        // Math.Abs(int) throws OverflowException on int.MinValue, which is why that case returns
        // above; here -2 becomes 2.
        int _MF_PRFX_D_4B = Math.Abs(_MF_T_1);
        int _MF_RD_1 = _MF_LCDATA._MF_LNKO_resi + 4;
        int _MF_B_1 = _MF_PRFX_D_4B;
        // Stores from the last byte back to the first, low byte first, in four iterations, so 2 is
        // written as 00 00 00 02.
        do {
            _MF_RD_1--;
            _MF_LCDATA._MF_LINK_resi[_MF_RD_1] = unchecked((byte) _MF_B_1);
            _MF_B_1 = _MF_B_1 >> 8;
        } while (_MF_RD_1 != _MF_LCDATA._MF_LNKO_resi);
        if (Reference.CompareAddressToAddress(_MF_LOCWS, 0, _MF_LCDATA._MF_LINK_FC, (int) _MF_LCDATA._MF_LNKO_FC) ==
            _MF_RETCODE_bb000009)
            _MF_LCDATA._MF_LINK_FC = null;
        return true;
    }

    /// <summary>
    /// Does nothing, so alr only enters and leaves the program and returns alq.
    /// </summary>
    private bool _MF_PERFORM_169_63(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        return true;
    }

    [Callable]
    public int alr()
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            // Runs before the link fields are set, so any link field it sets is overwritten below.
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = null;
            _MF_LCDATA._MF_LNKO_FC = 0;
            this._MF_PERFORM_169_63(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        return this.alq;
    }

    /// <summary>
    /// Binds parm1i, resi and FC through Reference.Bytes at Reference.Index, so the paragraph reads
    /// and writes at the caller's positions. On success nothing in this path assigns alq, so the
    /// return is whatever it held after _MF_INITDAT_000000A9.
    /// </summary>
    [Callable]
    public int CEESIABS(Reference parm1i, Reference FC, Reference resi)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = parm1i.Bytes;
            _MF_LCDATA._MF_LNKO_parm1i = parm1i.Index;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = resi.Bytes;
            _MF_LCDATA._MF_LNKO_resi = resi.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            this._MF_PERFORM_169_62(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        return this.alq;
    }

    /// <summary>
    /// Float values travel by ref: copied into _MF_LCDATA, processed, then copied back after the
    /// finally block. If the paragraph throws, ProgramExit still runs but the ref arguments are not
    /// updated.
    /// </summary>
    [Callable]
    public int CEESSABS(ref float parm1s, Reference FC, ref float ress)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1s = parm1s;
            // Copied in, though both the only statement of _MF_PERFORM_169_61 and every path of
            // the acos and asin paragraphs overwrite it.
            _MF_LCDATA.ress = ress;
            this._MF_PERFORM_169_61(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        // The paragraph never writes parm1s, so the caller gets its own value back.
        parm1s = _MF_LCDATA.parm1s;
        ress = _MF_LCDATA.ress;
        return this.alq;
    }

    /// <summary>
    /// Same wrapper shape in double, dispatching to _MF_PERFORM_169_60.
    /// </summary>
    [Callable]
    public int CEESDABS(ref double parm1d, Reference FC, ref double resd)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1d = parm1d;
            _MF_LCDATA.resd = resd;
            this._MF_PERFORM_169_60(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        parm1d = _MF_LCDATA.parm1d;
        resd = _MF_LCDATA.resd;
        return this.alq;
    }

    /// <summary>
    /// Float arccosine entry; dispatches to _MF_PERFORM_169_59, so alq changes only on the error
    /// path.
    /// </summary>
    [Callable]
    public int CEESSACS(ref float parm1s, Reference FC, ref float ress)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1s = parm1s;
            _MF_LCDATA.ress = ress;
            this._MF_PERFORM_169_59(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        parm1s = _MF_LCDATA.parm1s;
        ress = _MF_LCDATA.ress;
        return this.alq;
    }

    /// <summary>
    /// Double arccosine entry; dispatches to _MF_PERFORM_169_58.
    /// </summary>
    [Callable]
    public int CEESDACS(ref double parm1d, Reference FC, ref double resd)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1d = parm1d;
            _MF_LCDATA.resd = resd;
            this._MF_PERFORM_169_58(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        parm1d = _MF_LCDATA.parm1d;
        resd = _MF_LCDATA.resd;
        return this.alq;
    }

    /// <summary>
    /// Float arcsine entry; dispatches to _MF_PERFORM_169_57.
    /// </summary>
    [Callable]
    public int CEESSASN(ref float parm1s, Reference FC, ref float ress)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1s = parm1s;
            _MF_LCDATA.ress = ress;
            this._MF_PERFORM_169_57(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        parm1s = _MF_LCDATA.parm1s;
        ress = _MF_LCDATA.ress;
        return this.alq;
    }

    /// <summary>
    /// Double arcsine entry; dispatches to _MF_PERFORM_169_56, with resd copied back whether it
    /// holds the arcsine or the error 0.
    /// </summary>
    [Callable]
    public int CEESDASN(ref double parm1d, Reference FC, ref double resd)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_CPSTART = Control.ProgramEnter(this);
        try {
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_parm1i = null;
            _MF_LCDATA._MF_LNKO_parm1i = 0;
            _MF_LCDATA._MF_LINK_parm2i = null;
            _MF_LCDATA._MF_LNKO_parm2i = 0;
            _MF_LCDATA._MF_LINK_resi = null;
            _MF_LCDATA._MF_LNKO_resi = 0;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            _MF_LCDATA.parm1d = parm1d;
            _MF_LCDATA.resd = resd;
            this._MF_PERFORM_169_56(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_CPSTART);
        }
        parm1d = _MF_LCDATA.parm1d;
        resd = _MF_LCDATA.resd;
        return this.alq;
    }
}
