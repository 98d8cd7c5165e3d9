/*
 * Takes an address, a wait time, a 17-byte runtime-data block and a 12-byte feedback area. When
 * isASCII is 1, it passes three bytes of the feedback area and then the 17 runtime-data bytes
 * through the CODESET program and discards the results. _CEELOCT stores each argument as an
 * array-and-offset pair in a per-call struct and runs _MF_INITDAT. It then hands control to
 * _MF_PERFORM_169_4, which uses working storage when the feedback buffer is null, runs the perform
 * sequence and sets the return value to 0. After ProgramExit, the struct's wait_time is written
 * back to the caller's ref parameter.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Callable]
[Charset("ASCII")]
[Settings(0, 19620, 0)]
public partial class CEELOCT: IObjectControl
{
    private int user_timer;
    /// <summary>
    /// Set to 0 on first initialisation; parentIsASCII requires exactly 1 before any conversion
    /// runs.
    /// </summary>
    private byte isASCII;
    private int restOfTheDay;
    private long llTest;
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
        if (parentIsASCII())
        {
            // Bytes 24-27 get literal bytes 0-3 for the first call and literal bytes 4-7 for the
            // second, so the two conversions receive different four-byte inputs; neither call's
            // return value is kept.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 24, _MF_LITBLOCK, 0, 4);
            if (_MF_CIPTR_1 == null)
            {
                // Loaded once per instance and reused while the field stays non-null.
                _MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            ((CODESET)_MF_CIPTR_1)._CODESET(ref _MF_WSBLOCK[17], new Reference(_MF_WSBLOCK, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            // Byte 17 is not reset between the two calls, so the second conversion receives
            // whatever value the first left there.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 24, _MF_LITBLOCK, 4, 4);
            if (_MF_CIPTR_2 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            ((CODESET)_MF_CIPTR_2)._CODESET(ref _MF_WSBLOCK[17], new Reference(_MF_WSBLOCK, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_default_RTD, _MF_LCDATA._MF_LNKO_default_RTD, 17, -1207959552));
        }
        // Clears the local pointer when it refers to working storage offset 0, which is the case
        // when _MF_PERFORM_169_4 put working storage in place of a null feedback buffer.
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }
    [SpecialName]
    private bool _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK; // Local WSBLOCK
        // A feedback reference with no bytes is replaced by working storage offset 0, so the
        // conversion on offset 5 below has a buffer.
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        // Compares the 12 feedback bytes with the literal at offset 8; equality (result 0) runs
        // _MF_PERFORM_169_1.
        if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 12, 1) == 0)
        {
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        _MF_PERFORM_169_2(ref _MF_LCDATA);
        // The return code is set to 0 only after every perform completes; if one throws, the
        // exception leaves _CEELOCT before any value is returned.
        _MF_LCDATA._MF_RETTEMP = 0;
        return true;
    }
    [Callable]
    public int _CEELOCT(Reference @_MF_ADDR, ref double wait_time, Reference _default_RTD_, Reference FC)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_UNITTHREAD = null;
        try
        {
            _MF_UNITTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_ADDR = @_MF_ADDR.Bytes;
            _MF_LCDATA._MF_LNKO_ADDR = @_MF_ADDR.Index;
            _MF_LCDATA._MF_LINK_default_RTD = _default_RTD_.Bytes;
            _MF_LCDATA._MF_LNKO_default_RTD = _default_RTD_.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            // Copied in here and back out after ProgramExit; if the try block throws, the
            // write-back is skipped and the caller's variable keeps its old value.
            _MF_LCDATA.wait_time = wait_time;
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_UNITTHREAD);
        }
        wait_time = _MF_LCDATA.wait_time;
        return _MF_LCDATA._MF_RETTEMP;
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
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK; // Local WSBLOCK
        // The fields are reset only on the first call after construction or after _MF_CANCEL,
        // while the external-data lookup runs on every call.
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            user_timer = 0;
            isASCII = 0;
            // Byte 17 is the CODESET flag; it is zeroed only here, on first initialisation, not
            // before each call.
            _MF_WSBLOCK[17] = 0;
            restOfTheDay = 0;
            llTest = 0L;
            returnResult = 0;
        }
        Reference default_le_rtd = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._MF_LINK_default_le_rtd = default_le_rtd.Bytes;
        _MF_LCDATA._MF_LNKO_default_le_rtd = default_le_rtd.Index;
    }
    public void _MF_CANCEL()
    {
        // Only clears the first-time flag, so the next _MF_INITDAT resets the fields and byte 17.
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    public CEELOCT()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[96];
    }
    /// <summary>
    /// Holds per-call link data as array-and-offset pairs plus the wait time and return code; it is
    /// local to _CEELOCT, so nothing here outlives a call.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_default_le_rtd;
        public int _MF_LNKO_default_le_rtd;
        public byte[] _MF_LINK_ADDR;
        public int _MF_LNKO_ADDR;
        public double wait_time;
        public byte[] _MF_LINK_default_RTD;
        public int _MF_LNKO_default_RTD;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
        public int _MF_RETTEMP;
    }
}
