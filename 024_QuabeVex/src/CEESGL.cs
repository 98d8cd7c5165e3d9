/*
 * Exposes one callable entry, _CEESGL, that rebuilds a caller-supplied 12-byte FC area from
 * literal bytes and returns RETURN_CODE. Each call enters the run unit, runs initialisation and
 * binds the three caller references into a per-call _MF_LCTYPE_1 struct. That struct then goes by
 * ref through the numbered perform helpers in a fixed order, and the call leaves through
 * ProgramExit in a finally block. When OutCodePage is 1, bytes 5 to 7 of FC and of _LVONAME are
 * handed to a lazily loaded CODESET program. Instance fields, working storage and cached program
 * handles persist between calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Callable()]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEESGL : QuabeVex.COBOL.Program.IObjectControl
{
    private ushort MemFirstVal;
    private byte InCodePage;
    /// <summary>
    /// Tested by parentisascii_00003569: the code-set branch runs only while this is 1, and the
    /// branch resets it to 0 before passing it by ref to CODESET, which may write it back.
    /// </summary>
    private byte OutCodePage;
    /// <summary>
    /// Returned by _CEESGL. Within this class it is zeroed only by first-time initialisation and
    /// otherwise set only by the CODESET calls, so a call that skips them returns the value an
    /// earlier call left.
    /// </summary>
    internal int RETURN_CODE;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// Holds the CODESET program used on FC, loaded by Control.Load on first need and reused
    /// afterwards; _MF_CIPTR_2 does the same for the _LVONAME call.
    /// </summary>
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
    /// <summary>
    /// 0 until initialisation has run, then 1; _MF_CANCEL sets it back to 0 so the next call
    /// re-zeroes the code-page fields and RETURN_CODE.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 24 bytes: offset 0 receives FC when the caller's FC reference has no bytes, and offsets 16
    /// to 19 take the 4 literal bytes handed to CODESET.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    
    /// <summary>
    /// Read at fixed offsets: 0-1 and 2-3 for FC's first four bytes, 4-6 for FC bytes 5-7, 7-10 for
    /// the CODESET input, and 11 for the byte FC is compared against.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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
    /// <summary>
    /// Result layout: FC[0..3] from literal bytes 0-3, FC[4] = 96, FC[5..7] from literal bytes 4-6,
    /// FC[8..11] left at zero by the InitBlock that runs first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, 0, 12);
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEESGL._MF_LITBLOCK, 0, 2);
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, CEESGL._MF_LITBLOCK, 2, 2);
        System.Buffer.BlockCopy(CEESGL._MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
        // Before each of the two calls OutCodePage is reset to 0 and the 4 literal bytes are
        // re-copied to offset 16, so the second call starts from the same inputs even if the first
        // changed them.
        if (this.parentisascii_00003569())
        {
            this.OutCodePage = 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 16, CEESGL._MF_LITBLOCK, 7, 4);
            // Converts FC bytes 5 to 7, which were just filled from the literal block; the call's
            // return value becomes RETURN_CODE.
            this.RETURN_CODE = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).@_CODESET(ref this.OutCodePage, new Reference(_MF_LCWSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.OutCodePage = 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 16, CEESGL._MF_LITBLOCK, 7, 4);
            // Same conversion on bytes 5 to 7 of the caller's _LVONAME area; its return value
            // overwrites the one from the FC call.
            this.RETURN_CODE = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).@_CODESET(ref this.OutCodePage, new Reference(_MF_LCWSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_LVONAME, _MF_LCDATA._MF_LNKO_LVONAME + 5, 3, -1207959552));
        }
    }

    [System.Runtime.CompilerServices.SpecialName()]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
    }

    /// <summary>
    /// Order matters: initialisation before binding, FC defaulted before any helper touches it,
    /// then _MF_PERFORM_169_0, the conditional _MF_PERFORM_169_1, and _MF_PERFORM_169_2, which
    /// rewrites FC whatever the test found.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int _CEESGL(QuabeVex.COBOL.Program.Reference _LVONAME, 
                        QuabeVex.COBOL.Program.Reference _FCODEC, 
                        QuabeVex.COBOL.Program.Reference FC)
    {
        bool expectedMatch = true;
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_cb = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            // The handle is kept so the finally block can pair this with ProgramExit even when a
            // helper throws.
            _MF_cb = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_wsref = _LVONAME;
            _MF_LCDATA._MF_LINK_LVONAME = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_LVONAME = _MF_wsref.Index;
            _MF_wsref = _FCODEC;
            _MF_LCDATA._MF_LINK_FCODEC = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_FCODEC = _MF_wsref.Index;
            _MF_wsref = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_wsref.Index;
            byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
            // Without this, the 12-byte writes in _MF_PERFORM_169_2 would have no target array.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                byte[] defaultBlock = _MF_LCWSBLOCK;
                int defaultOffset = 0;
                _MF_LCDATA._MF_LINK_FC = defaultBlock;
                _MF_LCDATA._MF_LNKO_FC = defaultOffset;
            }
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            // A zero result means FC matched the repeated literal byte from offset 11.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEESGL._MF_LITBLOCK, 11, 
                12, 1) == 0)
            {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            this._MF_PERFORM_169_2(ref _MF_LCDATA);
            // Undoes the defaulting above in the per-call struct only; a caller-supplied FC stays
            // bound and the caller's data is untouched by this step.
            if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(_MF_LCWSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == 
                expectedMatch)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_cb);
        }
        return this.RETURN_CODE;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    private bool ash(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    private bool parentisascii_00003569()
    {
        return 1 == this.OutCodePage;
    }

    /// <summary>
    /// The first-time block runs once per instance or after _MF_CANCEL; the named external area is
    /// fetched on every call and bound only into the per-call struct.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
        if (this._MF_FIRST_TIME_1 == 0)
        {
            this._MF_FIRST_TIME_1 = 1;
            this.MemFirstVal = 0;
            this.InCodePage = 0;
            this.OutCodePage = 0;
            this.RETURN_CODE = 0;
        }
        QuabeVex.COBOL.Program.Reference _MF_MP_0 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 
            24797, this);
        _MF_LCDATA._VSYSLVLEV = _MF_MP_0.Bytes;
        _MF_LCDATA._VSYSLVLND = _MF_MP_0.Index;
    }

    /// <summary>
    /// Clears only the flag; working storage and the cached CODESET handles survive to the next
    /// call.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = 0;
        }
    }
    public CEESGL()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[24];

    }

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _VSYSLVLEV;
        public int _VSYSLVLND;
        public byte[] _MF_LINK_LVONAME;
        public int _MF_LNKO_LVONAME;
        public byte[] _MF_LINK_FCODEC;
        public int _MF_LNKO_FCODEC;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
