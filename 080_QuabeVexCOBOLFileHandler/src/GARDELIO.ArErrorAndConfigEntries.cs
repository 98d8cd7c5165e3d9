/*
 * Ten callable entry points on GARDELIO all follow one pattern. Each one locks the instance,
 * enters the run unit, allocates a 15016-byte local storage block and runs _MF_INITDAT_0000015A
 * over a fresh _MF_LCTYPE_1. It then fills that struct's byte-array and offset pairs: each caller
 * Reference is split into its Bytes and Index and placed in a fixed slot, and every other pair is
 * set to null and 0. Each entry passes the whole struct by reference to its own _MF_PERFORM_346_
 * routine, numbered 330 down to 321, and returns whatever that routine left in _MF_RETTEMP. The
 * finally block releases the lock and leaves the run unit even when the routine throws.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler {
	public partial class GARDELIO : IObjectControl {
		/// <summary>
		/// Takes no parameters, so every slot pair stays null with offset 0, and the result depends
		/// only on the initialised storage and on what _MF_PERFORM_346_330 writes into _MF_RETTEMP.
		/// </summary>
		[Callable()]
		public int CBL_CFGREAD_DYNFH() {
			// Assigning a field of a default value here works only because _MF_LCTYPE_1 is a value
			// type. Each call therefore has its own copy. Passing it by ref to the init and
			// perform routines lets their writes, _MF_RETTEMP included, land in this copy.
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			// Starts false so that the finally block calls MonitorExit only when MonitorEnter has
			// set the flag through its ref argument.
			bool _MF_THRD_LOCKED = false;
			// The lock is on this instance, so all entry points of one GARDELIO object run one at a
			// time. A second caller waits here until the first reaches the finally block. The ref
			// flag records whether the lock was really acquired.
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			// The run unit returned here is needed twice more: it is the owner passed to
			// AllocateLocalStorage, and it must be handed back to ProgramExit in the finally
			// block.
			_MF_RUNUNIT = Control.ProgramEnter(this);
			// The size is the same 15016 bytes in every entry point in this file, because all of
			// them use the one _MF_LCTYPE_1 layout and run the same init routine.
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			// Runs after _MF_LCBLOCK is attached, because it receives the struct that holds the
			// block. It also runs before any slot is bound, so the values below are not
			// overwritten by it.
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			// No caller data is bound in this entry, so each pair of a byte array and its offset
			// is set to null and 0. In the other entries the same list appears, with caller Bytes
			// and Index taking the place of chosen pairs.
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			_MF_LOCAL.aib = null; _MF_LOCAL.aic = 0;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			_MF_LOCAL.aih = null; _MF_LOCAL.aii = 0;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			// The _MF_LINK_JSEB pair is reset like the lettered slots, and none of the ten entries
			// binds it to a parameter.
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			// The routine gets the fully prepared struct. Its return value reaches the caller only
			// through _MF_LOCAL._MF_RETTEMP, which is read after the finally block.
			_MF_PERFORM_346_330(ref _MF_LOCAL);
		} finally {
			// The monitor is released before ProgramExit runs. It is released only if it was
			// really taken, so a failed MonitorEnter does not lead to an exit on a lock this
			// thread does not hold.
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			// Reached only when the perform routine returns normally. If anything in the try block
			// throws, the cleanup in finally still runs and the exception goes to the caller, with
			// no value returned.
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// The one entry with a non-Reference argument. The uint param2 is stored as a plain value
		/// in akd, and param1 is split into the akb and akc pair, which stays null and 0 in every
		/// other entry.
		/// </summary>
		[Callable()]
		public int XFH_RLD_EXTFH_CFG(QuabeVex.COBOL.Program.Reference param1, uint param2) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			_MF_LOCAL.aib = null; _MF_LOCAL.aic = 0;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			_MF_LOCAL.aih = null; _MF_LOCAL.aii = 0;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			// The cast is to the type the parameter already has. Only its Bytes and Index are
			// kept, in akb and akc; the Reference variable itself is not stored in the struct.
			QuabeVex.COBOL.Program.Reference rf345 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.akb = rf345.Bytes; _MF_LOCAL.akc = rf345.Index;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			// akd is set only in this entry. It is assigned after all slot pairs and before the
			// perform call, so _MF_PERFORM_346_329 sees both param1 and param2.
			_MF_LOCAL.akd = param2;
			_MF_PERFORM_346_329(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Binds two caller buffers: param1 goes to the aib/aic pair and param2 to aih/aii. The aid
		/// and aif pairs between them stay null and 0, as every later pair does.
		/// </summary>
		[Callable()]
		public int MF_AR_RERR_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			// The same rf346 variable is reused for each parameter. That is safe because its Bytes
			// and Index are copied into the struct before it is reassigned.
			QuabeVex.COBOL.Program.Reference rf346 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf346.Bytes; _MF_LOCAL.aic = rf346.Index;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			// param2 skips past aid and aif to the aih slot. MF_AR_RERRNAME binds its two
			// parameters to exactly the same aib and aih slots.
			rf346 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aih = rf346.Bytes; _MF_LOCAL.aii = rf346.Index;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_328(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Parameters are not bound in order. For example, param1 goes to aib, param4 to aih,
		/// param2 to aij and param3 to ail. Reordering these lines changes which buffer
		/// _MF_PERFORM_346_327 reads at each slot.
		/// </summary>
		[Callable()]
		public int MF_AR_GETLASTFILEOP_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			QuabeVex.COBOL.Program.Reference rf347 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf347.Bytes; _MF_LOCAL.aic = rf347.Index;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			// param4 is bound before param2 and param3 because aih is the slot this entry uses for
			// it, while param2 and param3 fill aij and ail. aid and aif are left null and 0.
			rf347 = (QuabeVex.COBOL.Program.Reference) param4;
			_MF_LOCAL.aih = rf347.Bytes; _MF_LOCAL.aii = rf347.Index;
			rf347 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aij = rf347.Bytes; _MF_LOCAL.aik = rf347.Index;
			rf347 = (QuabeVex.COBOL.Program.Reference) param3;
			_MF_LOCAL.ail = rf347.Bytes; _MF_LOCAL.aim = rf347.Index;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			// Only aib, aih, aij and ail carry caller data at this point; all other pairs are null
			// with offset 0.
			_MF_PERFORM_346_327(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Four parameters fill aib, aid, aih and aij in their own order. aif is left null and 0
		/// between param2 and param3, so the bound slots are not contiguous.
		/// </summary>
		[Callable()]
		public int MF_AR_GETLASTFILENAME(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			QuabeVex.COBOL.Program.Reference rf348 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf348.Bytes; _MF_LOCAL.aic = rf348.Index;
			rf348 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aid = rf348.Bytes; _MF_LOCAL.aie = rf348.Index;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			rf348 = (QuabeVex.COBOL.Program.Reference) param3;
			_MF_LOCAL.aih = rf348.Bytes; _MF_LOCAL.aii = rf348.Index;
			// param4 goes to aij. The GETLASTFILEOP entries also put param2 in aij, so the same
			// slot holds different arguments depending on the entry.
			rf348 = (QuabeVex.COBOL.Program.Reference) param4;
			_MF_LOCAL.aij = rf348.Bytes; _MF_LOCAL.aik = rf348.Index;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_326(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// The six parameters fill the six consecutive pairs from aib to ail in order, param1 to
		/// aib and param6 to ail. It is the widest binding among these entries.
		/// </summary>
		[Callable()]
		public int MF_AR_RERR_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5, QuabeVex.COBOL.Program.Reference param6) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			// Each Bytes and Index pair is copied out before rf349 is reassigned to the next
			// parameter.
			QuabeVex.COBOL.Program.Reference rf349 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf349.Bytes; _MF_LOCAL.aic = rf349.Index;
			rf349 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aid = rf349.Bytes; _MF_LOCAL.aie = rf349.Index;
			rf349 = (QuabeVex.COBOL.Program.Reference) param3;
			_MF_LOCAL.aif = rf349.Bytes; _MF_LOCAL.aig = rf349.Index;
			rf349 = (QuabeVex.COBOL.Program.Reference) param4;
			_MF_LOCAL.aih = rf349.Bytes; _MF_LOCAL.aii = rf349.Index;
			rf349 = (QuabeVex.COBOL.Program.Reference) param5;
			_MF_LOCAL.aij = rf349.Bytes; _MF_LOCAL.aik = rf349.Index;
			rf349 = (QuabeVex.COBOL.Program.Reference) param6;
			_MF_LOCAL.ail = rf349.Bytes; _MF_LOCAL.aim = rf349.Index;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_325(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Five parameters are bound out of order: param1 to aib, param3 to aif, param4 to aih,
		/// param2 to aij and param5 to ail. aid stays null and 0.
		/// </summary>
		[Callable()]
		public int MF_AR_GETLASTFILEOP_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			QuabeVex.COBOL.Program.Reference rf350 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf350.Bytes; _MF_LOCAL.aic = rf350.Index;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			// Compared with MF_AR_GETLASTFILEOP_R, which leaves aif empty and puts param3 in ail,
			// this entry fills aif with param3 and gives ail to param5.
			rf350 = (QuabeVex.COBOL.Program.Reference) param3;
			_MF_LOCAL.aif = rf350.Bytes; _MF_LOCAL.aig = rf350.Index;
			rf350 = (QuabeVex.COBOL.Program.Reference) param4;
			_MF_LOCAL.aih = rf350.Bytes; _MF_LOCAL.aii = rf350.Index;
			rf350 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aij = rf350.Bytes; _MF_LOCAL.aik = rf350.Index;
			rf350 = (QuabeVex.COBOL.Program.Reference) param5;
			_MF_LOCAL.ail = rf350.Bytes; _MF_LOCAL.aim = rf350.Index;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_324(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Uses the same two slots as MF_AR_RERR_R, aib for param1 and aih for param2. It differs
		/// only in calling _MF_PERFORM_346_323 instead of _MF_PERFORM_346_328.
		/// </summary>
		[Callable()]
		public int MF_AR_RERRNAME(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			QuabeVex.COBOL.Program.Reference rf351 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.aib = rf351.Bytes; _MF_LOCAL.aic = rf351.Index;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			// aid and aif are not bound, so between the two parameters they keep null and 0.
			rf351 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.aih = rf351.Bytes; _MF_LOCAL.aii = rf351.Index;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			_MF_LOCAL.ajf = null; _MF_LOCAL.ajg = 0;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_323(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// Binds its single parameter to the ajf/ajg pair, well past the aib to ail run that the
		/// error and file entries use. Every other pair is null and 0.
		/// </summary>
		[Callable()]
		public int XFH_TLOGINID(QuabeVex.COBOL.Program.Reference param1) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ahm = null; _MF_LOCAL.ahn = 0;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			_MF_LOCAL.aib = null; _MF_LOCAL.aic = 0;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			_MF_LOCAL.aih = null; _MF_LOCAL.aii = 0;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			// ajf is the slot that XFH_TLOGCFG also uses, for its second parameter.
			QuabeVex.COBOL.Program.Reference rf352 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.ajf = rf352.Bytes; _MF_LOCAL.ajg = rf352.Index;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			_MF_PERFORM_346_322(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>
		/// The only entry that binds the first pair, ahm/ahn, which gets param1. param2 goes to
		/// ajf/ajg, the slot XFH_TLOGINID uses for its only argument.
		/// </summary>
		[Callable()]
		public int XFH_TLOGCFG(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			// ahm is bound before the run of null pairs, so every slot from ahp to aje stays null
			// and 0 for this call.
			QuabeVex.COBOL.Program.Reference rf353 = (QuabeVex.COBOL.Program.Reference) param1;
			_MF_LOCAL.ahm = rf353.Bytes; _MF_LOCAL.ahn = rf353.Index;
			_MF_LOCAL.ahp = null; _MF_LOCAL.ahq = 0;
			_MF_LOCAL.ahr = null; _MF_LOCAL.ahs = 0;
			_MF_LOCAL.ahu = null; _MF_LOCAL.ahv = 0;
			_MF_LOCAL.ahx = null; _MF_LOCAL.ahy = 0;
			_MF_LOCAL.ahz = null; _MF_LOCAL.aia = 0;
			_MF_LOCAL.aib = null; _MF_LOCAL.aic = 0;
			_MF_LOCAL.aid = null; _MF_LOCAL.aie = 0;
			_MF_LOCAL.aif = null; _MF_LOCAL.aig = 0;
			_MF_LOCAL.aih = null; _MF_LOCAL.aii = 0;
			_MF_LOCAL.aij = null; _MF_LOCAL.aik = 0;
			_MF_LOCAL.ail = null; _MF_LOCAL.aim = 0;
			_MF_LOCAL.ain = null; _MF_LOCAL.aio = 0;
			_MF_LOCAL.air = null; _MF_LOCAL.ais = 0;
			_MF_LOCAL.ait = null; _MF_LOCAL.aiu = 0;
			_MF_LOCAL.aiv = null; _MF_LOCAL.aiw = 0;
			_MF_LOCAL.aix = null; _MF_LOCAL.aiy = 0;
			_MF_LOCAL.aiz = null; _MF_LOCAL.aja = 0;
			_MF_LOCAL.ajb = null; _MF_LOCAL.ajc = 0;
			_MF_LOCAL.ajd = null; _MF_LOCAL.aje = 0;
			rf353 = (QuabeVex.COBOL.Program.Reference) param2;
			_MF_LOCAL.ajf = rf353.Bytes; _MF_LOCAL.ajg = rf353.Index;
			_MF_LOCAL.ajh = null; _MF_LOCAL.aji = 0;
			_MF_LOCAL.ajm = null; _MF_LOCAL.ajn = 0;
			_MF_LOCAL.ajo = null; _MF_LOCAL.ajp = 0;
			_MF_LOCAL.ajq = null; _MF_LOCAL.ajr = 0;
			_MF_LOCAL.ajt = null; _MF_LOCAL.aju = 0;
			_MF_LOCAL.ajx = null; _MF_LOCAL.ajy = 0;
			_MF_LOCAL.ajz = null; _MF_LOCAL.aka = 0;
			_MF_LOCAL.akb = null; _MF_LOCAL.akc = 0;
			_MF_LOCAL.ake = null; _MF_LOCAL.akf = 0;
			_MF_LOCAL.akg = null; _MF_LOCAL.akh = 0;
			_MF_LOCAL._MF_LINK_JSEB = null; _MF_LOCAL._MF_LNKO_JSEB = 0;
			_MF_LOCAL.aki = null; _MF_LOCAL.akj = 0;
			_MF_LOCAL.akk = null; _MF_LOCAL.akl = 0;
			_MF_LOCAL.akm = null; _MF_LOCAL.akn = 0;
			_MF_LOCAL.ako = null; _MF_LOCAL.akp = 0;
			// _MF_PERFORM_346_321 sees only ahm and ajf bound to caller data. Everything else
			// comes from the storage set up by _MF_INITDAT_0000015A.
			_MF_PERFORM_346_321(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			// As in every entry here, the result is read from the struct after the lock has been
			// released and the run unit exited.
			return _MF_LOCAL._MF_RETTEMP;
		}
	}
}
