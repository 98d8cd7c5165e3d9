/*
 * Shifts a four-byte signed big-endian integer in parm1 by a signed bit count in parm2 and writes
 * the outcome to result. A count of zero or more multiplies by that power of two, and a negative
 * count divides, with negative values halved once and masked first. _CEESISHF copies the four
 * caller references into a per-call struct and uses working storage when FC is null. It performs
 * the shift only when the 12-byte FC area matches a literal fill, then runs _MF_PERFORM_169_2,
 * which may pass three FC bytes to CODESET. Fields and working storage persist between calls and
 * are set up again only on the first call after construction or after _MF_CANCEL.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[Settings(0, 19620, 0)]
[Charset("ASCII")]
[Callable]
public partial class CEESISHF : IObjectControl {
    /// <summary>
    /// Set to -1 on first initialisation and compared with parm1, so that -1 takes the mask-copy
    /// path instead of being halved.
    /// </summary>
    private int minus1_00003318;
    /// <summary>
    /// Signed count read from parm2; on the negative path it becomes the number of divisions by two
    /// still left to do.
    /// </summary>
    private int shiftCount;
    private ushort workFlag;
    /// <summary>
    /// Passed by reference to CODESET and reset to 0 before each such call.
    /// </summary>
    private byte codesetDirection;
    /// <summary>
    /// _MF_PERFORM_169_2 calls CODESET only when this holds exactly 1; initialisation sets it to 0.
    /// </summary>
    private byte parentAsciiFlag;
    internal int returnCode;

    /// <summary>
    /// Runs after the FC test on every call. When parentAsciiFlag is 1 it hands four literal bytes
    /// and the three FC bytes from FC offset 5 to CODESET, whose return value replaces returnCode.
    /// It returns true in every case, so the caller's negated check has nothing to do.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool TRUE_IS_NON_ZERO = true;
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;

        if (parentisascii_00003605()) {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(_MF_SALUTE_, 24, _MF_LITBLOCK, 0, 4);
            // CODESET is loaded on first need and cached in _MF_CIPTR_1 for later calls.
            returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref codesetDirection, new Reference(_MF_SALUTE_, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }

        // If FC was pointed at working storage offset 0 because the caller passed none, the local
        // reference is dropped.
        if (Reference.CompareAddressToAddress(_MF_SALUTE_, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == TRUE_IS_NON_ZERO) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Performs the shift on four-byte big-endian fields, then zeroes FC's 12 bytes and sets
    /// returnCode to 0.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;
        // Assembles the four parm2 bytes big-endian into a signed int; bytes FF FF FF FE give -2.
        shiftCount = (int)(_MF_LCDATA._MF_LINK_parm2[_MF_LCDATA._MF_LNKO_parm2] * 16777216U + _MF_LCDATA._MF_LINK_parm2[_MF_LCDATA._MF_LNKO_parm2 + 1] * 65536U + _MF_LCDATA._MF_LINK_parm2[_MF_LCDATA._MF_LNKO_parm2 + 2] * 256U + _MF_LCDATA._MF_LINK_parm2[_MF_LCDATA._MF_LNKO_parm2 + 3]);
        if (shiftCount >= 0) {
            // Non-negative count: result is parm1 times 2 to the power parm2, computed in
            // BigDecimal and stored in four bytes; 5 with count 3 gives 40.
            BigDecimal.StoreCompXS(BigDecimal.Multiply(BigDecimal.LoadCompXS(_MF_LCDATA._MF_LINK_parm1, _MF_LCDATA._MF_LNKO_parm1, 4, 0), BigDecimal.Exponentiate(BigDecimal.LoadUInt(2U), BigDecimal.LoadCompXS(_MF_LCDATA._MF_LINK_parm2, _MF_LCDATA._MF_LNKO_parm2, 4, 0))), _MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4, 0, 0);
        }
        else {
            // Negative count with a negative parm1: the value is divided by two once here, before
            // the remaining divisions.
            if ((int)(_MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1] * 16777216U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 1] * 65536U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 2] * 256U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 3]) < 0) {
                // -1 is not halved; the four mask bytes at working storage offset 16 are copied
                // into result instead.
                if ((int)(_MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1] * 16777216U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 1] * 65536U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 2] * 256U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 3]) == minus1_00003318) {
                    Buffer.BlockCopy(_MF_SALUTE_, 16, _MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4);
                }
                else {
                    // C# integer division truncates toward zero, so -7 gives -3; the loop then
                    // writes the quotient big-endian, starting with the lowest byte at index 3.
                    int halfValue = (int)(_MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1] * 16777216U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 1] * 65536U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 2] * 256U + _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + 3]) / 2;
                    for (int index = 3; index >= 0; index--) {
                        _MF_LCDATA._MF_LINK_result[_MF_LCDATA._MF_LNKO_result + index] = ((byte)(halfValue));
                        halfValue >>= 8;
                    }
                }

                // ANDs each result byte with the mask at working storage offset 16, which
                // first-time initialisation fills from literal bytes.
                for (int index = 0; index < 4; index++) {
                    _MF_LCDATA._MF_LINK_result[_MF_LCDATA._MF_LNKO_result + index] = ((byte)(_MF_LCDATA._MF_LINK_result[_MF_LCDATA._MF_LNKO_result + index] & _MF_SALUTE_[16 + index]));
                }

                returnCode = 0;
                // One division was already done by halving, so one fewer remains; a count of -3
                // becomes 2.
                shiftCount = 0 - shiftCount - 1;
            }
            else {
                Buffer.BlockCopy(_MF_LCDATA._MF_LINK_parm1, _MF_LCDATA._MF_LNKO_parm1, _MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4);
                // Non-negative parm1 is copied unchanged and the count made positive; 20 with
                // count -2 gives a count of 2 and then 20 / 4 = 5 below.
                shiftCount = 0 - shiftCount;
            }

            // Divides result by 2 to the power of the remaining count; a count of 0 leaves result
            // unchanged.
            if (shiftCount > 0) {
                BigDecimal VNum1 = BigDecimal.LoadCompXS(_MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4, 0);
                BigDecimal VNum2 = BigDecimal.Exponentiate(BigDecimal.LoadUInt(2U), BigDecimal.LoadInt(shiftCount));
                if (!BigDecimal.TestZero(VNum2)) {
                    BigDecimal.StoreCompXS(BigDecimal.Divide(VNum1, VNum2), _MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4, 0, 0);
                }
            }
        }

        // Clears the 12-byte FC area to zeros after any shift.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, ((byte)(0)), 12);
        returnCode = 0;
    }

    /// <summary>
    /// Entry point. Each Reference is split into its byte array and offset in a fresh per-call
    /// struct, so later steps index caller storage directly.
    /// </summary>
    [Callable]
    public int _CEESISHF(Reference parm1, Reference parm2, Reference FC, Reference result) {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_Trace_Save_Objects = default(RunUnitThread);
        try {
            _MF_Trace_Save_Objects = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _MF_SREF273 = parm1;
            _MF_LCDATA._MF_LINK_parm1 = _MF_SREF273.Bytes;
            _MF_LCDATA._MF_LNKO_parm1 = _MF_SREF273.Index;
            _MF_SREF273 = parm2;
            _MF_LCDATA._MF_LINK_parm2 = _MF_SREF273.Bytes;
            _MF_LCDATA._MF_LNKO_parm2 = _MF_SREF273.Index;
            _MF_SREF273 = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_SREF273.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_SREF273.Index;
            _MF_SREF273 = result;
            _MF_LCDATA._MF_LINK_result = _MF_SREF273.Bytes;
            _MF_LCDATA._MF_LNKO_result = _MF_SREF273.Index;
            byte[] _MF_SALUTE_ = _MF_WSBLOCK;
            // A caller may omit FC; the 12 bytes at working storage offset 0 then serve as FC for
            // this call.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                _MF_LCDATA._MF_LINK_FC = _MF_SALUTE_;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }

            // Runs before the FC test, so anything it writes to FC decides whether the shift
            // happens.
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // The shift runs only when all 12 FC bytes equal the one-byte literal at offset 4 of
            // _MF_LITBLOCK.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 12, 1) == 0) {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            if (!_MF_PERFORM_169_2(ref _MF_LCDATA)) {
            }
        }
        finally {
            // ProgramExit runs even if a step throws, pairing with ProgramEnter.
            Control.ProgramExit(_MF_Trace_Save_Objects);
        }

        return returnCode;
    }

    [SpecialName]
    private bool CheckFlagByte(byte[] _MF_ADDR, int _MF_ADDO) {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private bool parentisascii_00003605() {
        return 1 == parentAsciiFlag;
    }

    /// <summary>
    /// Runs at the start of each call. Field and mask set-up happens only while _MF_FIRST_TIME_1 is
    /// 0, but the MF-LE-EXTERNAL block is looked up on every call and kept in the per-call struct.
    /// </summary>
    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0) {
            _MF_FIRST_TIME_1 = 1;
            minus1_00003318 = -1;
            // Fills the four mask bytes at working storage offset 16 from _MF_LITBLOCK offset 5.
            Alphanumeric.CopyBlock(_MF_SALUTE_, 16, _MF_LITBLOCK, 5, 4);
            shiftCount = 0;
            workFlag = 0;
            codesetDirection = 0;
            parentAsciiFlag = 0;
            returnCode = 0;
        }

        Reference _MF_SREF273 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = _MF_SREF273.Bytes;
        _MF_LCDATA.externalOffset = _MF_SREF273.Index;
    }

    #region MF Class Information Methods
    #region CheckedParameters
    /// <summary>
    /// Clearing the flag makes the next call repeat first-time initialisation.
    /// </summary>
    public void _MF_CANCEL() {
        if (_MF_FIRST_TIME_1 != 0) {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    #endregion
    #endregion

    #region MF Support Definitions
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return _MF_control;
        }
        set {
            _MF_control = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// Holds the CODESET program once it is loaded.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 32 bytes of working storage: offset 0 is the fallback FC area, offset 16 the shift mask and
    /// offset 24 the bytes sent to CODESET.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Per-call view of caller storage: each byte array is paired with the offset where its field
    /// starts.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] _MF_LINK_parm1;
        public int _MF_LNKO_parm1;
        public byte[] _MF_LINK_parm2;
        public int _MF_LNKO_parm2;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
        public byte[] _MF_LINK_result;
        public int _MF_LNKO_result;
    }

    /// <summary>
    /// Literal bytes read by offset: 0 for the CODESET input, 4 for the FC fill and 5 for the mask.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    public CEESISHF() {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[32];
    }
    #endregion MF Support Definitions
}
