#pragma warning disable 108, 109, 114, 219
namespace QuabeVex.COBOL.FileHandler
{
    [QuabeVex.COBOL.Info.Settings(16387, 6404, 0)]
    [QuabeVex.COBOL.Info.Callable()]
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {

        /// <summary>
        /// Binds param1 into the amk/aml pair, which no other entry point here fills, then runs
        /// _MF_PERFORM_423_296 and returns what it leaves in _MF_RETTEMP. Every entry point below
        /// repeats this same sequence: lock, initialize, bind, perform, read the result, release,
        /// exit. A change to that sequence here has to be made in each of them to keep their
        /// behaviour alike.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int CBL_CFGREAD_EXTFH(QuabeVex.COBOL.Program.Reference param1)
        {
            // Assigned only after the routine returns. If _MF_INITDAT_GARDELIO or the routine
            // throws, the finally block still runs and the exception propagates, so the return at
            // the end is never reached with this variable unset; C# definite assignment checking
            // enforces that.
            int MF_AR_RETN;
            // Locking on this makes all entry points of one GARDELIO instance take turns, so two
            // threads calling any of them on the same object run one after the other. Calls on
            // different instances do not wait on each other through this lock.
            System.Object MF_AR_LOCK = this;
            // Monitor.Enter sets this to true only once the lock is actually held. The finally
            // block tests it so Monitor.Exit is never called for a lock this call does not own,
            // which would throw SynchronizationLockException.
            bool MF_AR_LOCKED = false;
            // The working state is local to this call and starts from its default. Nothing from an
            // earlier call survives in it unless _MF_INITDAT_GARDELIO puts it there.
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            // Blocks until no other thread holds the lock on this instance. Monitor locks are
            // reentrant, so if the routine calls back into another entry point of the same
            // instance on the same thread, that inner call enters at once instead of deadlocking.
            // The inner call then works on its own separate MF_AR_GLOB local.
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                // Must run before the slot assignments below. It fills MF_AR_GLOB through ref, and
                // every pair assigned afterwards overwrites whatever it put there. Moving a
                // binding above this call could let the initializer replace the caller's argument.
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                // From here on every Bytes/Index pair is given a value: null and 0 for pairs this
                // entry point does not use, and the caller's Bytes and Index for the one it does.
                // Listing each pair explicitly means the routine never sees a pair value left by
                // _MF_INITDAT_GARDELIO, so an unused pair always reads as null with 0.
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                // The Reference object itself is not kept; only its Bytes and Index reach the
                // routine, in amk and aml. Renaming or reordering these two lines changes what
                // _MF_PERFORM_423_296 reads.
                MF_AR_GLOB.amk = param1.Bytes;
                MF_AR_GLOB.aml = param1.Index;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                // This pair is cleared like the others; no entry point here binds an argument to
                // _MF_LINK_JSEB/_MF_LNKO_JSEB.
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // MF_AR_GLOB is passed by ref, so whatever the routine writes to it, including
                // _MF_RETTEMP and _MF_THREAD_ID, is visible afterwards here and in the finally
                // block.
                _MF_PERFORM_423_296(ref MF_AR_GLOB);
                // The method's int result is only _MF_RETTEMP as the routine left it; nothing else
                // in the state is read back before the state is discarded.
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                // Runs on every path, after the lock is released, including when the initializer
                // or the routine threw. It reads _MF_THREAD_ID from MF_AR_GLOB, so after an
                // exception it gets whatever that field held at the moment of the throw.
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }



        /// <summary>
        /// Takes no argument, so every pair is cleared and _MF_PERFORM_423_295 runs on an otherwise
        /// initialized state; its _MF_RETTEMP becomes the return value. CBL_CFGREAD_DYNFH has the
        /// same empty binding and differs only in running _MF_PERFORM_423_292.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_DISABLE()
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                // No slot is bound here, so after the full reset the routine has only what
                // _MF_INITDAT_GARDELIO set up.
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // Since no input is bound, two calls on the same instance give this routine
                // identical pairs, so any difference in their results comes from something other
                // than the bound slots.
                _MF_PERFORM_423_295(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 into ani/anj and runs _MF_PERFORM_423_294. GARDELIO_MODIFY_DCB binds the same
        /// slot, so the routine called is the only difference between the two.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_TRACE(QuabeVex.COBOL.Program.Reference param1)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                // ani/anj is shared with GARDELIO_MODIFY_DCB. Changing which slot carries param1 here
                // changes what _MF_PERFORM_423_294 reads.
                MF_AR_GLOB.ani = param1.Bytes;
                MF_AR_GLOB.anj = param1.Index;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // This call is the only line that differs from GARDELIO_MODIFY_DCB. Calling the
                // wrong one of the two still puts the argument in the same place, but runs the
                // other routine.
                _MF_PERFORM_423_294(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                // The thread id passed here comes from this call's own MF_AR_GLOB, so concurrent
                // calls on different instances each pass their own value.
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 into ani/anj and runs _MF_PERFORM_423_293. The binding is the same as
        /// GARDELIO_MODIFY_TRACE; only the routine differs.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int GARDELIO_MODIFY_DCB(QuabeVex.COBOL.Program.Reference param1)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                // This is the same slot GARDELIO_MODIFY_TRACE uses for its argument.
                MF_AR_GLOB.ani = param1.Bytes;
                MF_AR_GLOB.anj = param1.Index;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // Each routine reads only the state its own entry point built. If the two routines
                // ever need the argument in different pairs, the ani/anj lines here and in
                // GARDELIO_MODIFY_TRACE have to change together with their routines.
                _MF_PERFORM_423_293(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }



        /// <summary>
        /// Like GARDELIO_MODIFY_DISABLE, this binds nothing and hands _MF_PERFORM_423_292 a state
        /// whose pairs are all null and 0.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int CBL_CFGREAD_DYNFH()
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // With no input bound, the caller learns about the outcome only through the int
                // this routine stores in _MF_RETTEMP.
                _MF_PERFORM_423_292(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 to amm/amn and param2 to ams/amt, then runs _MF_PERFORM_423_291.
        /// MF_AR_RERRNAME uses exactly this binding, and every MF_AR_ entry point puts its first
        /// argument in amm/amn and some argument in ams/amt. Those two pairs are therefore common
        /// to all the routines these entry points reach.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERR_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                // amo/amp and amq/amr stay cleared between the two bound pairs, so the second
                // argument skips two pairs. The pair, not the parameter position, decides what the
                // routine sees.
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                // param2 goes to ams/amt here, while MF_AR_GETLASTFILEOP_R fills the same pair
                // from param4 and MF_AR_GETLASTFILENAME from param3. A given pair does not carry
                // the same parameter number across entry points.
                MF_AR_GLOB.ams = param2.Bytes;
                MF_AR_GLOB.amt = param2.Index;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_291(ref MF_AR_GLOB);
                // Neither param1 nor param2 is read back after the routine. The state, bindings
                // included, is dropped when the method returns, and only this int is passed out.
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds four arguments out of parameter order: param1 to amm/amn, param2 to amu/amv,
        /// param3 to amw/amx and param4 to ams/amt, with amo/amp and amq/amr cleared. It then runs
        /// _MF_PERFORM_423_290. For example, the fourth argument lands in the pair MF_AR_RERR_R
        /// fills from its second, while the second argument lands in amu/amv, the pair right after
        /// it.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILEOP_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                // param4 is assigned before param2 and param3 only because the assignments follow
                // pair order. Since nothing runs between these lines, their order has no effect on
                // what the routine receives.
                MF_AR_GLOB.ams = param4.Bytes;
                MF_AR_GLOB.amt = param4.Index;
                MF_AR_GLOB.amu = param2.Bytes;
                MF_AR_GLOB.amv = param2.Index;
                MF_AR_GLOB.amw = param3.Bytes;
                MF_AR_GLOB.amx = param3.Index;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_290(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 to amm/amn, param2 to amo/amp, param3 to ams/amt and param4 to amu/amv,
        /// leaving amq/amr and amw/amx cleared, then runs _MF_PERFORM_423_289.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILENAME(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                // Among the MF_AR_ entry points, only this one and MF_AR_RERR_A put the second
                // argument in amo/amp. MF_AR_RERR_R and MF_AR_RERRNAME put it in ams/amt, and both
                // GETLASTFILEOP variants put it in amu/amv.
                MF_AR_GLOB.amo = param2.Bytes;
                MF_AR_GLOB.amp = param2.Index;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = param3.Bytes;
                MF_AR_GLOB.amt = param3.Index;
                MF_AR_GLOB.amu = param4.Bytes;
                MF_AR_GLOB.amv = param4.Index;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_289(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Of the entry points with more than one Reference, this is the only one whose arguments
        /// fill consecutive pairs in parameter order. param1 through param6 go to amm, amo, amq,
        /// ams, amu and amw, each with its Index in the field after it, before _MF_PERFORM_423_288
        /// runs. Every pair any other MF_AR_ entry point fills is among these six.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERR_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5, QuabeVex.COBOL.Program.Reference param6)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                MF_AR_GLOB.amo = param2.Bytes;
                MF_AR_GLOB.amp = param2.Index;
                MF_AR_GLOB.amq = param3.Bytes;
                MF_AR_GLOB.amr = param3.Index;
                MF_AR_GLOB.ams = param4.Bytes;
                MF_AR_GLOB.amt = param4.Index;
                MF_AR_GLOB.amu = param5.Bytes;
                MF_AR_GLOB.amv = param5.Index;
                // param6 ends the run at amw/amx. The next pair, amy/amz, is cleared in every
                // entry point here.
                MF_AR_GLOB.amw = param6.Bytes;
                MF_AR_GLOB.amx = param6.Index;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_288(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 to amm/amn, param3 to amq/amr, param4 to ams/amt, param2 to amu/amv and
        /// param5 to amw/amx, leaving amo/amp cleared, then runs _MF_PERFORM_423_287. Compared with
        /// MF_AR_GETLASTFILEOP_R, param1, param2 and param4 land in the same pairs, param3 moves
        /// from amw/amx to amq/amr, and the new param5 takes amw/amx. A caller switching variants
        /// must shift its third argument to match.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILEOP_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                // amo/amp is the one pair from amm to amx left empty here. It is also the pair
                // MF_AR_RERR_A and MF_AR_GETLASTFILENAME fill from their second argument.
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = param3.Bytes;
                MF_AR_GLOB.amr = param3.Index;
                MF_AR_GLOB.ams = param4.Bytes;
                MF_AR_GLOB.amt = param4.Index;
                MF_AR_GLOB.amu = param2.Bytes;
                MF_AR_GLOB.amv = param2.Index;
                MF_AR_GLOB.amw = param5.Bytes;
                MF_AR_GLOB.amx = param5.Index;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_287(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Same binding as MF_AR_RERR_R, with param1 to amm/amn and param2 to ams/amt, but the
        /// state goes to _MF_PERFORM_423_286 instead of _MF_PERFORM_423_291.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERRNAME(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = param1.Bytes;
                MF_AR_GLOB.amn = param1.Index;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = param2.Bytes;
                MF_AR_GLOB.amt = param2.Index;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // Nothing after the routine tells this method apart from MF_AR_RERR_R. Both read
                // only _MF_RETTEMP and discard the rest of the state.
                _MF_PERFORM_423_286(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }



        /// <summary>
        /// The only entry point that takes plain uint values. param1 and param2 are stored in aoc
        /// and aod, and the Reference param3 in aoe/aof, before _MF_PERFORM_423_285 runs.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int ctf_tracer_notify_GARDELIO_XFH(uint param1, uint param2, QuabeVex.COBOL.Program.Reference param3)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                // aoe/aof is bound by no other entry point here; everywhere else it is cleared to
                // null and 0.
                MF_AR_GLOB.aoe = param3.Bytes;
                MF_AR_GLOB.aof = param3.Index;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                // aoc and aod are assigned only in this entry point and are not part of the reset
                // list above. In every other entry point they keep whatever _MF_INITDAT_GARDELIO gives
                // them.
                MF_AR_GLOB.aoc = param1;
                MF_AR_GLOB.aod = param2;
                // Nothing runs between the last assignment and this call, so the routine sees all
                // three arguments together. The uint values reach it as they were passed, without
                // being wrapped in a Reference.
                _MF_PERFORM_423_285(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }



        /// <summary>
        /// Binds param1 to ang/anh, a pair no other entry point fills, and runs
        /// _MF_PERFORM_423_284.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGINID(QuabeVex.COBOL.Program.Reference param1)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = null;
                MF_AR_GLOB.amd = 0;
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = null;
                MF_AR_GLOB.amj = 0;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                // ang/anh sits just before ani/anj, the pair GARDELIO_MODIFY_TRACE and
                // GARDELIO_MODIFY_DCB use. The two are separate pairs, and each call starts with
                // the other one cleared, so a value bound here is not what those routines receive.
                MF_AR_GLOB.ang = param1.Bytes;
                MF_AR_GLOB.anh = param1.Index;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_284(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }

        /// <summary>
        /// Binds param1 to amc/amd and param2 to ami/amj, then runs _MF_PERFORM_423_283. It is the
        /// only entry point that fills any of the first three pairs in the reset list.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGCFG(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2)
        {
            int MF_AR_RETN;
            System.Object MF_AR_LOCK = this;
            bool MF_AR_LOCKED = false;
            _MF_LCTYPE_1 MF_AR_GLOB = default(_MF_LCTYPE_1);
            System.Threading.Monitor.Enter(MF_AR_LOCK, ref MF_AR_LOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref MF_AR_GLOB);
                MF_AR_GLOB.amc = param1.Bytes;
                MF_AR_GLOB.amd = param1.Index;
                // amf/amg is cleared in every entry point here, so between the two arguments this
                // routine always finds null and 0.
                MF_AR_GLOB.amf = null;
                MF_AR_GLOB.amg = 0;
                MF_AR_GLOB.ami = param2.Bytes;
                MF_AR_GLOB.amj = param2.Index;
                MF_AR_GLOB.amk = null;
                MF_AR_GLOB.aml = 0;
                MF_AR_GLOB.amm = null;
                MF_AR_GLOB.amn = 0;
                MF_AR_GLOB.amo = null;
                MF_AR_GLOB.amp = 0;
                MF_AR_GLOB.amq = null;
                MF_AR_GLOB.amr = 0;
                MF_AR_GLOB.ams = null;
                MF_AR_GLOB.amt = 0;
                MF_AR_GLOB.amu = null;
                MF_AR_GLOB.amv = 0;
                MF_AR_GLOB.amw = null;
                MF_AR_GLOB.amx = 0;
                MF_AR_GLOB.amy = null;
                MF_AR_GLOB.amz = 0;
                MF_AR_GLOB.anb = null;
                MF_AR_GLOB.anc = 0;
                MF_AR_GLOB.ane = null;
                MF_AR_GLOB.anf = 0;
                MF_AR_GLOB.ang = null;
                MF_AR_GLOB.anh = 0;
                MF_AR_GLOB.ani = null;
                MF_AR_GLOB.anj = 0;
                MF_AR_GLOB.ann = null;
                MF_AR_GLOB.ano = 0;
                MF_AR_GLOB.anp = null;
                MF_AR_GLOB.anq = 0;
                MF_AR_GLOB.anr = null;
                MF_AR_GLOB.ans = 0;
                MF_AR_GLOB.anu = null;
                MF_AR_GLOB.anv = 0;
                MF_AR_GLOB._MF_LINK_JSEB = null;
                MF_AR_GLOB._MF_LNKO_JSEB = 0;
                MF_AR_GLOB.any = null;
                MF_AR_GLOB.anz = 0;
                MF_AR_GLOB.aoa = null;
                MF_AR_GLOB.aob = 0;
                MF_AR_GLOB.aoe = null;
                MF_AR_GLOB.aof = 0;
                MF_AR_GLOB.aog = null;
                MF_AR_GLOB.aoh = 0;
                MF_AR_GLOB.aoi = null;
                MF_AR_GLOB.aoj = 0;
                _MF_PERFORM_423_283(ref MF_AR_GLOB);
                MF_AR_RETN = MF_AR_GLOB._MF_RETTEMP;
            }
            finally
            {
                if (MF_AR_LOCKED)
                {
                    System.Threading.Monitor.Exit(MF_AR_LOCK);
                }
                // The exit call comes last, after Monitor.Exit, so it runs without the instance
                // lock held and another thread may already have entered this or any other entry
                // point on the same object.
                QuabeVex.COBOL.Program.Control.ProgramExit(MF_AR_GLOB._MF_THREAD_ID);
            }
            return MF_AR_RETN;
        }
    }
}
#pragma warning restore 108, 109, 114, 219
