/*
 * Exposes callable entry points that read from a virtual file, identified by a file handle and a
 * record offset, through the QuabeVex COBOL runtime. Each public entry enters the run unit and
 * allocates 24 bytes of local storage. It then fills a fresh _MF_LCTYPE_1 with its arguments and
 * the caller's parm3 buffer, hands that struct by reference to a numbered _MF_PERFORM routine, and
 * returns the struct's _MF_RETTEMP after ProgramExit. Only instance fields carry state between
 * calls: the 40-byte working storage, the handle whose 36-byte header was last read into it, and
 * the status of the latest CBL_READ_VFILE. InitializeTrace clears that handle so the next call
 * with a nonzero handle reads the header again.
 */
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

[QuabeVex.COBOL.Info.SettingsAttribute(49155, 6148, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Callable]
public partial class PcTraceNavigator : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Backing store for _MF_CONTROL, the run-time control object that the IObjectControl contract
    /// requires; hidden from debugger views.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Handle of the file whose 36-byte header currently sits at the start of the working storage.
    /// _MF_PERFORM_83004_0 compares the incoming handle with it to decide whether to read, and
    /// _MF_PERFORM_83004_22 sets it back to 0. Because it starts at 0, a first call with handle 0
    /// matches it and no header read happens.
    /// </summary>
    ushort xid_000157AD;

    /// <summary>
    /// Status of the most recent CBL_READ_VFILE made by either read routine. It lives on the
    /// instance, not in the per-call struct, so it keeps its value across calls. It is left
    /// unchanged when _MF_PERFORM_83004_0 skips its read, and it becomes a call's return value only
    /// through _MF_PERFORM_83004_22.
    /// </summary>
    internal long readResult;

    /// <summary>
    /// First-time flag; the constructor and _MF_CANCEL set it to 0, and nothing else shown here
    /// touches it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// Working storage shared by all calls on this instance, 40 bytes from the constructor;
    /// _MF_PERFORM_83004_0 fills bytes 0 to 35 with the file header.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    /// <summary>
    /// Hands the run-time control object in and out for the IObjectControl contract, with no extra
    /// logic.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get {
            return _MF_control;
        }

        set {
            _MF_control = value;
        }
    }

    /// <summary>
    /// Clears the before flag to 0 and continues in _MF_PERFORM_83004_9; its twin
    /// _MF_PERFORM_83004_3 sets the flag to 1 instead, so the same routine runs under either
    /// setting. The struct goes by ref, so the flag write is visible there.
    /// </summary>
    private void _MF_PERFORM_83004_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        _MF_LCDATA.beforeflag_00015C2F = (byte)(0L);
        _MF_PERFORM_83004_9(ref _MF_LCDATA);
    }

    /// <summary>
    /// Same as _MF_PERFORM_83004_10 except that the before flag is 1 when _MF_PERFORM_83004_9 runs.
    /// </summary>
    private void _MF_PERFORM_83004_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        _MF_LCDATA.beforeflag_00015C2F = (byte)(1L);
        _MF_PERFORM_83004_9(ref _MF_LCDATA);
    }

    /// <summary>
    /// Reads 10 bytes from the file at offset PointerBase + RecordOffset into the local-storage
    /// block starting at byte 8, so bytes 8 to 17 of the 24-byte block receive them. For example,
    /// PointerBase 100 and RecordOffset 20 read from offset 120. The status overwrites readResult.
    /// </summary>
    private void _MF_PERFORM_83004_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        readResult = QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.PointerBase + _MF_LCDATA.RecordOffset, 10u, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8, 10, -1744830464));
    }

    /// <summary>
    /// Prepares a call: it clears ReturnCode, then makes sure the working storage holds the header
    /// of the current file.
    /// </summary>
    private void _MF_PERFORM_83004_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        _MF_LCDATA.ReturnCode = unchecked((byte)(0L));
        // The cache key is the handle alone, so calls with the same handle reuse the bytes already
        // in ws even when RecordOffset changes. For example, handles 5, 5, 7 in turn cause a read
        // on the first and third call only. On a skip, readResult keeps whatever the previous read
        // left there.
        if (xid_000157AD != _MF_LCDATA.FileHandle)
        {
            // The handle is stored before the read runs, whatever that read returns, so the next
            // call with this handle skips the read.
            xid_000157AD = (ushort)(_MF_LCDATA.FileHandle);
            // Reads 36 bytes at RecordOffset alone, without the PointerBase that
            // _MF_PERFORM_83004_1 adds, into ws starting at byte 0.
            readResult = QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.RecordOffset, 36u, new QuabeVex.COBOL.Program.Reference(ws, 0, 36, -1744830464));
        }
    }

    /// <summary>
    /// Ends a call: it forgets the cached handle so the next call with a nonzero handle reads the
    /// header again, and it copies readResult into _MF_RETTEMP, the value an entry method returns.
    /// It answers true in every case.
    /// </summary>
    private bool _MF_PERFORM_83004_22(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        xid_000157AD = 0;
        _MF_LCDATA._MF_RETTEMP = readResult;
        return true;
    }

    /// <summary>
    /// Entry for CALL/cancel program usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public void InitializeTrace()
    {
        // A fresh struct per call means every per-call field starts at its default; only instance
        // fields remember earlier calls.
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            // ProgramEnter must come first, because the local-storage allocation takes the
            // run-unit handle it returns.
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // 24 bytes, which holds the 10-byte read that _MF_PERFORM_83004_1 places at byte 8.
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            // There is no caller buffer on this path, so the linkage slot is null with offset 0.
            _MF_LCDATA._MF_LINK_parm3 = null;
            _MF_LCDATA._MF_LNKO_parm3 = 0;
            // Resets the header cache and stores readResult in _MF_RETTEMP; either way the method
            // returns here.
            if (_MF_PERFORM_83004_22(ref _MF_LCDATA)) { return; }
            return;
        }
        finally
        {
            // Runs on every exit path, exceptions included, pairing with ProgramEnter.
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_getfirstpc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3, uint searchPc)
    {
        // Every callable entry below follows this shape and differs only in the extra argument it
        // stores and the perform routine it runs.
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;
            _MF_LCDATA.SearchPc = searchPc;

            // The struct goes by ref, so whatever this routine puts in _MF_RETTEMP is visible
            // after it returns.
            _MF_PERFORM_83004_21(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        // Read after the finally block, so ProgramExit has already run. If the perform throws, no
        // value is returned and the exception propagates after cleanup.
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long GetNextPc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3, uint searchPc)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;
            _MF_LCDATA.SearchPc = searchPc;

            // The search value goes into SearchPc as in i2gntrd_getfirstpc, but
            // _MF_PERFORM_83004_20 does the work instead of _MF_PERFORM_83004_21.
            _MF_PERFORM_83004_20(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_getncgrec(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3, uint ncgRecord)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;
            _MF_LCDATA.NcgRecord = ncgRecord;

            // NcgRecord carries this entry's extra argument into _MF_PERFORM_83004_19.
            _MF_PERFORM_83004_19(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_getstackrec(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3, uint stackRecord)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;
            _MF_LCDATA.StackRecord = stackRecord;

            // StackRecord carries this entry's extra argument into _MF_PERFORM_83004_18.
            _MF_PERFORM_83004_18(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_targetfirst(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;

            // This entry has no extra argument, so only the handle, offset and parm3 reach
            // _MF_PERFORM_83004_17.
            _MF_PERFORM_83004_17(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_targetnext(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;

            // Same inputs as i2gntrd_targetfirst, handed to _MF_PERFORM_83004_16 instead.
            _MF_PERFORM_83004_16(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_findpc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3, uint i2func)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;
            _MF_LCDATA.i2func = i2func;

            // i2func carries this entry's extra argument into _MF_PERFORM_83004_15.
            _MF_PERFORM_83004_15(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_nextpc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;

            // Only the handle, offset and parm3 reach _MF_PERFORM_83004_14.
            _MF_PERFORM_83004_14(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_prevpc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;

            // Only the handle, offset and parm3 reach _MF_PERFORM_83004_13.
            _MF_PERFORM_83004_13(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Entry for dynamic call usage
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public long i2gntrd_startpc(ushort fileHandle, uint recordOffset, QuabeVex.COBOL.Program.Reference parm3)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_UNITS = default(QuabeVex.COBOL.Program.RunUnitThread);
        try
        {
            _MF_UNITS = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_UNITS, 24);
            _MF_INITDAT_0001443C(ref _MF_LCDATA);
            {
                QuabeVex.COBOL.Program.Reference _MF_LINKOBJECT_LOCAL_1 = parm3;
                _MF_LCDATA._MF_LINK_parm3 = _MF_LINKOBJECT_LOCAL_1.Bytes;
                _MF_LCDATA._MF_LNKO_parm3 = _MF_LINKOBJECT_LOCAL_1.Index;
            }
            _MF_LCDATA.FileHandle = fileHandle;
            _MF_LCDATA.RecordOffset = recordOffset;

            // Only the handle, offset and parm3 reach _MF_PERFORM_83004_12.
            _MF_PERFORM_83004_12(ref _MF_LCDATA);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_UNITS);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Resets the first-time flag. The cached handle, readResult and working storage survive, so a
    /// later call with the same handle still skips the header read.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    /// <summary>
    /// Starts with a zeroed 40-byte working storage and a cleared first-time flag; the cached
    /// handle starts at its default of 0.
    /// </summary>
    public PcTraceNavigator()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[40];
    }

    /// <summary>
    /// Per-call state: each entry creates one value and passes it by ref to every perform so their
    /// writes reach the entry method. Auto layout lets the runtime choose the field order, so
    /// nothing may rely on field offsets.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public ushort FileHandle;
        public uint RecordOffset;
        /// <summary>
        /// The caller's parm3 as a byte array plus start index; null and 0 on the InitializeTrace
        /// path.
        /// </summary>
        public byte[] _MF_LINK_parm3;
        public int _MF_LNKO_parm3;
        public uint NcgRecord;
        public uint StackRecord;
        public uint SearchPc;
        public uint i2func;
        /// <summary>
        /// Base that _MF_PERFORM_83004_1 adds to RecordOffset for its 10-byte read.
        /// </summary>
        public uint PointerBase;
        public uint FirstPointer;
        public uint SecondPointer;
        public uint xfirst_00015A15;
        public uint xlast_00015A56;
        public uint CurrentPc;
        public uint transpc_00015AD3;
        public uint transidx_00015B15;
        public byte transinbasicblock_00015B58;
        public byte inbasicblock_00015BA4;
        public byte transbyte_00015BEB;
        /// <summary>
        /// Set to 0 by _MF_PERFORM_83004_10 and to 1 by _MF_PERFORM_83004_3 just before
        /// _MF_PERFORM_83004_9 runs.
        /// </summary>
        public byte beforeflag_00015C2F;
        /// <summary>
        /// Cleared to 0 at the start of _MF_PERFORM_83004_0.
        /// </summary>
        public byte ReturnCode;
        /// <summary>
        /// The 24-byte local storage from AllocateLocalStorage; bytes 8 to 17 receive the 10-byte
        /// read.
        /// </summary>
        public byte[] _MF_LCBLOCK;
        /// <summary>
        /// Value each entry returns after ProgramExit; _MF_PERFORM_83004_22 fills it from
        /// readResult.
        /// </summary>
        public long _MF_RETTEMP;
    }
}
