/*
 * Fills a caller's 12-byte feedback area with fixed literal bytes. When the isASCII flag is 1, it
 * also converts three bytes of that area and three bytes of the address argument through the
 * CODESET program. _CEEITOK places the work between Control.ProgramEnter and ProgramExit. It runs
 * _MF_INITDAT before any perform, so the one-time field resets and the external-data lookup are
 * done first, and then runs the perform routines in order. If the caller passes no feedback
 * buffer, the instance's working storage takes its place for that call.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Charset("ASCII")]
[Settings(0, 19620, 0)]
[Callable]
public partial class CEEITOK: IObjectControl
{
    private ushort user_timer;
    private byte codesetFlag;
    /// <summary>
    /// Set to 0 on first initialisation; parentIsASCII requires exactly 1 before either CODESET
    /// conversion runs.
    /// </summary>
    private byte isASCII;
    /// <summary>
    /// Kept on the instance and not reset per call, so when the conversions are skipped _CEEITOK
    /// returns whatever the last conversion or the first-time reset left here.
    /// </summary>
    internal int returnResult;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_5;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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
    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK; // Local WSBLOCK
        // Zeroes the whole 12-byte area first, so bytes 8-11 end up zero because none of the
        // writes below reach them.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        // Byte 4 lies between the two-byte fields at 0-3 and the three-byte field at 5-7, and gets
        // the constant 96.
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
        if (parentIsASCII())
        {
            codesetFlag = 0;
            // Bytes 16-19 are reloaded from literal offset 7, and codesetFlag is reset to 0,
            // before each CODESET call, so both calls start from the same inputs whatever the
            // previous call left there.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
            if (_MF_CIPTR_1 == null)
            {
                // Loaded once per instance and reused on later calls while the field stays
                // non-null.
                _MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            // The second conversion's result overwrites the first, so _CEEITOK returns only the status
            // of the call on the address argument.
            returnResult = ((CODESET)_MF_CIPTR_1)._CODESET(ref codesetFlag, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            codesetFlag = 0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
            if (_MF_CIPTR_2 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            returnResult = ((CODESET)_MF_CIPTR_2)._CODESET(ref codesetFlag, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_ADDR, _MF_LCDATA._MF_LNKO_ADDR + 5, 3, -1207959552));
        }
    }
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
    }
    [Callable]
    public int _CEEITOK(Reference @_MF_ADDR, Reference FC)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_UNITTHREAD = null;
        try
        {
            _MF_UNITTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_ADDR = @_MF_ADDR.Bytes;
            _MF_LCDATA._MF_LNKO_ADDR = @_MF_ADDR.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK; // Local WSBLOCK
            // When the FC reference carries no bytes, working storage offset 0 takes its place, so
            // the writes in _MF_PERFORM_169_2 have a buffer.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // _MF_PERFORM_169_1 runs only when the 12 feedback bytes compare equal (result 0) with
            // the literal at offset 11.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            // If the substitution above took place, the local link pointer is cleared again after
            // the performs have written into working storage.
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            // Runs even when a perform throws, so the run-unit thread entered above is released.
            Control.ProgramExit(_MF_UNITTHREAD);
        }
        return returnResult;
    }
    [SpecialName]
    private bool isTransient(byte[] _MF_ADDR, int _MF_ADDO)
    {
        // True when the byte one past the given offset equals 232.
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }
    [SpecialName]
    private bool parentIsASCII()
    {
        return 1 == isASCII;
    }
    [SpecialName]
    private void _MF_INITDAT(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // The fields are reset only on the first call after construction or after _MF_CANCEL,
        // while the external-data lookup below runs on every call.
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            user_timer = 0;
            codesetFlag = 0;
            isASCII = 0;
            returnResult = 0;
        }
        // Its array and offset go into the per-call struct, so the lookup is repeated on each call
        // rather than kept on the instance.
        Reference default_le_rtd = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._MF_LINK_default_le_rtd = default_le_rtd.Bytes;
        _MF_LCDATA._MF_LNKO_default_le_rtd = default_le_rtd.Index;
    }
    public void _MF_CANCEL()
    {
        // Only clears the first-time flag, so the next _MF_INITDAT resets user_timer, codesetFlag,
        // isASCII and returnResult.
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    public CEEITOK()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }
    /// <summary>
    /// Holds per-call link data, with each argument kept as a byte array plus an offset; it is a
    /// local of the entry method, so none of it outlives a call.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_default_le_rtd;
        public int _MF_LNKO_default_le_rtd;
        public byte[] _MF_LINK_ADDR;
        public int _MF_LNKO_ADDR;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
