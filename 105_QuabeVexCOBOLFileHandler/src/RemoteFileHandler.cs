/*
 * Exposes five callable entry points on one object, and each follows the same steps: take the
 * object's monitor, call Control.ProgramEnter, allocate 1920 bytes of local storage, fill the
 * record lcl, then call one of the _MF_PERFORM_1386 routines. Each entry point sets every
 * byte-array and index pair it touches to null and 0, then binds only its own Reference arguments
 * into fixed pairs, so a file name, file handle, offset, count or buffer always lands in the same
 * slots. FHREDIR_FUNC and mts_region_fs_name share _MF_PERFORM_1386_273 and differ in the integer
 * they pass, while open, create, close and read each call their own routine. Results come back
 * through lcl._MF_RETTEMP and, for byte parameters passed by ref, through fields copied back after
 * the call. Calls on one instance run one at a time because the monitor is held from setup through
 * the call.
 */
namespace QuabeVex.COBOL.FileHandler {
    using System;
    using System.Threading;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;


    [Charset("ASCII")]
    [Settings(16387, 6404, 0)]
    [Callable]
    public partial class RemoteFileHandler : IObjectControl {

        /// <summary>
        /// Binds actionCode and fileControlBlock into lcl and runs _MF_PERFORM_1386_273 with
        /// 327686. It returns whatever that routine leaves in lcl._MF_RETTEMP. No parameter is
        /// written back here, so any result beyond the return value reaches the caller only through
        /// what the called code does with the recorded byte arrays.
        /// </summary>
        [Callable]
        public int FHREDIR_FUNC(Reference actionCode, Reference fileControlBlock) {
            // Starts as null and stays null if Control.ProgramEnter throws. The finally block
            // passes it to Control.ProgramExit in either case.
            RunUnitThread _MF_TH = null;
            // The record is passed by ref to the init step and to the perform routine, so their
            // writes to it, including _MF_RETTEMP, are what this method reads after the finally
            // block.
            _MF_LCTYPE_1 lcl = default;
            // Set by Monitor.Enter only once the lock is actually held. The finally block uses it
            // to decide whether to call Monitor.Exit.
            bool lockTaken = false;
            // Taken before the try block, so Monitor.Enter itself is not covered by the finally.
            // Once it returns, every later step runs with the instance lock held until the finally
            // block releases it.
            Monitor.Enter(this, ref lockTaken);
            try {
                // The RunUnitThread returned here is needed twice: by the storage allocation on
                // the next line and by Control.ProgramExit in the finally block. That is why it is
                // held in a variable declared outside the try.
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Every entry point in this class requests the same 1920 bytes and stores the
                // result in _MF_LCBLOCK before any other field is set. The init step that follows
                // can therefore rely on the block being present.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Runs before the pair assignments below, so any value it places in those pairs is
                // overwritten. The pairs hold only the null and 0 written here or the argument
                // data bound further down.
                this._MF_INITDAT_0000056A(ref lcl);
                // Each pair is a byte array and an index. Both are reset together so that no pair
                // keeps an array with a stale index or the reverse. Pairs bound to a parameter are
                // skipped in this sequence and set from that parameter instead.
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                // actionCode goes into bxg and bxh. The Reference is read once and only its Bytes
                // and Index are recorded, so the called routine sees the pair rather than the
                // Reference object.
                Reference reference = actionCode;
                lcl.bxg = reference.Bytes;
                lcl.bxh = reference.Index;
                // The same local is reused for the second argument. fileControlBlock lands in bxi
                // and bxj, right after the actionCode pair.
                reference = fileControlBlock;
                lcl.bxi = reference.Bytes;
                lcl.bxj = reference.Index;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                // The _MF_LINK_CALTAB pair is reset in the same order in every entry point,
                // between bya/byb and byc/byd, and is never bound to a parameter in this class.
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                lcl.byc = null;
                lcl.byd = 0;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                lcl.byp = null;
                lcl.byq = 0;
                lcl.byr = null;
                lcl.bys = 0;
                lcl.byt = null;
                lcl.byu = 0;
                lcl.byv = null;
                lcl.byw = 0;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                lcl.bzl = null;
                lcl.bzm = 0;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                lcl.cbb = null;
                lcl.cbc = 0;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // Every pair is now either null/0 or bound to an argument. mts_region_fs_name
                // calls this same routine with 1 instead of 327686, and with only the cbb/cbc pair
                // bound.
                this._MF_PERFORM_1386_273(327686, ref lcl);
            } finally {
                // If Monitor.Enter never acquired the lock, lockTaken is still false and
                // Monitor.Exit is skipped. Calling Exit on a monitor not held would throw
                // SynchronizationLockException.
                if (lockTaken) {
                    // The lock is released before Control.ProgramExit runs, so the exit call
                    // happens outside the instance lock.
                    Monitor.Exit(this);
                }
                // Runs on both normal return and exception, so every successful ProgramEnter is
                // paired with this call.
                Control.ProgramExit(_MF_TH);
            }
            // Read only after the finally block. If the perform routine throws, the exception
            // propagates and no value is returned.
            return lcl._MF_RETTEMP;
        }

