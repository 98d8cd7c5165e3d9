/*
 * Writes a fixed 12-byte code into the feedback area FC and, when parentIsAscii is 1, passes three
 * of those bytes through the CODESET converter. _CEEHDLU first binds the caller's Routine and FC
 * references into a per-call struct. If FC has no array, it points FC at the first 12 bytes of
 * working storage. It then runs the perform steps in order and returns returnCode. The fields that
 * persist between calls are zeroed only on the first call after construction or after _MF_CANCEL.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;

[Callable]
[Settings(0, 19620, 0)]
[Charset("ASCII")]
public partial class CEEHDLU : IObjectControl
{
    private ushort platformCode;
    private byte codesetDirection;
    /// <summary>
    /// Read by parentisascii_0000356A. The value 1 turns on the CODESET step and any other value
    /// skips it. It is zeroed by first-time init.
    /// </summary>
    private byte parentIsAscii;
    /// <summary>
    /// Value returned by _CEEHDLU. It is zeroed by first-time init and otherwise keeps its last
    /// assigned value from one call to the next.
    /// </summary>
    internal int returnCode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            _MF_control = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] wsBlock = _MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
        System.Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
        // CODESET gets direction 0, the 4-byte argument copied to wsBlock[16], and FC bytes 5–7.
        // For this reason the copy into FC bytes 5–7 has to happen before this branch.
        if (parentisascii_0000356A())
        {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(wsBlock, 16, _MF_LITBLOCK, 7, 4);
            // The CODESET instance is loaded on first use and cached in _MF_CIPTR_1, so later
            // calls reuse it. Its status becomes the value _CEEHDLU returns.
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
                _CODESET(ref codesetDirection, new Reference(wsBlock, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
    }
    [Callable]
    public int _CEEHDLU(Reference Routine, Reference FC)
    {
        bool on = true;
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_RUN = default(RunUnitThread);
        try
        {
            _MF_RUN = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_Routine = Routine.Bytes;
            _MF_LCDATA._MF_LNKO_Routine = Routine.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            byte[] wsBlock = _MF_WSBLOCK;
            // A null FC array means the caller gave no feedback area. FC is then redirected to
            // wsBlock offset 0, which has room for the 12 bytes written later.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = wsBlock; _MF_LCDATA._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // Compares all 12 FC bytes with the literal byte at offset 11 repeated. A result of 0
            // means every byte matched, and only then does _MF_PERFORM_169_1 run.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            // Detects the redirect above by comparing addresses and drops the local FC reference,
            // so wsBlock is no longer reachable through the per-call struct.
            if (Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == on)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            Control.ProgramExit(_MF_RUN);
        }
        return returnCode;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool secondByteIs232(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_0000356A()
    {
        return 1 == parentIsAscii;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            platformCode = 0;
            codesetDirection = 0;
            parentIsAscii = 0;
            returnCode = 0;
        }
        Reference external = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._MF_LINK_External = external.Bytes;
        _MF_LCDATA._MF_LNKO_External = external.Index;
    }
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    public CEEHDLU()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_External;
        public int _MF_LNKO_External;
        public byte[] _MF_LINK_Routine;
        public int _MF_LNKO_Routine;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
