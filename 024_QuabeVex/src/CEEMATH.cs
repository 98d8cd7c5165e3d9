/*
 * Performs math routines on a caller's parameter block of type _MF_LCTYPE_1. Integer remainder and
 * absolute difference work on 4-byte big-endian binary fields. Logarithms, base-2 and base-10
 * logarithms, exponent, truncation and absolute difference of magnitudes work on double and float
 * fields. Every routine runs the same way: if the 12-byte FC area is unset it defaults to working
 * storage at offset 0, then it is zeroed and the result is computed. On rejected input the result
 * is zeroed, FC is filled from the literal block and _MF_PERFORM_169_0 is called. The two static
 * helpers convert between those byte fields and native integers.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class CEEMATH : QuabeVex.COBOL.Program.IObjectControl {
    /// <summary>
    /// Reads four bytes at offset as a big-endian signed integer. The first byte is cast through
    /// sbyte so its top bit sign-extends, and each later byte is shifted in unsigned. For FF FF FF
    /// FE the running value goes -1, -1, -1, then (-1 &lt;&lt; 8) + 254 = -2. For 00 00 01 02 the
    /// result is 258. The buffer must hold index offset + 3.
    /// </summary>
    private static int ReadBinaryInt32(byte[] buffer, int offset) {
        int value = (sbyte)buffer[offset];
        for (int i = 1; i < 4; i++) {
            value = (value << 8) + buffer[offset + i];
        }
        return value;
    }
    /// <summary>
    /// Stores the low length bytes of value big-endian, filling from the last byte backwards and
    /// shifting value right by 8 each step. Higher bits are dropped without a check. With length 4,
    /// value 258 gives 00 00 01 02, and value 4294967297 gives 00 00 00 01.
    /// </summary>
    private static void WriteBinary(byte[] buffer, int offset, int length, long value) {
        for (int i = length - 1; i >= 0; i--) {
            buffer[offset + i] = (byte)value;
            value >>= 8;
        }
    }
    /// <summary>
    /// Computes the integer remainder of parm1i by parm2i, both read as 4-byte big-endian fields,
    /// and writes it to resi. When parm2i's four bytes equal the first four literal bytes, no
    /// remainder is taken. Instead those literal bytes are copied to resi and an error code is
    /// built in FC.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_30(ref _MF_LCTYPE_1 _MF_LCDATA) {
        // Holds only the value true here; the address comparison at the end of each branch is
        // matched against it.
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // If the caller supplied no FC area, working storage at offset 0 serves as a 12-byte one,
        // so the writes below always have a target.
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        // All 12 FC bytes are zeroed first, so a successful call leaves an all-zero code. The
        // error path writes bytes 0 through 7 only, so bytes 8 through 11 stay zero.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        // This is a raw byte comparison against the literal block, not a numeric test, so only an
        // exact 4-byte match is diverted.
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_parm2i, _MF_LCDATA._MF_LNKO_parm2i, _MF_LITBLOCK, 0, 4) == 0) {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, _MF_LITBLOCK, 0, 4);
            // Bytes 0-1 and 2-3 of FC come from literal offsets 21 and 23, bytes 5-7 from literal
            // offset 25, and byte 4 is set to 72. The code is complete before _MF_PERFORM_169_0 is
            // called with the same parameter block.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 21, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 23, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 25, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)72;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            // A true result from comparing FC with working storage at offset 0 resets the
            // reference to null. A defaulted FC is therefore not left in the parameter block, and
            // the next call defaults it again. An FC placed elsewhere stays set.
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            // Both operands are decoded to native ints before Intrinsic.Mod, and the remainder
            // goes back as four big-endian bytes.
            int MF_NUM2NATIVE_TEMP1 = ReadBinaryInt32(_MF_LCDATA._MF_LINK_parm1i, _MF_LCDATA._MF_LNKO_parm1i);
            int MF_NUM2NATIVE_TEMP2 = ReadBinaryInt32(_MF_LCDATA._MF_LINK_parm2i, _MF_LCDATA._MF_LNKO_parm2i);
            int MF_NUM2NATIVE_TEMP3 = Intrinsic.Mod(MF_NUM2NATIVE_TEMP1, MF_NUM2NATIVE_TEMP2);
            WriteBinary(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, 4, MF_NUM2NATIVE_TEMP3);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Applies Intrinsic.Log to the double parm1d and stores the result in resd, building an error
    /// code when parm1d is not positive.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_31(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        // The test is written as not-greater-than-zero so that NaN, for which every ordered
        // comparison is false, takes the error path along with zero and negatives. resd is forced
        // to 0 there.
        if (!(_MF_LCDATA.parm1d > 0D)) {
            _MF_LCDATA.resd = 0D;
            // This error code differs from the remainder routine's only in its sources: literal
            // offsets 8, 28 and 12, with byte 4 set to 81. The same three offsets and 81 recur in
            // every logarithm routine below.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.resd = Intrinsic.Log(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Float counterpart of the routine above. parm1s is widened to double for Intrinsic.Log and
    /// the result is narrowed back into ress, so precision beyond float is rounded away.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_32(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(_MF_LCDATA.parm1s > 0F)) {
            _MF_LCDATA.ress = 0F;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.ress = (float)(Intrinsic.Log((double)_MF_LCDATA.parm1s));
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Base-2 logarithm of parm1d into resd, guarded exactly like the natural-log routine,
    /// including the NaN case.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_33(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(_MF_LCDATA.parm1d > 0D)) {
            _MF_LCDATA.resd = 0D;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            // 3.321928094887362 equals 1 / log10(2), so the product is log2(parm1d). For parm1d =
            // 8, Log10 gives about 0.90309 and the product is about 3.
            _MF_LCDATA.resd = 3.321928094887362 * Intrinsic.Log10(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Float base-2 logarithm. The guard, error code and literal offsets match the double version,
    /// and the arithmetic runs in double before narrowing to ress.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_34(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(_MF_LCDATA.parm1s > 0F)) {
            _MF_LCDATA.ress = 0F;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.ress = (float)(3.321928094887362 * Intrinsic.Log10((double)_MF_LCDATA.parm1s));
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Base-10 logarithm of parm1d into resd, with the same non-positive and NaN guard and the same
    /// error code.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_35(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(_MF_LCDATA.parm1d > 0D)) {
            _MF_LCDATA.resd = 0D;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.resd = Intrinsic.Log10(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Float base-10 logarithm. parm1s is widened to double for Intrinsic.Log10 and narrowed back
    /// into ress.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_36(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(_MF_LCDATA.parm1s > 0F)) {
            _MF_LCDATA.ress = 0F;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 28, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.ress = (float)(Intrinsic.Log10((double)_MF_LCDATA.parm1s));
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Truncates parm1d to a whole number in resd. This routine has no error branch, so FC stays
    /// all zero after the call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_37(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        // Casting to long drops the fraction toward zero before the value returns to the double
        // field: 2.7 gives 2 and -2.7 gives -2.
        _MF_LCDATA.resd = (long)_MF_LCDATA.parm1d;
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }
    /// <summary>
    /// Float counterpart of the truncation above. The whole part of a float is always itself
    /// representable as a float, so converting the long back to ress loses nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_38(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        _MF_LCDATA.ress = (long)_MF_LCDATA.parm1s;
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }
    /// <summary>
    /// Exponent of parm1d into resd, rejecting inputs whose magnitude exceeds 174.673.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_39(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        // The bound is inclusive, so plus or minus 174.673 is still computed. NaN fails the
        // comparison and takes the error path with resd set to 0. The second FC pair comes from
        // literal offset 30, not 28.
        if (!(System.Math.Abs(_MF_LCDATA.parm1d) <= 174.673)) {
            _MF_LCDATA.resd = 0D;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 30, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            // The exponent is taken through BigDecimal: the double is loaded, Intrinsic.Exp is
            // applied and the result is converted back to double.
            _MF_LCDATA.resd = BigDecimal.GetDouble(Intrinsic.Exp(BigDecimal.LoadDouble(_MF_LCDATA.parm1d)));
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Float exponent. The magnitude guard compares in double against the same 174.673 bound, and
    /// the computation loads and reads back through the single-precision BigDecimal calls.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_40(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        if (!(System.Math.Abs((double)_MF_LCDATA.parm1s) <= 174.673)) {
            _MF_LCDATA.ress = 0F;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 30, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)81;
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        else {
            _MF_LCDATA.ress = (float)(BigDecimal.GetSingle(Intrinsic.Exp(BigDecimal.LoadSingle(_MF_LCDATA.parm1s))));
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }

        return true;
    }
    /// <summary>
    /// Stores the absolute difference of the two magnitudes in resd: parm1d = -5 and parm2d = 3
    /// give |5 - 3| = 2, the same as parm1d = 3 and parm2d = -5. No input is rejected, and a NaN
    /// operand yields NaN.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_41(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        _MF_LCDATA.resd = (System.Math.Abs(System.Math.Abs(_MF_LCDATA.parm1d) - System.Math.Abs(_MF_LCDATA.parm2d)));
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }
    /// <summary>
    /// Float absolute difference of magnitudes. Both operands are widened to double, the result is
    /// computed there and narrowed into ress.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_42(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        _MF_LCDATA.ress = (float)(System.Math.Abs(System.Math.Abs((double)_MF_LCDATA.parm1s) - System.Math.Abs((double)_MF_LCDATA.parm2s)));
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }
    /// <summary>
    /// Integer absolute difference of magnitudes over the 4-byte big-endian fields parm1i and
    /// parm2i, written to resi. This routine has no error branch.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_43(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool ParagraphExitChecking = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null) {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
        int MF_NUM2NATIVE_TEMP4 = ReadBinaryInt32(_MF_LCDATA._MF_LINK_parm1i, _MF_LCDATA._MF_LNKO_parm1i);
        // Each operand is widened to long before System.Math.Abs, because the int overload throws
        // OverflowException for int.MinValue while the long one returns 2147483648. For example,
        // parm1i = -7 and parm2i = 10 give |7 - 10| = 3.
        long MF_NUM2NATIVE_TEMP5 = System.Math.Abs((long)MF_NUM2NATIVE_TEMP4);
        int MF_NUM2NATIVE_TEMP6 = ReadBinaryInt32(_MF_LCDATA._MF_LINK_parm2i, _MF_LCDATA._MF_LNKO_parm2i);
        long MF_NUM2NATIVE_TEMP7 = System.Math.Abs((long)MF_NUM2NATIVE_TEMP6);
        long MF_NUM2NATIVE_TEMP8 = System.Math.Abs(MF_NUM2NATIVE_TEMP5 - MF_NUM2NATIVE_TEMP7);
        // WriteBinary keeps only the low four bytes of the long difference. A difference of
        // 2147483648 is stored as 80 00 00 00.
        WriteBinary(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, 4, MF_NUM2NATIVE_TEMP8);
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == ParagraphExitChecking) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }
}
