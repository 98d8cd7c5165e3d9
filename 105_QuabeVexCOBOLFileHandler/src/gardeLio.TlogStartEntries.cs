/*
 * Ten callable entry points on gardeLio all follow one calling pattern. Each takes the object's
 * monitor, opens a program frame, builds a fresh _MF_LCTYPE_1 over a newly allocated local-storage
 * block, binds its caller arguments into fixed byte-array and offset slot pairs of that struct,
 * and passes the struct by ref to its own _MF_PERFORM_346_3xx routine. After the data initialiser
 * runs, the slot pairs an entry point does not bind are set to null and 0, so the routine sees
 * only this call's bindings in them. Numbers passed by ref travel through the scalar fields ahi
 * (uint) or ahq (byte) and are copied back only after the lock and frame are released. The int
 * result is whatever the routine leaves in _MF_RETTEMP.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using global::QuabeVex.COBOL;

    public partial class gardeLio : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Binds five caller References into the slot pairs ahv/ahw, ahz/aia, aib/aic, aid/aie and
        /// aif/aig, then runs _MF_PERFORM_346_324. The slot order does not follow the parameter
        /// order: as goes to ahv, do to ahz, if to aib, by to aid and in to aif. Reordering either
        /// the parameters or these bindings changes which argument the routine reads from each
        /// slot.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_GETLASTFILEOP_A(
                    global::QuabeVex.COBOL.Program.Reference @as, 
                    global::QuabeVex.COBOL.Program.Reference by, 
                    global::QuabeVex.COBOL.Program.Reference @do, 
                    global::QuabeVex.COBOL.Program.Reference @if, 
                    global::QuabeVex.COBOL.Program.Reference @in)
        {
          // The lock is taken before the try, so the Monitor.Exit in the finally runs only after
          // Enter has succeeded. Monitor is reentrant, so a call from the same thread into another
          // entry point of this instance does not block. A call from another thread waits until
          // the lock is released.
          global::System.Threading.Monitor.Enter(this);
          // A new struct is built for each call, so slot bindings and _MF_RETTEMP from one call
          // never carry over into the next call, nor into a nested one.
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGINIT = new _MF_LCTYPE_1();
          // Declared outside the try with its default value so the finally can always pass
          // something to ProgramExit. If ProgramEnter throws, ProgramExit receives this default.
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            // Returns the RunUnitThread that both AllocateLocalStorage and the finally's
            // ProgramExit take as an argument, so it must run before any storage is allocated.
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // Every entry point in this file requests the same size, 15016, for the same
            // _MF_LCTYPE_1 layout. The block is attached through _MF_LCBLOCK before the
            // initialiser runs, because the initialiser takes this same struct.
            _MF_LB_gardeLio_XFH_TLOGINIT._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // The initialiser runs before all the slot assignments below, so those assignments
            // override anything it left in the slot fields.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGINIT);
            // Each unbound array field is set to null and its offset to 0. A pair bound by a
            // different entry point therefore never holds leftover data here.
            _MF_LB_gardeLio_XFH_TLOGINIT.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aho = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aht = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahu = 0;
            // Each Reference is split into its Bytes array and Index offset. Together, ahv and ahw
            // address the caller's as argument for the routine.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahv = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahw = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahy = 0;
            // The scratch _MF_REF_0 is reused for each argument. Here do is bound to ahz/aia, the
            // pair immediately after the cleared ahx/ahy.
            _MF_REF_0 = @do;
            _MF_LB_gardeLio_XFH_TLOGINIT.ahz = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINIT.aia = _MF_REF_0.Index;
            // The if argument is bound to aib/aic. RERRNAME uses this same pair for its by
            // argument.
            _MF_REF_0 = @if;
            _MF_LB_gardeLio_XFH_TLOGINIT.aib = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINIT.aic = _MF_REF_0.Index;
            // The by argument is bound to aid/aie, after do and if, even though it is the second
            // parameter. Keep this placement if the signature changes.
            _MF_REF_0 = by;
            _MF_LB_gardeLio_XFH_TLOGINIT.aid = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINIT.aie = _MF_REF_0.Index;
            // The in argument is bound last, to aif/aig. No other entry point in this file binds
            // this pair.
            _MF_REF_0 = @in;
            _MF_LB_gardeLio_XFH_TLOGINIT.aif = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINIT.aig = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGINIT.aih = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ail = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ain = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aip = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.air = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ait = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aix = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aji = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aka = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.akb = 0;
            // The jseb link pair has the same array-and-offset shape as the other slots and is
            // cleared in the same way on every entry.
            _MF_LB_gardeLio_XFH_TLOGINIT._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGINIT._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.akc = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.ake = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.akg = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGINIT.aki = null;
            _MF_LB_gardeLio_XFH_TLOGINIT.akj = 0;
            // All bindings must be complete before this call, because the routine reads them from
            // the struct it receives by ref. It reports back through _MF_RETTEMP in that same
            // struct.
            _MF_PERFORM_346_324(ref _MF_LB_gardeLio_XFH_TLOGINIT);
          }
          finally
          {
            // Releasing the lock in the finally means an exception from the routine or the runtime
            // does not leave this instance locked. The lock is dropped before ProgramExit runs.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame opened by ProgramEnter, using the state captured on entry.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Read after the finally from the per-call struct. No other call can touch that struct,
          // so reading it outside the lock is still consistent.
          return _MF_LB_gardeLio_XFH_TLOGINIT._MF_RETTEMP;
        }

        /// <summary>
        /// Binds as to ahv/ahw, the same pair MF_AR_GETLASTFILEOP_A uses for as. It binds by to
        /// aib/aic, the pair that entry point uses for if. Then it runs _MF_PERFORM_346_323.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int MF_AR_RERRNAME(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
        {
          // All entry points here lock on the same instance. So this call cannot interleave on
          // another thread with, for example, XFH_TLOGCFG on the same object.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_MF_AR_RERRNAME = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same size and layout as every other entry point, so any slot offset defined for
            // _MF_LCTYPE_1 applies here unchanged.
            _MF_LB_gardeLio_MF_AR_RERRNAME._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Must precede the slot writes, or the initialiser could overwrite the bound as and by
            // pairs.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_MF_AR_RERRNAME);
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahg = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahh = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahj = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahk = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahl = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahm = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aho = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahp = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahr = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahs = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aht = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahu = 0;
            // as maps to ahv/ahw.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahv = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahw = _MF_REF_0.Index;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahx = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahy = 0;
            // ahz/aia is cleared here, although MF_AR_GETLASTFILEOP_A binds do to it. For this
            // call the routine finds null there.
            _MF_LB_gardeLio_MF_AR_RERRNAME.ahz = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aia = 0;
            // by maps to aib/aic. What a slot carries depends on the entry point, not on the
            // parameter name.
            _MF_REF_0 = by;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aib = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aic = _MF_REF_0.Index;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aid = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aie = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aif = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aig = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aih = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aii = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ail = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aim = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ain = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aio = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aip = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiq = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.air = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ais = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ait = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiu = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiv = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiw = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aix = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiy = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aiz = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aja = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajb = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajc = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajg = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajh = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aji = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajj = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajk = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajl = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajn = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajo = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajr = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajs = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajt = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aju = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajv = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajw = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajy = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ajz = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aka = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akb = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME._MF_LINK_jseb = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akc = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akd = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.ake = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akf = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akg = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akh = 0;
            _MF_LB_gardeLio_MF_AR_RERRNAME.aki = null;
            _MF_LB_gardeLio_MF_AR_RERRNAME.akj = 0;
            // Runs with only two slot pairs bound. Its result comes back in _MF_RETTEMP.
            _MF_PERFORM_346_323(ref _MF_LB_gardeLio_MF_AR_RERRNAME);
          }
          finally
          {
            // Released on both normal and exceptional exit.
            global::System.Threading.Monitor.Exit(this);
            // Frame teardown uses the state from ProgramEnter.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Returns the routine's result code.
          return _MF_LB_gardeLio_MF_AR_RERRNAME._MF_RETTEMP;
        }

        /// <summary>
        /// Takes a single Reference, bound to aiz/aja. The twenty slot pairs before it and all
        /// pairs after it are cleared, then _MF_PERFORM_346_322 runs.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGINID(global::QuabeVex.COBOL.Program.Reference @as)
        {
          global::System.Threading.Monitor.Enter(this);
          // Each call gets its own struct, so values set by one XFH_TLOGINID call do not leak into
          // the next.
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGINID = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            // Must precede AllocateLocalStorage, which needs the returned state.
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_LB_gardeLio_XFH_TLOGINID._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Runs before the bindings, which then override what it set in the slot fields.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGINID);
            _MF_LB_gardeLio_XFH_TLOGINID.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aho = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aht = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aib = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aid = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aif = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aih = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ail = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ain = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aip = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.air = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ait = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aix = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aiy = 0;
            // aiz/aja is also where XFH_TLOGCFG places its by argument. The same pair carries
            // different arguments depending on which entry point filled it.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_XFH_TLOGINID.aiz = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGINID.aja = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGINID.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aji = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGINID.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGINID.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aka = null;
            _MF_LB_gardeLio_XFH_TLOGINID.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGINID._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGINID._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.akc = null;
            _MF_LB_gardeLio_XFH_TLOGINID.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.ake = null;
            _MF_LB_gardeLio_XFH_TLOGINID.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.akg = null;
            _MF_LB_gardeLio_XFH_TLOGINID.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGINID.aki = null;
            _MF_LB_gardeLio_XFH_TLOGINID.akj = 0;
            // Receives the struct by ref with only aiz/aja pointing at caller data.
            _MF_PERFORM_346_322(ref _MF_LB_gardeLio_XFH_TLOGINID);
          }
          finally
          {
            // Unlocked first, then the frame is closed.
            global::System.Threading.Monitor.Exit(this);
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // The result is taken from the local struct after cleanup.
          return _MF_LB_gardeLio_XFH_TLOGINID._MF_RETTEMP;
        }

        /// <summary>
        /// Binds as to the first slot pair ahg/ahh and by to aiz/aja, clears the rest, then runs
        /// _MF_PERFORM_346_321.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGCFG(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
        {
          // Same instance lock, so a configuration call and any other entry point on this object
          // never overlap across threads.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGCFG = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // Same allocation as the others, so both bound slots sit in the same layout the
            // routine expects.
            _MF_LB_gardeLio_XFH_TLOGCFG._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // ahg/ahh is written after this call, so nothing the initialiser places in the first
            // pair survives.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGCFG);
            // as takes ahg/ahh, the first pair. No other entry point in this file binds this pair.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahg = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahh = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aho = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aht = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aib = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aid = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aif = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aih = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ail = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ain = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aip = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.air = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ait = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aix = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiy = 0;
            // by takes aiz/aja, the pair XFH_TLOGINID uses for its only argument.
            _MF_REF_0 = by;
            _MF_LB_gardeLio_XFH_TLOGCFG.aiz = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGCFG.aja = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aji = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aka = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGCFG._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.akc = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.ake = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.akg = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGCFG.aki = null;
            _MF_LB_gardeLio_XFH_TLOGCFG.akj = 0;
            // Runs with ahg/ahh and aiz/aja bound and every other slot pair null.
            _MF_PERFORM_346_321(ref _MF_LB_gardeLio_XFH_TLOGCFG);
          }
          finally
          {
            // Lock release comes before frame exit, matching the other entry points.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame even when the routine threw.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Returns the result the routine stored in _MF_RETTEMP.
          return _MF_LB_gardeLio_XFH_TLOGCFG._MF_RETTEMP;
        }

        /// <summary>
        /// Takes a uint by ref and a Reference. by is bound to ahj/ahk, and the uint travels
        /// through the scalar field ahi, which _MF_PERFORM_346_320 can read and change. The caller
        /// sees a changed value only after a normal return.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGTRAN(ref uint @as, global::QuabeVex.COBOL.Program.Reference by)
        {
          // The lock covers the copy into ahi and the routine, but not the copy-back to the
          // caller.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGTRAN = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here.
            _MF_LB_gardeLio_XFH_TLOGTRAN._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGTRAN);
            // ahg/ahh is cleared even though the first parameter is as, because the uint goes
            // through ahi rather than a slot pair.
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahh = 0;
            // by maps to ahj/ahk.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = by;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahj = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahk = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aho = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aht = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aib = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aid = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aif = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aih = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ail = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ain = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aip = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.air = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ait = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aix = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aji = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aka = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akc = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.ake = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akg = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGTRAN.aki = null;
            _MF_LB_gardeLio_XFH_TLOGTRAN.akj = 0;
            // Copied in after all slot setup and right before the routine. Because ahi is not
            // among the cleared fields, this assignment is its only input and overrides anything
            // the initialiser put there.
            _MF_LB_gardeLio_XFH_TLOGTRAN.ahi = @as;
            // The routine may update ahi in place, since it gets the struct by ref.
            _MF_PERFORM_346_320(ref _MF_LB_gardeLio_XFH_TLOGTRAN);
          }
          finally
          {
            // Released here, before the value is handed back to the caller.
            global::System.Threading.Monitor.Exit(this);
            // Frame teardown, run whether or not the routine threw.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // The copy-back follows the finally, so it runs only when the try finishes without an
          // exception; otherwise the caller's variable keeps its old value. For example, the
          // caller passes 7, the routine sets ahi to 8, and the caller reads 8 after the call.
          @as = _MF_LB_gardeLio_XFH_TLOGTRAN.ahi;
          // Returns the routine's result code alongside the updated uint.
          return _MF_LB_gardeLio_XFH_TLOGTRAN._MF_RETTEMP;
        }

        /// <summary>
        /// Same shape as XFH_TLOGTRAN, with the uint passed by ref through ahi. Here by is bound
        /// one pair further along, to ahl/ahm, and _MF_PERFORM_346_319 runs.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGCHKPNTB(ref uint @as, global::QuabeVex.COBOL.Program.Reference by)
        {
          // Taken before the try, so the finally's Exit always pairs with a successful Enter.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGCHKPNTB = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here.
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Must come before the slot writes and the ahi copy-in.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGCHKPNTB);
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahh = 0;
            // ahj/ahk, where XFH_TLOGTRAN binds its by argument, is cleared here.
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahk = 0;
            // by maps to ahl/ahm.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = by;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahl = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahm = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aho = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aht = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aib = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aid = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aif = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aih = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ail = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ain = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aip = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.air = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ait = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aix = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aji = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aka = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akc = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ake = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akg = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.aki = null;
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.akj = 0;
            // ahi takes the caller's uint last, after every slot is settled.
            _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahi = @as;
            // Reads ahl/ahm and ahi from the struct and may write ahi back.
            _MF_PERFORM_346_319(ref _MF_LB_gardeLio_XFH_TLOGCHKPNTB);
          }
          finally
          {
            // The lock is released even if the routine throws.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame opened on entry.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Runs only on normal completion; an exception leaves the caller's uint unchanged.
          @as = _MF_LB_gardeLio_XFH_TLOGCHKPNTB.ahi;
          // Returns the routine's code together with the possibly updated uint.
          return _MF_LB_gardeLio_XFH_TLOGCHKPNTB._MF_RETTEMP;
        }

        /// <summary>
        /// Takes no arguments. Every slot pair is cleared and no scalar is copied in or out, so
        /// _MF_PERFORM_346_318 gets no caller data and its only output to the caller is
        /// _MF_RETTEMP.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGINIT()
        {
          // Same monitor as every entry point on this instance.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGINITA = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here, though no argument is bound into it.
            _MF_LB_gardeLio_XFH_TLOGINITA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Runs before the clearing, so all slot pairs end up null and 0 regardless of what it
            // sets.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGINITA);
            _MF_LB_gardeLio_XFH_TLOGINITA.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aho = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aht = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aib = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aid = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aif = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aih = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ail = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ain = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aip = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.air = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ait = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aix = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aji = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aka = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGINITA._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.akc = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.ake = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.akg = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITA.aki = null;
            _MF_LB_gardeLio_XFH_TLOGINITA.akj = 0;
            // Runs with no caller-bound slot.
            _MF_PERFORM_346_318(ref _MF_LB_gardeLio_XFH_TLOGINITA);
          }
          finally
          {
            // Lock release in the finally covers an exception from the routine.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame opened on entry.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // The result code is the only value returned.
          return _MF_LB_gardeLio_XFH_TLOGINITA._MF_RETTEMP;
        }

        /// <summary>
        /// Takes one Reference, bound to ajt/aju, the furthest-along pair any entry point in this
        /// file binds. Then _MF_PERFORM_346_317 runs.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGREOPEN(global::QuabeVex.COBOL.Program.Reference @as)
        {
          // Serialises this call with every other entry point on the same object.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGREOPEN = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here.
            _MF_LB_gardeLio_XFH_TLOGREOPEN._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Precedes the bindings so ajt/aju keeps the caller's pair.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGREOPEN);
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aho = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aht = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aib = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aid = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aif = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aih = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ail = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ain = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aip = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.air = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ait = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aix = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aji = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajs = 0;
            // as maps to ajt/aju.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajt = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aju = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aka = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akc = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.ake = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akg = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.aki = null;
            _MF_LB_gardeLio_XFH_TLOGREOPEN.akj = 0;
            // Runs with only ajt/aju pointing at caller data.
            _MF_PERFORM_346_317(ref _MF_LB_gardeLio_XFH_TLOGREOPEN);
          }
          finally
          {
            // Unlocked before the frame is closed.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame opened on entry.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Returns the routine's result code.
          return _MF_LB_gardeLio_XFH_TLOGREOPEN._MF_RETTEMP;
        }

        /// <summary>
        /// Binds as to aho/ahp and passes a byte by ref through the scalar field ahq, then runs
        /// _MF_PERFORM_346_316. The byte is copied back to the caller after the finally, so only on
        /// a normal return.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGNEWL(global::QuabeVex.COBOL.Program.Reference @as, ref byte by)
        {
          // Same instance lock as every other entry point.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGNEWL = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here.
            _MF_LB_gardeLio_XFH_TLOGNEWL._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Runs before aho/ahp and ahq are set, so those end with the caller's values.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGNEWL);
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahm = 0;
            // as maps to aho/ahp.
            QuabeVex.COBOL.Program.Reference _MF_REF_0 = @as;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aho = _MF_REF_0.Bytes;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahp = _MF_REF_0.Index;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aht = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aib = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aid = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aif = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aih = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ail = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ain = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aip = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.air = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ait = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aix = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aji = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aka = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akc = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.ake = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akg = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGNEWL.aki = null;
            _MF_LB_gardeLio_XFH_TLOGNEWL.akj = 0;
            // ahq is set last, after all clearing, and is never cleared itself. The routine
            // therefore starts from the caller's byte.
            _MF_LB_gardeLio_XFH_TLOGNEWL.ahq = by;
            // May change ahq, which then flows back to the caller's by.
            _MF_PERFORM_346_316(ref _MF_LB_gardeLio_XFH_TLOGNEWL);
          }
          finally
          {
            // Lock released before the byte is handed back.
            global::System.Threading.Monitor.Exit(this);
            // Frame teardown on every exit path.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          by = _MF_LB_gardeLio_XFH_TLOGNEWL.ahq;
          // By this point by already holds ahq's final value. Both the copy-back and this return
          // happen only when no exception escaped the try.
          return _MF_LB_gardeLio_XFH_TLOGNEWL._MF_RETTEMP;
        }

        /// <summary>
        /// Takes only a ref uint, carried in ahi. All slot pairs are cleared and
        /// _MF_PERFORM_346_315 runs. Unlike XFH_TLOGINIT, it passes a number in and gets one back.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public int XFH_TLOGINITB(ref uint @as)
        {
          // Same instance lock as every entry point.
          global::System.Threading.Monitor.Enter(this);
          _MF_LCTYPE_1 _MF_LB_gardeLio_XFH_TLOGINITB = new _MF_LCTYPE_1();
          global::QuabeVex.COBOL.Program.RunUnitThread _MF_PROGRAM_STATE = default(global::QuabeVex.COBOL.Program.RunUnitThread);
          try
          {
            _MF_PROGRAM_STATE = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // The same block size as every entry point here.
            _MF_LB_gardeLio_XFH_TLOGINITB._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(@_MF_PROGRAM_STATE, 15016);
            // Precedes the clearing and the ahi copy-in, so both override anything it sets.
            _MF_INITDAT_0000015A(ref _MF_LB_gardeLio_XFH_TLOGINITB);
            _MF_LB_gardeLio_XFH_TLOGINITB.ahg = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahj = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahk = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahl = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahm = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aho = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahp = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahr = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahs = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aht = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahu = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahv = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahx = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahy = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ahz = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aia = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aib = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aic = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aid = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aie = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aif = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aig = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aih = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aii = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ail = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aim = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ain = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aio = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aip = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiq = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.air = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ais = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ait = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiu = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiv = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aix = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiy = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aiz = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aja = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajb = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajc = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajg = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aji = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajj = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajk = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajl = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajn = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajo = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajr = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajs = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajt = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.aju = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajv = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajw = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajy = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.ajz = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aka = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.akb = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB._MF_LINK_jseb = null;
            _MF_LB_gardeLio_XFH_TLOGINITB._MF_LNKO_jseb = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.akc = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.akd = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.ake = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.akf = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.akg = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.akh = 0;
            _MF_LB_gardeLio_XFH_TLOGINITB.aki = null;
            _MF_LB_gardeLio_XFH_TLOGINITB.akj = 0;
            // The caller's uint is placed in ahi just before the routine runs.
            _MF_LB_gardeLio_XFH_TLOGINITB.ahi = @as;
            // Reads and may update ahi. Its status goes to _MF_RETTEMP.
            _MF_PERFORM_346_315(ref _MF_LB_gardeLio_XFH_TLOGINITB);
          }
          finally
          {
            // Lock released even if the routine throws.
            global::System.Threading.Monitor.Exit(this);
            // Closes the frame opened on entry.
            global::QuabeVex.COBOL.Program.Control.ProgramExit(@_MF_PROGRAM_STATE);
          }
          // Runs only when the try completed normally, so an exception leaves the caller's uint as
          // it was.
          @as = _MF_LB_gardeLio_XFH_TLOGINITB.ahi;
          // Returns the routine's result code.
          return _MF_LB_gardeLio_XFH_TLOGINITB._MF_RETTEMP;
        }
    }
}
