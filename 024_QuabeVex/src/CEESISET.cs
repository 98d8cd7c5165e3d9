/*
 * Computes parm1 with one bit set: _CEESISET stores 2 raised to the power parm2 in the 4-byte
 * result area and ORs parm1 into it byte by byte. That work runs only when the 12-byte FC area
 * matches a repeated literal byte, and on that path FC is then zeroed. Every call afterwards runs
 * _MF_PERFORM_169_2, which may pass FC bytes 5 to 7 to a lazily loaded CODESET program when
 * OutCodePage is 1 and unbinds FC if it was redirected to working storage. ProgramEnter and
 * ProgramExit bracket the call.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Callable()]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEESISET : QuabeVex.COBOL.Program.IObjectControl
{
    private ushort MemFirstVal;
    private byte InCodePage;
    /// <summary>
    /// The code-set step runs only while this is 1; it resets the field to 0 and passes it by ref
    /// to CODESET.
    /// </summary>
    private byte OutCodePage;
    /// <summary>
    /// Returned by _CEESISET: zeroed by first-time initialisation and by the bit computation, and
    /// set to CODESET's return value when the code-set step runs.
    /// </summary>
    internal int RETURN_CODE;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// Holds the CODESET program after its first load and is reused on later calls.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal IObjectControl _MF_CIPTR_3;
    /// <summary>
    /// 0 before initialisation, 1 after; _MF_CANCEL sets it back to 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 24 bytes: offset 0 receives FC when the caller passes none, and offsets 16 to 19 take the
    /// literal bytes handed to CODESET.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// Offset 0 supplies the 4 bytes copied for CODESET and offset 4 the byte FC is compared
    /// against.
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
    /// Post-step that runs whether or not the bit work ran; it always returns true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool expectedMatch = true;
        byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
        if (this.parentisascii_00003531())
        {
            this.OutCodePage = 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 16, CEESISET._MF_LITBLOCK, 0, 4);
            this.RETURN_CODE = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).@_CODESET(ref this.OutCodePage, new Reference(_MF_LCWSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
        // A match means FC was defaulted to working storage in _CEESISET; only the per-call
        // binding is cleared.
        if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(_MF_LCWSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == expectedMatch)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
    }

    /// <summary>
    /// Worked example with parm1 and result in the same 4-byte layout: parm1 = 9 (1001), parm2 = 2
    /// gives 2^2 = 4 (0100), and the OR leaves 13 (1101). With parm1 = 13 the bit is already set
    /// and 13 comes back unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
        // The power is written into result first, so the loop below can combine it with parm1 in
        // place.
        QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Exponentiate(QuabeVex.COBOL.Program.BigDecimal.LoadUInt(
            2u), QuabeVex.COBOL.Program.BigDecimal.LoadCompXS(_MF_LCDATA._MF_LINK_parm2, _MF_LCDATA._MF_LNKO_parm2, 4, 0)), _MF_LCDATA._MF_LINK_result, 
            _MF_LCDATA._MF_LNKO_result, 4, 0, 0);
        int orIndex = 0;
        int orCount = 4;
        // The OR goes byte by byte over the 4 bytes, so it gives the same bits whatever byte order
        // the layout uses.
        while (true)
        {
            if (orCount <= orIndex)
            {
                break;
            }
            byte[] orTarget = _MF_LCDATA._MF_LINK_result;
            int orOffset = _MF_LCDATA._MF_LNKO_result + orIndex;
            byte[] orSource = orTarget;
            orTarget[orOffset] = (byte)((uint)orSource[orOffset] | (uint)_MF_LCDATA._MF_LINK_parm1[_MF_LCDATA._MF_LNKO_parm1 + orIndex]);
            orIndex = 1 + orIndex;
        }
        this.RETURN_CODE = 0;
        // FC is zeroed only when the bit work ran; otherwise it keeps the caller's contents.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, 0, 12);
        this.RETURN_CODE = 0;
    }

    /// <summary>
    /// Order: initialise, bind the four references, default FC, run _MF_PERFORM_169_0, do the bit
    /// work only when FC matches the literal, then always run _MF_PERFORM_169_2.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int _CEESISET(QuabeVex.COBOL.Program.Reference parm1, 
                        QuabeVex.COBOL.Program.Reference parm2, 
                        QuabeVex.COBOL.Program.Reference FC, 
                        QuabeVex.COBOL.Program.Reference result)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_cb = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_cb = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_wsref = parm1;
            _MF_LCDATA._MF_LINK_parm1 = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_parm1 = _MF_wsref.Index;
            _MF_wsref = parm2;
            _MF_LCDATA._MF_LINK_parm2 = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_parm2 = _MF_wsref.Index;
            _MF_wsref = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_wsref.Index;
            _MF_wsref = result;
            _MF_LCDATA._MF_LINK_result = _MF_wsref.Bytes;
            _MF_LCDATA._MF_LNKO_result = _MF_wsref.Index;
            byte[] _MF_LCWSBLOCK = this._MF_WSBLOCK;
            // Gives the FC comparison and writes a 12-byte target at working-storage offset 0 when
            // the caller's reference has no bytes.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                byte[] defaultBlock = _MF_LCWSBLOCK;
                int defaultOffset = 0;
                _MF_LCDATA._MF_LINK_FC = defaultBlock;
                _MF_LCDATA._MF_LNKO_FC = defaultOffset;
            }
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            // Zero means all of FC matched the repeated literal from offset 4.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEESISET._MF_LITBLOCK, 
                4, 12, 1) == 0)
            {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            if (!this._MF_PERFORM_169_2(ref _MF_LCDATA))
            {
            }
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_cb);
        }
        return this.RETURN_CODE;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    private bool atb(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    private bool parentisascii_00003531()
    {
        return 1 == this.OutCodePage;
    }

    /// <summary>
    /// The first-time block resets the fields once per instance or after _MF_CANCEL; the external
    /// area is fetched on every call and kept only in the per-call struct.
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
        QuabeVex.COBOL.Program.Reference _MF_MP_0 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._VSYSLVLEV = _MF_MP_0.Bytes;
        _MF_LCDATA._VSYSLVLND = _MF_MP_0.Index;
    }

    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = 0;
        }
    }
    /// <summary>
    /// 24 bytes covers a 12-byte FC at offset 0 and the 4 literal bytes at offset 16.
    /// </summary>
    public CEESISET()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[24];

    }

    /// <summary>
    /// Per-call bindings of each caller area as byte array plus offset, passed by ref through the
    /// helpers.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _VSYSLVLEV;
        public int _VSYSLVLND;
        public byte[] _MF_LINK_parm1;
        public int _MF_LNKO_parm1;
        public byte[] _MF_LINK_parm2;
        public int _MF_LNKO_parm2;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
        public byte[] _MF_LINK_result;
        public int _MF_LNKO_result;
    }

}
