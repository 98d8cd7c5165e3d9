/*
 * Computes powers, tangents and square roots on a caller's parameter record passed by reference,
 * in single-precision, double-precision and 32-bit big-endian integer forms. Each routine first
 * makes sure the 12-byte feedback area has storage, pointing it at the start of the instance block
 * _MF_WSBLOCK when the caller supplied none, and most routines then zero it. Results go into resd,
 * ress or the resi bytes. A rejected argument sets the result to zero, writes a condition built
 * from the constant _MF_LITBLOCK bytes into the feedback area and calls _MF_PERFORM_169_0. Before
 * any routine returns true, a feedback link that still refers to the internal block is set back to
 * null so the defaulting repeats on the next call; some routines only wrap another numbered
 * routine or pass an exponent through pwri_00003440 around one.
 */
using System;
using QuabeVex.COBOL.Program;

#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 0436
#pragma warning disable 1591
    [QuabeVex.COBOL.Info.Settings(0, 19620, (ushort)0)]
    [QuabeVex.COBOL.Info.Callable]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public partial class CEEMATH: IObjectControl
    {
        /// <summary>
        /// The getter and setter read and replace the _MF_control field directly, with no checks.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ObjectControl _MF_control;
        /// <summary>
        /// Loop count for the integer power: it is set to the exponent minus one, because the
        /// result already starts as one copy of the base.
        /// </summary>
        int tempi_00003317;
        float ans_0000337B;
        double ansd_000033DD;
        /// <summary>
        /// Holds the exponent decoded from parm2i while _MF_PERFORM_169_4 or _MF_PERFORM_169_3
        /// runs; whatever value it holds afterward is written back over parm2i.
        /// </summary>
        int pwri_00003440;
        float lastans_000034A3;
        double lastansd_00003509;
        float changeans_00003570;
        double changeansd_000035D8;
        float sinhs_0000369D;
        float coshs_00003701;
        double sinhd_00003765;
        double coshd_000037C9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        ushort alo;
        byte alp;
        internal int alq;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _MF_FIRST_TIME_1;
        #region Common Sections
        /// <summary>
        /// Fallback storage for the feedback area: when a caller passes no feedback link, the
        /// routines point it at offset 0 of this array, so its first 12 bytes receive the clearing
        /// and error writes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        byte[] _MF_WSBLOCK;
        /// <summary>
        /// Constant bytes read only by offset; the integers are stored big-endian, so the 4 bytes
        /// at offset 4 decode to 1 with the same byte arithmetic used for parm2i.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static readonly byte[] _MF_LITBLOCK=new byte[]{
            0x00, 0x00, 0x00, 0x00, // 0 integer 0: a zero base or exponent, the result of a negative exponent or an overflow
            0x00, 0x00, 0x00, 0x01, // 4 integer 1: any base to the power 0
            0x00, 0x02,             // 8 severity 2
            0x07, 0xD1,             // 10 message 2001 (CEE1UH): the integer result overflows a fullword
            0xC3, 0xC5, 0xC5,       // 12 facility ID 'CEE' (EBCDIC)
            0x07, 0xD2,             // 15 message 2002 (CEE1UI): the argument is too large for the function (or not inside -1..1)
            0x07, 0xD3,             // 17 message 2003 (CEE1UJ): the argument is not positive
            0x07, 0xD4,             // 19 message 2004 (CEE1UK): the argument is outside the function's range
            0x00, 0x01,             // 21 severity 1
            0x07, 0xD5,             // 23 message 2005 (CEE1UL): the second argument (divisor) is zero
            0xC3, 0xC5, 0xC5,       // 25 facility ID 'CEE' of the severity-1 condition (control 0)
            0x07, 0xD6,             // 28 message 2006 (CEE1UM): the logarithm of a number that is not positive
            0x07, 0xD7,             // 30 message 2007 (CEE1UN): the argument is too large for the exponential function
            0x07, 0xD8,             // 32 message 2008 (CEE1UO): both arguments of the arctangent are zero
            0x00, 0x00, 0x00, 0x03  // 34 CODESET length of the facility ID
        };
        #endregion
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        // Compared with the address test at each exit; a true result means the feedback link is
        // the internal default set at entry.
        bool _MF_NULL_xstmnt_169_1=true;
        byte[] _MF_WS_xstmnt_169_1 = _MF_WSBLOCK;
        // A null link means the caller passed no feedback argument; pointing it at the internal
        // block gives the writes below a target.
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_1;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        // Zeroing all 12 feedback bytes means a call that takes no error branch never hands back
        // an earlier call's condition.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // The base is tested before the exponent, so a zero base returns 0 even with a zero
        // exponent: 0 to the power 0 gives 0 here.
        if ( ((_MF_LCDATA.parm1d)==((double)0)) )
        {
        _MF_LCDATA.resd = ((double)0);
        // When the link is the internal default, resetting it to null makes the next call without
        // a feedback argument default again instead of treating the block as caller-supplied.
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_1,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_1
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        else
        if ( ((_MF_LCDATA.parm2d)==((double)0)) )
        {
        _MF_LCDATA.resd = ((double)1);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_1,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_1
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // Raises through logarithms as 10^(exponent × log10(base)). Example: base 2, exponent 3
        // gives log10(2) ≈ 0.30103, times 3 ≈ 0.90309, and 10^0.90309 ≈ 8, subject to rounding in
        // each step.
        _MF_LCDATA.resd = (System.Convert.ToDouble(System.Math.Pow((System.Convert.ToDouble(10)), (System.Convert.ToDouble((_MF_LCDATA.parm2d) *(Intrinsic.Log10(_MF_LCDATA.parm1d)))))));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_1,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_1
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_2=true;
        byte[] _MF_WS_xstmnt_169_2 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_2;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // Same order of tests as the double routine, on the single-precision fields: a zero base
        // gives 0, then a zero exponent gives 1.
        if ( ((_MF_LCDATA.parm1s)==((float)0)) )
        {
        _MF_LCDATA.ress = ((float)0);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_2,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_2
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        else
        if ( ((_MF_LCDATA.parm2s)==((float)0)) )
        {
        _MF_LCDATA.ress = ((float)1);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_2,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_2
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // The product and the power are evaluated in double, and only the final value is narrowed
        // to float.
        _MF_LCDATA.ress = ((float)(System.Convert.ToDouble(System.Math.Pow((System.Convert.ToDouble(10)), (System.Convert.ToDouble((_MF_LCDATA.parm2s) *(Intrinsic.Log10(_MF_LCDATA.parm1s))))))));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_2,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_2
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_3=true;
        byte[] _MF_WS_xstmnt_169_3 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_3;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        (this).pwri_00003440 = (((((sbyte)_MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 1]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 2]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 3]);
        // pwri_00003440 now holds parm2i decoded as a big-endian signed 32-bit integer; the called
        // routine runs with it, and the block below writes whatever value it then holds back over
        // the caller's parm2i bytes.
        _MF_PERFORM_169_4(ref _MF_LCDATA);
        {
        // Encodes big-endian: filling runs from the last of the 4 bytes back toward start, taking
        // the low byte and shifting right each time. Example: 258 (0x102) is written as 00 00 01
        // 02.
        int value = ((pwri_00003440));
        int start = ((int)_MF_LCDATA._MF_LNKO_parm2i);
        byte[] target = _MF_LCDATA._MF_LINK_parm2i;
        int index = ((start) + 4);
        while (true)
        {
        --index;
        {
        target[index] = (byte)((value) & 0xff);
        value >>= 8;
        // Stopping after the byte at start is written means exactly 4 bytes change.
        if (index == start)
        break;
        }
        }
        }
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_3,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_3
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_4=true;
        byte[] _MF_WS_xstmnt_169_4 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_4;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        (this).pwri_00003440 = (((((sbyte)_MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 1]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 2]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 3]);
        // Same pattern as the routine above, but the exponent in pwri_00003440 goes through
        // _MF_PERFORM_169_3 before being written back to parm2i.
        _MF_PERFORM_169_3(ref _MF_LCDATA);
        {
        int value = ((pwri_00003440));
        int start = ((int)_MF_LCDATA._MF_LNKO_parm2i);
        byte[] target = _MF_LCDATA._MF_LINK_parm2i;
        int index = ((start) + 4);
        while (true)
        {
        --index;
        {
        target[index] = (byte)((value) & 0xff);
        value >>= 8;
        if (index == start)
        break;
        }
        }
        }
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_4,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_4
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_5=true;
        byte[] _MF_WS_xstmnt_169_5 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_5;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // The base's 4 raw bytes are compared with the four zero bytes at literal offset 0; only
        // the all-zero pattern counts as zero, and then the result is 0 whatever the exponent,
        // including zero and negative ones.
        if ( Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_parm1i,_MF_LCDATA._MF_LNKO_parm1i,_MF_LITBLOCK, 0, 4) == 0 )
        {
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi,_MF_LCDATA._MF_LNKO_resi,_MF_LITBLOCK, 0, 4);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_5,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_5
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        else
        if ( Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_parm2i,_MF_LCDATA._MF_LNKO_parm2i,_MF_LITBLOCK, 0, 4) == 0 )
        {
        // Any non-zero base with exponent 0 gets the big-endian 1 copied from literal offset 4.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi,_MF_LCDATA._MF_LNKO_resi,_MF_LITBLOCK, 4, 4);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_5,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_5
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        else
        if ( ((((sbyte)_MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 1]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 2]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 3] < 0 )
        {
        // A negative exponent gives 0 instead of a fraction, since the result is an integer; for
        // example, 2 to the power -1 returns 0.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi,_MF_LCDATA._MF_LNKO_resi,_MF_LITBLOCK, 0, 4);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_5,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_5
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // Seeds the result with one copy of the base; with the exponent minus one stored in tempi,
        // the loop makes exponent−1 multiplications. Example: 3 to the 4 starts at 3 with tempi 3,
        // and the passes give 9, 27 and then 81.
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_parm1i,_MF_LCDATA._MF_LNKO_parm1i,_MF_LCDATA._MF_LINK_resi,_MF_LCDATA._MF_LNKO_resi,4 );
        (this).tempi_00003317 = (((((sbyte)_MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 1]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 2]) * 256 + _MF_LCDATA._MF_LINK_parm2i[_MF_LCDATA._MF_LNKO_parm2i + 3]);
        --tempi_00003317;
        {
        // Each pass reads the running result back from the caller's resi bytes, so that field
        // holds the partial product between multiplications.
        int remaining = ((tempi_00003317));
        while (true)
        {
        // An exponent of 1 leaves remaining at 0, so the base is returned unchanged.
        if (remaining < 1)
        break;
        {
        bool overflow = false;
        {
        // Decoding sign-extends only the first byte through sbyte. Example: bytes FF FF FF FE give
        // ((-1·256+255)·256+255)·256+254 = -2.
        int current = ((((sbyte)_MF_LCDATA._MF_LINK_resi[_MF_LCDATA._MF_LNKO_resi]) * 256 + _MF_LCDATA._MF_LINK_resi[_MF_LCDATA._MF_LNKO_resi + 1]) * 256 + _MF_LCDATA._MF_LINK_resi[_MF_LCDATA._MF_LNKO_resi + 2]) * 256 + _MF_LCDATA._MF_LINK_resi[_MF_LCDATA._MF_LNKO_resi + 3];
        int factor = ((((sbyte)_MF_LCDATA._MF_LINK_parm1i[_MF_LCDATA._MF_LNKO_parm1i]) * 256 + _MF_LCDATA._MF_LINK_parm1i[_MF_LCDATA._MF_LNKO_parm1i + 1]) * 256 + _MF_LCDATA._MF_LINK_parm1i[_MF_LCDATA._MF_LNKO_parm1i + 2]) * 256 + _MF_LCDATA._MF_LINK_parm1i[_MF_LCDATA._MF_LNKO_parm1i + 3];
        // Widening one factor to long before multiplying keeps the exact product even beyond the
        // int range, so the test below sees the true magnitude.
        long product = (((long)(current)) * (factor));
        long magnitude = ((product));
        // The limit stops growth beyond nine digits. For example, 40000*40000 = 1,600,000,000
        // triggers the overflow branch. The product is computed in 64-bit arithmetic before
        // this test.
        if (((ulong)((magnitude)<0 ? (magnitude=-magnitude):magnitude)) >= 1000000000)
        overflow = true;
        else
        {
        // Below the limit the product fits an int, so this cast does not truncate.
        int value = ((int)(product));
        int start = ((int)_MF_LCDATA._MF_LNKO_resi);
        byte[] target = _MF_LCDATA._MF_LINK_resi;
        int index = ((start) + 4);
        while (true)
        {
        --index;
        {
        target[index] = (byte)((value) & 0xff);
        value >>= 8;
        if (index == start)
        break;
        }
        }
        }
        }
        if (overflow)
        {
        // On overflow the partial product is discarded and the result reset to zero. The feedback
        // area gets bytes 0–1 from literal offset 8, bytes 2–3 from offset 10, byte 4 set to 81
        // and bytes 5–7 from offset 12, while bytes 8–11 keep the zeros written at entry.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi,_MF_LCDATA._MF_LNKO_resi,_MF_LITBLOCK, 0, 4);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK, 8, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 2,_MF_LITBLOCK, 10, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3 );
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
        // _MF_PERFORM_169_0 is called only after the feedback area is filled in; the routine then
        // returns without any further multiplication.
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_5,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_5
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        }
        // Counts down one multiplication; the loop ends when remaining drops below 1.
        remaining--;
        }
        }
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_5,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_5
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_6=true;
        byte[] _MF_WS_xstmnt_169_6 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_6;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        // Delegates wholly to _MF_PERFORM_169_2; only the feedback-link defaulting and reset
        // surround the call, and no clearing of the feedback area happens here.
        _MF_PERFORM_169_2(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_6,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_6
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_7=true;
        byte[] _MF_WS_xstmnt_169_7 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_7;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        // Delegates wholly to _MF_PERFORM_169_1, with the same feedback-link defaulting and reset
        // around the call.
        _MF_PERFORM_169_1(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_7,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_7
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_8=true;
        byte[] _MF_WS_xstmnt_169_8 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_8;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // Written as a negated <= so that NaN, which fails every comparison, also takes the error
        // branch; any argument whose magnitude exceeds 3.5371188e+15 is rejected too.
        if ( !((System.Math.Abs(_MF_LCDATA.parm1d)) <= 3.5371188e+15) )
        {
        _MF_LCDATA.resd = ((double)0);
        // Same feedback layout as the integer overflow, except that bytes 2–3 come from literal
        // offset 15.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK, 8, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 2,_MF_LITBLOCK, 15, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3 );
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_8,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_8
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // Within the limit, Math.Tan takes the argument in radians.
        _MF_LCDATA.resd = ((double)(System.Math.Tan((System.Convert.ToDouble(_MF_LCDATA.parm1d)))));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_8,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_8
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_9=true;
        byte[] _MF_WS_xstmnt_169_9 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_9;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // The single-precision argument is widened to double before its magnitude is compared with
        // the lower limit 823549; NaN again fails the test and is rejected.
        if ( !((System.Math.Abs((double)_MF_LCDATA.parm1s)) <= 823549d) )
        {
        _MF_LCDATA.ress = ((float)0);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK, 8, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 2,_MF_LITBLOCK, 15, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3 );
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_9,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_9
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // The tangent is computed in double and then narrowed to float.
        _MF_LCDATA.ress = ((float)(System.Math.Tan((System.Convert.ToDouble(_MF_LCDATA.parm1s)))));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_9,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_9
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_10=true;
        byte[] _MF_WS_xstmnt_169_10 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_10;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // Only strictly positive arguments pass: zero, negatives and NaN all take the error
        // branch, so the square root of 0 reports a condition and returns 0.
        if ( !((_MF_LCDATA.parm1d) > ((double)0)) )
        {
        _MF_LCDATA.resd = ((double)0);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK, 8, 2);
        // Bytes 2–3 of the feedback come from literal offset 17 here; the rest of the layout
        // matches the other error branches.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 2,_MF_LITBLOCK, 17, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3 );
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_10,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_10
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // Reached only for a positive argument, so Intrinsic.Sqrt never sees zero or a negative
        // value from this routine.
        _MF_LCDATA.resd = ((double)(Intrinsic.Sqrt(_MF_LCDATA.parm1d)));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_10,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_10
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        #region Attributes
        [System.Runtime.CompilerServices.SpecialName]
        #endregion
        private bool _MF_PERFORM_169_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        bool _MF_NULL_xstmnt_169_11=true;
        byte[] _MF_WS_xstmnt_169_11 = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
        _MF_LCDATA._MF_LINK_FC = _MF_WS_xstmnt_169_11;
        _MF_LCDATA._MF_LNKO_FC = 0;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0 , 12);
        // Same test on the single-precision argument: zero, negatives and NaN are rejected with
        // the offset-17 condition.
        if ( !((_MF_LCDATA.parm1s) > ((float)0)) )
        {
        _MF_LCDATA.ress = ((float)0);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK, 8, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 2,_MF_LITBLOCK, 17, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3 );
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_11,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_11
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
        // Intrinsic.Sqrt is applied to the float argument and its result converted to float.
        _MF_LCDATA.ress = ((float)((float)(Intrinsic.Sqrt(_MF_LCDATA.parm1s))));
        if (
        Reference.CompareAddressToAddress(_MF_WS_xstmnt_169_11,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC)
        == _MF_NULL_xstmnt_169_11
        )
        {
        _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
        }
    }
#pragma warning restore 1591
#pragma warning restore 0436
#pragma warning restore 0219
#pragma warning restore 0162