        /// <summary>
        /// Binds fileSystemName into cbb and cbc and runs _MF_PERFORM_1386_273 with 1. Setup,
        /// locking and exit follow the same order as FHREDIR_FUNC.
        /// </summary>
        [Callable]
        public int mts_region_fs_name(Reference fileSystemName) {
            RunUnitThread _MF_TH = null;
            _MF_LCTYPE_1 lcl = default;
            bool lockTaken = false;
            // Holds the same instance monitor as every other entry point here. A caller of this
            // method waits for any FS_READ_FILE or FS_OPEN_FILE call in progress on the same
            // object, and the reverse.
            Monitor.Enter(this, ref lockTaken);
            try {
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Same 1920-byte request as the other entry points, tied to the RunUnitThread from
                // the previous line.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Called before the pair resets, so the null and 0 values written below override
                // whatever it set in those pairs.
                this._MF_INITDAT_0000056A(ref lcl);
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                // bxg through bxj are cleared here, where FHREDIR_FUNC binds its two arguments.
                // The called routine therefore sees null in the actionCode and fileControlBlock
                // slots when entered through this method.
                lcl.bxg = null;
                lcl.bxh = 0;
                lcl.bxi = null;
                lcl.bxj = 0;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                lcl.byc = null;
                lcl.byd = 0;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                lcl.byp = null;
                lcl.byq = 0;
                lcl.byr = null;
                lcl.bys = 0;
                lcl.byt = null;
                lcl.byu = 0;
                lcl.byv = null;
                lcl.byw = 0;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                lcl.bzl = null;
                lcl.bzm = 0;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                // fileSystemName is bound late in the sequence, after caz/cba are cleared and
                // before cbd/cbe, into the cbb/cbc pair that every other entry point clears.
                Reference reference = fileSystemName;
                lcl.cbb = reference.Bytes;
                lcl.cbc = reference.Index;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // Same routine as FHREDIR_FUNC, with 1 instead of 327686. The two entry points
                // differ only in this integer and in which pair holds a live array.
                this._MF_PERFORM_1386_273(1, ref lcl);
            } finally {
                // Releases the lock only if it was acquired. As in the other entry points, the
                // release comes before Control.ProgramExit.
                if (lockTaken) {
                    Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_TH);
            }
            // The result is whatever the shared routine left in _MF_RETTEMP. It is reached only if
            // no exception escaped.
            return lcl._MF_RETTEMP;
        }

