/*
 * Writes a fixed literal condition into the caller's 12-byte feedback area on every call. When
 * parentAsciiFlag is 1, it also passes that feedback token and the caller's 80-byte heading
 * through CODESET. The entry method stores the heading and feedback references and uses the first
 * 12 working bytes when no feedback area is passed. It then calls _MF_PERFORM_169_0, and it calls
 * the empty _MF_PERFORM_169_1 only when the feedback equals one repeated literal byte. The heading
 * bytes change only through CODESET.
 */
using System;

[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
public partial class CEE3RPH : QuabeVex.COBOL.Program.IObjectControl {
    private ushort reserved;
    private byte codesetFlag;
    private byte parentAsciiFlag;
    /// <summary>
    /// Set only on first initialisation and by CODESET, so a call with parentAsciiFlag not equal to
    /// 1 returns the earlier value.
    /// </summary>
    internal int returnCode;
    /// <summary>
    /// Clears all 12 feedback bytes first, so nothing earlier survives, then writes literal bytes
    /// 0-3 and 5-7 and byte 96 at offset 4.
    /// </summary>
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, (12));
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[ _MF_LCDATA._MF_LNKO_FC + 4] = 96;
        // Both CODESET calls reset codesetFlag to 0 and place a different 4-byte literal in
        // working bytes 16-19. The second call's result is the one returnCode keeps.
        if (parentisascii()) {
            codesetFlag = 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_AS, 16, _MF_LITBLOCK, 7, 4);
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = ((QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load( typeof( QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this)))))._CODESET(ref codesetFlag, new QuabeVex.COBOL.Program.Reference(_MF_AS, 16, 4, 0x0A08C003), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, unchecked((int)0xB8000000)));
            codesetFlag = 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_AS, 16, _MF_LITBLOCK, 11, 4);
            // Passes the caller's heading as a fixed 80-byte area.
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = ((QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load( typeof( QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this)))))._CODESET(ref codesetFlag, new QuabeVex.COBOL.Program.Reference(_MF_AS, 16, 4, 0x0A08C003), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.headingBytes, _MF_LCDATA.headingOffset, 80, unchecked((int)0xB8000000)));
        }
    }
    /// <summary>
    /// Only takes a local copy of the working block, so calling it changes no data.
    /// </summary>
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
    }
    [QuabeVex.COBOL.Info.Callable]
    public int _CEE3RPH(QuabeVex.COBOL.Program.Reference _MF_PASSED_AS, QuabeVex.COBOL.Program.Reference FC) {
        bool _MF_R = true;
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUUID = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUUID = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_TMP_REF;
            _MF_TMP_REF = _MF_PASSED_AS;
            _MF_LCDATA.headingBytes = _MF_TMP_REF.Bytes;
            _MF_LCDATA.headingOffset = _MF_TMP_REF.Index;
            _MF_TMP_REF = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_TMP_REF.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_TMP_REF.Index;
            byte[] _MF_AS = _MF_WSBLOCK;
            // Without a feedback area, the condition goes into the first 12 working bytes instead.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                byte[] _MF_TMP_REF_2 = _MF_AS;
                int _MF_TMP_INT = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_TMP_REF_2;
                _MF_LCDATA._MF_LNKO_FC = _MF_TMP_INT;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // Compares all 12 feedback bytes with the repeated literal byte at 15.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 15, (12), 1) == 0)) {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            // Clears the per-call reference when it is the working fallback. The check comes after
            // the code-set step, so that step can still write there.
            if ((QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(_MF_AS, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_R)) {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUUID);
        }
        return returnCode;
    }
    private bool checkSecondByte(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return (_MF_ADDR[ _MF_ADDO + 1] == 232);
    }
    private bool parentisascii()
    {
        return ((1 == parentAsciiFlag));
    }
    /// <summary>
    /// Zeroes the fields only on the first call or after _MF_CANCEL, and binds the 24797-byte
    /// MF-LE-EXTERNAL area on every call.
    /// </summary>
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        if ((_MF_FIRST_TIME_1 == 0)) {
            _MF_FIRST_TIME_1 = 1;
            reserved = 0;
            codesetFlag = 0;
            parentAsciiFlag = 0;
            returnCode = 0;
        }
        QuabeVex.COBOL.Program.Reference _external_ref = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = _external_ref.Bytes;
        _MF_LCDATA.externalOffset = _external_ref.Index;
    }
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
        get { return _MF_control; }
        set { _MF_control = value; }
    }
    protected QuabeVex.COBOL.Program.ObjectControl _MF_control;
    private struct _MF_LCTYPE_1 {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] headingBytes;
        public int headingOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1, _MF_CIPTR_2, _MF_CIPTR_3, _MF_CIPTR_4, _MF_CIPTR_5;
    private int _MF_FIRST_TIME_1;
    private byte[] _MF_WSBLOCK;
    static private readonly byte[] _MF_LITBLOCK;
    /// <summary>
    /// The next call after this zeroes the fields again, parentAsciiFlag included.
    /// </summary>
    public void _MF_CANCEL() {
        if (_MF_FIRST_TIME_1 != 0) {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    /// <summary>
    /// Working bytes 0-11 serve as the fallback feedback area and bytes 16-19 as the CODESET
    /// parameter.
    /// </summary>
    public CEE3RPH() {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }
}
