/*
 * Five public integer entry points on RemoteFileHandler (FS_XA_START, FS_XA_END, FS_XA_ROLLBACK,
 * FS_XA_PREPARE and FS_XA_COMMIT) share one body shape and differ only in parameter names and in
 * which numbered perform routine they end with. Each call takes the instance's monitor, enters the
 * run unit through Control.ProgramEnter, allocates a local storage block of size 1920 and runs
 * _MF_INITDAT_0000056A on a fresh _MF_LCTYPE_1 record. It then loads the record with the caller's
 * return Reference, a long run of cleared field pairs and the two int arguments, and calls its
 * perform routine. A finally block releases the monitor and calls Control.ProgramExit, and the
 * method returns _MF_RETTEMP from the record. The only state the calls share is this object's
 * monitor; the record is created anew in each call.
 */
using System;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Entry point that ends in _MF_PERFORM_1386_252; FS_XA_END, FS_XA_ROLLBACK, FS_XA_PREPARE and
    /// FS_XA_COMMIT below follow the same steps with 251, 250, 249 and 248. The int it returns is
    /// whatever _MF_RETTEMP holds once that routine and the cleanup have finished; if any step
    /// throws, the finally block still runs, the exception propagates and no value is returned.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int FS_XA_START(Reference RSM_XA_start_return, int RSM_XA_start_opaque0, int RSM_XA_start_opaque1)
    {
        {
            // A new locals record for this call alone, so two calls never share field values; it
            // is passed by ref to the init and perform routines, and its _MF_RETTEMP field
            // supplies the return value.
            _MF_LCTYPE_1 _MF_Local = new _MF_LCTYPE_1();
            // Starts at default so the finally block has a value to hand to ProgramExit even if
            // control reaches it before ProgramEnter has returned.
            QuabeVex.COBOL.Program.RunUnitThread _MF_Runthr_Temp = default;
            // The lock on this instance is taken before the try, so a failure to acquire it never
            // reaches the finally block's Exit. Because the same object is locked by all five
            // entry points, calls on one instance from different threads run one at a time, while
            // a nested call from the thread that already holds the lock re-enters without
            // blocking, since Monitor is re-entrant.
            System.Threading.Monitor.Enter(this);
            // Everything from here to the perform call is covered by the finally block, which
            // gives back the lock and leaves the run unit whether the steps succeed or throw.
            try
            {
                // ProgramEnter must come first because its RunUnitThread result is the first
                // argument to AllocateLocalStorage on the next line and the argument to
                // ProgramExit in the finally block.
                _MF_Runthr_Temp = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The storage block, requested with size 1920, is obtained for this run-unit
                // thread and kept in _MF_LCBLOCK; every entry point in this file asks for the same
                // size.
                _MF_Local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_Runthr_Temp, 1920);
                // Called after _MF_LCBLOCK is set and before any other field is assigned, so any
                // values it writes into fields that the following lines also set are overwritten
                // by those lines.
                _MF_INITDAT_0000056A( ref _MF_Local );
                // The caller's return Reference is taken through this local and then stored as two
                // separate fields rather than kept as one object.
                Reference _MF_Tmp_26;
                _MF_Tmp_26 = RSM_XA_start_return;
                // The Reference's Bytes goes into buv and its Index into buw; for example a
                // Reference whose Index is 16 leaves buw equal to 16, with buv pointing at
                // whatever array Bytes returned.
                _MF_Local.buv = _MF_Tmp_26.Bytes;
                _MF_Local.buw = _MF_Tmp_26.Index;
                // From here to the end of the run each field holding a reference is set to null
                // and its partner field to 0, so the record enters the perform routine with all of
                // these pairs cleared no matter what _MF_INITDAT_0000056A left in them.
                _MF_Local.bva = null;
                _MF_Local.bvb = 0;
                _MF_Local.bvc = null;
                _MF_Local.bvd = 0;
                _MF_Local.bve = null;
                _MF_Local.bvf = 0;
                _MF_Local.bvg = null;
                _MF_Local.bvh = 0;
                _MF_Local.bvi = null;
                _MF_Local.bvj = 0;
                _MF_Local.bvk = null;
                _MF_Local.bvl = 0;
                _MF_Local.bvm = null;
                _MF_Local.bvn = 0;
                _MF_Local.bvo = null;
                _MF_Local.bvp = 0;
                _MF_Local.bvq = null;
                _MF_Local.bvr = 0;
                _MF_Local.bvs = null;
                _MF_Local.bvt = 0;
                _MF_Local.bvu = null;
                _MF_Local.bvv = 0;
                _MF_Local.bvw = null;
                _MF_Local.bvx = 0;
                _MF_Local.bvy = null;
                _MF_Local.bvz = 0;
                _MF_Local.bwa = null;
                _MF_Local.bwb = 0;
                _MF_Local.bwc = null;
                _MF_Local.bwd = 0;
                _MF_Local.bwe = null;
                _MF_Local.bwf = 0;
                _MF_Local.bwg = null;
                _MF_Local.bwh = 0;
                _MF_Local.bwi = null;
                _MF_Local.bwj = 0;
                _MF_Local.bwk = null;
                _MF_Local.bwl = 0;
                _MF_Local.bwm = null;
                _MF_Local.bwn = 0;
                _MF_Local.bwo = null;
                _MF_Local.bwp = 0;
                _MF_Local.bwq = null;
                _MF_Local.bwr = 0;
                _MF_Local.bws = null;
                _MF_Local.bwt = 0;
                _MF_Local.bwu = null;
                _MF_Local.bwv = 0;
                _MF_Local.bww = null;
                _MF_Local.bwx = 0;
                _MF_Local.bwy = null;
                _MF_Local.bwz = 0;
                _MF_Local.bxa = null;
                _MF_Local.bxb = 0;
                _MF_Local.bxc = null;
                _MF_Local.bxd = 0;
                _MF_Local.bxe = null;
                _MF_Local.bxf = 0;
                _MF_Local.bxg = null;
                _MF_Local.bxh = 0;
                _MF_Local.bxi = null;
                _MF_Local.bxj = 0;
                _MF_Local.bxk = null;
                _MF_Local.bxl = 0;
                _MF_Local.bxm = null;
                _MF_Local.bxn = 0;
                _MF_Local.bxo = null;
                _MF_Local.bxp = 0;
                _MF_Local.bxq = null;
                _MF_Local.bxr = 0;
                _MF_Local.bxs = null;
                _MF_Local.bxt = 0;
                _MF_Local.bxw = null;
                _MF_Local.bxx = 0;
                _MF_Local.bxy = null;
                _MF_Local.bxz = 0;
                _MF_Local.bya = null;
                _MF_Local.byb = 0;
                // The _MF_LINK_CALTAB and _MF_LNKO_CALTAB pair is cleared like the lettered pairs
                // around it, null for the first and 0 for the second.
                _MF_Local._MF_LINK_CALTAB = null;
                _MF_Local._MF_LNKO_CALTAB = 0;
                _MF_Local.byc = null;
                _MF_Local.byd = 0;
                _MF_Local.bye = null;
                _MF_Local.byf = 0;
                _MF_Local.byg = null;
                _MF_Local.byh = 0;
                _MF_Local.byi = null;
                _MF_Local.byj = 0;
                _MF_Local.byk = null;
                _MF_Local.byl = 0;
                _MF_Local.byp = null;
                _MF_Local.byq = 0;
                _MF_Local.byr = null;
                _MF_Local.bys = 0;
                _MF_Local.byt = null;
                _MF_Local.byu = 0;
                _MF_Local.byv = null;
                _MF_Local.byw = 0;
                _MF_Local.byx = null;
                _MF_Local.byy = 0;
                _MF_Local.byz = null;
                _MF_Local.bza = 0;
                _MF_Local.bzc = null;
                _MF_Local.bzd = 0;
                _MF_Local.bze = null;
                _MF_Local.bzf = 0;
                _MF_Local.bzh = null;
                _MF_Local.bzi = 0;
                _MF_Local.bzl = null;
                _MF_Local.bzm = 0;
                _MF_Local.bzr = null;
                _MF_Local.bzs = 0;
                _MF_Local.bzt = null;
                _MF_Local.bzu = 0;
                _MF_Local.bzw = null;
                _MF_Local.bzx = 0;
                _MF_Local.bzy = null;
                _MF_Local.bzz = 0;
                _MF_Local.caa = null;
                _MF_Local.cab = 0;
                _MF_Local.cac = null;
                _MF_Local.cad = 0;
                _MF_Local.cae = null;
                _MF_Local.caf = 0;
                _MF_Local.cag = null;
                _MF_Local.cah = 0;
                _MF_Local.cai = null;
                _MF_Local.caj = 0;
                _MF_Local.cak = null;
                _MF_Local.cal = 0;
                _MF_Local.cam = null;
                _MF_Local.can = 0;
                _MF_Local.cao = null;
                _MF_Local.cap = 0;
                _MF_Local.caq = null;
                _MF_Local.car = 0;
                _MF_Local.cas = null;
                _MF_Local.cat = 0;
                _MF_Local.cau = null;
                _MF_Local.cav = 0;
                _MF_Local.cax = null;
                _MF_Local.cay = 0;
                _MF_Local.caz = null;
                _MF_Local.cba = 0;
                _MF_Local.cbb = null;
                _MF_Local.cbc = 0;
                _MF_Local.cbd = null;
                _MF_Local.cbe = 0;
                _MF_Local.cbf = null;
                _MF_Local.cbg = 0;
                _MF_Local.cbh = null;
                _MF_Local.cbi = 0;
                // The two opaque ints are copied as given into bux and buy, with no range check; a
                // call with 7 and 3 leaves bux at 7 and buy at 3, and negative or zero values pass
                // through unchanged.
                _MF_Local.bux = RSM_XA_start_opaque0;
                _MF_Local.buy = RSM_XA_start_opaque1;
                // The work of this entry point happens in this routine; it receives the whole
                // record by ref, so the result read from _MF_RETTEMP below is whatever the record
                // holds after it returns.
                _MF_PERFORM_1386_252( ref _MF_Local );
            }
            finally
            {
                // Monitor.Exit throws SynchronizationLockException when the current thread does
                // not hold the lock, so the exit is done only when IsEntered confirms ownership.
                if (System.Threading.Monitor.IsEntered(this))            
                {
                    // Gives back the lock taken before the try, letting another thread waiting in
                    // any of the five entry points on this instance proceed.
                    System.Threading.Monitor.Exit(this);
                }
                // Runs after the lock is released and on both the normal and the exception path,
                // receiving the RunUnitThread that ProgramEnter returned, or its default when
                // ProgramEnter did not complete.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_Runthr_Temp);
            }
            // Read only after the finally block has run, from this call's own record, so the lock
            // no longer being held does not expose another caller's result here.
            return _MF_Local._MF_RETTEMP;
        }
    }

    /// <summary>
    /// Same sequence as FS_XA_START, with RSM_XA_end_return, RSM_XA_end_opaque0 and
    /// RSM_XA_end_opaque1 as inputs and _MF_PERFORM_1386_251 as the routine performed; the int
    /// returned is the record's _MF_RETTEMP after cleanup.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int FS_XA_END(Reference RSM_XA_end_return, int RSM_XA_end_opaque0, int RSM_XA_end_opaque1)
    {
        {
            // A fresh record per call, so an FS_XA_END call never sees fields left by an earlier
            // call of any entry point.
            _MF_LCTYPE_1 _MF_Local = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_Runthr_Temp = default;
            // Acquired outside the try so that a failed acquisition skips the finally block; this
            // is the same instance lock FS_XA_START uses, so the two cannot run at once on
            // different threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The run-unit thread obtained here is needed by the allocation on the next line
                // and by ProgramExit later, which fixes the order of these two steps.
                _MF_Runthr_Temp = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Storage of size 1920 is allocated for this run-unit thread and stored in
                // _MF_LCBLOCK before the init routine runs.
                _MF_Local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_Runthr_Temp, 1920);
                // Initialises the record first; the explicit assignments that follow then take
                // precedence for every field they name.
                _MF_INITDAT_0000056A( ref _MF_Local );
                Reference _MF_Tmp_26;
                _MF_Tmp_26 = RSM_XA_end_return;
                // The end-call return Reference is held as its Bytes in buv and its Index in buw,
                // the same layout the other entry points use.
                _MF_Local.buv = _MF_Tmp_26.Bytes;
                _MF_Local.buw = _MF_Tmp_26.Index;
                // Begins the clearing of the lettered field pairs, each reference to null and its
                // partner to 0, identical to the run in FS_XA_START.
                _MF_Local.bva = null;
                _MF_Local.bvb = 0;
                _MF_Local.bvc = null;
                _MF_Local.bvd = 0;
                _MF_Local.bve = null;
                _MF_Local.bvf = 0;
                _MF_Local.bvg = null;
                _MF_Local.bvh = 0;
                _MF_Local.bvi = null;
                _MF_Local.bvj = 0;
                _MF_Local.bvk = null;
                _MF_Local.bvl = 0;
                _MF_Local.bvm = null;
                _MF_Local.bvn = 0;
                _MF_Local.bvo = null;
                _MF_Local.bvp = 0;
                _MF_Local.bvq = null;
                _MF_Local.bvr = 0;
                _MF_Local.bvs = null;
                _MF_Local.bvt = 0;
                _MF_Local.bvu = null;
                _MF_Local.bvv = 0;
                _MF_Local.bvw = null;
                _MF_Local.bvx = 0;
                _MF_Local.bvy = null;
                _MF_Local.bvz = 0;
                _MF_Local.bwa = null;
                _MF_Local.bwb = 0;
                _MF_Local.bwc = null;
                _MF_Local.bwd = 0;
                _MF_Local.bwe = null;
                _MF_Local.bwf = 0;
                _MF_Local.bwg = null;
                _MF_Local.bwh = 0;
                _MF_Local.bwi = null;
                _MF_Local.bwj = 0;
                _MF_Local.bwk = null;
                _MF_Local.bwl = 0;
                _MF_Local.bwm = null;
                _MF_Local.bwn = 0;
                _MF_Local.bwo = null;
                _MF_Local.bwp = 0;
                _MF_Local.bwq = null;
                _MF_Local.bwr = 0;
                _MF_Local.bws = null;
                _MF_Local.bwt = 0;
                _MF_Local.bwu = null;
                _MF_Local.bwv = 0;
                _MF_Local.bww = null;
                _MF_Local.bwx = 0;
                _MF_Local.bwy = null;
                _MF_Local.bwz = 0;
                _MF_Local.bxa = null;
                _MF_Local.bxb = 0;
                _MF_Local.bxc = null;
                _MF_Local.bxd = 0;
                _MF_Local.bxe = null;
                _MF_Local.bxf = 0;
                _MF_Local.bxg = null;
                _MF_Local.bxh = 0;
                _MF_Local.bxi = null;
                _MF_Local.bxj = 0;
                _MF_Local.bxk = null;
                _MF_Local.bxl = 0;
                _MF_Local.bxm = null;
                _MF_Local.bxn = 0;
                _MF_Local.bxo = null;
                _MF_Local.bxp = 0;
                _MF_Local.bxq = null;
                _MF_Local.bxr = 0;
                _MF_Local.bxs = null;
                _MF_Local.bxt = 0;
                _MF_Local.bxw = null;
                _MF_Local.bxx = 0;
                _MF_Local.bxy = null;
                _MF_Local.bxz = 0;
                _MF_Local.bya = null;
                _MF_Local.byb = 0;
                // The _MF_LINK_CALTAB pair is cleared here as in the other entry points.
                _MF_Local._MF_LINK_CALTAB = null;
                _MF_Local._MF_LNKO_CALTAB = 0;
                _MF_Local.byc = null;
                _MF_Local.byd = 0;
                _MF_Local.bye = null;
                _MF_Local.byf = 0;
                _MF_Local.byg = null;
                _MF_Local.byh = 0;
                _MF_Local.byi = null;
                _MF_Local.byj = 0;
                _MF_Local.byk = null;
                _MF_Local.byl = 0;
                _MF_Local.byp = null;
                _MF_Local.byq = 0;
                _MF_Local.byr = null;
                _MF_Local.bys = 0;
                _MF_Local.byt = null;
                _MF_Local.byu = 0;
                _MF_Local.byv = null;
                _MF_Local.byw = 0;
                _MF_Local.byx = null;
                _MF_Local.byy = 0;
                _MF_Local.byz = null;
                _MF_Local.bza = 0;
                _MF_Local.bzc = null;
                _MF_Local.bzd = 0;
                _MF_Local.bze = null;
                _MF_Local.bzf = 0;
                _MF_Local.bzh = null;
                _MF_Local.bzi = 0;
                _MF_Local.bzl = null;
                _MF_Local.bzm = 0;
                _MF_Local.bzr = null;
                _MF_Local.bzs = 0;
                _MF_Local.bzt = null;
                _MF_Local.bzu = 0;
                _MF_Local.bzw = null;
                _MF_Local.bzx = 0;
                _MF_Local.bzy = null;
                _MF_Local.bzz = 0;
                _MF_Local.caa = null;
                _MF_Local.cab = 0;
                _MF_Local.cac = null;
                _MF_Local.cad = 0;
                _MF_Local.cae = null;
                _MF_Local.caf = 0;
                _MF_Local.cag = null;
                _MF_Local.cah = 0;
                _MF_Local.cai = null;
                _MF_Local.caj = 0;
                _MF_Local.cak = null;
                _MF_Local.cal = 0;
                _MF_Local.cam = null;
                _MF_Local.can = 0;
                _MF_Local.cao = null;
                _MF_Local.cap = 0;
                _MF_Local.caq = null;
                _MF_Local.car = 0;
                _MF_Local.cas = null;
                _MF_Local.cat = 0;
                _MF_Local.cau = null;
                _MF_Local.cav = 0;
                _MF_Local.cax = null;
                _MF_Local.cay = 0;
                _MF_Local.caz = null;
                _MF_Local.cba = 0;
                _MF_Local.cbb = null;
                _MF_Local.cbc = 0;
                _MF_Local.cbd = null;
                _MF_Local.cbe = 0;
                _MF_Local.cbf = null;
                _MF_Local.cbg = 0;
                _MF_Local.cbh = null;
                _MF_Local.cbi = 0;
                // The two opaque arguments land in bux and buy unchanged, just before the perform
                // routine reads the record.
                _MF_Local.bux = RSM_XA_end_opaque0;
                _MF_Local.buy = RSM_XA_end_opaque1;
                // Routine 251 is the only step that distinguishes this method's behaviour from the
                // other four; it gets the record by ref and leaves the return value in
                // _MF_RETTEMP.
                _MF_PERFORM_1386_251( ref _MF_Local );
            }
            finally
            {
                // Guards Monitor.Exit, which would throw if this thread did not own the lock at
                // this point.
                if (System.Threading.Monitor.IsEntered(this))            
                {
                    System.Threading.Monitor.Exit(this);
                }
                // Leaves the run unit on every path out of the try, after the lock has been
                // released.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_Runthr_Temp);
            }
            // The result comes from this call's record after cleanup has completed.
            return _MF_Local._MF_RETTEMP;
        }
    }

    /// <summary>
    /// Same sequence again, taking RSM_XA_rollback_return and the two rollback opaque ints and
    /// ending in _MF_PERFORM_1386_250; its int result is _MF_RETTEMP from the record.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int FS_XA_ROLLBACK(Reference RSM_XA_rollback_return, int RSM_XA_rollback_opaque0, int RSM_XA_rollback_opaque1)
    {
        {
            // The record is new for this call, so nothing from a previous call of any entry point
            // is carried into the rollback routine.
            _MF_LCTYPE_1 _MF_Local = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_Runthr_Temp = default;
            // Shares the instance lock with the other four entry points; a second thread calling
            // any of them on this object waits here until the lock is released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Must precede AllocateLocalStorage, which takes the returned RunUnitThread as its
                // first argument.
                _MF_Runthr_Temp = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Allocates the same size of storage, 1920, as every other entry point in this
                // file and keeps it in _MF_LCBLOCK.
                _MF_Local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_Runthr_Temp, 1920);
                // Runs before the explicit assignments, so those assignments win for the fields
                // they cover.
                _MF_INITDAT_0000056A( ref _MF_Local );
                Reference _MF_Tmp_26;
                _MF_Tmp_26 = RSM_XA_rollback_return;
                // The rollback return Reference is split into buv for its Bytes and buw for its
                // Index.
                _MF_Local.buv = _MF_Tmp_26.Bytes;
                _MF_Local.buw = _MF_Tmp_26.Index;
                // The null-and-zero clearing of the lettered pairs starts here and matches the
                // other entry points field for field.
                _MF_Local.bva = null;
                _MF_Local.bvb = 0;
                _MF_Local.bvc = null;
                _MF_Local.bvd = 0;
                _MF_Local.bve = null;
                _MF_Local.bvf = 0;
                _MF_Local.bvg = null;
                _MF_Local.bvh = 0;
                _MF_Local.bvi = null;
                _MF_Local.bvj = 0;
                _MF_Local.bvk = null;
                _MF_Local.bvl = 0;
                _MF_Local.bvm = null;
                _MF_Local.bvn = 0;
                _MF_Local.bvo = null;
                _MF_Local.bvp = 0;
                _MF_Local.bvq = null;
                _MF_Local.bvr = 0;
                _MF_Local.bvs = null;
                _MF_Local.bvt = 0;
                _MF_Local.bvu = null;
                _MF_Local.bvv = 0;
                _MF_Local.bvw = null;
                _MF_Local.bvx = 0;
                _MF_Local.bvy = null;
                _MF_Local.bvz = 0;
                _MF_Local.bwa = null;
                _MF_Local.bwb = 0;
                _MF_Local.bwc = null;
                _MF_Local.bwd = 0;
                _MF_Local.bwe = null;
                _MF_Local.bwf = 0;
                _MF_Local.bwg = null;
                _MF_Local.bwh = 0;
                _MF_Local.bwi = null;
                _MF_Local.bwj = 0;
                _MF_Local.bwk = null;
                _MF_Local.bwl = 0;
                _MF_Local.bwm = null;
                _MF_Local.bwn = 0;
                _MF_Local.bwo = null;
                _MF_Local.bwp = 0;
                _MF_Local.bwq = null;
                _MF_Local.bwr = 0;
                _MF_Local.bws = null;
                _MF_Local.bwt = 0;
                _MF_Local.bwu = null;
                _MF_Local.bwv = 0;
                _MF_Local.bww = null;
                _MF_Local.bwx = 0;
                _MF_Local.bwy = null;
                _MF_Local.bwz = 0;
                _MF_Local.bxa = null;
                _MF_Local.bxb = 0;
                _MF_Local.bxc = null;
                _MF_Local.bxd = 0;
                _MF_Local.bxe = null;
                _MF_Local.bxf = 0;
                _MF_Local.bxg = null;
                _MF_Local.bxh = 0;
                _MF_Local.bxi = null;
                _MF_Local.bxj = 0;
                _MF_Local.bxk = null;
                _MF_Local.bxl = 0;
                _MF_Local.bxm = null;
                _MF_Local.bxn = 0;
                _MF_Local.bxo = null;
                _MF_Local.bxp = 0;
                _MF_Local.bxq = null;
                _MF_Local.bxr = 0;
                _MF_Local.bxs = null;
                _MF_Local.bxt = 0;
                _MF_Local.bxw = null;
                _MF_Local.bxx = 0;
                _MF_Local.bxy = null;
                _MF_Local.bxz = 0;
                _MF_Local.bya = null;
                _MF_Local.byb = 0;
                // The _MF_LINK_CALTAB pair is cleared within the same run.
                _MF_Local._MF_LINK_CALTAB = null;
                _MF_Local._MF_LNKO_CALTAB = 0;
                _MF_Local.byc = null;
                _MF_Local.byd = 0;
                _MF_Local.bye = null;
                _MF_Local.byf = 0;
                _MF_Local.byg = null;
                _MF_Local.byh = 0;
                _MF_Local.byi = null;
                _MF_Local.byj = 0;
                _MF_Local.byk = null;
                _MF_Local.byl = 0;
                _MF_Local.byp = null;
                _MF_Local.byq = 0;
                _MF_Local.byr = null;
                _MF_Local.bys = 0;
                _MF_Local.byt = null;
                _MF_Local.byu = 0;
                _MF_Local.byv = null;
                _MF_Local.byw = 0;
                _MF_Local.byx = null;
                _MF_Local.byy = 0;
                _MF_Local.byz = null;
                _MF_Local.bza = 0;
                _MF_Local.bzc = null;
                _MF_Local.bzd = 0;
                _MF_Local.bze = null;
                _MF_Local.bzf = 0;
                _MF_Local.bzh = null;
                _MF_Local.bzi = 0;
                _MF_Local.bzl = null;
                _MF_Local.bzm = 0;
                _MF_Local.bzr = null;
                _MF_Local.bzs = 0;
                _MF_Local.bzt = null;
                _MF_Local.bzu = 0;
                _MF_Local.bzw = null;
                _MF_Local.bzx = 0;
                _MF_Local.bzy = null;
                _MF_Local.bzz = 0;
                _MF_Local.caa = null;
                _MF_Local.cab = 0;
                _MF_Local.cac = null;
                _MF_Local.cad = 0;
                _MF_Local.cae = null;
                _MF_Local.caf = 0;
                _MF_Local.cag = null;
                _MF_Local.cah = 0;
                _MF_Local.cai = null;
                _MF_Local.caj = 0;
                _MF_Local.cak = null;
                _MF_Local.cal = 0;
                _MF_Local.cam = null;
                _MF_Local.can = 0;
                _MF_Local.cao = null;
                _MF_Local.cap = 0;
                _MF_Local.caq = null;
                _MF_Local.car = 0;
                _MF_Local.cas = null;
                _MF_Local.cat = 0;
                _MF_Local.cau = null;
                _MF_Local.cav = 0;
                _MF_Local.cax = null;
                _MF_Local.cay = 0;
                _MF_Local.caz = null;
                _MF_Local.cba = 0;
                _MF_Local.cbb = null;
                _MF_Local.cbc = 0;
                _MF_Local.cbd = null;
                _MF_Local.cbe = 0;
                _MF_Local.cbf = null;
                _MF_Local.cbg = 0;
                _MF_Local.cbh = null;
                _MF_Local.cbi = 0;
                // bux and buy take the rollback opaque values exactly as passed.
                _MF_Local.bux = RSM_XA_rollback_opaque0;
                _MF_Local.buy = RSM_XA_rollback_opaque1;
                // Routine 250 does the work for this entry point using the prepared record.
                _MF_PERFORM_1386_250( ref _MF_Local );
            }
            finally
            {
                // Monitor.Exit is called only when this thread still owns the lock, since
                // releasing an unowned monitor throws.
                if (System.Threading.Monitor.IsEntered(this))            
                {
                    System.Threading.Monitor.Exit(this);
                }
                // ProgramExit runs whether routine 250 returned normally or threw.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_Runthr_Temp);
            }
            // Returns _MF_RETTEMP from this call's record once the lock and the run unit have both
            // been released.
            return _MF_Local._MF_RETTEMP;
        }
    }

    /// <summary>
    /// Same sequence, taking RSM_XA_prepare_return and the two prepare opaque ints and ending in
    /// _MF_PERFORM_1386_249, with _MF_RETTEMP as the result.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int FS_XA_PREPARE(Reference RSM_XA_prepare_return, int RSM_XA_prepare_opaque0, int RSM_XA_prepare_opaque1)
    {
        {
            // Record created fresh for this prepare call and owned by it until the method returns.
            _MF_LCTYPE_1 _MF_Local = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_Runthr_Temp = default;
            // Taken before the try so the finally block only runs once the lock is held; it
            // serialises this method with the other four on the same instance across threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The RunUnitThread returned here is required by the allocation below and by
                // ProgramExit in the finally block.
                _MF_Runthr_Temp = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Local storage of size 1920 is allocated for the run-unit thread and recorded in
                // _MF_LCBLOCK.
                _MF_Local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_Runthr_Temp, 1920);
                // Record initialisation happens before any of the explicit field assignments
                // below.
                _MF_INITDAT_0000056A( ref _MF_Local );
                Reference _MF_Tmp_26;
                _MF_Tmp_26 = RSM_XA_prepare_return;
                // The prepare return Reference is kept as its Bytes in buv and its Index in buw.
                _MF_Local.buv = _MF_Tmp_26.Bytes;
                _MF_Local.buw = _MF_Tmp_26.Index;
                // The lettered field pairs are cleared from here on, each reference to null and
                // each partner to 0.
                _MF_Local.bva = null;
                _MF_Local.bvb = 0;
                _MF_Local.bvc = null;
                _MF_Local.bvd = 0;
                _MF_Local.bve = null;
                _MF_Local.bvf = 0;
                _MF_Local.bvg = null;
                _MF_Local.bvh = 0;
                _MF_Local.bvi = null;
                _MF_Local.bvj = 0;
                _MF_Local.bvk = null;
                _MF_Local.bvl = 0;
                _MF_Local.bvm = null;
                _MF_Local.bvn = 0;
                _MF_Local.bvo = null;
                _MF_Local.bvp = 0;
                _MF_Local.bvq = null;
                _MF_Local.bvr = 0;
                _MF_Local.bvs = null;
                _MF_Local.bvt = 0;
                _MF_Local.bvu = null;
                _MF_Local.bvv = 0;
                _MF_Local.bvw = null;
                _MF_Local.bvx = 0;
                _MF_Local.bvy = null;
                _MF_Local.bvz = 0;
                _MF_Local.bwa = null;
                _MF_Local.bwb = 0;
                _MF_Local.bwc = null;
                _MF_Local.bwd = 0;
                _MF_Local.bwe = null;
                _MF_Local.bwf = 0;
                _MF_Local.bwg = null;
                _MF_Local.bwh = 0;
                _MF_Local.bwi = null;
                _MF_Local.bwj = 0;
                _MF_Local.bwk = null;
                _MF_Local.bwl = 0;
                _MF_Local.bwm = null;
                _MF_Local.bwn = 0;
                _MF_Local.bwo = null;
                _MF_Local.bwp = 0;
                _MF_Local.bwq = null;
                _MF_Local.bwr = 0;
                _MF_Local.bws = null;
                _MF_Local.bwt = 0;
                _MF_Local.bwu = null;
                _MF_Local.bwv = 0;
                _MF_Local.bww = null;
                _MF_Local.bwx = 0;
                _MF_Local.bwy = null;
                _MF_Local.bwz = 0;
                _MF_Local.bxa = null;
                _MF_Local.bxb = 0;
                _MF_Local.bxc = null;
                _MF_Local.bxd = 0;
                _MF_Local.bxe = null;
                _MF_Local.bxf = 0;
                _MF_Local.bxg = null;
                _MF_Local.bxh = 0;
                _MF_Local.bxi = null;
                _MF_Local.bxj = 0;
                _MF_Local.bxk = null;
                _MF_Local.bxl = 0;
                _MF_Local.bxm = null;
                _MF_Local.bxn = 0;
                _MF_Local.bxo = null;
                _MF_Local.bxp = 0;
                _MF_Local.bxq = null;
                _MF_Local.bxr = 0;
                _MF_Local.bxs = null;
                _MF_Local.bxt = 0;
                _MF_Local.bxw = null;
                _MF_Local.bxx = 0;
                _MF_Local.bxy = null;
                _MF_Local.bxz = 0;
                _MF_Local.bya = null;
                _MF_Local.byb = 0;
                // The _MF_LINK_CALTAB pair is cleared as in the other entry points.
                _MF_Local._MF_LINK_CALTAB = null;
                _MF_Local._MF_LNKO_CALTAB = 0;
                _MF_Local.byc = null;
                _MF_Local.byd = 0;
                _MF_Local.bye = null;
                _MF_Local.byf = 0;
                _MF_Local.byg = null;
                _MF_Local.byh = 0;
                _MF_Local.byi = null;
                _MF_Local.byj = 0;
                _MF_Local.byk = null;
                _MF_Local.byl = 0;
                _MF_Local.byp = null;
                _MF_Local.byq = 0;
                _MF_Local.byr = null;
                _MF_Local.bys = 0;
                _MF_Local.byt = null;
                _MF_Local.byu = 0;
                _MF_Local.byv = null;
                _MF_Local.byw = 0;
                _MF_Local.byx = null;
                _MF_Local.byy = 0;
                _MF_Local.byz = null;
                _MF_Local.bza = 0;
                _MF_Local.bzc = null;
                _MF_Local.bzd = 0;
                _MF_Local.bze = null;
                _MF_Local.bzf = 0;
                _MF_Local.bzh = null;
                _MF_Local.bzi = 0;
                _MF_Local.bzl = null;
                _MF_Local.bzm = 0;
                _MF_Local.bzr = null;
                _MF_Local.bzs = 0;
                _MF_Local.bzt = null;
                _MF_Local.bzu = 0;
                _MF_Local.bzw = null;
                _MF_Local.bzx = 0;
                _MF_Local.bzy = null;
                _MF_Local.bzz = 0;
                _MF_Local.caa = null;
                _MF_Local.cab = 0;
                _MF_Local.cac = null;
                _MF_Local.cad = 0;
                _MF_Local.cae = null;
                _MF_Local.caf = 0;
                _MF_Local.cag = null;
                _MF_Local.cah = 0;
                _MF_Local.cai = null;
                _MF_Local.caj = 0;
                _MF_Local.cak = null;
                _MF_Local.cal = 0;
                _MF_Local.cam = null;
                _MF_Local.can = 0;
                _MF_Local.cao = null;
                _MF_Local.cap = 0;
                _MF_Local.caq = null;
                _MF_Local.car = 0;
                _MF_Local.cas = null;
                _MF_Local.cat = 0;
                _MF_Local.cau = null;
                _MF_Local.cav = 0;
                _MF_Local.cax = null;
                _MF_Local.cay = 0;
                _MF_Local.caz = null;
                _MF_Local.cba = 0;
                _MF_Local.cbb = null;
                _MF_Local.cbc = 0;
                _MF_Local.cbd = null;
                _MF_Local.cbe = 0;
                _MF_Local.cbf = null;
                _MF_Local.cbg = 0;
                _MF_Local.cbh = null;
                _MF_Local.cbi = 0;
                // The prepare opaque arguments are copied into bux and buy without change.
                _MF_Local.bux = RSM_XA_prepare_opaque0;
                _MF_Local.buy = RSM_XA_prepare_opaque1;
                // Routine 249 works on the prepared record and sets the value returned below.
                _MF_PERFORM_1386_249( ref _MF_Local );
            }
            finally
            {
                // Guard so that Monitor.Exit, which throws when the lock is not held by this
                // thread, only runs when it is.
                if (System.Threading.Monitor.IsEntered(this))            
                {
                    System.Threading.Monitor.Exit(this);
                }
                // Leaves the run unit on both the success and the exception path.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_Runthr_Temp);
            }
            // The prepare result is read from this call's record after cleanup.
            return _MF_Local._MF_RETTEMP;
        }
    }

    /// <summary>
    /// Same sequence, taking RSM_XA_commit_return and the two commit opaque ints and ending in
    /// _MF_PERFORM_1386_248; the int returned is _MF_RETTEMP after cleanup.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable()]
    public int FS_XA_COMMIT(Reference RSM_XA_commit_return, int RSM_XA_commit_opaque0, int RSM_XA_commit_opaque1)
    {
        {
            // New record for this commit call, unshared with any other call.
            _MF_LCTYPE_1 _MF_Local = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_Runthr_Temp = default;
            // Same instance lock as the other four entry points, taken before the try.
            System.Threading.Monitor.Enter(this);
            try
            {
                // ProgramEnter comes before the allocation that needs its RunUnitThread.
                _MF_Runthr_Temp = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Allocates storage of size 1920 for this run-unit thread into _MF_LCBLOCK.
                _MF_Local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_Runthr_Temp, 1920);
                // Initialises the record before the explicit assignments, which then override it
                // for the fields they set.
                _MF_INITDAT_0000056A( ref _MF_Local );
                Reference _MF_Tmp_26;
                _MF_Tmp_26 = RSM_XA_commit_return;
                // The commit return Reference is stored as Bytes in buv and Index in buw.
                _MF_Local.buv = _MF_Tmp_26.Bytes;
                _MF_Local.buw = _MF_Tmp_26.Index;
                // Clearing of the lettered pairs begins, null for each reference field and 0 for
                // its partner.
                _MF_Local.bva = null;
                _MF_Local.bvb = 0;
                _MF_Local.bvc = null;
                _MF_Local.bvd = 0;
                _MF_Local.bve = null;
                _MF_Local.bvf = 0;
                _MF_Local.bvg = null;
                _MF_Local.bvh = 0;
                _MF_Local.bvi = null;
                _MF_Local.bvj = 0;
                _MF_Local.bvk = null;
                _MF_Local.bvl = 0;
                _MF_Local.bvm = null;
                _MF_Local.bvn = 0;
                _MF_Local.bvo = null;
                _MF_Local.bvp = 0;
                _MF_Local.bvq = null;
                _MF_Local.bvr = 0;
                _MF_Local.bvs = null;
                _MF_Local.bvt = 0;
                _MF_Local.bvu = null;
                _MF_Local.bvv = 0;
                _MF_Local.bvw = null;
                _MF_Local.bvx = 0;
                _MF_Local.bvy = null;
                _MF_Local.bvz = 0;
                _MF_Local.bwa = null;
                _MF_Local.bwb = 0;
                _MF_Local.bwc = null;
                _MF_Local.bwd = 0;
                _MF_Local.bwe = null;
                _MF_Local.bwf = 0;
                _MF_Local.bwg = null;
                _MF_Local.bwh = 0;
                _MF_Local.bwi = null;
                _MF_Local.bwj = 0;
                _MF_Local.bwk = null;
                _MF_Local.bwl = 0;
                _MF_Local.bwm = null;
                _MF_Local.bwn = 0;
                _MF_Local.bwo = null;
                _MF_Local.bwp = 0;
                _MF_Local.bwq = null;
                _MF_Local.bwr = 0;
                _MF_Local.bws = null;
                _MF_Local.bwt = 0;
                _MF_Local.bwu = null;
                _MF_Local.bwv = 0;
                _MF_Local.bww = null;
                _MF_Local.bwx = 0;
                _MF_Local.bwy = null;
                _MF_Local.bwz = 0;
                _MF_Local.bxa = null;
                _MF_Local.bxb = 0;
                _MF_Local.bxc = null;
                _MF_Local.bxd = 0;
                _MF_Local.bxe = null;
                _MF_Local.bxf = 0;
                _MF_Local.bxg = null;
                _MF_Local.bxh = 0;
                _MF_Local.bxi = null;
                _MF_Local.bxj = 0;
                _MF_Local.bxk = null;
                _MF_Local.bxl = 0;
                _MF_Local.bxm = null;
                _MF_Local.bxn = 0;
                _MF_Local.bxo = null;
                _MF_Local.bxp = 0;
                _MF_Local.bxq = null;
                _MF_Local.bxr = 0;
                _MF_Local.bxs = null;
                _MF_Local.bxt = 0;
                _MF_Local.bxw = null;
                _MF_Local.bxx = 0;
                _MF_Local.bxy = null;
                _MF_Local.bxz = 0;
                _MF_Local.bya = null;
                _MF_Local.byb = 0;
                // The _MF_LINK_CALTAB pair is cleared in the same way.
                _MF_Local._MF_LINK_CALTAB = null;
                _MF_Local._MF_LNKO_CALTAB = 0;
                _MF_Local.byc = null;
                _MF_Local.byd = 0;
                _MF_Local.bye = null;
                _MF_Local.byf = 0;
                _MF_Local.byg = null;
                _MF_Local.byh = 0;
                _MF_Local.byi = null;
                _MF_Local.byj = 0;
                _MF_Local.byk = null;
                _MF_Local.byl = 0;
                _MF_Local.byp = null;
                _MF_Local.byq = 0;
                _MF_Local.byr = null;
                _MF_Local.bys = 0;
                _MF_Local.byt = null;
                _MF_Local.byu = 0;
                _MF_Local.byv = null;
                _MF_Local.byw = 0;
                _MF_Local.byx = null;
                _MF_Local.byy = 0;
                _MF_Local.byz = null;
                _MF_Local.bza = 0;
                _MF_Local.bzc = null;
                _MF_Local.bzd = 0;
                _MF_Local.bze = null;
                _MF_Local.bzf = 0;
                _MF_Local.bzh = null;
                _MF_Local.bzi = 0;
                _MF_Local.bzl = null;
                _MF_Local.bzm = 0;
                _MF_Local.bzr = null;
                _MF_Local.bzs = 0;
                _MF_Local.bzt = null;
                _MF_Local.bzu = 0;
                _MF_Local.bzw = null;
                _MF_Local.bzx = 0;
                _MF_Local.bzy = null;
                _MF_Local.bzz = 0;
                _MF_Local.caa = null;
                _MF_Local.cab = 0;
                _MF_Local.cac = null;
                _MF_Local.cad = 0;
                _MF_Local.cae = null;
                _MF_Local.caf = 0;
                _MF_Local.cag = null;
                _MF_Local.cah = 0;
                _MF_Local.cai = null;
                _MF_Local.caj = 0;
                _MF_Local.cak = null;
                _MF_Local.cal = 0;
                _MF_Local.cam = null;
                _MF_Local.can = 0;
                _MF_Local.cao = null;
                _MF_Local.cap = 0;
                _MF_Local.caq = null;
                _MF_Local.car = 0;
                _MF_Local.cas = null;
                _MF_Local.cat = 0;
                _MF_Local.cau = null;
                _MF_Local.cav = 0;
                _MF_Local.cax = null;
                _MF_Local.cay = 0;
                _MF_Local.caz = null;
                _MF_Local.cba = 0;
                _MF_Local.cbb = null;
                _MF_Local.cbc = 0;
                _MF_Local.cbd = null;
                _MF_Local.cbe = 0;
                _MF_Local.cbf = null;
                _MF_Local.cbg = 0;
                _MF_Local.cbh = null;
                _MF_Local.cbi = 0;
                // bux and buy receive the commit opaque ints as passed; a call with 7 and 3 leaves
                // them at 7 and 3.
                _MF_Local.bux = RSM_XA_commit_opaque0;
                _MF_Local.buy = RSM_XA_commit_opaque1;
                // Routine 248 carries out this entry point's work on the record.
                _MF_PERFORM_1386_248( ref _MF_Local );
            }
            finally
            {
                // Exit runs only when this thread owns the lock, since Monitor.Exit throws
                // otherwise.
                if (System.Threading.Monitor.IsEntered(this))            
                {
                    System.Threading.Monitor.Exit(this);
                }
                // ProgramExit runs on every path after the lock is released.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_Runthr_Temp);
            }
            // Returns the commit result from this call's record after both cleanup steps.
            return _MF_Local._MF_RETTEMP;
        }
    }
}