        /// <summary>
        /// Binds fileName into byc/byd and fileHandle into byp/byq, and copies the three byte
        /// arguments into bym, byn and byo. It then runs _MF_PERFORM_1386_272 and copies the three
        /// bytes back to the caller.
        /// </summary>
        [Callable]
        public int FS_OPEN_FILE(Reference fileName, ref byte accessMode, ref byte denyMode, ref byte device, Reference fileHandle) {
            RunUnitThread _MF_TH = null;
            _MF_LCTYPE_1 lcl = default;
            bool lockTaken = false;
            // Blocks until no other entry point is running on this instance. The open therefore
            // cannot interleave with a close or read on the same object.
            Monitor.Enter(this, ref lockTaken);
            try {
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Same 1920-byte local block as every entry point, allocated before the init step
                // reads or writes the record.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Runs before both the pair resets and the byte copies below, so accessMode,
                // denyMode and device are the last values written before the call.
                this._MF_INITDAT_0000056A(ref lcl);
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                lcl.bxg = null;
                lcl.bxh = 0;
                lcl.bxi = null;
                lcl.bxj = 0;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                // fileName fills the byc/byd pair. FS_CREATE_FILE uses the same slot, and the
                // close and read entry points clear it.
                Reference reference = fileName;
                lcl.byc = reference.Bytes;
                lcl.byd = reference.Index;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                // fileHandle fills byp/byq. FS_CREATE_FILE, FS_CLOSE_FILE and FS_READ_FILE all
                // bind their handle argument to this same pair.
                reference = fileHandle;
                lcl.byp = reference.Bytes;
                lcl.byq = reference.Index;
                lcl.byr = null;
                lcl.bys = 0;
                lcl.byt = null;
                lcl.byu = 0;
                lcl.byv = null;
                lcl.byw = 0;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                lcl.bzl = null;
                lcl.bzm = 0;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                lcl.cbb = null;
                lcl.cbc = 0;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // The ref bytes are copied in only after every pair is set. This order keeps the
                // pair resets from touching these three fields.
                lcl.bym = accessMode;
                lcl.byn = denyMode;
                lcl.byo = device;
                // Runs with the lock held and the record fully populated. Whatever it leaves in
                // bym, byn, byo and _MF_RETTEMP is what the caller receives.
                this._MF_PERFORM_1386_272(ref lcl);
            } finally {
                // Releases the lock only if Monitor.Enter reported it taken. The later copy-back
                // then runs without the lock.
                if (lockTaken) {
                    Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_TH);
            }
            // Copy-back happens only after a normal return through the finally block. For example,
            // a caller passing accessMode = 2 sees 2 again if the routine throws, but sees 4 if
            // the routine stored 4 in bym.
            accessMode = lcl.bym;
            denyMode = lcl.byn;
            device = lcl.byo;
            // Returned after the three byte parameters have been written back, so the caller
            // observes both together.
            return lcl._MF_RETTEMP;
        }

        /// <summary>
        /// Takes the same parameters, and fills the same slots in the same order, as FS_OPEN_FILE.
        /// The only difference is that it runs _MF_PERFORM_1386_271 instead of
        /// _MF_PERFORM_1386_272.
        /// </summary>
        [Callable]
        public int FS_CREATE_FILE(Reference fileName, ref byte accessMode, ref byte denyMode, ref byte device, Reference fileHandle) {
            RunUnitThread _MF_TH = null;
            _MF_LCTYPE_1 lcl = default;
            bool lockTaken = false;
            // Uses the same instance monitor as the open entry point, so a create and an open on
            // one object never overlap.
            Monitor.Enter(this, ref lockTaken);
            try {
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Same 1920-byte allocation as the other entry points, made before the init step.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Precedes the resets and the byte copies, so neither is overwritten by it.
                this._MF_INITDAT_0000056A(ref lcl);
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                lcl.bxg = null;
                lcl.bxh = 0;
                lcl.bxi = null;
                lcl.bxj = 0;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                // fileName goes into byc/byd, matching FS_OPEN_FILE, so the called routine finds
                // the name in the same place for create and open.
                Reference reference = fileName;
                lcl.byc = reference.Bytes;
                lcl.byd = reference.Index;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                // fileHandle goes into byp/byq, the handle slot shared by open, close and read.
                reference = fileHandle;
                lcl.byp = reference.Bytes;
                lcl.byq = reference.Index;
                lcl.byr = null;
                lcl.bys = 0;
                lcl.byt = null;
                lcl.byu = 0;
                lcl.byv = null;
                lcl.byw = 0;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                lcl.bzl = null;
                lcl.bzm = 0;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                lcl.cbb = null;
                lcl.cbc = 0;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // Copied in after every pair is set, for the same reason as in FS_OPEN_FILE.
                lcl.bym = accessMode;
                lcl.byn = denyMode;
                lcl.byo = device;
                // Receives the record fully populated. Its changes to bym, byn and byo are copied
                // back below.
                this._MF_PERFORM_1386_271(ref lcl);
            } finally {
                // Skipped when the lock was never acquired.
                if (lockTaken) {
                    Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_TH);
            }
            // Reached only if the routine and the finally block completed without an exception. On
            // failure the caller's accessMode, denyMode and device keep their incoming values.
            accessMode = lcl.bym;
            denyMode = lcl.byn;
            device = lcl.byo;
            // Returned last, after the byte parameters are updated.
            return lcl._MF_RETTEMP;
        }

