/*
 * Exposes ten callable entry points that all follow one pattern. Each takes this object's monitor
 * unless the calling thread already holds it, registers entry with QuabeVex.COBOL.Program.Control,
 * allocates a 15016-byte local storage block and runs _MF_INITDAT_0000015A on a fresh _MF_LCTYPE_1
 * value. It then binds its arguments into fields of that value and dispatches to its own
 * _MF_PERFORM_346_* routine. Every Bytes/Index field pair an entry point does not receive is set
 * to null and 0. The finally block releases the monitor and calls ProgramExit on both normal and
 * exceptional exit, and ref arguments and the Int32 result are read back from the struct only
 * after that block.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class gardeLio : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Takes two Reference arguments, binds _MF_P0 to ahg/ahh and _MF_P1 to ahr/ahs, runs
		/// _MF_PERFORM_346_355 and returns whatever that routine left in _MF_RETTEMP. Neither
		/// argument is reassigned on return, so results can reach the caller only through the
		/// referenced bytes or through state outside _MF_LOCAL. ESDSFH and FHREDIR bind exactly the
		/// same two pairs and differ only in the routine they call.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 EXTFH(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1)
		{
			// IsEntered is true when this thread already holds the lock on this object, for
			// example when a call arrives while the thread is still inside one of these entry
			// points. The flag makes the finally block release only a lock that this call took
			// itself, so the outer holder keeps its lock until its own exit.
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			// The value must be a struct, because the next statements write fields of a default
			// value without constructing it. Each call therefore gets its own copy of every field,
			// even a re-entrant call on the same thread. It is passed by ref below so the routines
			// write into this copy.
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			// Declared outside the try so that finally can hand it to ProgramExit. If ProgramEnter
			// throws, ProgramExit still runs and receives the default RunUnitThread.
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				// This must come first, because the RunUnitThread it returns is needed for the
				// storage allocation on the next line and is the handle that ProgramExit receives
				// in finally.
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// Every entry point in this file requests the same 15016 bytes, since all of them
				// share _MF_LCTYPE_1 and the same initialiser.
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				// Runs after the block is allocated and before any argument field is set, so
				// whatever it writes cannot replace the bindings made below.
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				// A Reference is carried as two fields: ahg takes its Bytes and ahh takes its
				// Index. The routine reaches the caller's data through that pair rather than
				// through the Reference object.
				_MF_LOCAL.ahg = _MF_P0.Bytes;
				_MF_LOCAL.ahh = _MF_P0.Index;
				// From here on, each pair this entry point does not receive is explicitly set to
				// null and 0 after initialisation. In EXTFH only ahg/ahh and ahr/ahs carry data.
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				// _MF_P1 goes into ahr/ahs. EXTFH_SETLINK binds its single Reference argument to
				// this same pair.
				_MF_LOCAL.ahr = _MF_P1.Bytes;
				_MF_LOCAL.ahs = _MF_P1.Index;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				// The _MF_LINK_jseb/_MF_LNKO_jseb pair is cleared in all ten entry points; none of
				// them binds an argument to it.
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// Only this call differs between EXTFH, ESDSFH and FHREDIR (355, 350 and 349). It
				// runs on the struct whose links were filled above.
				_MF_PERFORM_346_355(ref _MF_LOCAL);
			}
			finally 
			{
				// The monitor is released before ProgramExit, and only when this call acquired it.
				// This runs whether the routine returned or threw.
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				// Pairs with ProgramEnter on every path out of the try, including an exception
				// thrown by the routine.
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// The result is read after cleanup. If the routine threw, this line is not reached and
			// the exception propagates once the monitor and the run-unit exit have been handled.
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of EXTFH

		/// <summary>
		/// Receives a byte array and an Int32 by ref, not Reference objects. Every Bytes/Index pair
		/// is cleared, the two values are stored in ajp and ajq, and _MF_PERFORM_346_354 runs. Both
		/// values are then written back, so the routine can hand the caller a different array or
		/// number.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 MFFHDN(ref System.Byte[] _MF_P0, ref System.Int32 _MF_P1)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// Set after the clearing block because ajp and ajq are not among the cleared
				// pairs. The routine sees the caller's array and integer here.
				_MF_LOCAL.ajp = _MF_P0;
				_MF_LOCAL.ajq = _MF_P1;
				_MF_PERFORM_346_354(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// Written back only on a normal return; if the routine throws, the caller's variables
			// keep their original values. Changes made to the contents of the original array are
			// visible to the caller either way, since ajp starts out referring to that same array.
			// The write-back matters only when the routine replaces ajp itself.
			_MF_P0 = (_MF_LOCAL.ajp);
			// The Int32 is copied back the same way, so a value the routine stored in ajq replaces
			// the caller's variable.
			_MF_P1 = (_MF_LOCAL.ajq);
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of MFFHDN

		/// <summary>
		/// Binds its Reference argument to ahr/ahs, the pair that EXTFH fills from its second
		/// argument, while ahg/ahh stays null. It stores inodd in the struct, runs
		/// _MF_PERFORM_346_353 and assigns _MF_LOCAL.inodd back to the caller's variable
		/// afterwards.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 EXTFH_SETLINK(QuabeVex.COBOL.Program.Reference _MF_P0, ref INOUTDD inodd)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				// Only this pair carries data. Every other Bytes/Index pair in this method is null
				// and 0.
				_MF_LOCAL.ahr = _MF_P0.Bytes;
				_MF_LOCAL.ahs = _MF_P0.Index;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// Set after the clearing block, which does not touch inodd, so the routine starts
				// from the caller's value.
				_MF_LOCAL.inodd = inodd;
				_MF_PERFORM_346_353(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// Reached only when the routine returns normally. The caller then receives whatever
			// value the routine left in inodd.
			inodd = (_MF_LOCAL.inodd);
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of EXTFH_SETLINK

		/// <summary>
		/// Takes one UInt32 by ref and clears every Bytes/Index pair. It stores the value in aij,
		/// runs _MF_PERFORM_346_352 and writes aij back to the caller.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 MF_AR_LOCKINFO(ref System.UInt32 _MF_P0)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// aij sits outside the cleared pairs, so the caller's value is what the routine
				// finds here. In the other entry points aij keeps whatever the initialiser gave
				// it.
				_MF_LOCAL.aij = _MF_P0;
				_MF_PERFORM_346_352(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// Copied back after cleanup and only on a normal return, so a thrown exception leaves
			// the caller's variable unchanged.
			_MF_P0 = (_MF_LOCAL.aij);
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of MF_AR_LOCKINFO

		/// <summary>
		/// Binds _MF_P0 to ahg/ahh and _MF_P1 to ahr/ahs, exactly as EXTFH does, then runs
		/// _MF_PERFORM_346_350. No argument is reassigned on return.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 ESDSFH(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				// The same Bytes/Index split as in EXTFH. The pair holds the caller's Reference
				// for the duration of the call only, because _MF_LOCAL is discarded afterwards.
				_MF_LOCAL.ahg = _MF_P0.Bytes;
				_MF_LOCAL.ahh = _MF_P0.Index;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = _MF_P1.Bytes;
				_MF_LOCAL.ahs = _MF_P1.Index;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// The only difference from EXTFH and FHREDIR is which routine runs on the prepared
				// struct.
				_MF_PERFORM_346_350(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of ESDSFH

		/// <summary>
		/// Binds _MF_P0 to ahg/ahh and _MF_P1 to ahr/ahs, like EXTFH and ESDSFH, then runs
		/// _MF_PERFORM_346_349. The result comes back only through _MF_RETTEMP and the referenced
		/// bytes.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 FHREDIR(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = _MF_P0.Bytes;
				_MF_LOCAL.ahh = _MF_P0.Index;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = _MF_P1.Bytes;
				_MF_LOCAL.ahs = _MF_P1.Index;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// Runs under the same lock and run-unit bracket as the other entry points, so it
				// never overlaps with another entry point on the same object.
				_MF_PERFORM_346_349(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of FHREDIR

		/// <summary>
		/// Binds Reference _MF_P0 to ajk/ajl and Reference _MF_P2 to ajn/ajo, and stores the by-ref
		/// byte _MF_P1 in ajm. It runs _MF_PERFORM_346_348 and writes ajm back. The byte is the
		/// middle parameter, but it is stored last, after the clearing block.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 XFH_REG_PREFIX_REDIR(QuabeVex.COBOL.Program.Reference _MF_P0, ref System.Byte _MF_P1, QuabeVex.COBOL.Program.Reference _MF_P2)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				// ajk/ajl is the pair that XFH_DEREG_PREFIX_REDIR also fills from its only
				// argument. The same data position is therefore used by both methods.
				_MF_LOCAL.ajk = _MF_P0.Bytes;
				_MF_LOCAL.ajl = _MF_P0.Index;
				// The third parameter lands in ajn/ajo. Every other entry point sets this pair to
				// null and 0.
				_MF_LOCAL.ajn = _MF_P2.Bytes;
				_MF_LOCAL.ajo = _MF_P2.Index;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// Set after all pairs are cleared, because ajm is not among them. The routine sees
				// the caller's byte here.
				_MF_LOCAL.ajm = _MF_P1;
				_MF_PERFORM_346_348(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// Only on a normal return does the routine's value in ajm replace the caller's byte.
			_MF_P1 = (_MF_LOCAL.ajm);
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of XFH_REG_PREFIX_REDIR

		/// <summary>
		/// Binds its single Reference to ajk/ajl, the pair that XFH_REG_PREFIX_REDIR uses for its
		/// first argument, and clears ajn/ajo. It then runs _MF_PERFORM_346_347 and reassigns
		/// nothing on return.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 XFH_DEREG_PREFIX_REDIR(QuabeVex.COBOL.Program.Reference _MF_P0)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				_MF_LOCAL.ahv = null;
				_MF_LOCAL.ahw = 0;
				_MF_LOCAL.ahx = null;
				_MF_LOCAL.ahy = 0;
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				_MF_LOCAL.aib = null;
				_MF_LOCAL.aic = 0;
				_MF_LOCAL.aid = null;
				_MF_LOCAL.aie = 0;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				// The same field pair as the first argument of XFH_REG_PREFIX_REDIR, so the two
				// routines can find the argument in the same place.
				_MF_LOCAL.ajk = _MF_P0.Bytes;
				_MF_LOCAL.ajl = _MF_P0.Index;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// The result is _MF_RETTEMP as left by this routine.
				_MF_PERFORM_346_347(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of XFH_DEREG_PREFIX_REDIR

		/// <summary>
		/// Binds four References to ahv/ahw, ahx/ahy, aib/aic and aid/aie, leaves ahz/aia cleared,
		/// runs _MF_PERFORM_346_346 and reassigns nothing. Compared with MF_AR_COPY, its first two
		/// arguments use the same pairs as that method's first two, and its third and fourth use
		/// the pairs of that method's fourth and fifth.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 MF_AR_FILEINFO(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1, QuabeVex.COBOL.Program.Reference _MF_P2, QuabeVex.COBOL.Program.Reference _MF_P3)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				// The first argument goes into ahv/ahw and the second into ahx/ahy, the same pairs
				// MF_AR_COPY uses for its first two.
				_MF_LOCAL.ahv = _MF_P0.Bytes;
				_MF_LOCAL.ahw = _MF_P0.Index;
				_MF_LOCAL.ahx = _MF_P1.Bytes;
				_MF_LOCAL.ahy = _MF_P1.Index;
				// ahz/aia stays null and 0 even though it lies between bound pairs. MF_AR_COPY
				// fills it from its third argument, so parameter positions do not map one to one
				// between the two methods.
				_MF_LOCAL.ahz = null;
				_MF_LOCAL.aia = 0;
				// _MF_P2 and _MF_P3 go into aib/aic and aid/aie. In MF_AR_COPY those pairs come
				// from _MF_P3 and _MF_P4.
				_MF_LOCAL.aib = _MF_P2.Bytes;
				_MF_LOCAL.aic = _MF_P2.Index;
				_MF_LOCAL.aid = _MF_P3.Bytes;
				_MF_LOCAL.aie = _MF_P3.Index;
				_MF_LOCAL.aif = null;
				_MF_LOCAL.aig = 0;
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// The result is whatever this routine leaves in _MF_RETTEMP.
				_MF_PERFORM_346_346(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of MF_AR_FILEINFO

		/// <summary>
		/// Binds six References, in order, to the consecutive pairs ahv/ahw, ahx/ahy, ahz/aia,
		/// aib/aic, aid/aie and aif/aig, then runs _MF_PERFORM_346_345. It takes more arguments
		/// than any other entry point here and reassigns none of them on return.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public System.Int32 MF_AR_COPY(QuabeVex.COBOL.Program.Reference _MF_P0, QuabeVex.COBOL.Program.Reference _MF_P1, QuabeVex.COBOL.Program.Reference _MF_P2, QuabeVex.COBOL.Program.Reference _MF_P3, QuabeVex.COBOL.Program.Reference _MF_P4, QuabeVex.COBOL.Program.Reference _MF_P5)
		{
			bool _MF_IS_ACTIVE = System.Threading.Monitor.IsEntered(this);
			if (!_MF_IS_ACTIVE) System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITTHREAD = default(QuabeVex.COBOL.Program.RunUnitThread);
			try 
			{
				_MF_RUNUNITTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LOCAL._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNITTHREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LOCAL);
				_MF_LOCAL.ahg = null;
				_MF_LOCAL.ahh = 0;
				_MF_LOCAL.ahj = null;
				_MF_LOCAL.ahk = 0;
				_MF_LOCAL.ahl = null;
				_MF_LOCAL.ahm = 0;
				_MF_LOCAL.aho = null;
				_MF_LOCAL.ahp = 0;
				_MF_LOCAL.ahr = null;
				_MF_LOCAL.ahs = 0;
				_MF_LOCAL.aht = null;
				_MF_LOCAL.ahu = 0;
				// _MF_P0 through _MF_P5 fill six adjacent pairs with no gap, for example _MF_P2
				// goes into ahz/aia. Only this method binds ahz/aia and aif/aig.
				_MF_LOCAL.ahv = _MF_P0.Bytes;
				_MF_LOCAL.ahw = _MF_P0.Index;
				_MF_LOCAL.ahx = _MF_P1.Bytes;
				_MF_LOCAL.ahy = _MF_P1.Index;
				_MF_LOCAL.ahz = _MF_P2.Bytes;
				_MF_LOCAL.aia = _MF_P2.Index;
				_MF_LOCAL.aib = _MF_P3.Bytes;
				_MF_LOCAL.aic = _MF_P3.Index;
				_MF_LOCAL.aid = _MF_P4.Bytes;
				_MF_LOCAL.aie = _MF_P4.Index;
				_MF_LOCAL.aif = _MF_P5.Bytes;
				_MF_LOCAL.aig = _MF_P5.Index;
				// The pairs after aif/aig are cleared as in every other entry point.
				_MF_LOCAL.aih = null;
				_MF_LOCAL.aii = 0;
				_MF_LOCAL.ail = null;
				_MF_LOCAL.aim = 0;
				_MF_LOCAL.ain = null;
				_MF_LOCAL.aio = 0;
				_MF_LOCAL.aip = null;
				_MF_LOCAL.aiq = 0;
				_MF_LOCAL.air = null;
				_MF_LOCAL.ais = 0;
				_MF_LOCAL.ait = null;
				_MF_LOCAL.aiu = 0;
				_MF_LOCAL.aiv = null;
				_MF_LOCAL.aiw = 0;
				_MF_LOCAL.aix = null;
				_MF_LOCAL.aiy = 0;
				_MF_LOCAL.aiz = null;
				_MF_LOCAL.aja = 0;
				_MF_LOCAL.ajb = null;
				_MF_LOCAL.ajc = 0;
				_MF_LOCAL.ajg = null;
				_MF_LOCAL.ajh = 0;
				_MF_LOCAL.aji = null;
				_MF_LOCAL.ajj = 0;
				_MF_LOCAL.ajk = null;
				_MF_LOCAL.ajl = 0;
				_MF_LOCAL.ajn = null;
				_MF_LOCAL.ajo = 0;
				_MF_LOCAL.ajr = null;
				_MF_LOCAL.ajs = 0;
				_MF_LOCAL.ajt = null;
				_MF_LOCAL.aju = 0;
				_MF_LOCAL.ajv = null;
				_MF_LOCAL.ajw = 0;
				_MF_LOCAL.ajy = null;
				_MF_LOCAL.ajz = 0;
				_MF_LOCAL.aka = null;
				_MF_LOCAL.akb = 0;
				_MF_LOCAL._MF_LINK_jseb = null;
				_MF_LOCAL._MF_LNKO_jseb = 0;
				_MF_LOCAL.akc = null;
				_MF_LOCAL.akd = 0;
				_MF_LOCAL.ake = null;
				_MF_LOCAL.akf = 0;
				_MF_LOCAL.akg = null;
				_MF_LOCAL.akh = 0;
				_MF_LOCAL.aki = null;
				_MF_LOCAL.akj = 0;
				// The lowest-numbered routine in this file. Like the others, it runs inside the
				// monitor and the ProgramEnter/ProgramExit bracket.
				_MF_PERFORM_346_345(ref _MF_LOCAL);
			}
			finally 
			{
				if (!_MF_IS_ACTIVE) System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITTHREAD);
			}
			// Returned only after the finally block has released the lock and called ProgramExit.
			return (_MF_LOCAL._MF_RETTEMP);
		} //End Of MF_AR_COPY
	}
}
