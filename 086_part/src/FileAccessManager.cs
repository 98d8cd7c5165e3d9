/*
 * Exposes a set of callable entry points that each run one internal routine over a fresh per-call
 * state record and then hand selected results back to the caller. Every entry point follows the
 * same order: Control.ProgramEnter, InitializeLocalData to allocate and reset the record, copying
 * each Reference argument into an array/index pair and each number into its field, running the
 * routine, and Control.ProgramExit in a finally block. Values passed by ref are written back only
 * after exit, and the long results come from the record's return slot. Status, the 8-byte working
 * block and the first-time flag live on the instance and persist across calls; everything else is
 * rebuilt per call.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Charset("ASCII")]
[Callable]
[Settings(49155, 6148, 0)]
public partial class FileAccessManager : IObjectControl
{
    /// <summary>
    /// Byte size of the local block that InitializeLocalData requests from the run-unit thread on
    /// every call, so each call works in its own 344-byte area.
    /// </summary>
    private const int LocalStorageSize = 344;

    /// <summary>
    /// Shared by every call on this instance: the Perform wrappers copy it into the return slot
    /// after their routine runs. If an earlier call left Status at 5, Execute on the same instance
    /// returns 5.
    /// </summary>
    internal long Status;
    private ObjectControl _MF_control;
    protected internal IObjectControl _MF_CIPTR_1;
    protected internal IObjectControl _MF_CIPTR_2;
    protected internal IObjectControl _MF_CIPTR_3;
    protected internal IObjectControl _MF_CIPTR_4;
    protected internal IObjectControl _MF_CIPTR_5;
    protected internal IObjectControl _MF_CIPTR_6;
    protected internal IObjectControl _MF_CIPTR_7;
    protected internal IObjectControl _MF_CIPTR_8;
    protected internal IObjectControl _MF_CIPTR_9;
    protected internal IObjectControl _MF_CIPTR_10;
    /// <summary>
    /// Only ever set to 0 here, by the constructor and by _MF_CANCEL.
    /// </summary>
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// Per-instance 8-byte block made once in the constructor; unlike the per-call local block it
    /// keeps its contents between calls.
    /// </summary>
    private byte[] _MF_WSBLOCK;
    private static readonly byte[] _MF_LITBLOCK;

    public FileAccessManager()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[8];
    }

    /// <summary>
    /// Plain get/set with no checks, so null is stored as given.
    /// </summary>
    public virtual ObjectControl _MF_CONTROL
    {
        get { return _MF_control; }
        set { _MF_control = value; }
    }

    /// <summary>
    /// Returns the first-time flag to 0, the state a new instance starts in; Status and the 8-byte
    /// working block keep their values.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    // Allocates the call's local storage and clears every linkage reference.
    private void InitializeLocalData(ref _MF_LCTYPE_1 data, RunUnitThread thread)
    {
        // Storage is allocated before the init routine runs, so that routine already has the
        // call's 344-byte block in the record.
        data._MF_LCBLOCK = Control.AllocateLocalStorage(thread, LocalStorageSize);
        _MF_INITDAT_0002011C(ref data);
        // Each entry point afterwards fills in only the pairs it uses; the rest stay null with
        // index 0.
        data.HandleBytes = null;
        data.HandleIndex = 0;
        data.PathBytes = null;
        data.PathIndex = 0;
        data.ThirdBytes = null;
        data.ThirdIndex = 0;
        data.FourthBytes = null;
        data.FourthIndex = 0;
        data.FifthBytes = null;
        data.FifthIndex = 0;
        data.FileBytes = null;
        data.FileIndex = 0;
        data.StatsBytes = null;
        data.StatsIndex = 0;
        data.SpareBytes = null;
        data.SpareIndex = 0;
        data.ExtraBytes = null;
        data.ExtraIndex = 0;
    }

    /// <summary>
    /// Runs its routine first and then overwrites the return slot with Status, so any value the
    /// routine itself put in _MF_RETTEMP is lost; PerformSon and PerformReadLine below work the
    /// same way.
    /// </summary>
    private void PerformTidy(ref _MF_LCTYPE_1 data)
    {
        _MF_PERFORM_131356_10(ref data);
        data._MF_RETTEMP = Status;
    }

    private void PerformSon(ref _MF_LCTYPE_1 data)
    {
        _MF_PERFORM_131356_9(ref data);
        data._MF_RETTEMP = Status;
    }

    private void PerformReadLine(ref _MF_LCTYPE_1 data)
    {
        _MF_PERFORM_131356_2(ref data);
        data._MF_RETTEMP = Status;
    }

    /// <summary>
    /// Runs no routine at all; the only effect is copying the current Status into the return slot.
    /// </summary>
    private void PerformExecute(ref _MF_LCTYPE_1 data)
    {
        data._MF_RETTEMP = Status;
    }

    /// <summary>
    /// Takes no arguments, so the result is just the Status value this instance already held when
    /// the call began.
    /// </summary>
    [Callable]
    public long Execute()
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        // ProgramExit sits in finally so the thread is released even when initialisation or the
        // routine throws.
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            PerformExecute(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        // The record is a local value, so its return slot can still be read after ProgramExit has
        // run.
        return data._MF_RETTEMP;
    }

    /// <summary>
    /// Offset is the only input. The record starts as default, so the result is whatever the
    /// routine leaves in _MF_RETTEMP, or 0 if nothing in the call writes it.
    /// </summary>
    [Callable]
    public long mfchk_acpstart(uint offset)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.Offset = offset;
            _MF_PERFORM_131356_32(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        return data._MF_RETTEMP;
    }

    /// <summary>
    /// Each Reference is split into an array and a start index; the buffer goes into the Third pair
    /// and the file into the File pair. byteCount is in/out: it goes into the record here and is
    /// copied back once the routine is done.
    /// </summary>
    [Callable]
    public void mfchk_acpread(Reference file, Reference handle, Reference path, ref uint byteCount, Reference buffer)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.PathBytes = path.Bytes;
            data.PathIndex = path.Index;
            data.ThirdBytes = buffer.Bytes;
            data.ThirdIndex = buffer.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.ByteCount = byteCount;
            _MF_PERFORM_131356_31(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        // Runs only after a normal exit; if anything in the try throws, the exception passes
        // through finally and the caller's byteCount keeps its old value.
        byteCount = data.ByteCount;
    }

    /// <summary>
    /// Wired exactly like mfchk_acpread, with the same argument pairs and byteCount handling; only
    /// the routine it runs differs.
    /// </summary>
    [Callable]
    public void mfchk_acpreadcur(Reference file, Reference handle, Reference path, ref uint byteCount, Reference buffer)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.PathBytes = path.Bytes;
            data.PathIndex = path.Index;
            data.ThirdBytes = buffer.Bytes;
            data.ThirdIndex = buffer.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.ByteCount = byteCount;
            _MF_PERFORM_131356_30(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        byteCount = data.ByteCount;
    }

    /// <summary>
    /// All three counts are in/out. PerformReadLine also sets the return slot to Status, but this
    /// method returns nothing, so that value does not reach the caller.
    /// </summary>
    [Callable]
    public void mfchk_acpreadline(Reference file, Reference handle, Reference path, ref uint byteCount, Reference buffer, ref uint lineCount, ref uint lineLimit)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.PathBytes = path.Bytes;
            data.PathIndex = path.Index;
            data.ThirdBytes = buffer.Bytes;
            data.ThirdIndex = buffer.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.ByteCount = byteCount;
            data.LineCount = lineCount;
            data.LineLimit = lineLimit;
            PerformReadLine(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        // All three are written back even if the routine left them unchanged, and none is written
        // back if the call throws.
        byteCount = data.ByteCount;
        lineCount = data.LineCount;
        lineLimit = data.LineLimit;
    }

    /// <summary>
    /// Offset, length, flags and options are passed by value, so changes the routine makes to them
    /// are not returned; the Path and Third pairs remain null.
    /// </summary>
    [Callable]
    public void mfchk_acpadd(Reference file, Reference handle, Reference fourth, uint offset, Reference fifth, uint length, uint addFlags, uint addOptions)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.FourthBytes = fourth.Bytes;
            data.FourthIndex = fourth.Index;
            data.FifthBytes = fifth.Bytes;
            data.FifthIndex = fifth.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.AddFlags = addFlags;
            data.AddOptions = addOptions;
            data.Offset = offset;
            data.Length = length;
            _MF_PERFORM_131356_28(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Needs only the file and handle pairs; every other field keeps its initial value.
    /// </summary>
    [Callable]
    public void mfchk_acpflagslast(Reference file, Reference handle)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            _MF_PERFORM_131356_27(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// PerformSon stores Status in the return slot, but with a void signature the caller gets no
    /// result from this call.
    /// </summary>
    [Callable]
    public void mfchk_acpson(Reference file, Reference handle)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            PerformSon(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Same shape as mfchk_acpson; the Status copied by PerformTidy likewise goes nowhere.
    /// </summary>
    [Callable]
    public void mfchk_acptidy(Reference file, Reference handle)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.HandleBytes = handle.Bytes;
            data.HandleIndex = handle.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            PerformTidy(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Only the file pair is set before the routine runs.
    /// </summary>
    [Callable]
    public void mfchk_acpclose(Reference file)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            _MF_PERFORM_131356_24(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Both spy values are in/out and are copied back only after a normal exit, so a throwing call
    /// leaves the caller's variables as they were.
    /// </summary>
    [Callable]
    public void mfchk_acpspy(Reference file, ref ushort spyCode, ref uint spyValue)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.SpyCode = spyCode;
            data.SpyValue = spyValue;
            _MF_PERFORM_131356_23(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        spyCode = data.SpyCode;
        spyValue = data.SpyValue;
    }

    /// <summary>
    /// The module id and both flush values are inputs only; nothing is copied back and there is no
    /// result.
    /// </summary>
    [Callable]
    public void mfchk_flushmod(Reference file, ushort moduleId, uint flushFlags, uint flushMode)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.ModuleId = moduleId;
            data.FlushFlags = flushFlags;
            data.FlushMode = flushMode;
            _MF_PERFORM_131356_22(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Fills the Path pair and Offset next to the file pair; the handle pair stays null.
    /// </summary>
    [Callable]
    public void mfchk_acpsetidysrcpath(Reference file, Reference path, uint offset)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.PathBytes = path.Bytes;
            data.PathIndex = path.Index;
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.Offset = offset;
            _MF_PERFORM_131356_21(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Takes only the file reference and returns nothing.
    /// </summary>
    [Callable]
    public void AcpNewProgram(Reference file)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            _MF_PERFORM_131356_20(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
    }

    /// <summary>
    /// Returns the return slot as the routine leaves it, 0 if nothing in the call writes it.
    /// </summary>
    [Callable]
    public long mfchk_acpcopy(Reference file)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            _MF_PERFORM_131356_19(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        return data._MF_RETTEMP;
    }

    /// <summary>
    /// The caller's stats reference goes into the Stats pair; the result is the return slot after
    /// the routine runs.
    /// </summary>
    [Callable]
    public long mfchk_acpsetfilestats(Reference file, Reference stats)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.StatsBytes = stats.Bytes;
            data.StatsIndex = stats.Index;
            _MF_PERFORM_131356_18(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        return data._MF_RETTEMP;
    }

    /// <summary>
    /// Wired the same way as mfchk_acpsetfilestats; only the routine it runs differs.
    /// </summary>
    [Callable]
    public long mfchk_acpgetfilestats(Reference file, Reference stats)
    {
        _MF_LCTYPE_1 data = default;
        RunUnitThread thread = default;
        try
        {
            thread = Control.ProgramEnter(this);
            InitializeLocalData(ref data, thread);
            data.FileBytes = file.Bytes;
            data.FileIndex = file.Index;
            data.StatsBytes = stats.Bytes;
            data.StatsIndex = stats.Index;
            _MF_PERFORM_131356_17(ref data);
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        return data._MF_RETTEMP;
    }

    /// <summary>
    /// Per-call state record. Auto layout lets the runtime choose the field order, so no code can
    /// rely on field offsets. Because each entry point starts from default, every array begins null
    /// and every number 0.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] ReservedBytes;
        public int ReservedIndex;
        /// <summary>
        /// Each caller Reference is kept as a pair: the array and the index in it where the
        /// argument starts.
        /// </summary>
        public byte[] HandleBytes;
        public int HandleIndex;
        public ushort SpyCode;
        public byte[] PathBytes;
        public int PathIndex;
        public uint SpyValue;
        public byte[] ThirdBytes;
        public int ThirdIndex;
        public uint ByteCount;
        public uint LineCount;
        public uint LineLimit;
        public uint AddFlags;
        public uint AddOptions;
        public byte[] FourthBytes;
        public int FourthIndex;
        public uint Offset;
        public byte[] FifthBytes;
        public int FifthIndex;
        public uint Length;
        public ushort ModuleId;
        public uint FlushFlags;
        public uint FlushMode;
        public byte[] FileBytes;
        public int FileIndex;
        public byte[] StatsBytes;
        public int StatsIndex;
        public byte[] SpareBytes;
        public int SpareIndex;
        public byte[] ExtraBytes;
        public int ExtraIndex;
        /// <summary>
        /// The 344-byte local block from Control.AllocateLocalStorage, replaced on every call.
        /// </summary>
        public byte[] _MF_LCBLOCK;
        /// <summary>
        /// Return slot: long-returning entry points read it after exit, and the Perform wrappers
        /// fill it from Status.
        /// </summary>
        public long _MF_RETTEMP;
    }
}
