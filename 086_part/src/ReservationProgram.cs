/*
 * Exposes callable entry points that each follow the same pattern. Each one calls
 * Control.ProgramEnter, builds a fresh _MF_LCTYPE_1 record of numbered argument slots, and passes
 * that record by ref to one private _MF_PERFORM_122111 routine before Control.ProgramExit runs in
 * a finally block. Value arguments go into fields such as Value1 to Value3 or Count1. Reference
 * arguments contribute their Bytes array and Index to a numbered Buffer/Offset pair, so the
 * routines work directly on the caller's storage. Instance fields such as statusCode,
 * counterValue, firstToken, secondToken and resultCode outlive a single call, so results depend on
 * which object is used. The perform routines shown all end by copying resultCode into the record's
 * _MF_RETTEMP, which the long-returning entry points hand back.
 */
using System;
using QuabeVex.COBOL.Program;
using System.Diagnostics;
using System.Runtime.CompilerServices;
[QuabeVex.COBOL.Info.Callable()]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute(49155, 6148, 0)]
public partial class ReservationProgram : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// These are instance fields rather than locals, so whatever one call leaves in them is still
    /// there on the next call to the same object. Of them, the routines below use statusCode,
    /// counterValue, firstToken, secondToken and resultCode.
    /// </summary>
    private uint dialect;
    private uint spareUintOne;
    private uint spareUintTwo;
    private uint spareUintThree;
    private uint spareUintFour;
    private uint spareUintFive;
    /// <summary>
    /// This explicit zero initializer gives the same value the field would get by default.
    /// </summary>
    private uint spareUintSix = 0u;
    private ushort spareUshort;
    private byte spareByteOne;
    /// <summary>
    /// firstToken and secondToken are two-byte values that _MF_PERFORM_122111_20 writes into the
    /// caller's name buffer in big-endian order; both are 0 until something assigns them.
    /// </summary>
    private ushort firstToken;
    private ushort secondToken;
    /// <summary>
    /// Starts at 1, unlike the surrounding spare fields, which start at zero.
    /// </summary>
    private byte spareByteTwo = 1;
    /// <summary>
    /// Given a fixed value by mfchk_rsvinit, through _MF_PERFORM_122111_22.
    /// </summary>
    private uint statusCode;
    private uint spareUintSeven;
    private uint spareUintEight;
    /// <summary>
    /// Reset to zero by mfchk_rsvinit, and the value persists on this instance for later calls.
    /// </summary>
    private uint counterValue;
    private uint spareUintNine;
    /// <summary>
    /// Copied into the call record's _MF_RETTEMP at the end of each perform routine shown here.
    /// Because it is internal, other code in the assembly can read or set it between calls.
    /// </summary>
    internal long resultCode = 0L;
    /// <summary>
    /// Each instance is created with its own control object, reachable through _MF_CONTROL; the
    /// attribute hides the field from debugger variable views.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control = new QuabeVex.COBOL.Program.ObjectControl();
    /// <summary>
    /// The four interface slots have no initializer, so they hold null until assigned; protected
    /// internal lets subclasses and same-assembly code set them.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 257-byte storage block owned by this instance. Each perform routine assigns it to a local,
    /// which refers to the same array rather than to a copy.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK = new byte[257];
    /// <summary>
    /// Static, so one table is shared by every instance; readonly fixes the array reference but
    /// does not stop its bytes from being changed.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK = new byte[] {
        84, 0, 101, 0, 115, 0, 116, 0,
        0
    };
    /// <summary>
    /// Virtual so a subclass can change how the control object is reached.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        // Replaces the instance's control object outright; nothing here rejects null.
        set
        {
            _MF_control = value;
        }
    }
    /// <summary>
    /// Body of mfchk_findsys: runs _MF_PERFORM_122111_6, then records resultCode as the call's
    /// return value. It returns true on every path.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_15(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_6(ref _MF_LCDATA);
        // The copy is taken after the inner routine returns, so any change that routine makes to
        // resultCode is what ends up in the record.
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_findtok, which has already placed in_token in Count1 and attached the table
    /// and output buffers before this runs _MF_PERFORM_122111_5.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_16(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_5(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_detachrsv: delegates to _MF_PERFORM_122111_4 and then records resultCode.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_17(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_4(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_lookfnc, the only entry point that fills slot 3, delegating to
    /// _MF_PERFORM_122111_3.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_18(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_3(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_looksys: delegates to _MF_PERFORM_122111_2 with slots 4, 5 and 6 attached.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_19(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_2(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_lookrsv: runs _MF_PERFORM_122111_1, then stores firstToken and secondToken as
    /// four consecutive bytes starting at Offset2 of Buffer2, which is the caller's in_rsvname
    /// storage.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_20(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_PERFORM_122111_1(ref _MF_LCDATA);
        // The token is read only after _MF_PERFORM_122111_1 returns, so any update that routine
        // makes to firstToken is what gets written.
        ushort tmpLoad_2 = firstToken;
        // Buffer2 must be non-null and at least Offset2 + 4 bytes long, or one of the stores below
        // throws.
        byte[] target = _MF_LCDATA.Buffer2;
        {
            // Starts one past the two-byte field and pre-decrements, so the low byte is stored
            // last-position first. For 0x1234 it writes 0x34 at Offset2 + 1, shifts the value to
            // 0x12 and writes that at Offset2, giving big-endian order. Bits above the second byte
            // are dropped.
            int position = _MF_LCDATA.Offset2 + (2);
            int remaining = 2;
            int value = tmpLoad_2;
            while (remaining != 0) {
                target[--position] = (byte) value;
                remaining = remaining - 1;
                value >>= 8;
            }
        }
        ushort tmpLoad_3 = secondToken;
        byte[] secondTarget = _MF_LCDATA.Buffer2;
        {
            // Same loop two bytes further on: secondToken lands at Offset2 + 2 and Offset2 + 3,
            // directly after firstToken with no overlap.
            int position = _MF_LCDATA.Offset2 + (2) + (2);
            int remaining = 2;
            int value = tmpLoad_3;
            while (remaining != 0) {
                secondTarget[--position] = (byte) value;
                remaining = remaining - 1;
                value >>= 8;
            }
        }
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of mfchk_rsvinit: sets statusCode to a fixed value and counterValue to zero on this
    /// instance, so later calls on the same object start from that state.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_22(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        statusCode = 25747u;
        counterValue = 0u;
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Body of Terminate: does nothing beyond copying resultCode into the record.
    /// </summary>
    [SpecialName]
    private bool _MF_PERFORM_122111_23(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSLOCAL = _MF_WSBLOCK;
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
    /// <summary>
    /// Goes through the same enter, initialize and exit sequence as the other entry points. Its
    /// perform routine only sets _MF_RETTEMP, and Terminate then drops that value.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void Terminate()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            // ProgramEnter returns the run-unit thread that the finally block passes to
            // ProgramExit, so the exit call also runs when initialization or the perform routine
            // throws.
            _MF_RUT = Control.ProgramEnter(this);
            // Initialization runs before the slot assignments, so the null buffers and zero
            // offsets set next override whatever it leaves in those slots; a null buffer means no
            // caller storage is attached.
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            _MF_LCDATA.Buffer5 = null;
            _MF_LCDATA.Offset5 = 0;
            _MF_LCDATA.Buffer6 = null;
            _MF_LCDATA.Offset6 = 0;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            if (!_MF_PERFORM_122111_23(ref _MF_LCDATA)) {
            }
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// Attaches no caller storage and passes no values; its only effect is the state reset done by
    /// _MF_PERFORM_122111_22.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_rsvinit()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            _MF_LCDATA.Buffer5 = null;
            _MF_LCDATA.Offset5 = 0;
            _MF_LCDATA.Buffer6 = null;
            _MF_LCDATA.Offset6 = 0;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_22(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// dirh travels by value in Value1 and no caller buffers are attached. If the perform routine
    /// throws, the exception passes through after ProgramExit and nothing is returned.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public long mfchk_buildrsv(uint dirh)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            _MF_LCDATA.Buffer5 = null;
            _MF_LCDATA.Offset5 = 0;
            _MF_LCDATA.Buffer6 = null;
            _MF_LCDATA.Offset6 = 0;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_LCDATA.Value1 = dirh;
            _MF_PERFORM_122111_21(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
        // The record is a local struct, so reading it after the finally block still sees what the
        // perform routine stored in _MF_RETTEMP.
        return _MF_LCDATA._MF_RETTEMP;
    }
    /// <summary>
    /// Attaches in_rsvname to slot 2, in_rsvdata to slot 5 and out_rsvobj to slot 6. This is the
    /// only entry point that fills slot 2, which later receives the two token fields.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_lookrsv(QuabeVex.COBOL.Program.Reference in_rsvname, QuabeVex.COBOL.Program.Reference in_rsvdata, QuabeVex.COBOL.Program.Reference out_rsvobj)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            // Only the Bytes array and Index are taken from each Reference, so writes by the
            // perform routines land in the caller's storage and are visible after return.
            Reference reference = in_rsvname;
            _MF_LCDATA.Buffer2 = reference.Bytes;
            _MF_LCDATA.Offset2 = reference.Index;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            reference = in_rsvdata;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = out_rsvobj;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_20(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// Uses slot 4 for in_sys and slots 5 and 6 for the data and output, the same slots
    /// mfchk_findsys fills, although the two run different perform routines.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_looksys(QuabeVex.COBOL.Program.Reference in_sys, QuabeVex.COBOL.Program.Reference in_sysdata, QuabeVex.COBOL.Program.Reference out_sysobj)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            Reference reference = in_sys;
            _MF_LCDATA.Buffer4 = reference.Bytes;
            _MF_LCDATA.Offset4 = reference.Index;
            reference = in_sysdata;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = out_sysobj;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_19(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// in_extn goes into slot 3, while the data and output references take slots 5 and 6 as in the
    /// other lookup entries.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_lookfnc(QuabeVex.COBOL.Program.Reference in_extn, QuabeVex.COBOL.Program.Reference in_fncdata, QuabeVex.COBOL.Program.Reference out_fncobj)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            Reference reference = in_extn;
            _MF_LCDATA.Buffer3 = reference.Bytes;
            _MF_LCDATA.Offset3 = reference.Index;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            reference = in_fncdata;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = out_fncobj;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_18(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// Both references go into slots 5 and 6. The record is positional, so the perform routine sees
    /// only slot numbers, not which parameter filled them.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_detachrsv(QuabeVex.COBOL.Program.Reference dirhptr, QuabeVex.COBOL.Program.Reference rsvoffset)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            Reference reference = dirhptr;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = rsvoffset;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_17(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// in_token is passed by value in Count1, while the token table and the output size are
    /// attached as slots 5 and 6.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_findtok(ushort in_token, QuabeVex.COBOL.Program.Reference in_tokentable, QuabeVex.COBOL.Program.Reference out_tokensize)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            Reference reference = in_tokentable;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = out_tokensize;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_LCDATA.Count1 = in_token;
            _MF_PERFORM_122111_16(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// Fills the same slots as mfchk_looksys, with in_ifacename in slot 4, but runs
    /// _MF_PERFORM_122111_15 instead.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public void mfchk_findsys(QuabeVex.COBOL.Program.Reference in_ifacename, QuabeVex.COBOL.Program.Reference in_sysdata, QuabeVex.COBOL.Program.Reference out_sysobj)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            Reference reference = in_ifacename;
            _MF_LCDATA.Buffer4 = reference.Bytes;
            _MF_LCDATA.Offset4 = reference.Index;
            reference = in_sysdata;
            _MF_LCDATA.Buffer5 = reference.Bytes;
            _MF_LCDATA.Offset5 = reference.Index;
            reference = out_sysobj;
            _MF_LCDATA.Buffer6 = reference.Bytes;
            _MF_LCDATA.Offset6 = reference.Index;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            _MF_LCDATA.Buffer10 = null;
            _MF_LCDATA.Offset10 = 0;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_PERFORM_122111_15(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
    }
    /// <summary>
    /// relocpath and dirh go by value into Value2 and Value3, and rsvobj is the only reference,
    /// placed in slot 10, which no other entry point fills. The result is returned from _MF_RETTEMP
    /// the same way as in mfchk_buildrsv.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public long mfchk_proc_rsv_dir(uint relocpath, uint dirh, QuabeVex.COBOL.Program.Reference rsvobj)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUT = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUT = Control.ProgramEnter(this);
            _MF_INITDAT_0001DCFF(ref _MF_LCDATA);
            _MF_LCDATA.Buffer2 = null;
            _MF_LCDATA.Offset2 = 0;
            _MF_LCDATA.Buffer3 = null;
            _MF_LCDATA.Offset3 = 0;
            _MF_LCDATA.Buffer4 = null;
            _MF_LCDATA.Offset4 = 0;
            _MF_LCDATA.Buffer5 = null;
            _MF_LCDATA.Offset5 = 0;
            _MF_LCDATA.Buffer6 = null;
            _MF_LCDATA.Offset6 = 0;
            _MF_LCDATA.Buffer7 = null;
            _MF_LCDATA.Offset7 = 0;
            _MF_LCDATA.Buffer8 = null;
            _MF_LCDATA.Offset8 = 0;
            _MF_LCDATA.Buffer9 = null;
            _MF_LCDATA.Offset9 = 0;
            Reference reference = rsvobj;
            _MF_LCDATA.Buffer10 = reference.Bytes;
            _MF_LCDATA.Offset10 = reference.Index;
            _MF_LCDATA._MF_LINK_func = null;
            _MF_LCDATA._MF_LNKO_func = 0;
            _MF_LCDATA.Buffer11 = null;
            _MF_LCDATA.Offset11 = 0;
            _MF_LCDATA.Value2 = relocpath;
            _MF_LCDATA.Value3 = dirh;
            _MF_PERFORM_122111_14(ref _MF_LCDATA);
        } finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUT);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
}
