/*
 * Checks the bit of parm1 selected by parm2 and sets result to one of two literal values. It
 * raises 2 to the power parm2, ANDs those four bytes with parm1, and replaces any outcome that
 * differs from one literal with another. _CEESITST copies the caller references into a per-call
 * struct and uses working storage when FC is null. It runs the test only when the 12 FC bytes
 * match a literal fill, then runs _MF_PERFORM_169_2, which may pass three FC bytes to CODESET.
 * Fields are set up again only on the first call after construction or after _MF_CANCEL.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[QuabeVex.COBOL.Info.CallableAttribute]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
public partial class CEESITST : IObjectControl {
    private ushort workFlag;
    private byte codesetDirection;
    private byte parentAsciiFlag;
    internal int returnCode;
    /// <summary>
    /// Runs after the test step on every call. When parentAsciiFlag is 1 the four literal bytes go
    /// to working storage offset 16 and, with three FC bytes from FC offset 5, to CODESET, whose
    /// return value replaces returnCode. It always returns true.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool TRUE_IS_NON_ZERO = true;
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;

        if (parentisascii_00003531()) {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(_MF_SALUTE_, 16, _MF_LITBLOCK, 0, 4);
            // CODESET is loaded once and cached in _MF_CIPTR_1.
            returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref codesetDirection, new Reference(_MF_SALUTE_, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }

        // Drops the FC reference when it points at the working-storage fallback.
        if (Reference.CompareAddressToAddress(_MF_SALUTE_, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == TRUE_IS_NON_ZERO) {
            _MF_LCDATA._MF_LINK_FC = null;
        }

        return true;
    }

    /// <summary>
    /// Computes 2 to the power parm2 into the four result bytes, then ANDs them byte by byte with
    /// parm1; count 3 gives 8, so only that bit of parm1 can remain set.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
        int index;
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;
        BigDecimal.StoreCompXS(BigDecimal.Exponentiate(BigDecimal.LoadUInt(2U), BigDecimal.LoadCompXS(_MF_LCDATA._MF_LINK_parm2, _MF_LCDATA._MF_LNKO_parm2, 4, 0)), _MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, 4, 0, 0);
        for (index = 0; index < 4; index++) {
            _MF_LCDATA._MF_LINK_result[_MF_LCDATA._MF_LNKO_result + index] = ((byte)(_MF_LCDATA._MF_LINK_result[_MF_LCDATA._MF_LNKO_result + index] & _MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + index]));
        }

        returnCode = 0;
        // An outcome that differs from the four literal bytes at offset 4 is replaced by the four
        // at offset 8, so result always ends as one of those two literal values.
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, _MF_LITBLOCK, 4, 4) != 0) {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_result, _MF_LCDATA._MF_LNKO_result, _MF_LITBLOCK, 8, 4);
        }

        // Zeroes the 12 FC bytes after the test.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, ((byte)(0)), 12);
        returnCode = 0;
    }

    /// <summary>
    /// Entry point; copies parm1, parm2, FC and result into the per-call struct as byte arrays with
    /// offsets.
    /// </summary>
    [Callable]
    public int _CEESITST(Reference parm1, Reference parm2, Reference FC, Reference result) {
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
            // With no FC supplied, working storage offset 0 stands in for it.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                _MF_LCDATA._MF_LINK_FC = _MF_SALUTE_;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }

            // Runs before the FC test, so anything it writes to FC decides whether the test
            // happens.
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // The test runs only when all 12 FC bytes equal the one-byte literal at _MF_LITBLOCK
            // offset 12.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 12, 1) == 0) {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            if (!_MF_PERFORM_169_2(ref _MF_LCDATA)) {
            }
        }
        finally {
            // Balances ProgramEnter even when a step throws.
            Control.ProgramExit(_MF_Trace_Save_Objects);
        }

        return returnCode;
    }

    [SpecialName]
    private bool CheckFlagByte(byte[] _MF_ADDR, int _MF_ADDO) {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private bool parentisascii_00003531() {
        return 1 == parentAsciiFlag;
    }

    /// <summary>
    /// First-time set-up only zeroes fields; the MF-LE-EXTERNAL lookup runs on every call.
    /// </summary>
    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_SALUTE_ = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0) {
            _MF_FIRST_TIME_1 = 1;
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
    /// Clearing the flag makes the next call rerun first-time set-up.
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
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 24 bytes of working storage: offset 0 is the fallback FC area and offset 16 holds the four
    /// bytes passed to CODESET.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Per-call pairs of caller byte arrays and the offsets where their fields start.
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
    /// Literal bytes used by offset: 0 for the CODESET input, 4 and 8 for the two result values, 12
    /// for the FC fill.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    public CEESITST() {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }
    #endregion MF Support Definitions
}