        /// <summary>
        /// Binds only fileHandle, into byp/byq, and runs _MF_PERFORM_1386_270. Every other pair,
        /// including the file name pair, is null/0 when that routine starts.
        /// </summary>
        [Callable]
        public int FS_CLOSE_FILE(Reference fileHandle) {
            RunUnitThread _MF_TH = null;
            _MF_LCTYPE_1 lcl = default;
            bool lockTaken = false;
            // Shares the instance monitor, so a close cannot start while a read on the same object
            // is in progress.
            Monitor.Enter(this, ref lockTaken);
            try {
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Same 1920-byte request as the other entry points.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Runs before the resets, so the cleared pairs below hold null and 0 when the
                // close routine starts.
                this._MF_INITDAT_0000056A(ref lcl);
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                lcl.bxg = null;
                lcl.bxh = 0;
                lcl.bxi = null;
                lcl.bxj = 0;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                // The file name pair is cleared here, because a close identifies the file only
                // through its handle.
                lcl.byc = null;
                lcl.byd = 0;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                // The handle lands in byp/byq, the same pair where FS_OPEN_FILE and FS_CREATE_FILE
                // recorded the handle Reference passed to them.
                Reference reference = fileHandle;
                lcl.byp = reference.Bytes;
                lcl.byq = reference.Index;
                lcl.byr = null;
                lcl.bys = 0;
                lcl.byt = null;
                lcl.byu = 0;
                lcl.byv = null;
                lcl.byw = 0;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                lcl.bzl = null;
                lcl.bzm = 0;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                lcl.cbb = null;
                lcl.cbc = 0;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // Has no ref byte fields to copy back, so its only result for the caller is
                // _MF_RETTEMP.
                this._MF_PERFORM_1386_270(ref lcl);
            } finally {
                // Releases the lock only if it was acquired, before Control.ProgramExit.
                if (lockTaken) {
                    Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_TH);
            }
            // Returned only after Control.ProgramExit has run in the finally block.
            return lcl._MF_RETTEMP;
        }

