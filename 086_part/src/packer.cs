/*
 * Exposes three callable entry points on one packer object: Run, mfchk_markfile and
 * mfchk_rewindfile. Each one brackets its work between Control.ProgramEnter and
 * Control.ProgramExit. It builds a fresh _MF_LCTYPE_1 per call, fills its linkage fields and hands
 * it by ref to a perform routine. Across calls, only the 8-byte working-storage block and the
 * first-time flag persist on the instance.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

[Settings(49155u, 6148u, 0)]
[Charset("ASCII")]
[Callable]
public partial class packer : IObjectControl
{
    internal long Offset;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1 = null;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2 = null;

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
            return this._MF_control;
        }
        set
        {
            this._MF_control = value;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_21428_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        {
            // Shadows the field with a local copy of the working-storage reference, then reports
            // success without touching the linkage data.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            return true;
        }
    }

    /// <summary>
    /// Per-call linkage record: each bound parameter is kept as a byte array plus the index where
    /// its data starts inside that array.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_fcd;
        public int FcdLinkOffset;
        public byte[] AssignBytes;
        public int AssignIndex;
    }

    /// <summary>
    /// Entry point with no parameters; it runs the same setup as the other entry points and ends in
    /// the perform routine that just returns true.
    /// </summary>
    [Callable]
    public void Run()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_IT = null;
        // The finally block makes ProgramExit run even if a later step throws; if ProgramEnter
        // itself throws, _MF_IT is still null when it is passed to ProgramExit.
        try
        {
            _MF_IT = Control.ProgramEnter(this);
            _MF_INITDAT_000053B4(ref _MF_LCDATA);
            // No arguments arrive here, so both linkage slots are left unbound: null arrays with
            // index 0.
            _MF_LCDATA._MF_LINK_fcd = null;
            _MF_LCDATA.FcdLinkOffset = 0;
            _MF_LCDATA.AssignBytes = null;
            _MF_LCDATA.AssignIndex = 0;
            _MF_PERFORM_21428_3(ref _MF_LCDATA);
        } finally
        {
            Control.ProgramExit(_MF_IT);
        }
    }

    /// <summary>
    /// Records the byte array and start index of each argument, fcd and then mfchk_parsed, in the
    /// linkage record before calling _MF_PERFORM_21428_2.
    /// </summary>
    [Callable]
    public void mfchk_markfile(Reference fcd, Reference mfchk_parsed)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_IT = null;
        try
        {
            _MF_IT = Control.ProgramEnter(this);
            _MF_INITDAT_000053B4(ref _MF_LCDATA);
            {
                Reference _MF_FRRET_18 = fcd;
                _MF_LCDATA._MF_LINK_fcd = _MF_FRRET_18.Bytes;
                _MF_LCDATA.FcdLinkOffset = _MF_FRRET_18.Index;
            }
            {
                Reference _MF_FRRET_20 = mfchk_parsed;
                _MF_LCDATA.AssignBytes = _MF_FRRET_20.Bytes;
                _MF_LCDATA.AssignIndex = _MF_FRRET_20.Index;
            }
            _MF_PERFORM_21428_2(ref _MF_LCDATA);
        } finally
        {
            Control.ProgramExit(_MF_IT);
        }
    }

    /// <summary>
    /// Binds its arguments exactly as mfchk_markfile does; the two differ only in the perform
    /// routine called, here _MF_PERFORM_21428_1.
    /// </summary>
    [Callable]
    public void mfchk_rewindfile(Reference fcd, Reference mfchk_parsed)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_IT = null;
        try
        {
            _MF_IT = Control.ProgramEnter(this);
            _MF_INITDAT_000053B4(ref _MF_LCDATA);
            {
                Reference _MF_FRRET_25 = fcd;
                _MF_LCDATA._MF_LINK_fcd = _MF_FRRET_25.Bytes;
                _MF_LCDATA.FcdLinkOffset = _MF_FRRET_25.Index;
            }
            {
                Reference _MF_FRRET_27 = mfchk_parsed;
                _MF_LCDATA.AssignBytes = _MF_FRRET_27.Bytes;
                _MF_LCDATA.AssignIndex = _MF_FRRET_27.Index;
            }
            _MF_PERFORM_21428_1(ref _MF_LCDATA);
        } finally
        {
            Control.ProgramExit(_MF_IT);
        }
    }

    public void _MF_CANCEL()
    {
        // The flag is only written when it is nonzero, so cancelling an object that is already in
        // its first-time state changes nothing.
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = (int)(0);
        }
    }

    public packer()
    {
        this._MF_FIRST_TIME_1 = (int)(0);
        // The working-storage block starts as eight zero bytes and is shared by every call on this
        // instance.
        this._MF_WSBLOCK = new byte[8];
    }
}
