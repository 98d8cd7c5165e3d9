/*
 * Exposes a COBOL-style program object through several callable entry points that all run the same
 * sequence. Each call locks the instance, enters the run unit, allocates a fresh local storage
 * block and initialises it, then clears the linkage slots. It then copies each argument's byte
 * array and offset into fixed slot pairs, performs one routine, and returns the value that routine
 * left in _MF_RETTEMP. Nothing in the local block survives between calls, so any state that
 * persists is held by the instance or the runtime. Slot pairs are reused with different meanings
 * by different entry points, so a slot's meaning depends on which routine is performed.
 */
using System;
using System.Threading;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

// Program definition information
namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [QuabeVex.COBOL.Info.Settings(16387, 6404, 0)]
    [QuabeVex.COBOL.Info.Callable()]
    public partial class gardeLio : QuabeVex.COBOL.Program.IObjectControl
    {
        // Clears every linkage reference of the local storage block
        private static void ResetLinkage(ref gardeLio._MF_LCTYPE_1 block)
        {
            // Each statement clears one reference slot: a byte-array field set to null and the
            // offset field paired with it set to 0, matching how the entry points fill a pair from
            // a Reference's Bytes and Index. Fields that hold plain values rather than pairs, such
            // as ajx, are not in this list, so an entry point that uses one must set it itself.
            block.ahg = null; block.ahh = 0;
            block.ahj = null; block.ahk = 0;
            block.ahl = null; block.ahm = 0;
            block.aho = null; block.ahp = 0;
            block.ahr = null; block.ahs = 0;
            block.aht = null; block.ahu = 0;
            block.ahv = null; block.ahw = 0;
            block.ahx = null; block.ahy = 0;
            block.ahz = null; block.aia = 0;
            block.aib = null; block.aic = 0;
            block.aid = null; block.aie = 0;
            block.aif = null; block.aig = 0;
            block.aih = null; block.aii = 0;
            block.ail = null; block.aim = 0;
            block.ain = null; block.aio = 0;
            block.aip = null; block.aiq = 0;
            block.air = null; block.ais = 0;
            block.ait = null; block.aiu = 0;
            block.aiv = null; block.aiw = 0;
            block.aix = null; block.aiy = 0;
            block.aiz = null; block.aja = 0;
            block.ajb = null; block.ajc = 0;
            block.ajg = null; block.ajh = 0;
            block.aji = null; block.ajj = 0;
            block.ajk = null; block.ajl = 0;
            block.ajn = null; block.ajo = 0;
            block.ajr = null; block.ajs = 0;
            block.ajt = null; block.aju = 0;
            block.ajv = null; block.ajw = 0;
            block.ajy = null; block.ajz = 0;
            block.aka = null; block.akb = 0;
            // The jseb pair is cleared like the rest, though none of the entry points in this
            // class part binds it.
            block._MF_LINK_jseb = null; block._MF_LNKO_jseb = 0;
            block.akc = null; block.akd = 0;
            block.ake = null; block.akf = 0;
            block.akg = null; block.akh = 0;
            block.aki = null; block.akj = 0;
        }

        /// <summary>
        /// Binds the configuration address argument to the aht/ahu pair and performs routine
        /// 346_334. The int returned is whatever that routine stored in _MF_RETTEMP, or 0 if it
        /// stored nothing, since the block starts from default.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int CBL_CFGREAD_EXTFH(
            QuabeVex.COBOL.Program.Reference RLD_CFGFILEADDR)
        {
            // The lock is taken before the try, so a failure in ProgramEnter or later still
            // reaches the finally and releases it. Every entry point locks the same instance, so
            // calls on one gardeLio run one at a time, while separate instances do not block each
            // other.
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            // Declared outside the try so the finally block can hand it to ProgramExit. If
            // ProgramEnter throws, it still holds its default value when the finally block runs.
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The same size is requested by every entry point for the shared _MF_LCTYPE_1
                // layout. Changing it in one method alone would give that entry point a block of a
                // different length than the others.
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                // Initialisation must come after allocation, because it fills the block just
                // obtained. It also comes before ResetLinkage, so the reset has the final word on
                // the reference slots.
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                // Running the reset after initialisation and before binding means every slot this
                // entry point does not bind is null/0 when the routine runs. Whatever value
                // initialisation left in those slots is replaced.
                ResetLinkage(ref _MF_LCBLOCK_1);
                // Only the caller's array and offset are stored, not a copy of the data. The
                // performed routine therefore reads and writes the caller's own storage through
                // this pair.
                _MF_LCBLOCK_1.aht =
                    RLD_CFGFILEADDR.Bytes;
                _MF_LCBLOCK_1.ahu =
                    RLD_CFGFILEADDR.Index;
                _MF_PERFORM_346_334(ref _MF_LCBLOCK_1);
            }
            finally
            {
                // The lock is released before ProgramExit runs, so run-unit exit processing
                // happens outside the lock.
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            // Reached only when the try block completes without an exception. Any exception
            // propagates after the finally block has released the lock and exited the program.
            // _MF_RETTEMP lives in the local struct, so it is still readable after exit
            // processing.
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Takes no arguments, so routine 346_333 runs with every cleared slot still null/0.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_DISABLE()
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                // Unlike the other entry points, nothing is bound between the reset and the
                // perform.
                _MF_PERFORM_346_333(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Binds the file name to ajb/ajc. GARDELIO_MODIFY_DCB binds the same pair, and only the
        /// performed routine differs.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_TRACE(
            QuabeVex.COBOL.Program.Reference RLD_FILENAME)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                // The file name reference occupies ajb/ajc here. GARDELIO_MODIFY_DCB puts its
                // argument in the same pair, so both routines read their file name from the same
                // place.
                _MF_LCBLOCK_1.ajb =
                    RLD_FILENAME.Bytes;
                _MF_LCBLOCK_1.ajc =
                    RLD_FILENAME.Index;
                _MF_PERFORM_346_332(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Uses the same ajb/ajc binding as GARDELIO_MODIFY_TRACE but runs a different routine.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_DCB(
            QuabeVex.COBOL.Program.Reference RLD_FILENAME)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_LCBLOCK_1.ajb =
                    RLD_FILENAME.Bytes;
                _MF_LCBLOCK_1.ajc =
                    RLD_FILENAME.Index;
                _MF_PERFORM_346_331(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Like GARDELIO_MODIFY_DISABLE, this entry point has no parameters and performs routine
        /// 346_330 against a block whose linkage slots are all cleared.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int CBL_CFGREAD_DYNFH()
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_PERFORM_346_330(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Binds the configuration file name to ajv/ajw and stores the mode as a plain number in
        /// ajx before performing routine 346_329.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int XFH_RLD_EXTFH_CFG(
            QuabeVex.COBOL.Program.Reference RLD_CFGFILENAME, 
            uint RLD_APMODE)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_LCBLOCK_1.ajv =
                    RLD_CFGFILENAME.Bytes;
                _MF_LCBLOCK_1.ajw =
                    RLD_CFGFILENAME.Index;
                // RLD_APMODE is a uint passed by value. The routine sees a copy, and any change it
                // makes is not visible to the caller.
                _MF_LCBLOCK_1.ajx =
                    RLD_APMODE;
                _MF_PERFORM_346_329(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Binds the FCD reference to ahv/ahw and the status reference to aib/aic, then performs
        /// routine 346_328. Results come back through the caller's status storage as well as the
        /// return value.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERR_R(
            QuabeVex.COBOL.Program.Reference FH__FCD, 
            QuabeVex.COBOL.Program.Reference RLD_FH_UI_STAT)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                // All four MF_AR entry points put the FCD reference in ahv/ahw. The slots after it
                // are assigned differently in each one.
                _MF_LCBLOCK_1.ahv =
                    FH__FCD.Bytes;
                _MF_LCBLOCK_1.ahw =
                    FH__FCD.Index;
                _MF_LCBLOCK_1.aib =
                    RLD_FH_UI_STAT.Bytes;
                _MF_LCBLOCK_1.aic =
                    RLD_FH_UI_STAT.Index;
                _MF_PERFORM_346_328(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Binds four references: FCD to ahv/ahw, status to aib/aic, last status to aid/aie and
        /// last up-level status to aif/aig, then performs routine 346_327.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILEOP_R(
            QuabeVex.COBOL.Program.Reference FH__FCD, 
            QuabeVex.COBOL.Program.Reference FH__LAST_STATUS, 
            QuabeVex.COBOL.Program.Reference FH__LAST_UPLEVEL_STATUS, 
            QuabeVex.COBOL.Program.Reference RLD_FH_UI_STAT)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_LCBLOCK_1.ahv =
                    FH__FCD.Bytes;
                _MF_LCBLOCK_1.ahw =
                    FH__FCD.Index;
                // Slots are assigned by meaning, not by parameter position. The fourth parameter,
                // the status, goes into aib/aic ahead of the second and third, which matches where
                // MF_AR_RERR_R puts its status.
                _MF_LCBLOCK_1.aib =
                    RLD_FH_UI_STAT.Bytes;
                _MF_LCBLOCK_1.aic =
                    RLD_FH_UI_STAT.Index;
                _MF_LCBLOCK_1.aid =
                    FH__LAST_STATUS.Bytes;
                _MF_LCBLOCK_1.aie =
                    FH__LAST_STATUS.Index;
                _MF_LCBLOCK_1.aif =
                    FH__LAST_UPLEVEL_STATUS.Bytes;
                _MF_LCBLOCK_1.aig =
                    FH__LAST_UPLEVEL_STATUS.Index;
                _MF_PERFORM_346_327(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// Here aib/aic receives the file name size rather than the status, and the status moves to
        /// aid/aie. The file name buffer occupies ahx/ahy, and routine 346_326 interprets the slots
        /// in that order.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILENAME(
            QuabeVex.COBOL.Program.Reference FH__FCD, 
            QuabeVex.COBOL.Program.Reference RLD_FH_UI_FILENAME, 
            QuabeVex.COBOL.Program.Reference RLD_FD_UI_FILENAME_SIZE, 
            QuabeVex.COBOL.Program.Reference RLD_FH_UI_STAT)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_LCBLOCK_1.ahv =
                    FH__FCD.Bytes;
                _MF_LCBLOCK_1.ahw =
                    FH__FCD.Index;
                // The routine writes the file name into this caller buffer. The size reference
                // bound next is the only length bound alongside it.
                _MF_LCBLOCK_1.ahx =
                    RLD_FH_UI_FILENAME.Bytes;
                _MF_LCBLOCK_1.ahy =
                    RLD_FH_UI_FILENAME.Index;
                _MF_LCBLOCK_1.aib =
                    RLD_FD_UI_FILENAME_SIZE.Bytes;
                _MF_LCBLOCK_1.aic =
                    RLD_FD_UI_FILENAME_SIZE.Index;
                _MF_LCBLOCK_1.aid =
                    RLD_FH_UI_STAT.Bytes;
                _MF_LCBLOCK_1.aie =
                    RLD_FH_UI_STAT.Index;
                _MF_PERFORM_346_326(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
        /// <summary>
        /// The six references fill consecutive pairs from ahv/ahw to aif/aig in parameter order.
        /// For example, RLD_BUFFER lands in aib/aic, which the other MF_AR entry points use for the
        /// status or the size, and RLD_ACTUAL_SIZE lands in aif/aig.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERR_A(
            QuabeVex.COBOL.Program.Reference FH__FCD, 
            QuabeVex.COBOL.Program.Reference RLD_FILENAME, 
            QuabeVex.COBOL.Program.Reference RLD_FD_UI_FILENAME_SIZE, 
            QuabeVex.COBOL.Program.Reference RLD_BUFFER, 
            QuabeVex.COBOL.Program.Reference RLD_BUFSIZE, 
            QuabeVex.COBOL.Program.Reference RLD_ACTUAL_SIZE)
        {
            Monitor.Enter(this);
            // Local storage definition
            gardeLio._MF_LCTYPE_1 _MF_LCBLOCK_1 = default(gardeLio._MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_1 =
                default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Program enter processing
                _MF_THREAD_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCBLOCK_1._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_1, 15016);
                _MF_INITDAT_0000015A(ref _MF_LCBLOCK_1);
                ResetLinkage(ref _MF_LCBLOCK_1);
                _MF_LCBLOCK_1.ahv =
                    FH__FCD.Bytes;
                _MF_LCBLOCK_1.ahw =
                    FH__FCD.Index;
                _MF_LCBLOCK_1.ahx =
                    RLD_FILENAME.Bytes;
                _MF_LCBLOCK_1.ahy =
                    RLD_FILENAME.Index;
                _MF_LCBLOCK_1.ahz =
                    RLD_FD_UI_FILENAME_SIZE.Bytes;
                _MF_LCBLOCK_1.aia =
                    RLD_FD_UI_FILENAME_SIZE.Index;
                _MF_LCBLOCK_1.aib =
                    RLD_BUFFER.Bytes;
                _MF_LCBLOCK_1.aic =
                    RLD_BUFFER.Index;
                // The buffer size and the actual-size output sit in separate slots. Routine
                // 346_325 can therefore read the caller's capacity from aid/aie and report the
                // length it produced through aif/aig.
                _MF_LCBLOCK_1.aid =
                    RLD_BUFSIZE.Bytes;
                _MF_LCBLOCK_1.aie =
                    RLD_BUFSIZE.Index;
                _MF_LCBLOCK_1.aif =
                    RLD_ACTUAL_SIZE.Bytes;
                _MF_LCBLOCK_1.aig =
                    RLD_ACTUAL_SIZE.Index;
                // This routine is the only one in this part of the class that receives six bound
                // references. It runs with ahv through aig all set, and every later slot is
                // null/0.
                _MF_PERFORM_346_325(ref _MF_LCBLOCK_1);
            }
            finally
            {
                Monitor.Exit(this);
                // Program exit processing
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_1);
            }
            // As in every entry point, the result is taken from the local block after the lock is
            // released and the program has exited.
            return _MF_LCBLOCK_1._MF_RETTEMP;
        }
    }
}
