/*
 * Exposes ten callable entry points on GARDELIO, each of which runs one internal routine under a
 * lock on this instance. Every entry follows the same sequence: take the lock, enter the run unit
 * with Control.ProgramEnter, allocate local storage of size 15016 into LS, run
 * _MF_INITDAT_0000015A, bind its arguments to array-and-index pairs in LS, clear every other pair,
 * then call its own _MF_PERFORM_346 routine. The finally block releases the lock and exits the run
 * unit. Only after that are ref arguments refreshed from LS and LS._MF_RETTEMP returned. The
 * entries differ only in which field pairs take their arguments and which routine they call, so
 * the pair a Reference lands in decides what the routine can read.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Hands the Registry and DCB blocks and three caller-owned values to _MF_PERFORM_346_340,
        /// and returns that routine's result. userData, fileNetRC and expansionVar are in-out
        /// values: the routine starts with the caller's values, and whatever it leaves in LS is
        /// written back on a normal return.
        /// </summary>
        [Callable]
        public int GARDELIO_VALIDATE_DCB(Reference Registry, Reference DCB, ref Int16 userData, ref Int16 fileNetRC, ref UInt32 expansionVar)
        {
            // LS is a fresh local for each call, so no field of it carries over from an earlier
            // call. Every value the routine needs must be placed in it below before the PERFORM
            // runs.
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            // __gotLock starts false and is set by MonitorEnter only when the lock is taken. The
            // finally block checks it, so a failed enter does not release a lock this call never
            // held.
            bool __gotLock = default (bool);
            // The lock is on this instance, and every entry point here takes the same one. Two
            // threads calling any of these entries on one GARDELIO object therefore run one after
            // the other.
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                // ProgramEnter comes first because its result is the thread handle that
                // AllocateLocalStorage needs next and that ProgramExit needs in finally. If
                // ProgramEnter itself throws, threadRef still holds its default value when finally
                // passes it to ProgramExit.
                threadRef = Control.ProgramEnter(this);
                // Every entry asks for the same size, 15016, because all of them fill the same
                // _MF_LCTYPE_1 layout.
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                // Runs before the field assignments below, so any pointer pair it sets is
                // overwritten by the nulls and argument bindings that follow.
                _MF_INITDAT_0000015A(ref LS);
                // From here on, each array-and-index pair not bound to an argument is set to null
                // and 0. The routine then sees only the blocks passed in this call, never
                // leftovers from initialization.
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                // The DCB Reference is split into its byte array and index. The routine reaches
                // the caller's block through ajm and ajn, not through the Reference itself.
                Reference dc = DCB;
                LS.ajm = dc.Bytes;
                LS.ajn = dc.Index;
                // Registry is bound second, to ajo and ajp, even though it is the first parameter.
                // The field pair is what the routine depends on, not the parameter order.
                dc = Registry;
                LS.ajo = dc.Bytes;
                LS.ajp = dc.Index;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // The three in-out values go into LS after all pointer pairs are set, and none of
                // them is among the cleared fields, so the routine starts with the caller's
                // current values. For example, a fileNetRC of 4 passed in is what ajj holds when
                // _MF_PERFORM_346_340 begins.
                LS.ajj = fileNetRC;
                LS.ajk = expansionVar;
                LS.ajl = userData;
                // LS is passed by reference, so the routine's changes to ajj, ajk, ajl and
                // _MF_RETTEMP are still visible after it returns.
                _MF_PERFORM_346_340(ref LS);
            }
            finally
            {
                // finally runs on both normal and exceptional exits. MonitorExit is skipped only
                // when the lock was never taken.
                if (__gotLock)
                    Threading.MonitorExit(this);
                // ProgramExit runs after the lock is released, mirroring the order in which
                // ProgramEnter ran after the lock was taken.
                Control.ProgramExit(threadRef);
            }
            // The write-back runs outside the try, after the lock is released, in the order
            // fileNetRC, expansionVar, userData. An exception from the routine propagates before
            // reaching here, so all three ref values are then left untouched.
            fileNetRC = LS.ajj;
            expansionVar = LS.ajk;
            userData = LS.ajl;
            // The result is whatever the routine left in _MF_RETTEMP. This wrapper adds no status
            // of its own.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// Passes an FCD block and a buffer to _MF_PERFORM_346_339 and returns its result. There
        /// are no ref parameters, so only the return code comes back directly. Anything else the
        /// routine reports has to be written into the two caller blocks through their arrays.
        /// </summary>
        [Callable]
        public int XFH_FUNC(Reference FCD, Reference Buffer)
        {
            // Uses the same per-call LS, lock flag and run-unit handle as every other entry here.
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                // The run unit is entered inside the try, so ProgramExit in finally is reached
                // even if allocation or initialization throws.
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                // FCD lands in the first pair, ahm and ahn. CBL_CFGREAD_EXTFH also takes an FCD
                // but binds it to ahz and aia, so the two routines read their block from different
                // fields.
                Reference rc = FCD;
                LS.ahm = rc.Bytes;
                LS.ahn = rc.Index;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                // Buffer is bound to ahx and ahy. The three pairs between ahm and ahx are cleared
                // rather than left as initialization set them.
                rc = Buffer;
                LS.ahx = rc.Bytes;
                LS.ahy = rc.Index;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // At this point every pair except the FCD and Buffer pairs holds null and 0.
                _MF_PERFORM_346_339(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // Read outside the try. If the routine throws, the caller gets the exception instead
            // of a return value.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// Takes no arguments, so every pointer pair in LS is cleared and _MF_PERFORM_346_338 runs
        /// with no caller block bound.
        /// </summary>
        [Callable]
        public int XFH_CLOSE_MVS()
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                // As in the other entries, the thread handle from ProgramEnter has to exist before
                // local storage can be allocated.
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // Each entry calls a different _MF_PERFORM_346 routine, numbered downward from 340
                // in GARDELIO_VALIDATE_DCB to 331 in GARDELIO_MODIFY_DCB. This one is 338.
                _MF_PERFORM_346_338(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // With no ref parameters, the return value is the only output.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// Same shape as XFH_CLOSE_MVS, but it carries one in-out level value to
        /// _MF_PERFORM_346_337 and hands back whatever the routine leaves in it.
        /// </summary>
        [Callable]
        public int XFH_CLOSE_MVS_LEVEL(ref UInt32 level)
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // level goes into aiq, which none of the cleared assignments above touch. It is
                // set last and reaches the routine exactly as the caller passed it; for example, a
                // level of 2 is what aiq holds when the routine starts.
                LS.aiq = level;
                // No pointer pair is bound for this call, so level is the only caller input the
                // routine receives.
                _MF_PERFORM_346_337(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // As in GARDELIO_VALIDATE_DCB, this copy-back happens after the lock is released and is
            // skipped if the routine throws. In that case the caller's level stays as it was.
            level = LS.aiq;
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// No-argument entry for _MF_PERFORM_346_336. Its body matches XFH_CLOSE_MVS apart from the
        /// routine it calls.
        /// </summary>
        [Callable]
        public int XFH_CLOSE_MAPPER()
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                // Local storage is allocated again for this call; nothing from a previous entry's
                // LS is reused.
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // Every pair is null and 0 here, just as before the XFH_CLOSE_MVS routine.
                _MF_PERFORM_346_336(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // Returns the routine's _MF_RETTEMP after the lock and run unit have been released.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// No-argument entry running _MF_PERFORM_346_335 inside the same lock and run-unit enter
        /// and exit as the others.
        /// </summary>
        [Callable]
        public int FHR_CLOSE()
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                // Initialization runs before the clearing, as in every entry, so the nulls below
                // are what the routine finally sees.
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // All pairs are cleared before this call, so the routine has no caller block to
                // read or write.
                _MF_PERFORM_346_335(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // The only output is the returned code.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// Passes one FCD block to _MF_PERFORM_346_334 and returns its result.
        /// </summary>
        [Callable]
        public int CBL_CFGREAD_EXTFH(Reference FCD)
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                // FCD is bound to ahz and aia, while ahm and ahn, which XFH_FUNC uses for its FCD,
                // stay null. A routine reading ahm during this call would find no array there.
                Reference dc = FCD;
                LS.ahz = dc.Bytes;
                LS.aia = dc.Index;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // Every other pair is null and 0 when the routine starts.
                _MF_PERFORM_346_334(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // Any change the routine makes to the FCD goes through the caller's byte array. Only
            // the return code comes back by value.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// No-argument entry running _MF_PERFORM_346_333, with every pointer pair cleared.
        /// </summary>
        [Callable]
        public int GARDELIO_MODIFY_DISABLE()
        {
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                // The run-unit enter and exit bracket the whole body, including local storage
                // allocation and initialization.
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                LS.ajh = null;
                LS.aji = 0;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // Runs with no caller block and no in-out values, so its effect is visible to the
                // caller only through the return code.
                _MF_PERFORM_346_333(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // Read after finally, so the lock is already released when the caller receives this
            // value.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// TRACE is bound to MODPARM, the same slot GARDELIO_MODIFY_DCB uses for its DCB. The PERFORM
        /// number, not the slot, decides how the routine reads that block.
        /// </summary>
        [Callable]
        public int GARDELIO_MODIFY_TRACE(Reference TRACE)
        {
            // Same sequence as the other entries. Its only binding is the TRACE block.
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                // TRACE is split into array and index in ajh and aji. The ajm and ajo pairs that
                // GARDELIO_VALIDATE_DCB fills are cleared further down.
                Reference dc = TRACE;
                LS.ajh = dc.Bytes;
                LS.aji = dc.Index;
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // This routine is 332. GARDELIO_MODIFY_DCB fills LS the same way but calls 331.
                _MF_PERFORM_346_332(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                Control.ProgramExit(threadRef);
            }
            // The TRACE block is not copied back. The routine can only change it through the
            // shared array in ajh.
            return LS._MF_RETTEMP;
        }

        /// <summary>
        /// DCB is bound to MODPARM, not to DCBPTR as in GARDELIO_VALIDATE_DCB. A routine reading DCBPTR
        /// would find a null array here.
        /// </summary>
        [Callable]
        public int GARDELIO_MODIFY_DCB(Reference DCB)
        {
            // Same per-call LS and lock pattern as the other entries.
            _MF_LCTYPE_1 LS = default (_MF_LCTYPE_1);
            RunUnitThread threadRef = default (RunUnitThread);
            bool __gotLock = default (bool);
            Threading.MonitorEnter(this, ref __gotLock);
            try
            {
                threadRef = Control.ProgramEnter(this);
                LS._MF_LCBLOCK = Control.AllocateLocalStorage(threadRef, 15016);
                // Runs before the DCB binding, so initialization cannot override the pair the DCB
                // is bound to.
                _MF_INITDAT_0000015A(ref LS);
                LS.ahm = null;
                LS.ahn = 0;
                LS.ahp = null;
                LS.ahq = 0;
                LS.ahr = null;
                LS.ahs = 0;
                LS.ahu = null;
                LS.ahv = 0;
                LS.ahx = null;
                LS.ahy = 0;
                LS.ahz = null;
                LS.aia = 0;
                LS.aib = null;
                LS.aic = 0;
                LS.aid = null;
                LS.aie = 0;
                LS.aif = null;
                LS.aig = 0;
                LS.aih = null;
                LS.aii = 0;
                LS.aij = null;
                LS.aik = 0;
                LS.ail = null;
                LS.aim = 0;
                LS.ain = null;
                LS.aio = 0;
                LS.air = null;
                LS.ais = 0;
                LS.ait = null;
                LS.aiu = 0;
                LS.aiv = null;
                LS.aiw = 0;
                LS.aix = null;
                LS.aiy = 0;
                LS.aiz = null;
                LS.aja = 0;
                LS.ajb = null;
                LS.ajc = 0;
                LS.ajd = null;
                LS.aje = 0;
                LS.ajf = null;
                LS.ajg = 0;
                // Sharing MODPARM with GARDELIO_MODIFY_TRACE means the two entry points can never pass
                // both blocks in one call.
                Reference dc = DCB;
                LS.ajh = dc.Bytes;
                LS.aji = dc.Index;
                // From here the remaining pairs are cleared, including ajm/ajn and ajo/ajp, the
                // two pairs GARDELIO_VALIDATE_DCB fills.
                LS.ajm = null;
                LS.ajn = 0;
                LS.ajo = null;
                LS.ajp = 0;
                LS.ajq = null;
                LS.ajr = 0;
                LS.ajt = null;
                LS.aju = 0;
                LS.ajx = null;
                LS.ajy = 0;
                LS.ajz = null;
                LS.aka = 0;
                LS.akb = null;
                LS.akc = 0;
                LS.ake = null;
                LS.akf = 0;
                LS.akg = null;
                LS.akh = 0;
                LS._MF_LINK_JSEB = null;
                LS._MF_LNKO_JSEB = 0;
                LS.aki = null;
                LS.akj = 0;
                LS.akk = null;
                LS.akl = 0;
                LS.akm = null;
                LS.akn = 0;
                LS.ako = null;
                LS.akp = 0;
                // The PERFORM number alone separates this request from GARDELIO_MODIFY_TRACE, since
                // both fill the same single slot.
                _MF_PERFORM_346_331(ref LS);
            }
            finally
            {
                if (__gotLock)
                    Threading.MonitorExit(this);
                // The run unit is exited even when the routine throws, using the handle
                // ProgramEnter returned at the start of the call.
                Control.ProgramExit(threadRef);
            }
            // As in the other entries, the only value returned is _MF_RETTEMP. Changes to the DCB
            // reach the caller only through its byte array.
            return LS._MF_RETTEMP;
        }
    }
}
