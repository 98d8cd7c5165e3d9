/*
 * Exposes callable entry points that each run one _MF_PERFORM_423_* routine on a fresh
 * _MF_LCTYPE_1 frame, and holds private helpers that work on _MF_LCTYPE_2 and _MF_LCTYPE_3 frames.
 * Each entry point locks this instance with Monitor, resets the frame, copies its by-reference
 * arguments into the frame, runs its routine, releases the lock, calls Control.ProgramExit, then
 * copies the arguments back and returns _MF_RETTEMP. The helpers share state through the instance:
 * the byte array _MF_WSBLOCK, read and written at fixed offsets, and many short-named fields. They
 * pack and unpack big-endian integers in frame buffers, branch on code bytes and set one-byte
 * flags. A bool-returning helper returns true as soon as any routine it calls returns true,
 * skipping its remaining steps.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    using c = QuabeVex.COBOL.Info;

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Runs _MF_PERFORM_423_282 with the caller's buffer and the ame value. Of all the entry
        /// points, this is the only one that takes a Reference. Only the uint argument is written
        /// back. The Reference parameter is never assigned here.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGCHKPNTB(ref uint _MF_p_xfctcodb, Reference _MF_p_xfhandlerb)
        {
            // A new frame is built on every call, so nothing in it carries over from one call to
            // the next. Anything that must persist between calls lives in instance fields such as
            // _MF_WSBLOCK.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            // Monitor.Enter sets this flag only once the lock is really held. If Enter fails, the
            // finally block skips Monitor.Exit and does not release a lock it never took.
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                // The frame must be initialised before the explicit assignments below. Otherwise
                // _MF_INITDAT_GARDELIO could overwrite the cleared pairs or the incoming argument.
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                // Frame fields are cleared in array/offset pairs: a null array followed by a zero
                // offset. This matches the Bytes/Index pair stored into amf/amg two lines further
                // on.
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                // The Reference's Bytes and Index go into amf and amg. This replaces the null/zero
                // pair that every other entry point puts there.
                _MF_LCDATA.amf = _MF_p_xfhandlerb.Bytes;
                _MF_LCDATA.amg = _MF_p_xfhandlerb.Index;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // The argument is copied in only after the clearing block, so no reset can wipe
                // it. The routine may change ame, and that change is what reaches the caller.
                _MF_LCDATA.ame = _MF_p_xfctcodb;
                // All work is done here, under the lock. The result comes back through the frame's
                // _MF_RETTEMP and ame fields.
                _MF_PERFORM_423_282(ref _MF_LCDATA);
            }
            finally
            {
                // Releases the lock before ProgramExit runs, so ProgramExit is called without this
                // instance being locked.
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                // Runs on both normal and exceptional exit, using the thread id that the frame
                // received during initialisation.
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // The copy-back sits after the finally block. If the routine throws, the caller's
            // variable keeps its original value.
            _MF_p_xfctcodb = _MF_LCDATA.ame;
            // The status produced by the routine is returned as the method result.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Runs _MF_PERFORM_423_281 with no arguments. All frame fields are cleared, and the
        /// routine's status is the only output.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGINIT()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // With no arguments, the frame holds only what _MF_INITDAT_GARDELIO set plus the
                // cleared pairs when _MF_PERFORM_423_281 starts.
                _MF_PERFORM_423_281(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // Nothing is copied back here, because the method has no by-reference parameters.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Same shape as XFH_TLOGINIT, but it also passes a uint in and out through ame and runs
        /// _MF_PERFORM_423_280.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGINITB(ref uint _MF_p_xfctcodb)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // ame receives the caller's value after the reset. Whatever the routine leaves in
                // ame is returned through the same parameter.
                _MF_LCDATA.ame = _MF_p_xfctcodb;
                // The routine differs from the one in XFH_TLOGINIT, so the two entry points are
                // not interchangeable even though their frames match apart from ame.
                _MF_PERFORM_423_280(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // Written back only when the routine returns normally, because this line follows the
            // finally block.
            _MF_p_xfctcodb = _MF_LCDATA.ame;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Passes a uint in and out through amh rather than ame, and runs _MF_PERFORM_423_279.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGTERMALL(ref uint _MF_p_sts)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // amh is the field for this parameter. The entry points with an ame parameter use
                // a different field, so the routine reads from amh.
                _MF_LCDATA.amh = _MF_p_sts;
                // After this returns, amh holds the value to hand back to the caller.
                _MF_PERFORM_423_279(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // If _MF_PERFORM_423_279 throws, this copy-back is skipped and the caller's variable
            // is left unchanged.
            _MF_p_sts = _MF_LCDATA.amh;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Same argument handling as XFH_TLOGTERMALL, through amh, but it runs _MF_PERFORM_423_278.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGTERM(ref uint _MF_p_sts)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // The caller's value enters through amh and returns through it.
                _MF_LCDATA.amh = _MF_p_sts;
                // This is the only point where the instance-specific work for this entry point
                // happens. The rest of the method is shared boilerplate.
                _MF_PERFORM_423_278(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            _MF_p_sts = _MF_LCDATA.amh;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Passes both uint parameters: the second goes through ame, the first through amh. It runs
        /// _MF_PERFORM_423_277.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGTERMB(ref uint _MF_p_sts, ref uint _MF_p_xfctcodb)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // Both inputs are set only after the clearing block. Their order does not matter
                // because they go to different fields.
                _MF_LCDATA.ame = _MF_p_xfctcodb;
                _MF_LCDATA.amh = _MF_p_sts;
                // The routine can change either field. Both are copied back independently below.
                _MF_PERFORM_423_277(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // Both write-backs follow the finally block, so an exception leaves both caller
            // variables as they were.
            _MF_p_xfctcodb = _MF_LCDATA.ame;
            _MF_p_sts = _MF_LCDATA.amh;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Passes one uint in and out through ame and runs _MF_PERFORM_423_276.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGENDS(ref uint _MF_p_xfctcodb)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // The input is stored after all fields are reset, so the routine sees the caller's
                // value.
                _MF_LCDATA.ame = _MF_p_xfctcodb;
                // The status returned comes from this routine's setting of _MF_RETTEMP.
                _MF_PERFORM_423_276(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            _MF_p_xfctcodb = _MF_LCDATA.ame;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Passes one uint in and out through ame and runs _MF_PERFORM_423_275.
        /// </summary>
        [c::Callable()]
        public int XFH_TLOGCOMP(ref uint _MF_p_xfctcodb)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            bool _MF_OBJLOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_OBJLOCKED);
            try
            {
                _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
                _MF_LCDATA.amc = null;
                _MF_LCDATA.amd = 0;
                _MF_LCDATA.amf = null;
                _MF_LCDATA.amg = 0;
                _MF_LCDATA.ami = null;
                _MF_LCDATA.amj = 0;
                _MF_LCDATA.amk = null;
                _MF_LCDATA.aml = 0;
                _MF_LCDATA.amm = null;
                _MF_LCDATA.amn = 0;
                _MF_LCDATA.amo = null;
                _MF_LCDATA.amp = 0;
                _MF_LCDATA.amq = null;
                _MF_LCDATA.amr = 0;
                _MF_LCDATA.ams = null;
                _MF_LCDATA.amt = 0;
                _MF_LCDATA.amu = null;
                _MF_LCDATA.amv = 0;
                _MF_LCDATA.amw = null;
                _MF_LCDATA.amx = 0;
                _MF_LCDATA.amy = null;
                _MF_LCDATA.amz = 0;
                _MF_LCDATA.anb = null;
                _MF_LCDATA.anc = 0;
                _MF_LCDATA.ane = null;
                _MF_LCDATA.anf = 0;
                _MF_LCDATA.ang = null;
                _MF_LCDATA.anh = 0;
                _MF_LCDATA.ani = null;
                _MF_LCDATA.anj = 0;
                _MF_LCDATA.ann = null;
                _MF_LCDATA.ano = 0;
                _MF_LCDATA.anp = null;
                _MF_LCDATA.anq = 0;
                _MF_LCDATA.anr = null;
                _MF_LCDATA.ans = 0;
                _MF_LCDATA.anu = null;
                _MF_LCDATA.anv = 0;
                _MF_LCDATA._MF_LINK_JSEB = null;
                _MF_LCDATA._MF_LNKO_JSEB = 0;
                _MF_LCDATA.any = null;
                _MF_LCDATA.anz = 0;
                _MF_LCDATA.aoa = null;
                _MF_LCDATA.aob = 0;
                _MF_LCDATA.aoe = null;
                _MF_LCDATA.aof = 0;
                _MF_LCDATA.aog = null;
                _MF_LCDATA.aoh = 0;
                _MF_LCDATA.aoi = null;
                _MF_LCDATA.aoj = 0;
                // Set after the resets, as in the other entry points that take an ame argument.
                _MF_LCDATA.ame = _MF_p_xfctcodb;
                // ame after this call is what the caller receives back.
                _MF_PERFORM_423_275(ref _MF_LCDATA);
            }
            finally
            {
                if (_MF_OBJLOCKED)
                {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            _MF_p_xfctcodb = _MF_LCDATA.ame;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// True only when the field holds exactly 1. Zero or any other value reads as not set.
        /// </summary>
        private bool IsFiller0006B657Set()
        {
            return _MF_FILLER_0006B657 == 1;
        }

        /// <summary>
        /// Exact match on 1, like the check above, so any value other than 1 reads as false.
        /// </summary>
        private bool IsFiller0006B75BSet()
        {
            return _MF_FILLER_0006B75B == 1;
        }

        /// <summary>
        /// PERFORM SECTION
        /// </summary>
        private void _MF_PERFORM_335231_27(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // Reads the 4 bytes at offset asy+52 of asx as a big-endian number. It calls
            // _MF_PERFORM_335231_18 when that number, taken as unsigned, exceeds nf. For example,
            // bytes 00 00 01 2C give 300.
            byte[] _MF_T_335231_9_6 = _MF_LCDATA.asx;
            byte[] _MF_T_335231_9_7;
            int _MF_I_335231_9_8 = _MF_LCDATA.asy + 52;
            _MF_T_335231_9_7 = _MF_T_335231_9_6;
            int _MF_I_335231_9_9 = _MF_I_335231_9_8 + 3;
            // The first byte is loaded before the loop, so the loop only needs to fold in the
            // remaining three.
            int _MF_T_335231_9_10 = _MF_T_335231_9_7[_MF_I_335231_9_8];
            // Each pass shifts the total left by 8 and adds the next byte. The index runs from
            // start to start+3, so there are exactly three passes. For 00 00 01 2C the totals are
            // 0, 1, then 300.
            do
            {
                int _MF_T_335231_9_11 = _MF_T_335231_9_10 << 8;
                byte[] _MF_T_335231_9_12 = _MF_T_335231_9_7;
                _MF_I_335231_9_8 = 1 + _MF_I_335231_9_8;
                _MF_T_335231_9_10 = _MF_T_335231_9_11 + _MF_T_335231_9_12[_MF_I_335231_9_8];
            } while (_MF_I_335231_9_8 != _MF_I_335231_9_9);
            // If the top byte is 0x80 or more, the int total is negative. The uint cast turns it
            // back into the large unsigned value, so that case counts as greater than nf rather
            // than smaller.
            if ((uint)_MF_T_335231_9_10 > nf)
            {
                _MF_PERFORM_335231_18(ref _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_335231_19(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // A zero result selects _MF_PERFORM_335231_50, and any nonzero result selects
            // _MF_PERFORM_335231_51. The comparison reads _MF_WSBLOCK from offset 7904 and
            // _MF_LITBLOCK from offset 2267, with the counts 140 and 1 as given.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 7904, _MF_LITBLOCK, 2267, 140, 1) == 0)
            {
                _MF_PERFORM_335231_50(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_335231_51(ref _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_335231_31(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // Sets three instance fields to fixed values. Because they are instance fields, not
            // frame fields, the values persist for later calls on this object.
            oa = 3;
            ob = 0;
            oc = 0;
        }

        private void _MF_PERFORM_335231_80(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // _MF_PERFORM_335231_81 runs first, and nb is read only after it returns. Any change
            // it makes to nb decides whether _MF_PERFORM_335231_82 follows.
            _MF_PERFORM_335231_81(ref _MF_LCDATA);
            if (nb == 0)
            {
                _MF_PERFORM_335231_82(ref _MF_LCDATA);
            }
        }

        private void _MF_CANCEL2()
        {
            // Only resets _MF_FIRST_TIME_2 to 0. No other field is touched.
            _MF_FIRST_TIME_2 = 0;
        }

        private bool IsXlClear()
        {
            // Tests for exactly 0. If xl holds a value other than 0 or 1, this check and the one
            // below are both false.
            return xl == 0;
        }

        private bool IsXlSet()
        {
            // Tests for exactly 1, so IsXlSet is not simply the negation of IsXlClear.
            return xl == 1;
        }

        private bool IsWorkFlag17993Set()
        {
            // Reads the single byte at offset 17993 of _MF_WSBLOCK. Only the value 1 counts as
            // set.
            return _MF_WSBLOCK[17993] == 1;
        }

        private bool IsWorkFlag64845Set()
        {
            // Same exact-1 test, on the byte at offset 64845.
            return _MF_WSBLOCK[64845] == 1;
        }

        /// <summary>
        /// PERFORM SECTION
        /// </summary>
        private void _MF_PERFORM_544361_12(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Sets the one-byte flag at offset 11886 of _MF_WSBLOCK. The flag is never cleared
            // here, so it stays at 1 until other code writes to it.
            _MF_WSBLOCK[11886] = 1;
        }

        private void _MF_PERFORM_544361_30(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Writes wb, wc, vt, wk, wm, vw and vp into ato at fixed offsets from atp. wb and wc
            // take 4 big-endian bytes each, at +96 and +92. wk takes 2 bytes at +48. The
            // single-byte values go to +8, +12, +9 and +29, and no two targets overlap.
            uint _MF_T_544361_1_17 = wb;
            byte[] _MF_T_544361_1_18 = _MF_LCDATA.ato;
            byte[] _MF_T_544361_1_19;
            int _MF_I_544361_1_20 = _MF_LCDATA.atp + 96;
            _MF_T_544361_1_19 = _MF_T_544361_1_18;
            int _MF_I_544361_1_21 = _MF_I_544361_1_20 + 4;
            uint _MF_T_544361_1_22 = _MF_T_544361_1_17;
            // Fills bytes from the last position backwards, storing the low byte and then shifting
            // right by 8, for exactly 4 passes. For wb = 0x01020304 the result is 01 02 03 04 at
            // +96..+99.
            do
            {
                byte[] _MF_T_544361_1_23 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_24 = _MF_I_544361_1_21;
                uint _MF_T_544361_1_25 = _MF_T_544361_1_22;
                // The shift goes through int, so for a negative int it copies the sign bit in from
                // the top. Only the low 8 bits are stored on each of the four passes, so the bytes
                // written are unaffected.
                _MF_T_544361_1_22 = (uint)((int)_MF_T_544361_1_22 >> 8);
                _MF_T_544361_1_23[_MF_T_544361_1_24] = (byte)_MF_T_544361_1_25;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            // The second 4-byte field ends at +95, directly below the +96 field written above.
            uint _MF_T_544361_1_26 = wc;
            byte[] _MF_T_544361_1_27 = _MF_LCDATA.ato;
            _MF_I_544361_1_20 = _MF_LCDATA.atp + 92;
            _MF_T_544361_1_19 = _MF_T_544361_1_27;
            _MF_I_544361_1_21 = _MF_I_544361_1_20 + 4;
            uint _MF_T_544361_1_28 = _MF_T_544361_1_26;
            do
            {
                byte[] _MF_T_544361_1_29 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_30 = _MF_I_544361_1_21;
                uint _MF_T_544361_1_31 = _MF_T_544361_1_28;
                _MF_T_544361_1_28 = (uint)((int)_MF_T_544361_1_28 >> 8);
                _MF_T_544361_1_29[_MF_T_544361_1_30] = (byte)_MF_T_544361_1_31;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            // vt is stored as one byte at +8, unchanged.
            _MF_LCDATA.ato[_MF_LCDATA.atp + 8] = vt;
            ushort _MF_T_544361_1_32 = wk;
            byte[] _MF_T_544361_1_33 = _MF_LCDATA.ato;
            _MF_I_544361_1_20 = _MF_LCDATA.atp + 48;
            _MF_T_544361_1_19 = _MF_T_544361_1_33;
            _MF_I_544361_1_21 = _MF_I_544361_1_20 + 2;
            ushort _MF_T_544361_1_34 = _MF_T_544361_1_32;
            // wk is written in two passes at +48..+49. For example, 0x1234 gives 12 34.
            do
            {
                byte[] _MF_T_544361_1_35 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_36 = _MF_I_544361_1_21;
                ushort _MF_T_544361_1_37 = _MF_T_544361_1_34;
                _MF_T_544361_1_34 >>= 8;
                _MF_T_544361_1_35[_MF_T_544361_1_36] = (byte)_MF_T_544361_1_37;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            // The remaining single-byte fields are copied unchanged. They do not depend on the
            // order in which they are written.
            _MF_LCDATA.ato[_MF_LCDATA.atp + 12] = wm;
            _MF_LCDATA.ato[_MF_LCDATA.atp + 9] = vw;
            _MF_LCDATA.ato[_MF_LCDATA.atp + 29] = vp;
        }

        private void _MF_PERFORM_544361_29(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Writes the same source fields as _MF_PERFORM_544361_30, but in a different layout.
            // wb and wc get only 2 bytes each here, at +45 and +57. vt goes to +54, wk to +103, wm
            // to +105, vw to +41 and vp to +26.
            uint _MF_T_544361_1_17 = wb;
            byte[] _MF_T_544361_1_18 = _MF_LCDATA.ato;
            byte[] _MF_T_544361_1_19;
            int _MF_I_544361_1_20 = _MF_LCDATA.atp + 45;
            _MF_T_544361_1_19 = _MF_T_544361_1_18;
            int _MF_I_544361_1_21 = _MF_I_544361_1_20 + 2;
            uint _MF_T_544361_1_22 = _MF_T_544361_1_17;
            // With only 2 passes, the high half of wb is dropped. For example, wb = 0x00012345 is
            // stored as 23 45.
            do
            {
                byte[] _MF_T_544361_1_23 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_24 = _MF_I_544361_1_21;
                uint _MF_T_544361_1_25 = _MF_T_544361_1_22;
                _MF_T_544361_1_22 = (uint)((int)_MF_T_544361_1_22 >> 8);
                _MF_T_544361_1_23[_MF_T_544361_1_24] = (byte)_MF_T_544361_1_25;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            uint _MF_T_544361_1_26 = wc;
            byte[] _MF_T_544361_1_27 = _MF_LCDATA.ato;
            _MF_I_544361_1_20 = _MF_LCDATA.atp + 57;
            _MF_T_544361_1_19 = _MF_T_544361_1_27;
            _MF_I_544361_1_21 = _MF_I_544361_1_20 + 2;
            uint _MF_T_544361_1_28 = _MF_T_544361_1_26;
            // wc is truncated to its low 16 bits in the same way, at +57..+58.
            do
            {
                byte[] _MF_T_544361_1_29 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_30 = _MF_I_544361_1_21;
                uint _MF_T_544361_1_31 = _MF_T_544361_1_28;
                _MF_T_544361_1_28 = (uint)((int)_MF_T_544361_1_28 >> 8);
                _MF_T_544361_1_29[_MF_T_544361_1_30] = (byte)_MF_T_544361_1_31;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            // vt goes to +54, between the two 16-bit fields, without overlapping them.
            _MF_LCDATA.ato[_MF_LCDATA.atp + 54] = vt;
            ushort _MF_T_544361_1_32 = wk;
            byte[] _MF_T_544361_1_33 = _MF_LCDATA.ato;
            _MF_I_544361_1_20 = _MF_LCDATA.atp + 103;
            _MF_T_544361_1_19 = _MF_T_544361_1_33;
            _MF_I_544361_1_21 = _MF_I_544361_1_20 + 2;
            ushort _MF_T_544361_1_34 = _MF_T_544361_1_32;
            // wk keeps its full 2-byte width here, ending at +104, just before wm at +105.
            do
            {
                byte[] _MF_T_544361_1_35 = _MF_T_544361_1_19;
                _MF_I_544361_1_21--;
                int _MF_T_544361_1_36 = _MF_I_544361_1_21;
                ushort _MF_T_544361_1_37 = _MF_T_544361_1_34;
                _MF_T_544361_1_34 >>= 8;
                _MF_T_544361_1_35[_MF_T_544361_1_36] = (byte)_MF_T_544361_1_37;
            } while (_MF_I_544361_1_21 != _MF_I_544361_1_20);
            // The single-byte fields are placed at positions that differ from the other layout.
            // Changing one layout does not change the other.
            _MF_LCDATA.ato[_MF_LCDATA.atp + 105] = wm;
            _MF_LCDATA.ato[_MF_LCDATA.atp + 41] = vw;
            _MF_LCDATA.ato[_MF_LCDATA.atp + 26] = vp;
        }

        /// <summary>
        /// PERFORM SECTION
        /// </summary>
        private bool _MF_PERFORM_544361_4(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Dispatches on up. Each value chooses one routine: 5 and 9 share _674, and 11 and 12
            // share _681. Any unlisted value, such as 0, 2, 14 or 15, falls through to
            // _MF_PERFORM_544361_71. The method returns true only when the chosen routine is
            // bool-returning and returns true. Branches that call void routines (7, 10, 8, 22 and
            // the default) always end in false.
            byte _MF_ES_544361_1_5 = up;
            if (_MF_ES_544361_1_5 == 5)
            {
                // Values 5 and 9 take the same branch, so they behave the same here, as far as
                // this method is concerned.
                if (_MF_PERFORM_544361_674(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else
            {
                if (_MF_ES_544361_1_5 == 9)
                {
                    if (_MF_PERFORM_544361_674(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else
                {
                    if (_MF_ES_544361_1_5 == 6)
                    {
                        if (_MF_PERFORM_544361_675(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (_MF_ES_544361_1_5 == 3)
                        {
                            if (_MF_PERFORM_544361_676(ref _MF_LCDATA))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (_MF_ES_544361_1_5 == 4)
                            {
                                if (_MF_PERFORM_544361_677(ref _MF_LCDATA))
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (_MF_ES_544361_1_5 == 7)
                                {
                                    // This routine returns no value, so the case for 7 always
                                    // reaches the final return false.
                                    _MF_PERFORM_544361_678(ref _MF_LCDATA);
                                }
                                else
                                {
                                    if (_MF_ES_544361_1_5 == 10)
                                    {
                                        _MF_PERFORM_544361_679(ref _MF_LCDATA);
                                    }
                                    else
                                    {
                                        if (_MF_ES_544361_1_5 == 17)
                                        {
                                            // Value 17 sets wy and wx to 1 and then runs the same
                                            // routine as value 6. Those two field writes are the
                                            // only difference between 17 and 6.
                                            wy = 1;
                                            wx = 1;
                                            if (_MF_PERFORM_544361_675(ref _MF_LCDATA))
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if (_MF_ES_544361_1_5 == 1)
                                            {
                                                if (_MF_PERFORM_544361_680(ref _MF_LCDATA))
                                                {
                                                    return true;
                                                }
                                            }
                                            else
                                            {
                                                if (_MF_ES_544361_1_5 == 8)
                                                {
                                                    // Value 8 calls a routine that returns nothing, so
                                                    // this case cannot make the method return true.
                                                    _MF_PERFORM_544361_59(ref _MF_LCDATA);
                                                }
                                                else
                                                {
                                                    if (_MF_ES_544361_1_5 == 11)
                                                    {
                                                        if (_MF_PERFORM_544361_681(ref _MF_LCDATA))
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_MF_ES_544361_1_5 == 12)
                                                        {
                                                            if (_MF_PERFORM_544361_681(ref _MF_LCDATA))
                                                            {
                                                                return true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (_MF_ES_544361_1_5 == 13)
                                                            {
                                                                if (_MF_PERFORM_544361_682(ref _MF_LCDATA))
                                                                {
                                                                    return true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (_MF_ES_544361_1_5 == 16)
                                                                {
                                                                    if (_MF_PERFORM_544361_683(ref _MF_LCDATA))
                                                                    {
                                                                        return true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (_MF_ES_544361_1_5 == 18)
                                                                    {
                                                                        if (_MF_PERFORM_544361_630(ref _MF_LCDATA))
                                                                        {
                                                                            return true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (_MF_ES_544361_1_5 == 19)
                                                                        {
                                                                            if (_MF_PERFORM_544361_631(ref _MF_LCDATA))
                                                                            {
                                                                                return true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (_MF_ES_544361_1_5 == 20)
                                                                            {
                                                                                if (_MF_PERFORM_544361_626(ref _MF_LCDATA))
                                                                                {
                                                                                    return true;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (_MF_ES_544361_1_5 == 21)
                                                                                {
                                                                                    if (_MF_PERFORM_544361_628(ref _MF_LCDATA))
                                                                                    {
                                                                                        return true;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (_MF_ES_544361_1_5 == 22)
                                                                                    {
                                                                                        // Value 22 also calls a void routine, so it cannot
                                                                                        // return true.
                                                                                        _MF_PERFORM_544361_684(ref _MF_LCDATA);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (_MF_ES_544361_1_5 == 128)
                                                                                        {
                                                                                            if (_MF_PERFORM_544361_685(ref _MF_LCDATA))
                                                                                            {
                                                                                                return true;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (_MF_ES_544361_1_5 == 129)
                                                                                            {
                                                                                                if (_MF_PERFORM_544361_686(ref _MF_LCDATA))
                                                                                                {
                                                                                                    return true;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // This is the catch-all for any up value not matched
                                                                                                // above. Its routine returns nothing.
                                                                                                _MF_PERFORM_544361_71(ref _MF_LCDATA);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached by every void branch and by any bool branch whose routine returned false.
            return false;
        }

        private void _MF_PERFORM_544361_306(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // _MF_PERFORM_544361_153 runs before up is read. If it changes up, the new value
            // decides the outcome: 5 stores 5 at offset 64436, and any other value stores 4.
            _MF_PERFORM_544361_153(ref _MF_LCDATA);
            if (up == 5)
            {
                _MF_WSBLOCK[64436] = 5;
            }
            else
            {
                _MF_WSBLOCK[64436] = 4;
            }
        }

        private bool _MF_PERFORM_544361_300(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // The byte at 12704 is read only after _MF_PERFORM_544361_301 returns, so that call's
            // effect on it counts.
            _MF_PERFORM_544361_301(ref _MF_LCDATA);
            if (_MF_WSBLOCK[12704] == 48)
            {
                // uy is reset to 0 first, so that a leftover 1 from an earlier call does not
                // survive when up is not 9.
                uy = 0;
                if (up == 9)
                {
                    uy = 1;
                }
                // Reached only when the byte equals 48. A true from _MF_PERFORM_544361_314 is
                // passed up at once.
                if (_MF_PERFORM_544361_314(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            return false;
        }

        private bool _MF_PERFORM_544361_70(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Dispatches on the byte at offset 14413: 48, 49, 50, 51 and 160 each have their own
            // routine, and any other value goes to _MF_PERFORM_544361_110. Only the routines for
            // 48, 50, 51 and the default can make the method return true.
            byte _MF_ES_544361_1_90 = _MF_WSBLOCK[14413];
            if (_MF_ES_544361_1_90 == 48)
            {
                if (_MF_PERFORM_544361_105(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else
            {
                if (_MF_ES_544361_1_90 == 49)
                {
                    // Value 49 calls a void routine, so this method returns false for it.
                    _MF_PERFORM_544361_106(ref _MF_LCDATA);
                }
                else
                {
                    if (_MF_ES_544361_1_90 == 50)
                    {
                        if (_MF_PERFORM_544361_107(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (_MF_ES_544361_1_90 == 51)
                        {
                            if (_MF_PERFORM_544361_108(ref _MF_LCDATA))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (_MF_ES_544361_1_90 == 160)
                            {
                                // Value 160 also calls a void routine and ends in false.
                                _MF_PERFORM_544361_109(ref _MF_LCDATA);
                            }
                            else
                            {
                                if (_MF_PERFORM_544361_110(ref _MF_LCDATA))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private bool _MF_PERFORM_544361_100(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Nothing happens unless the byte at 64837 is 2. When the bit with value 4 is set in
            // vq, _MF_PERFORM_544361_625 runs. If it returns true, the method returns at once and
            // the flag at 64855 is not set. In every other case where the byte is 2, the flag at
            // 64855 is set to 1.
            if (_MF_WSBLOCK[64837] == 2)
            {
                if ((vq & 4) != 0)
                {
                    if (_MF_PERFORM_544361_625(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                _MF_WSBLOCK[64855] = 1;
            }
            return false;
        }

        private bool _MF_PERFORM_544361_361(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // A true from _MF_PERFORM_544361_362 ends the method with true, and nothing after it
            // runs.
            if (!_MF_PERFORM_544361_362(ref _MF_LCDATA))
            {
                if (_MF_WSBLOCK[12704] == 0)
                {
                    // Both tests of the byte at 12704 read it live. _MF_PERFORM_544361_363 runs
                    // only when _319 returns false and _319 has also changed that byte from 0 to
                    // 48, because its value was 0 on entry to this branch.
                    if (_MF_PERFORM_544361_319(ref _MF_LCDATA) || _MF_WSBLOCK[12704] == 48 && _MF_PERFORM_544361_363(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else
                {
                    // A nonzero byte at 12704 sends control here, and the method then returns
                    // false.
                    _MF_PERFORM_544361_295(ref _MF_LCDATA);
                }
                return false;
            }
            return true;
        }

        private bool _MF_PERFORM_544361_251(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Returns true only when qj is nonzero, qj equals the 4-byte big-endian value at
            // offsets 14696..14699, qi is nonzero, and _MF_PERFORM_544361_264 returns true. _264
            // is called only when the first three hold.
            bool _MF_T_544361_1_181 = false;
            bool _MF_T_544361_1_182 = false;
            if (qj != 0)
            {
                uint _MF_T_544361_1_183 = qj;
                byte[] _MF_T_544361_1_184 = _MF_WSBLOCK;
                // In C#, + binds tighter than <<, so this builds b0<<24 | b1<<16 | b2<<8 | b3. For
                // example, bytes 00 00 00 07 match qj = 7. Casting qj to int lets values of 2^31
                // and above match bytes whose top byte is 0x80 or more.
                _MF_T_544361_1_182 = (int)_MF_T_544361_1_183 == (((_MF_T_544361_1_184[14696] << 8) + _MF_T_544361_1_184[14697] << 8) + _MF_T_544361_1_184[14698] << 8) + _MF_T_544361_1_184[14699];
            }
            if (_MF_T_544361_1_182)
            {
                // qi is checked only when qj matched, so a zero qj or a mismatch leaves this flag
                // false.
                _MF_T_544361_1_181 = !(qi == 0);
            }
            if (!_MF_T_544361_1_181 || !_MF_PERFORM_544361_264(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }

        private void _MF_PERFORM_544361_641(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // rb is set from ps before _MF_PERFORM_544361_647 runs, so _647 sees the current ps.
            // When pn is not below pp, rb and ps are replaced by pp minus qs and px is set to 1.
            // For pp = 100 and qs = 40, both become 60. _621 then runs with whichever rb results,
            // and pt is cleared last.
            rb = ps;
            _MF_PERFORM_544361_647(ref _MF_LCDATA);
            if (!(pn < pp))
            {
                // The difference is computed in qt and then narrowed through int to uint, so that
                // rb and ps hold the same value.
                qt = pp;
                qt -= qs;
                rb = (uint)(int)qt;
                ps = rb;
                px = 1;
            }
            _MF_PERFORM_544361_621(ref _MF_LCDATA);
            // pt is cleared after both routines have run, so they see its earlier value.
            pt = 0;
        }

        private bool _MF_PERFORM_544361_642(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // A true from _MF_PERFORM_544361_470 returns true. Otherwise the result is true only
            // when the byte at 12704, read after _470, is 48 and _MF_PERFORM_544361_229 returns
            // true. _229 is skipped for any other byte value.
            if (!_MF_PERFORM_544361_470(ref _MF_LCDATA))
            {
                if (!(_MF_WSBLOCK[12704] == 48) || !_MF_PERFORM_544361_229(ref _MF_LCDATA))
                {
                    return false;
                }
            }
            return true;
        }

        private void _MF_PERFORM_544361_651(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Like _MF_PERFORM_544361_641, but starting from pt instead of ps and with no limit
            // check. Clearing pt at the end means a second call, with no assignment to pt in
            // between, passes 0 into rb.
            rb = pt;
            _MF_PERFORM_544361_647(ref _MF_LCDATA);
            _MF_PERFORM_544361_378(ref _MF_LCDATA);
            pt = 0;
        }

        private void _MF_PERFORM_544361_599(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // The chained flags form an AND: rp is cleared only when the byte at 12706 is nonzero
            // and is none of 128, 162, 160 or 161. For example, a value of 5 clears rp, while 0 or
            // 160 leaves it alone.
            bool _MF_T_544361_1_215 = false;
            bool _MF_T_544361_1_216 = false;
            bool _MF_T_544361_1_217 = false;
            bool _MF_T_544361_1_218 = false;
            if (_MF_WSBLOCK[12706] != 0)
            {
                // Each later test runs only if the one before it passed. A value that matches any
                // excluded code stops the chain with the flag false.
                _MF_T_544361_1_218 = !(_MF_WSBLOCK[12706] == 128);
            }
            if (_MF_T_544361_1_218)
            {
                _MF_T_544361_1_217 = !(_MF_WSBLOCK[12706] == 162);
            }
            if (_MF_T_544361_1_217)
            {
                _MF_T_544361_1_216 = !(_MF_WSBLOCK[12706] == 160);
            }
            if (_MF_T_544361_1_216)
            {
                _MF_T_544361_1_215 = !(_MF_WSBLOCK[12706] == 161);
            }
            if (_MF_T_544361_1_215)
            {
                rp = 0;
            }
        }

        private void _MF_PERFORM_544361_595(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // rp is cleared only when the bytes at 18607 and 18350 differ and uu is 0. Equal
            // bytes, or a nonzero uu, send control to _MF_PERFORM_544361_596, which then leaves rp
            // as it was.
            bool _MF_T_544361_1_210 = false;
            if (_MF_WSBLOCK[18607] != _MF_WSBLOCK[18350])
            {
                _MF_T_544361_1_210 = uu == 0;
            }
            if (_MF_T_544361_1_210)
            {
                rp = 0;
            }
            else
            {
                _MF_PERFORM_544361_596(ref _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_544361_122(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Sets the byte at 64472 to 1 when the byte at 64431 is 1 or 3, or when it is 2 and
            // the byte at 64432 is nonzero. For example, 2 with 0 leaves it alone, and so does 4.
            bool _MF_T_544361_1_94 = true;
            bool _MF_T_544361_1_95 = true;
            if (!(_MF_WSBLOCK[64431] == 1))
            {
                // The first flag starts true, so a value of 1 skips this test. Only values other
                // than 1 test for 3.
                _MF_T_544361_1_95 = _MF_WSBLOCK[64431] == 3;
            }
            if (!_MF_T_544361_1_95)
            {
                // The outer flag is reset to false here, so that when the value is neither 1 nor
                // 3, only the value 2 can make it true again.
                _MF_T_544361_1_94 = false;
                if (_MF_WSBLOCK[64431] == 2)
                {
                    _MF_T_544361_1_94 = !(_MF_WSBLOCK[64432] == 0);
                }
            }
            if (_MF_T_544361_1_94)
            {
                _MF_WSBLOCK[64472] = 1;
            }
        }
    }
}