        /// <summary>
        /// Binds four Reference arguments and one ref byte, runs _MF_PERFORM_1386_269, and copies
        /// the byte back. Data for the buffer can reach the caller only through the recorded
        /// bzl/bzm pair, since buffer is not a ref parameter.
        /// </summary>
        [Callable]
        public int FS_READ_FILE(Reference fileHandle, Reference fileOffset, Reference byteCount, ref byte flags, Reference buffer) {
            RunUnitThread _MF_TH = null;
            _MF_LCTYPE_1 lcl = default;
            bool lockTaken = false;
            // Serialises the read with every other entry point on this instance, so handle and
            // offset slots cannot be replaced mid-call by another thread using the same object.
            Monitor.Enter(this, ref lockTaken);
            try {
                _MF_TH = Control.ProgramEnter(((IObjectControl)this));
                // Same 1920-byte allocation, tied to the RunUnitThread from ProgramEnter.
                lcl._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TH, 1920);
                // Runs before the pair resets and the flags copy, so neither is overwritten by it.
                this._MF_INITDAT_0000056A(ref lcl);
                lcl.buv = null;
                lcl.buw = 0;
                lcl.bva = null;
                lcl.bvb = 0;
                lcl.bvc = null;
                lcl.bvd = 0;
                lcl.bve = null;
                lcl.bvf = 0;
                lcl.bvg = null;
                lcl.bvh = 0;
                lcl.bvi = null;
                lcl.bvj = 0;
                lcl.bvk = null;
                lcl.bvl = 0;
                lcl.bvm = null;
                lcl.bvn = 0;
                lcl.bvo = null;
                lcl.bvp = 0;
                lcl.bvq = null;
                lcl.bvr = 0;
                lcl.bvs = null;
                lcl.bvt = 0;
                lcl.bvu = null;
                lcl.bvv = 0;
                lcl.bvw = null;
                lcl.bvx = 0;
                lcl.bvy = null;
                lcl.bvz = 0;
                lcl.bwa = null;
                lcl.bwb = 0;
                lcl.bwc = null;
                lcl.bwd = 0;
                lcl.bwe = null;
                lcl.bwf = 0;
                lcl.bwg = null;
                lcl.bwh = 0;
                lcl.bwi = null;
                lcl.bwj = 0;
                lcl.bwk = null;
                lcl.bwl = 0;
                lcl.bwm = null;
                lcl.bwn = 0;
                lcl.bwo = null;
                lcl.bwp = 0;
                lcl.bwq = null;
                lcl.bwr = 0;
                lcl.bws = null;
                lcl.bwt = 0;
                lcl.bwu = null;
                lcl.bwv = 0;
                lcl.bww = null;
                lcl.bwx = 0;
                lcl.bwy = null;
                lcl.bwz = 0;
                lcl.bxa = null;
                lcl.bxb = 0;
                lcl.bxc = null;
                lcl.bxd = 0;
                lcl.bxe = null;
                lcl.bxf = 0;
                lcl.bxg = null;
                lcl.bxh = 0;
                lcl.bxi = null;
                lcl.bxj = 0;
                lcl.bxk = null;
                lcl.bxl = 0;
                lcl.bxm = null;
                lcl.bxn = 0;
                lcl.bxo = null;
                lcl.bxp = 0;
                lcl.bxq = null;
                lcl.bxr = 0;
                lcl.bxs = null;
                lcl.bxt = 0;
                lcl.bxw = null;
                lcl.bxx = 0;
                lcl.bxy = null;
                lcl.bxz = 0;
                lcl.bya = null;
                lcl.byb = 0;
                lcl._MF_LINK_CALTAB = null;
                lcl._MF_LNKO_CALTAB = 0;
                lcl.byc = null;
                lcl.byd = 0;
                lcl.bye = null;
                lcl.byf = 0;
                lcl.byg = null;
                lcl.byh = 0;
                lcl.byi = null;
                lcl.byj = 0;
                lcl.byk = null;
                lcl.byl = 0;
                // The handle is bound to byp/byq, the same pair the open, create and close entry
                // points use.
                Reference reference = fileHandle;
                lcl.byp = reference.Bytes;
                lcl.byq = reference.Index;
                // fileOffset takes byr/bys. The byt/byu pair right after it stays cleared.
                reference = fileOffset;
                lcl.byr = reference.Bytes;
                lcl.bys = reference.Index;
                lcl.byt = null;
                lcl.byu = 0;
                // byteCount takes byv/byw. Only the array and index are recorded, as with every
                // Reference here.
                reference = byteCount;
                lcl.byv = reference.Bytes;
                lcl.byw = reference.Index;
                lcl.byx = null;
                lcl.byy = 0;
                lcl.byz = null;
                lcl.bza = 0;
                lcl.bzc = null;
                lcl.bzd = 0;
                lcl.bze = null;
                lcl.bzf = 0;
                lcl.bzh = null;
                lcl.bzi = 0;
                // The caller's buffer is recorded in bzl/bzm. This is the only pair in the class
                // bound from a parameter named buffer.
                reference = buffer;
                lcl.bzl = reference.Bytes;
                lcl.bzm = reference.Index;
                lcl.bzr = null;
                lcl.bzs = 0;
                lcl.bzt = null;
                lcl.bzu = 0;
                lcl.bzw = null;
                lcl.bzx = 0;
                lcl.bzy = null;
                lcl.bzz = 0;
                lcl.caa = null;
                lcl.cab = 0;
                lcl.cac = null;
                lcl.cad = 0;
                lcl.cae = null;
                lcl.caf = 0;
                lcl.cag = null;
                lcl.cah = 0;
                lcl.cai = null;
                lcl.caj = 0;
                lcl.cak = null;
                lcl.cal = 0;
                lcl.cam = null;
                lcl.can = 0;
                lcl.cao = null;
                lcl.cap = 0;
                lcl.caq = null;
                lcl.car = 0;
                lcl.cas = null;
                lcl.cat = 0;
                lcl.cau = null;
                lcl.cav = 0;
                lcl.cax = null;
                lcl.cay = 0;
                lcl.caz = null;
                lcl.cba = 0;
                lcl.cbb = null;
                lcl.cbc = 0;
                lcl.cbd = null;
                lcl.cbe = 0;
                lcl.cbf = null;
                lcl.cbg = 0;
                lcl.cbh = null;
                lcl.cbi = 0;
                // flags is copied into bzb after every pair is set. For example, if flags is 1 on
                // entry and the routine stores 0 in bzb, the caller sees 0 afterwards.
                lcl.bzb = flags;
                // Called with four live pairs and bzb set. Every other pair is null/0.
                this._MF_PERFORM_1386_269(ref lcl);
            } finally {
                // Skipped when Monitor.Enter did not take the lock.
                if (lockTaken) {
                    Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_TH);
            }
            // Written back only after a normal return. If the routine throws, flags keeps the
            // caller's original value.
            flags = lcl.bzb;
            // Returned after flags is updated. As in every entry point here, it is the value the
            // called routine left in _MF_RETTEMP.
            return lcl._MF_RETTEMP;
        }
    }
}
