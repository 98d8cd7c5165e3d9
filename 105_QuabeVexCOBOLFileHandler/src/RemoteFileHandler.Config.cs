/*
 * Six callable entry points on RemoteFileHandler share one calling pattern: take the instance
 * monitor, enter the runtime through Control.ProgramEnter, attach 1920 bytes of local storage to a
 * fresh _MF_LCTYPE_1 record, initialise it, bind each Reference argument as a Bytes/Index pair,
 * and pass the record by ref to one _MF_PERFORM_1386_* routine (236 to 241). The methods differ in
 * which field pairs receive arguments, which byte field carries the ref byte (bzb, bzv or caw, or
 * none), and which routine runs. Every parameter pair a method does not bind is set to null and 0
 * before the routine runs. After the finally block releases the lock and calls
 * Control.ProgramExit, any ref byte is read back from its carrier field and _MF_RETTEMP is
 * returned as the status.
 */
using global::System;
using global::QuabeVex.COBOL.Program;
using global::QuabeVex.COBOL.Info;
using global::System.Threading;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class RemoteFileHandler : IObjectControl
    {
        /// <summary>
        /// Binds param1, param2 and param3 into the record, carries retVal through field bzb, and
        /// runs _MF_PERFORM_1386_241. The int result is whatever _MF_RETTEMP holds once that
        /// routine returns. If the routine throws, the finally block still releases the lock and
        /// calls ProgramExit, but the exception propagates, so retVal keeps the value the caller
        /// passed and no status is returned.
        /// </summary>
        [Callable()]
        public int FS_GET_FHREDIR_CONFIG(Reference param1, Reference param2, ref byte retVal, Reference param3)
        {
            // The record starts from default(_MF_LCTYPE_1) on every call and is passed by ref to
            // the init and perform routines, so their writes land in this same local value that
            // the method reads after the finally block.
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            // Declared outside the try so the finally block can hand it to Control.ProgramExit on
            // every exit path.
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            // Monitor.Enter with a ref flag sets __lockTaken to true only once the lock is
            // actually held, which tells the finally block whether there is a lock to release.
            bool __lockTaken = false;
            // Every entry point in this file locks this same instance, so calls on one
            // RemoteFileHandler run one at a time; the monitor is reentrant, so a nested call on
            // the same thread does not block itself.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                // ProgramEnter has to come first: its RunUnitThread result is the argument to
                // AllocateLocalStorage just below and to ProgramExit in the finally block.
                _mf_rtcstack = Control.ProgramEnter(this);
                // Requests 1920 bytes of local storage from the run-unit thread and attaches it as
                // the record's _MF_LCBLOCK; every entry point in this file requests the same size,
                // whatever number of arguments it binds.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                // Initialisation runs after the storage block is attached and before any parameter
                // slot is set, so the null/0 assignments and argument bindings that follow
                // override anything it may write to those fields.
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                // Each pair from here on takes null in its first field and 0 in its second, the
                // same shape that a Reference argument is split into further down (Bytes into the
                // first, Index into the second).
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                // _MF_LINK_CALTAB and _MF_LNKO_CALTAB are cleared like the other pairs; no entry
                // point in this file binds an argument to them.
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                // One Reference local is reused for each argument in turn; only its Bytes and
                // Index are stored in the record, and the Reference itself is not kept.
                Reference _mf_param;
                // param1 goes to byc/byd; FS_GET_OS and FS_RESNAME put their first argument in the
                // same pair.
                _mf_param = param1;
                _mf_lcdata.byc = _mf_param.Bytes;
                _mf_lcdata.byd = _mf_param.Index;
                // param2 goes to bye/byf, the same slot FS_RESNAME uses for its second argument.
                _mf_param = param2;
                _mf_lcdata.bye = _mf_param.Bytes;
                _mf_lcdata.byf = _mf_param.Index;
                // No argument fills byg/byh or byi/byj here, so the routine sees null arrays with
                // index 0 in those two pairs.
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                // param3 goes to byk/byl, two pairs past param2's slot, because the pairs in
                // between are left empty.
                _mf_param = param3;
                _mf_lcdata.byk = _mf_param.Bytes;
                _mf_lcdata.byl = _mf_param.Index;
                // From byp/byq through cbh/cbi every remaining pair is cleared; this entry point
                // binds nothing past byk/byl.
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                _mf_lcdata.cai = null;
                _mf_lcdata.caj = 0;
                _mf_lcdata.cak = null;
                _mf_lcdata.cal = 0;
                _mf_lcdata.cam = null;
                _mf_lcdata.can = 0;
                _mf_lcdata.cao = null;
                _mf_lcdata.cap = 0;
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                _mf_lcdata.cau = null;
                _mf_lcdata.cav = 0;
                _mf_lcdata.cax = null;
                _mf_lcdata.cay = 0;
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // The incoming retVal is stored in bzb before the routine runs; the caller sees a
                // result only when bzb is copied back after the finally block, so the value the
                // routine leaves in bzb is the one returned.
                _mf_lcdata.bzb = retVal;
                // _MF_PERFORM_1386_241 receives the fully prepared record by ref; all argument
                // slots and the carrier byte must be set before this point.
                _MF_PERFORM_1386_241(ref _mf_lcdata);
            }
            finally
            {
                // Releasing only when __lockTaken is true keeps Monitor.Exit from throwing
                // SynchronizationLockException when the lock was never acquired.
                if (__lockTaken)
                    Monitor.Exit(this);
                // ProgramExit pairs with ProgramEnter and runs on every exit from the try, after
                // the monitor has already been released.
                Control.ProgramExit(_mf_rtcstack);
            }
            // Runs only when the try block completes normally; if _MF_PERFORM_1386_241 throws,
            // this copy is skipped and the caller's retVal is unchanged.
            retVal = _mf_lcdata.bzb;
            // The status is whatever _MF_RETTEMP holds after the perform routine; none of the
            // wrappers in this file assigns it directly.
            return _mf_lcdata._MF_RETTEMP;
        }

        /// <summary>
        /// Binds its single Reference argument retVal1 into byc/byd, carries the ref byte through
        /// bzv instead of bzb, and runs _MF_PERFORM_1386_240. Unlike the byte, retVal1 is not read
        /// back or reassigned after the call; the method only hands its Bytes and Index to the
        /// record.
        /// </summary>
        [Callable()]
        public int FS_GET_OS(Reference retVal1, ref byte retVal)
        {
            // A separate default record per call, filled in the same order as in
            // FS_GET_FHREDIR_CONFIG.
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            bool __lockTaken = false;
            // The same instance lock as every other entry point, so FS_GET_OS cannot overlap with
            // FS_GET_FHREDIR_CONFIG or any other call on this object.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                _mf_rtcstack = Control.ProgramEnter(this);
                // Also gets a full 1920-byte block even though only one argument is bound; the
                // requested size does not depend on the entry point.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                Reference _mf_param;
                // retVal1 takes the first argument slot byc/byd, the same pair param1 uses in
                // FS_GET_FHREDIR_CONFIG and FS_RESNAME.
                _mf_param = retVal1;
                _mf_lcdata.byc = _mf_param.Bytes;
                _mf_lcdata.byd = _mf_param.Index;
                // With only one Reference argument, bye/byf through byk/byl are all cleared, so
                // the routine sees null where FS_GET_FHREDIR_CONFIG puts param2 and param3.
                _mf_lcdata.bye = null;
                _mf_lcdata.byf = 0;
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                _mf_lcdata.byk = null;
                _mf_lcdata.byl = 0;
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                _mf_lcdata.cai = null;
                _mf_lcdata.caj = 0;
                _mf_lcdata.cak = null;
                _mf_lcdata.cal = 0;
                _mf_lcdata.cam = null;
                _mf_lcdata.can = 0;
                _mf_lcdata.cao = null;
                _mf_lcdata.cap = 0;
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                _mf_lcdata.cau = null;
                _mf_lcdata.cav = 0;
                _mf_lcdata.cax = null;
                _mf_lcdata.cay = 0;
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // The byte goes into bzv, a field no other entry point in this file assigns; bzb,
                // the carrier for FS_GET_FHREDIR_CONFIG and FS_SET_REMOTE_SUPPORT, is not set
                // here.
                _mf_lcdata.bzv = retVal;
                // The byte is read back from bzv after the finally block, so a result meant for
                // the caller has to be left in bzv by _MF_PERFORM_1386_240.
                _MF_PERFORM_1386_240(ref _mf_lcdata);
            }
            finally
            {
                // Same conditional release as in the other entry points; the monitor is freed
                // before ProgramExit runs.
                if (__lockTaken)
                    Monitor.Exit(this);
                Control.ProgramExit(_mf_rtcstack);
            }
            // Copied back only on normal completion; because bzv is the carrier here, a value the
            // routine leaves in bzb does not reach this caller.
            retVal = _mf_lcdata.bzv;
            // Status code as _MF_RETTEMP stands after routine 240.
            return _mf_lcdata._MF_RETTEMP;
        }

        /// <summary>
        /// Takes no Reference arguments, so every parameter pair from byc/byd through cbh/cbi is
        /// cleared and the only caller input is the byte in bzb; _MF_PERFORM_1386_239 then runs and
        /// bzb is copied back into retVal.
        /// </summary>
        [Callable()]
        public int FS_SET_REMOTE_SUPPORT(ref byte retVal)
        {
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            bool __lockTaken = false;
            // Serialised with the other entry points on the same instance lock.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                _mf_rtcstack = Control.ProgramEnter(this);
                // Same 1920-byte per-call block as every other entry point.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                // Without Reference arguments, the slots byc/byd, bye/byf and byk/byl that
                // FS_GET_FHREDIR_CONFIG fills are cleared here instead.
                _mf_lcdata.byc = null;
                _mf_lcdata.byd = 0;
                _mf_lcdata.bye = null;
                _mf_lcdata.byf = 0;
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                _mf_lcdata.byk = null;
                _mf_lcdata.byl = 0;
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                _mf_lcdata.cai = null;
                _mf_lcdata.caj = 0;
                _mf_lcdata.cak = null;
                _mf_lcdata.cal = 0;
                _mf_lcdata.cam = null;
                _mf_lcdata.can = 0;
                _mf_lcdata.cao = null;
                _mf_lcdata.cap = 0;
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                _mf_lcdata.cau = null;
                _mf_lcdata.cav = 0;
                _mf_lcdata.cax = null;
                _mf_lcdata.cay = 0;
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // Shares the bzb carrier with FS_GET_FHREDIR_CONFIG; since each call builds its
                // own record, a byte left in bzb by one call is not carried in the record to the
                // next.
                _mf_lcdata.bzb = retVal;
                // _MF_PERFORM_1386_239 runs with every argument slot empty.
                _MF_PERFORM_1386_239(ref _mf_lcdata);
            }
            finally
            {
                // The lock is released before ProgramExit, as in the other entry points.
                if (__lockTaken)
                    Monitor.Exit(this);
                // Runtime exit for this call on every path out of the try.
                Control.ProgramExit(_mf_rtcstack);
            }
            // On an exception from _MF_PERFORM_1386_239 this line is skipped and the caller's byte
            // stays as passed.
            retVal = _mf_lcdata.bzb;
            // Status code as left in the record after routine 239.
            return _mf_lcdata._MF_RETTEMP;
        }

        /// <summary>
        /// Binds param1 to byc/byd and param2 to bye/byf and runs _MF_PERFORM_1386_238. There is no
        /// ref byte, so nothing is copied back after the call and the only value this method itself
        /// returns is _MF_RETTEMP.
        /// </summary>
        [Callable()]
        public int FS_RESNAME(Reference param1, Reference param2)
        {
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            bool __lockTaken = false;
            // Same instance lock, so a resolution call cannot run while another entry point on
            // this object is active.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                _mf_rtcstack = Control.ProgramEnter(this);
                // Same per-call 1920-byte block.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                Reference _mf_param;
                // Same slots as the first two arguments of FS_GET_FHREDIR_CONFIG; byk/byl, which
                // that method fills with param3, stays null here.
                _mf_param = param1;
                _mf_lcdata.byc = _mf_param.Bytes;
                _mf_lcdata.byd = _mf_param.Index;
                _mf_param = param2;
                _mf_lcdata.bye = _mf_param.Bytes;
                _mf_lcdata.byf = _mf_param.Index;
                // byg/byh through byk/byl stay empty, so the routine sees only two bound pairs.
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                _mf_lcdata.byk = null;
                _mf_lcdata.byl = 0;
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                _mf_lcdata.cai = null;
                _mf_lcdata.caj = 0;
                _mf_lcdata.cak = null;
                _mf_lcdata.cal = 0;
                _mf_lcdata.cam = null;
                _mf_lcdata.can = 0;
                _mf_lcdata.cao = null;
                _mf_lcdata.cap = 0;
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                _mf_lcdata.cau = null;
                _mf_lcdata.cav = 0;
                _mf_lcdata.cax = null;
                _mf_lcdata.cay = 0;
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // No carrier byte is set before this call, unlike the entry points that take a ref
                // byte, so bzb, bzv and caw keep whatever the record's initialisation gave them.
                _MF_PERFORM_1386_238(ref _mf_lcdata);
            }
            finally
            {
                // The lock is freed before ProgramExit, matching the other entry points.
                if (__lockTaken)
                    Monitor.Exit(this);
                // Runtime exit pairing with ProgramEnter on every exit path.
                Control.ProgramExit(_mf_rtcstack);
            }
            // The only result of this method; it is read after the finally block and reflects the
            // record as _MF_PERFORM_1386_238 left it.
            return _mf_lcdata._MF_RETTEMP;
        }

        /// <summary>
        /// Binds its two Reference arguments much further along the record, into cau/cav and
        /// cax/cay, carries the ref byte through caw, and runs _MF_PERFORM_1386_237. All earlier
        /// pairs from byc/byd through cas/cat are cleared, so argument positions map to a different
        /// field range than in the FS_ entry points.
        /// </summary>
        [Callable()]
        public int Invoke91(Reference param1, ref byte retVal, Reference param2)
        {
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            bool __lockTaken = false;
            // Same instance lock as the FS_ entry points.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                _mf_rtcstack = Control.ProgramEnter(this);
                // Same 1920-byte per-call block.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                // byc/byd through cas/cat are cleared because this entry point's arguments sit
                // further along; a routine reading byc/byd here gets a null array.
                _mf_lcdata.byc = null;
                _mf_lcdata.byd = 0;
                _mf_lcdata.bye = null;
                _mf_lcdata.byf = 0;
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                _mf_lcdata.byk = null;
                _mf_lcdata.byl = 0;
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                _mf_lcdata.cai = null;
                _mf_lcdata.caj = 0;
                _mf_lcdata.cak = null;
                _mf_lcdata.cal = 0;
                _mf_lcdata.cam = null;
                _mf_lcdata.can = 0;
                _mf_lcdata.cao = null;
                _mf_lcdata.cap = 0;
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                Reference _mf_param;
                // param1 goes to cau/cav; in Invoke8C and the FS_ entry points that pair is
                // cleared instead.
                _mf_param = param1;
                _mf_lcdata.cau = _mf_param.Bytes;
                _mf_lcdata.cav = _mf_param.Index;
                // param2 goes to cax/cay; caw holds the byte rather than forming a pair with
                // either argument.
                _mf_param = param2;
                _mf_lcdata.cax = _mf_param.Bytes;
                _mf_lcdata.cay = _mf_param.Index;
                // caz/cba through cbh/cbi are the last pairs cleared; nothing past cax/cay is
                // bound here.
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // The ref byte uses caw, a third carrier distinct from bzb and bzv; Invoke91 is
                // the only entry point in this file that writes it.
                _mf_lcdata.caw = retVal;
                // Routine 237 gets the record with only cau/cav, cax/cay and caw supplied by the
                // caller.
                _MF_PERFORM_1386_237(ref _mf_lcdata);
            }
            finally
            {
                // Conditional release, as in the other entry points.
                if (__lockTaken)
                    Monitor.Exit(this);
                // Runtime exit on every exit path.
                Control.ProgramExit(_mf_rtcstack);
            }
            // Reads caw back after the finally block; a byte the routine leaves in bzb or bzv is
            // not returned to this caller.
            retVal = _mf_lcdata.caw;
            // Status code from the record after routine 237.
            return _mf_lcdata._MF_RETTEMP;
        }

        /// <summary>
        /// Takes four Reference arguments and no byte; they fill cai/caj, cak/cal, cam/can and
        /// cao/cap in order, every other pair is cleared, and _MF_PERFORM_1386_236 runs. The method
        /// returns only _MF_RETTEMP and assigns nothing back to its arguments after the call.
        /// </summary>
        [Callable()]
        public int Invoke8C(Reference param1, Reference param2, Reference param3, Reference param4)
        {
            _MF_LCTYPE_1 _mf_lcdata = default(_MF_LCTYPE_1);
            RunUnitThread _mf_rtcstack = default(RunUnitThread);
            bool __lockTaken = false;
            // Same instance lock as every other entry point in this file.
            Monitor.Enter(this, ref __lockTaken);
            try
            {
                _mf_rtcstack = Control.ProgramEnter(this);
                // Same 1920-byte per-call block.
                _mf_lcdata._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rtcstack, 1920);
                _MF_INITDAT_0000056A(ref _mf_lcdata);
                _mf_lcdata.buv = null;
                _mf_lcdata.buw = 0;
                _mf_lcdata.bva = null;
                _mf_lcdata.bvb = 0;
                _mf_lcdata.bvc = null;
                _mf_lcdata.bvd = 0;
                _mf_lcdata.bve = null;
                _mf_lcdata.bvf = 0;
                _mf_lcdata.bvg = null;
                _mf_lcdata.bvh = 0;
                _mf_lcdata.bvi = null;
                _mf_lcdata.bvj = 0;
                _mf_lcdata.bvk = null;
                _mf_lcdata.bvl = 0;
                _mf_lcdata.bvm = null;
                _mf_lcdata.bvn = 0;
                _mf_lcdata.bvo = null;
                _mf_lcdata.bvp = 0;
                _mf_lcdata.bvq = null;
                _mf_lcdata.bvr = 0;
                _mf_lcdata.bvs = null;
                _mf_lcdata.bvt = 0;
                _mf_lcdata.bvu = null;
                _mf_lcdata.bvv = 0;
                _mf_lcdata.bvw = null;
                _mf_lcdata.bvx = 0;
                _mf_lcdata.bvy = null;
                _mf_lcdata.bvz = 0;
                _mf_lcdata.bwa = null;
                _mf_lcdata.bwb = 0;
                _mf_lcdata.bwc = null;
                _mf_lcdata.bwd = 0;
                _mf_lcdata.bwe = null;
                _mf_lcdata.bwf = 0;
                _mf_lcdata.bwg = null;
                _mf_lcdata.bwh = 0;
                _mf_lcdata.bwi = null;
                _mf_lcdata.bwj = 0;
                _mf_lcdata.bwk = null;
                _mf_lcdata.bwl = 0;
                _mf_lcdata.bwm = null;
                _mf_lcdata.bwn = 0;
                _mf_lcdata.bwo = null;
                _mf_lcdata.bwp = 0;
                _mf_lcdata.bwq = null;
                _mf_lcdata.bwr = 0;
                _mf_lcdata.bws = null;
                _mf_lcdata.bwt = 0;
                _mf_lcdata.bwu = null;
                _mf_lcdata.bwv = 0;
                _mf_lcdata.bww = null;
                _mf_lcdata.bwx = 0;
                _mf_lcdata.bwy = null;
                _mf_lcdata.bwz = 0;
                _mf_lcdata.bxa = null;
                _mf_lcdata.bxb = 0;
                _mf_lcdata.bxc = null;
                _mf_lcdata.bxd = 0;
                _mf_lcdata.bxe = null;
                _mf_lcdata.bxf = 0;
                _mf_lcdata.bxg = null;
                _mf_lcdata.bxh = 0;
                _mf_lcdata.bxi = null;
                _mf_lcdata.bxj = 0;
                _mf_lcdata.bxk = null;
                _mf_lcdata.bxl = 0;
                _mf_lcdata.bxm = null;
                _mf_lcdata.bxn = 0;
                _mf_lcdata.bxo = null;
                _mf_lcdata.bxp = 0;
                _mf_lcdata.bxq = null;
                _mf_lcdata.bxr = 0;
                _mf_lcdata.bxs = null;
                _mf_lcdata.bxt = 0;
                _mf_lcdata.bxw = null;
                _mf_lcdata.bxx = 0;
                _mf_lcdata.bxy = null;
                _mf_lcdata.bxz = 0;
                _mf_lcdata.bya = null;
                _mf_lcdata.byb = 0;
                _mf_lcdata._MF_LINK_CALTAB = null;
                _mf_lcdata._MF_LNKO_CALTAB = 0;
                // All the argument slots the FS_ entry points use, byc/byd through cag/cah, are
                // cleared here.
                _mf_lcdata.byc = null;
                _mf_lcdata.byd = 0;
                _mf_lcdata.bye = null;
                _mf_lcdata.byf = 0;
                _mf_lcdata.byg = null;
                _mf_lcdata.byh = 0;
                _mf_lcdata.byi = null;
                _mf_lcdata.byj = 0;
                _mf_lcdata.byk = null;
                _mf_lcdata.byl = 0;
                _mf_lcdata.byp = null;
                _mf_lcdata.byq = 0;
                _mf_lcdata.byr = null;
                _mf_lcdata.bys = 0;
                _mf_lcdata.byt = null;
                _mf_lcdata.byu = 0;
                _mf_lcdata.byv = null;
                _mf_lcdata.byw = 0;
                _mf_lcdata.byx = null;
                _mf_lcdata.byy = 0;
                _mf_lcdata.byz = null;
                _mf_lcdata.bza = 0;
                _mf_lcdata.bzc = null;
                _mf_lcdata.bzd = 0;
                _mf_lcdata.bze = null;
                _mf_lcdata.bzf = 0;
                _mf_lcdata.bzh = null;
                _mf_lcdata.bzi = 0;
                _mf_lcdata.bzl = null;
                _mf_lcdata.bzm = 0;
                _mf_lcdata.bzr = null;
                _mf_lcdata.bzs = 0;
                _mf_lcdata.bzt = null;
                _mf_lcdata.bzu = 0;
                _mf_lcdata.bzw = null;
                _mf_lcdata.bzx = 0;
                _mf_lcdata.bzy = null;
                _mf_lcdata.bzz = 0;
                _mf_lcdata.caa = null;
                _mf_lcdata.cab = 0;
                _mf_lcdata.cac = null;
                _mf_lcdata.cad = 0;
                _mf_lcdata.cae = null;
                _mf_lcdata.caf = 0;
                _mf_lcdata.cag = null;
                _mf_lcdata.cah = 0;
                Reference _mf_param;
                // Four consecutive pairs take the arguments in order: param1 to cai/caj, param2 to
                // cak/cal, param3 to cam/can, param4 to cao/cap.
                _mf_param = param1;
                _mf_lcdata.cai = _mf_param.Bytes;
                _mf_lcdata.caj = _mf_param.Index;
                _mf_param = param2;
                _mf_lcdata.cak = _mf_param.Bytes;
                _mf_lcdata.cal = _mf_param.Index;
                _mf_param = param3;
                _mf_lcdata.cam = _mf_param.Bytes;
                _mf_lcdata.can = _mf_param.Index;
                _mf_param = param4;
                _mf_lcdata.cao = _mf_param.Bytes;
                _mf_lcdata.cap = _mf_param.Index;
                // caq/car onwards are cleared, including cau/cav and cax/cay, the pairs Invoke91
                // binds its arguments to.
                _mf_lcdata.caq = null;
                _mf_lcdata.car = 0;
                _mf_lcdata.cas = null;
                _mf_lcdata.cat = 0;
                _mf_lcdata.cau = null;
                _mf_lcdata.cav = 0;
                _mf_lcdata.cax = null;
                _mf_lcdata.cay = 0;
                _mf_lcdata.caz = null;
                _mf_lcdata.cba = 0;
                _mf_lcdata.cbb = null;
                _mf_lcdata.cbc = 0;
                _mf_lcdata.cbd = null;
                _mf_lcdata.cbe = 0;
                _mf_lcdata.cbf = null;
                _mf_lcdata.cbg = 0;
                _mf_lcdata.cbh = null;
                _mf_lcdata.cbi = 0;
                // No byte carrier is set, so bzb, bzv and caw are not assigned by this entry point
                // before routine 236 runs.
                _MF_PERFORM_1386_236(ref _mf_lcdata);
            }
            finally
            {
                // Conditional release before ProgramExit, as elsewhere.
                if (__lockTaken)
                    Monitor.Exit(this);
                // Runtime exit pairing with ProgramEnter.
                Control.ProgramExit(_mf_rtcstack);
            }
            // The sole result, read from the record after the finally block; on an exception from
            // routine 236 nothing is returned.
            return _mf_lcdata._MF_RETTEMP;
        }
    }
}
