/*
 * Exposes a set of callable list, error, copy and page routines over one shared 7968-byte working
 * block, where four 216-byte file areas at offsets 7104, 7320, 7536 and 7752 are driven through
 * GARDELIO.EXTFH. Every callable entry point follows one shape: register with
 * Control.ProgramEnter, run _MF_INITDAT_00021633 on a fresh _MF_LCTYPE_1 record, bind the caller's
 * Reference arguments as byte-array and offset pairs, copy by-ref scalars in, perform one routine,
 * copy the scalars back, and call Control.ProgramExit in a finally block. Because the record is
 * rebuilt on every call, state that lasts between calls lives in _MF_WSBLOCK and the instance
 * fields. _MF_CANCEL makes one last EXTFH call for each file area whose byte at offset 7 is below
 * 128.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
[Callable, Settings(49155, 6148, 0), CharsetAttribute("ASCII")]
public partial class chklst : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// WorkValue1, WorkValue2, WorkValue3 and VBYTE_0004E4C9 are instance fields, so their values
    /// persist across entry-point calls on the same instance, unlike anything held in the per-call
    /// _MF_LCTYPE_1 record.
    /// </summary>
    private UInt32 WorkValue1;
    private UInt32 WorkValue2;
    private Byte VBYTE_0004E4C9;
    /// <summary>
    /// _MF_PERFORM_136755_24 sets this to 255 before performing _MF_PERFORM_136755_26; 255 is also
    /// the width of the fixed lines written from working-block offsets 0 and 1568.
    /// </summary>
    private Int32 MessageLength;
    private UInt32 WorkValue3;
    /// <summary>
    /// Returned by every Int64 entry point after ProgramExit has run; as an instance field it keeps
    /// whatever value it last held, so one call's result stays visible to the next call on the same
    /// instance.
    /// </summary>
    internal Int64 ResultCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;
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
    protected internal IObjectControl _MF_CIPTR_6;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_7;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_8;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_9;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_10;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_11;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_12;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_13;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32 _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly Byte[] _MF_LITBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
    #region DataInit
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        /// <summary>
        /// The display routines index this at IndicatorOffset plus 24, 660, 3139 and 3228, so
        /// whenever they run it must hold at least IndicatorOffset + 3229 bytes or the reads throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Byte[] Indicators;
        public Int32 IndicatorOffset;
        /// <summary>
        /// Bound from lh1 by mfchk_openlst, mfchk_openprplst, mfchk_openerr and mfchk_openpgc;
        /// every other entry point sets it to null with index 0.
        /// </summary>
        public Byte[] FirstBytes;
        public Int32 FirstIndex;
        /// <summary>
        /// Bound from lh1 by the write and echo entry points (writelst, writelstsrc, writeprplst,
        /// writecon, writeerr, echoerr, echoerrwithlen, writepgc); _MF_PERFORM_136755_15 reads
        /// DataLength bytes starting at DataIndex.
        /// </summary>
        public Byte[] DataBytes;
        public Int32 DataIndex;
        /// <summary>
        /// Byte count for output from DataBytes. Of the entry points, mfchk_echoerrwithlen alone
        /// takes it from the caller; _MF_PERFORM_136755_15 casts it to Int32 unchecked, which keeps
        /// values up to 2147483647 unchanged.
        /// </summary>
        public UInt32 DataLength;
        /// <summary>
        /// Bound from lh1 by mfchk_setheader, which also copies HeaderLength and HeaderStatus in
        /// from lh2 and lh3 and back out after the routine.
        /// </summary>
        public Byte[] HeaderBytes;
        public Int32 HeaderIndex;
        /// <summary>
        /// In/out status byte for mfchk_entercopy.
        /// </summary>
        public Byte EnterCopyStatus;
        /// <summary>
        /// mfchk_flushcopy binds its two Reference arguments here and into _MF_LINK_lh2, with
        /// offsets in LinkOneOffset and LinkTwoOffset; all other entry points null both.
        /// </summary>
        public Byte[] _MF_LINK_lh1;
        public Int32 LinkOneOffset;
        /// <summary>
        /// In/out page value for mfchk_getpage; the caller's value is visible to the routine before
        /// it is copied back.
        /// </summary>
        public UInt32 PageNumber;
        /// <summary>
        /// Byte status shared by the open and close entry points: copied in from the caller's byte,
        /// replaced by the close routines with a status byte from _MF_WSBLOCK or with 48 in
        /// _MF_PERFORM_136755_39, then copied back to the caller.
        /// </summary>
        public Byte ReturnCode;
        /// <summary>
        /// In/out handle value used by mfchk_writelstsrc (from lh2) and by each flush entry point
        /// (from lh1), copied back after the routine returns.
        /// </summary>
        public UInt32 ListHandle;
        public UInt32 HeaderLength;
        public Byte[] _MF_LINK_lh2;
        public Int32 LinkTwoOffset;
        public Byte HeaderStatus;
        /// <summary>
        /// In/out byte shared by mfchk_flushlstsrccomment (lh2) and mfchk_flushcopy (lh3).
        /// </summary>
        public Byte SourceComment;
        public Byte OpenMode;
        /// <summary>
        /// SourceCount, SourceLength and SkipCount carry lh3, lh4 and lh5 of mfchk_writelstsrc;
        /// SkipCount also carries lh2 of mfchk_flushlst_retskip.
        /// </summary>
        public UInt32 SourceCount;
        /// <summary>
        /// DateBytes and DateValue are bound only by mfchk_flushlstdate, from its Reference lh2 and
        /// its by-ref lh3.
        /// </summary>
        public Byte[] DateBytes;
        public Int32 DateIndex;
        public UInt32 SourceLength;
        public UInt32 DateValue;
        public UInt32 SkipCount;
        /// <summary>
        /// Bound from lh1 by mfchk_getlsthandle and mfchk_resumelst, which bind nothing else from
        /// the caller.
        /// </summary>
        public Byte[] SourceListBytes;
        public Int32 SourceListIndex;
        /// <summary>
        /// _MF_PERFORM_136755_62 points this at offset 7104 of _MF_WSBLOCK, the first file area;
        /// every entry point otherwise sets it to null with index 0.
        /// </summary>
        public Byte[] ResumeBytes;
        public Int32 ResumeIndex;
        /// <summary>
        /// Set to null with index 0 by every entry point.
        /// </summary>
        public Byte[] ExtraBytes;
        public Int32 ExtraIndex;
    }
    #endregion
    /// <summary>
    /// Issues one EXTFH call for the file area at 7104, loading its handler into _MF_CIPTR_1 on
    /// first use. The parameter block at 7172 receives 250 and then the low byte of _MF_FHPARAM;
    /// the (Byte) cast truncates, so 128 is stored as 128 but 384 would store 128 too. Afterwards
    /// Helper.MoveStatus is called with source 7104, the start of the area, and destination 1093,
    /// the byte _MF_PERFORM_136755_49 then copies into ReturnCode.
    /// </summary>
    private void _MF_CALLFH_F3_00021890(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl _MF_LOCLTHIS;
        _MF_LOCLTHIS = _MF_CIPTR_1;
        // Lazy load: Control.Load runs only while the slot is null, and the loaded handler is
        // reused by every later call on this instance.
        if (null == ((IObjectControl)_MF_LOCLTHIS))
        {
            _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_LOCLTHIS = _MF_CIPTR_1;
        }
        GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
        _MF_WSBLOCK[7172] = (Byte)250;
        // The second parameter byte is written before EXTFH runs, so the value the handler sees is
        // the one passed in this call, not a leftover from an earlier call.
        _MF_WSBLOCK[7173] = (Byte)_MF_FHPARAM;
        _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7172, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7104, 216));
        // Runs after EXTFH so the copied status is the one from this call; reading 1093 before
        // this line would give the previous call's status.
        QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 7104, _MF_WSBLOCK, 1093);
    }

    /// <summary>
    /// Same pattern as the F3 routine for the file area at 7320: handler slot _MF_CIPTR_2,
    /// parameter block 7388, and status copied from 7320 to 1091, where _MF_PERFORM_136755_39 reads
    /// it.
    /// </summary>
    private void _MF_CALLFH_STDERR_000219FF(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl _MF_LOCLTHIS;
        _MF_LOCLTHIS = _MF_CIPTR_2;
        if (null == ((IObjectControl)_MF_LOCLTHIS))
        {
            _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_LOCLTHIS = _MF_CIPTR_2;
        }
        GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
        _MF_WSBLOCK[7388] = (Byte)250;
        _MF_WSBLOCK[7389] = (Byte)_MF_FHPARAM;
        _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7388, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7320, 216));
        QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 7320, _MF_WSBLOCK, 1091);
    }

    /// <summary>
    /// Same pattern for the file area at 7536: handler slot _MF_CIPTR_3, parameter block 7604, and
    /// status copied from 7536 to 1095 for _MF_PERFORM_136755_45.
    /// </summary>
    private void _MF_CALLFH_F4_00021B72(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl _MF_LOCLTHIS;
        _MF_LOCLTHIS = _MF_CIPTR_3;
        if (null == ((IObjectControl)_MF_LOCLTHIS))
        {
            _MF_CIPTR_3 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_LOCLTHIS = _MF_CIPTR_3;
        }
        GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
        _MF_WSBLOCK[7604] = (Byte)250;
        _MF_WSBLOCK[7605] = (Byte)_MF_FHPARAM;
        _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7604, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7536, 216));
        QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 7536, _MF_WSBLOCK, 1095);
    }

    /// <summary>
    /// Same pattern for the file area at 7752, the last area in the block: handler slot
    /// _MF_CIPTR_4, parameter block 7820, and status copied from 7752 to 1097 for
    /// _MF_PERFORM_136755_36.
    /// </summary>
    private void _MF_CALLFH_F5_00021CE1(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl _MF_LOCLTHIS;
        _MF_LOCLTHIS = _MF_CIPTR_4;
        if (null == ((IObjectControl)_MF_LOCLTHIS))
        {
            _MF_CIPTR_4 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_LOCLTHIS = _MF_CIPTR_4;
        }
        GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
        _MF_WSBLOCK[7820] = (Byte)250;
        _MF_WSBLOCK[7821] = (Byte)_MF_FHPARAM;
        _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7820, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7752, 216));
        QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 7752, _MF_WSBLOCK, 1097);
    }

    /// <summary>
    /// Close path for mfchk_closepgc: issues the F5 call with parameter 128 and then copies status
    /// byte 1097, which that call's MoveStatus has just filled, into ReturnCode. It returns true in
    /// every case.
    /// </summary>
    private bool _MF_PERFORM_136755_36(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // _MF_SAVREGT_GSSQ names the same array as _MF_WSBLOCK, so reading through it after the
        // call sees the bytes the call wrote.
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_CALLFH_F5_00021CE1(128, ref _MF_LCDATA);
        _MF_LCDATA.ReturnCode = _MF_SAVREGT_GSSQ[1097];
        return true;
    }

    /// <summary>
    /// Close path for mfchk_closeerr. ReturnCode defaults to 48; only when flag byte 1090 is
    /// nonzero does it call the STDERR area with 128, take status byte 1091 as ReturnCode and clear
    /// the flag. Trace: with the flag at 1, the caller gets the area's status; an immediate second
    /// close finds 0, makes no EXTFH call and returns 48.
    /// </summary>
    private bool _MF_PERFORM_136755_39(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_LCDATA.ReturnCode = 48;
        if (_MF_SAVREGT_GSSQ[1090] != 0 )
        {
            _MF_CALLFH_STDERR_000219FF(128, ref _MF_LCDATA);
            _MF_LCDATA.ReturnCode = _MF_SAVREGT_GSSQ[1091];
            // Clearing the flag is what stops a repeated mfchk_closeerr from calling EXTFH on the
            // same area again.
            _MF_SAVREGT_GSSQ[1090] = (Byte)0;
        }
        return true;
    }

    /// <summary>
    /// Writes DataLength bytes from DataBytes. A positive indicator +3139 sends them through
    /// ConsoleIO.WriteErrorLine; otherwise they go to WriteLine only when indicator +660 is nonzero
    /// and working byte 1174 and indicators +24 and +3228 are all zero. Any other mix writes
    /// nothing: for example +3139 = 0, +660 = 1, 1174 = 0, +24 = 0 and +3228 = 1 produces no
    /// output.
    /// </summary>
    private void _MF_PERFORM_136755_15(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 3139] > 0 )
        {
            Byte[] _MF_OPRND_TEMP_1 = _MF_LCDATA.DataBytes;
            Int32 _MF_OPRND_OFF_1 = _MF_LCDATA.DataIndex;
            Int32 _MF_OPRND_LEN_2 = (Int32)(_MF_LCDATA.DataLength);
            // The error branch first turns the span into a string with MoveAlphaToString, while
            // the other branch hands WriteLine the raw array, offset and length.
            QuabeVex.COBOL.Program.ConsoleIO.WriteErrorLine(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_OPRND_TEMP_1, _MF_OPRND_OFF_1, _MF_OPRND_LEN_2, this));
        }
        else
        {
            // The && chain stops at the first test that fails, so once one condition fails the
            // later bytes are not read.
            if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 660] != 0  && _MF_SAVREGT_GSSQ[1174] == 0  && _MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 24] == 0  && _MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 3228] == 0 )
            {
                Byte[] _MF_OPRND_TEMP_2 = _MF_LCDATA.DataBytes;
                Int32 _MF_OPRND_OFF_2 = _MF_LCDATA.DataIndex;
                Int32 _MF_OPRND_LEN_3 = (Int32)(_MF_LCDATA.DataLength);
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_OPRND_TEMP_2, _MF_OPRND_OFF_2, _MF_OPRND_LEN_3, this);
            }
        }
    }

    /// <summary>
    /// Echo path for mfchk_echoerrwithlen: performs _MF_PERFORM_136755_15 with the caller's length
    /// already in DataLength, then returns true.
    /// </summary>
    private bool _MF_PERFORM_136755_40(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_PERFORM_136755_15(ref _MF_LCDATA);
        return true;
    }

    /// <summary>
    /// Has the same first branch as _MF_PERFORM_136755_7, but its fallback needs only indicator
    /// +660 to be nonzero. It does not look at working byte 1174 or indicators +24 and +3228, so it
    /// writes the line at 1568 in cases where _7 stays silent.
    /// </summary>
    private void _MF_PERFORM_136755_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 3139] > 0 )
        {
            _MF_PERFORM_136755_17(ref _MF_LCDATA);
        }
        else
        {
            if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 660] != 0 )
            {
                _MF_PERFORM_136755_13(ref _MF_LCDATA);
            }
        }
    }

    /// <summary>
    /// Close path for mfchk_closeprplst: issues the F4 call with 128, then copies status byte 1095
    /// into ReturnCode and returns true.
    /// </summary>
    private bool _MF_PERFORM_136755_45(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_CALLFH_F4_00021B72(128, ref _MF_LCDATA);
        _MF_LCDATA.ReturnCode = _MF_SAVREGT_GSSQ[1095];
        return true;
    }

    /// <summary>
    /// Close path for mfchk_closelst: issues the F3 call with 128, then copies status byte 1093
    /// into ReturnCode and returns true.
    /// </summary>
    private bool _MF_PERFORM_136755_49(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_CALLFH_F3_00021890(128, ref _MF_LCDATA);
        _MF_LCDATA.ReturnCode = _MF_SAVREGT_GSSQ[1093];
        return true;
    }

    /// <summary>
    /// Writes the fixed 255-byte region from 1568 through 1822 of _MF_WSBLOCK as one line; whatever
    /// other routines have left in that region is what appears.
    /// </summary>
    private void _MF_PERFORM_136755_13(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_SAVREGT_GSSQ, 1568, 255, this);
    }

    /// <summary>
    /// Chooses between _MF_PERFORM_136755_17 and the line at 1568 using exactly the tests of
    /// _MF_PERFORM_136755_15, with those two routines in place of its direct writes of the caller's
    /// data.
    /// </summary>
    private void _MF_PERFORM_136755_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 3139] > 0 )
        {
            _MF_PERFORM_136755_17(ref _MF_LCDATA);
        }
        else
        {
            if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 660] != 0  && _MF_SAVREGT_GSSQ[1174] == 0  && _MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 24] == 0  && _MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 3228] == 0 )
            {
                _MF_PERFORM_136755_13(ref _MF_LCDATA);
            }
        }
    }

    /// <summary>
    /// Performs _MF_PERFORM_136755_24 first and only then writes the line at offset 0 if indicator
    /// +24 is nonzero, so whatever _24 and the _26 it calls leave in bytes 0 to 254 is what gets
    /// printed.
    /// </summary>
    private void _MF_PERFORM_136755_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_PERFORM_136755_24(ref _MF_LCDATA);
        if (_MF_LCDATA.Indicators[_MF_LCDATA.IndicatorOffset + 24] != 0 )
        {
            _MF_PERFORM_136755_27(ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// Writes working-block bytes 0 through 254 as one line.
    /// </summary>
    private void _MF_PERFORM_136755_27(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_SAVREGT_GSSQ, 0, 255, this);
    }

    /// <summary>
    /// Sets MessageLength to 255 before _MF_PERFORM_136755_26 runs, so that routine finds the
    /// length in the instance field and not in the record.
    /// </summary>
    private void _MF_PERFORM_136755_24(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        MessageLength = 255;
        _MF_PERFORM_136755_26(ref _MF_LCDATA);
    }

    /// <summary>
    /// Suspend path for mfchk_suspendlst: points ResumeBytes at the first file area and sets its
    /// byte 7, absolute offset 7111, to 128. _MF_CANCEL calls EXTFH for that area only when 128
    /// &gt; byte 7111, and 128 &gt; 128 is false, so after a suspend a later cancel skips this
    /// area.
    /// </summary>
    private bool _MF_PERFORM_136755_62(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_LCDATA.ResumeBytes = _MF_SAVREGT_GSSQ;
        _MF_LCDATA.ResumeIndex = 7104;
        _MF_LCDATA.ResumeBytes[_MF_LCDATA.ResumeIndex + 7] = (Byte)128;
        return true;
    }

    /// <summary>
    /// Init path for mfchk_initlst: performs _MF_PERFORM_136755_0 and returns true.
    /// </summary>
    private bool _MF_PERFORM_136755_65(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_PERFORM_136755_0(ref _MF_LCDATA);
        return true;
    }

    /// <summary>
    /// Restart path for mfchk_restartlst: clears working byte 1175 before performing
    /// _MF_PERFORM_136755_0, which is the only difference from the init path, so _0 always sees
    /// that byte as zero here.
    /// </summary>
    private bool _MF_PERFORM_136755_66(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        _MF_SAVREGT_GSSQ[1175] = (Byte)0;
        _MF_PERFORM_136755_0(ref _MF_LCDATA);
        return true;
    }

    /// <summary>
    /// Body for Execute: it does nothing and returns true, so Execute only enters, initialises and
    /// exits.
    /// </summary>
    private bool _MF_PERFORM_136755_67(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_SAVREGT_GSSQ = _MF_WSBLOCK;
        return true;
    }

    /// <summary>
    /// Final pass over the four file areas, guarded by _MF_FIRST_TIME_1. For each area whose byte 7
    /// (7111, 7327, 7543, 7759) is below 128, it writes 250 and 128 into that area's parameter
    /// block and calls EXTFH through slots _MF_CIPTR_10 to 13. No MoveStatus follows these calls,
    /// so status bytes 1091 to 1097 keep their values from the last normal call.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            // Example: in a fresh block the byte is 0 and 128 > 0 holds, so the call is made;
            // after _MF_PERFORM_136755_62 it is 128 and this area is skipped.
            if (128 > _MF_WSBLOCK[7111])
            {
                IObjectControl _MF_LOCLTHIS;
                _MF_LOCLTHIS = _MF_CIPTR_10;
                if (null == ((IObjectControl)_MF_LOCLTHIS))
                {
                    _MF_CIPTR_10 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    _MF_LOCLTHIS = _MF_CIPTR_10;
                }
                GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
                _MF_WSBLOCK[7172] = (Byte)250;
                _MF_WSBLOCK[7173] = (Byte)128;
                _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7172, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7104, 216));
            }
            // Same test for the area at 7320, using parameter block 7388 and handler slot
            // _MF_CIPTR_11.
            if (128 > _MF_WSBLOCK[7327])
            {
                IObjectControl _MF_LOCLTHIS;
                _MF_LOCLTHIS = _MF_CIPTR_11;
                if (null == ((IObjectControl)_MF_LOCLTHIS))
                {
                    _MF_CIPTR_11 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    _MF_LOCLTHIS = _MF_CIPTR_11;
                }
                GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
                _MF_WSBLOCK[7388] = (Byte)250;
                _MF_WSBLOCK[7389] = (Byte)128;
                _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7388, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7320, 216));
            }
            // Same test for the area at 7536, using parameter block 7604 and handler slot
            // _MF_CIPTR_12.
            if (128 > _MF_WSBLOCK[7543])
            {
                IObjectControl _MF_LOCLTHIS;
                _MF_LOCLTHIS = _MF_CIPTR_12;
                if (null == ((IObjectControl)_MF_LOCLTHIS))
                {
                    _MF_CIPTR_12 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    _MF_LOCLTHIS = _MF_CIPTR_12;
                }
                GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
                _MF_WSBLOCK[7604] = (Byte)250;
                _MF_WSBLOCK[7605] = (Byte)128;
                _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7604, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7536, 216));
            }
            // Same test for the area at 7752, using parameter block 7820 and handler slot
            // _MF_CIPTR_13.
            if (128 > _MF_WSBLOCK[7759])
            {
                IObjectControl _MF_LOCLTHIS;
                _MF_LOCLTHIS = _MF_CIPTR_13;
                if (null == ((IObjectControl)_MF_LOCLTHIS))
                {
                    _MF_CIPTR_13 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                    _MF_LOCLTHIS = _MF_CIPTR_13;
                }
                GARDELIO _MF_METHVAR_AOIPI_OBJ = (GARDELIO)_MF_LOCLTHIS;
                _MF_WSBLOCK[7820] = (Byte)250;
                _MF_WSBLOCK[7821] = (Byte)128;
                _MF_METHVAR_AOIPI_OBJ.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7820, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 7752, 216));
            }
            // Reset only after all four checks, so a repeated cancel skips the whole body until
            // the flag is set nonzero again.
            _MF_FIRST_TIME_1 = 0;
        }
    }
    [Callable]
    public Int64 Execute()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            // The perform's result is tested, but the empty body ignores it, and since _67 returns
            // true the branch is never entered.
            if (!_MF_PERFORM_136755_67(ref _MF_LCDATA))
            {
            };
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_restartlst()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_66(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_initlst()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_65(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_openlst(QuabeVex.COBOL.Program.Reference lh1, ref Byte lh2, ref Byte lh3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.FirstBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.FirstIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh2;
            _MF_LCDATA.OpenMode = lh3;
            _MF_PERFORM_136755_64(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.ReturnCode;
            lh3 = _MF_LCDATA.OpenMode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_getlsthandle(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.SourceListBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.SourceListIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_63(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_suspendlst()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_62(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_resumelst(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.SourceListBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.SourceListIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_61(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writelst(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_60(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writelstsrc(QuabeVex.COBOL.Program.Reference lh1, ref UInt32 lh2, ref UInt32 lh3, ref UInt32 lh4, ref UInt32 lh5)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh2;
            _MF_LCDATA.SourceCount = lh3;
            _MF_LCDATA.SourceLength = lh4;
            _MF_LCDATA.SkipCount = lh5;
            _MF_PERFORM_136755_59(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.ListHandle;
            lh3 = _MF_LCDATA.SourceCount;
            lh4 = _MF_LCDATA.SourceLength;
            lh5 = _MF_LCDATA.SkipCount;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushlstsrc(ref UInt32 lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh1;
            _MF_PERFORM_136755_58(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ListHandle;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushlstsrccomment(ref UInt32 lh1, ref Byte lh2)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh1;
            _MF_LCDATA.SourceComment = lh2;
            _MF_PERFORM_136755_57(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ListHandle;
            lh2 = _MF_LCDATA.SourceComment;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushlsterr(ref UInt32 lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh1;
            _MF_PERFORM_136755_56(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ListHandle;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushlstdate(ref UInt32 lh1, QuabeVex.COBOL.Program.Reference lh2, ref UInt32 lh3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh2;
            _MF_LCDATA.DateBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DateIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh1;
            _MF_LCDATA.DateValue = lh3;
            _MF_PERFORM_136755_55(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ListHandle;
            lh3 = _MF_LCDATA.DateValue;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushlst_retskip(ref UInt32 lh1, ref UInt32 lh2)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ListHandle = lh1;
            _MF_LCDATA.SkipCount = lh2;
            _MF_PERFORM_136755_54(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ListHandle;
            lh2 = _MF_LCDATA.SkipCount;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushcopy(QuabeVex.COBOL.Program.Reference lh1, QuabeVex.COBOL.Program.Reference lh2, ref Byte lh3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA._MF_LINK_lh1 = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.LinkOneOffset = _MF_OPRND_REFER_1.Index;
            _MF_OPRND_REFER_1 = lh2;
            _MF_LCDATA._MF_LINK_lh2 = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.LinkTwoOffset = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.SourceComment = lh3;
            _MF_PERFORM_136755_53(ref _MF_LCDATA);
            lh3 = _MF_LCDATA.SourceComment;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_flushpage()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_52(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_setheader(QuabeVex.COBOL.Program.Reference lh1, ref UInt32 lh2, ref Byte lh3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.HeaderBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.HeaderIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.HeaderLength = lh2;
            _MF_LCDATA.HeaderStatus = lh3;
            _MF_PERFORM_136755_51(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.HeaderLength;
            lh3 = _MF_LCDATA.HeaderStatus;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_getpage(ref UInt32 lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.PageNumber = lh1;
            _MF_PERFORM_136755_50(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.PageNumber;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_closelst(ref Byte lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh1;
            _MF_PERFORM_136755_49(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public void mfchk_closelistbuffer()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_48(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
    }

    [Callable]
    public Int64 mfchk_openprplst(QuabeVex.COBOL.Program.Reference lh1, ref Byte lh2, ref Byte lh3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.FirstBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.FirstIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh2;
            _MF_LCDATA.OpenMode = lh3;
            _MF_PERFORM_136755_47(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.ReturnCode;
            lh3 = _MF_LCDATA.OpenMode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writeprplst(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_46(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_closeprplst(ref Byte lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh1;
            _MF_PERFORM_136755_45(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writecon(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_44(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_openerr(QuabeVex.COBOL.Program.Reference lh1, ref Byte lh2)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.FirstBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.FirstIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh2;
            _MF_PERFORM_136755_43(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writeerr(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_42(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_echoerr(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_41(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_echoerrwithlen(QuabeVex.COBOL.Program.Reference lh1, ref UInt32 lh2)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.DataLength = lh2;
            _MF_PERFORM_136755_40(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.DataLength;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_closeerr(ref Byte lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh1;
            _MF_PERFORM_136755_39(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_openpgc(QuabeVex.COBOL.Program.Reference lh1, ref Byte lh2)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.FirstBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.FirstIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh2;
            _MF_PERFORM_136755_38(ref _MF_LCDATA);
            lh2 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_writepgc(QuabeVex.COBOL.Program.Reference lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            QuabeVex.COBOL.Program.Reference _MF_OPRND_REFER_1 = lh1;
            _MF_LCDATA.DataBytes = _MF_OPRND_REFER_1.Bytes;
            _MF_LCDATA.DataIndex = _MF_OPRND_REFER_1.Index;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_37(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_closepgc(ref Byte lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.ReturnCode = lh1;
            _MF_PERFORM_136755_36(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.ReturnCode;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_entercopy(ref Byte lh1)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_LCDATA.EnterCopyStatus = lh1;
            _MF_PERFORM_136755_35(ref _MF_LCDATA);
            lh1 = _MF_LCDATA.EnterCopyStatus;
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    [Callable]
    public Int64 mfchk_exitcopy()
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_LOCLENTRY = default(RunUnitThread);
        try
        {
            _MF_LOCLENTRY = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_00021633(ref _MF_LCDATA);
            _MF_LCDATA.FirstBytes = null;
            _MF_LCDATA.FirstIndex = 0x0;
            _MF_LCDATA.DataBytes = null;
            _MF_LCDATA.DataIndex = 0x0;
            _MF_LCDATA.HeaderBytes = null;
            _MF_LCDATA.HeaderIndex = 0x0;
            _MF_LCDATA._MF_LINK_lh1 = null;
            _MF_LCDATA.LinkOneOffset = 0x0;
            _MF_LCDATA._MF_LINK_lh2 = null;
            _MF_LCDATA.LinkTwoOffset = 0x0;
            _MF_LCDATA.DateBytes = null;
            _MF_LCDATA.DateIndex = 0x0;
            _MF_LCDATA.SourceListBytes = null;
            _MF_LCDATA.SourceListIndex = 0x0;
            _MF_LCDATA.ResumeBytes = null;
            _MF_LCDATA.ResumeIndex = 0x0;
            _MF_LCDATA.ExtraBytes = null;
            _MF_LCDATA.ExtraIndex = 0x0;
            _MF_PERFORM_136755_34(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LOCLENTRY);
        }
        return ResultCode;
    }

    /// <summary>
    /// _MF_FIRST_TIME_1 starts at 0 and the new 7968-byte block is zero-filled, so right after
    /// construction _MF_CANCEL does nothing, flag byte 1090 reads 0, and mfchk_closeerr would
    /// return 48 without an EXTFH call.
    /// </summary>
    public chklst()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new Byte[7968];
    }
}
