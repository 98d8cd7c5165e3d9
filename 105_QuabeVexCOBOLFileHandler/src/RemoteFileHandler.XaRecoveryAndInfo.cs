/*
 * Exposes six callable entry points on RemoteFileHandler: three take an XA structure with a
 * resource-manager id and flags, one resolves a file location, one fills an OS-info buffer and one
 * fills a version buffer. Each one locks the instance and brackets its work with
 * Control.ProgramEnter and ProgramExit. It then allocates 1920 bytes of local storage, initialises
 * a fresh _MF_LCTYPE_1 block, binds its arguments into fixed fields and clears the rest. It passes
 * the block by reference to one _MF_PERFORM_1386_24x routine. The integer returned is whatever
 * that routine leaves in _MF_RETTEMP, and by-ref byte arguments are copied back from the block
 * afterwards.
 */
#pragma warning disable 626

namespace QuabeVex.COBOL.FileHandler
{
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL;
	
	public partial class RemoteFileHandler : QuabeVex.COBOL.Program.IObjectControl
	{
		
		/// <summary>
		/// Binds the XA structure reference into buv/buw, rmid_ into bux, flags_ into buy and
		/// fs_action_code_ into buz, then runs _MF_PERFORM_1386_247. Among the three XA entry
		/// points, this is the only one that fills buz, so it is the only one whose routine
		/// receives an action code from the caller.
		/// </summary>
		[Callable]
		public int FS_XA_RECOVER(QuabeVex.COBOL.Program.Reference xa_struct_p_, int fs_action_code_, int rmid_, int flags_)
		{
			// The block is a local value, so each call gets its own copy and no field state
			// carries over between calls or threads. Only the storage allocated below comes from
			// the run-unit.
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			// Kept outside the try so the finally block can hand the same run-unit thread to
			// ProgramExit. If ProgramEnter throws, the variable stays at its default and that
			// default is what ProgramExit receives.
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			// Monitor.Enter with a ref flag requires the flag to start false; it is set to true
			// only once the lock is actually held, which is what the finally block tests.
			bool lockTaken = false;
			// Locking on this serialises every entry point in this file for the same instance. Any
			// other code that locks this same object waits behind them too. The call sits before
			// the try, so if it throws, the finally block does not run at all.
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			// Everything from ProgramEnter to the dispatch runs inside this try, so the lock
			// release and ProgramExit happen even when the routine throws.
			try
			{
				// ProgramEnter is called while the lock is already held, so entry into the
				// run-unit happens one call at a time per instance.
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				// Every entry point in this file requests the same 1920-byte block for the same
				// _MF_LCTYPE_1 layout. A change to the size here would need to be matched in all
				// six methods.
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				// Runs after the storage is attached and before any argument is bound. The
				// assignments that follow therefore override whatever this call set in those
				// particular fields.
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// A Reference is split into its byte array (buv) and its starting offset (buw).
				// For example, a structure beginning at index 16 of a 256-byte array leaves buv
				// pointing at that array and buw at 16.
				_MF_LCBLOCK_4.buv = xa_struct_p_.Bytes;
				_MF_LCBLOCK_4.buw = xa_struct_p_.Index;
				// Each remaining array/offset pair is set to null and 0, so the only buffer the
				// routine can see through these pairs is the XA structure. The byte fields bzb,
				// bzg, bzj and bzk are not in this list; other entry points use them for by-ref
				// lengths.
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				// The _MF_LINK_CALTAB pair is cleared the same way as the lettered pairs, with a
				// null array and offset 0.
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				_MF_LCBLOCK_4.byc = null;
				_MF_LCBLOCK_4.byd = 0;
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				_MF_LCBLOCK_4.bze = null;
				_MF_LCBLOCK_4.bzf = 0;
				_MF_LCBLOCK_4.bzh = null;
				_MF_LCBLOCK_4.bzi = 0;
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				_MF_LCBLOCK_4.caz = null;
				_MF_LCBLOCK_4.cba = 0;
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// The scalar arguments are stored only after every pair has been cleared. The
				// order among these three assignments does not matter, because each targets a
				// distinct field.
				_MF_LCBLOCK_4.bux = rmid_;
				_MF_LCBLOCK_4.buy = flags_;
				_MF_LCBLOCK_4.buz = fs_action_code_;
				// Runs the recovery routine against the filled block. Its integer outcome is read
				// from _MF_RETTEMP once the finally block has finished.
				this._MF_PERFORM_1386_247(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				// Release only when the lock was acquired. Calling Monitor.Exit without owning the
				// lock would throw SynchronizationLockException and hide the original exception.
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				// ProgramExit runs after the lock is released, on every path through the try,
				// including exceptions thrown by the routine.
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// Read after the lock is gone, which is fine because the block is a local copy that no
			// other call can touch. If the try threw, this line is never reached.
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
		
		/// <summary>
		/// Binds the XA structure into buv/buw, rmid_ into bux and flags_ into buy, then runs
		/// _MF_PERFORM_1386_246. There is no action-code argument, so buz keeps whatever
		/// _MF_INITDAT_0000056A or the default struct gave it.
		/// </summary>
		[Callable]
		public int FS_XA_FORGET(QuabeVex.COBOL.Program.Reference xa_struct_p_, int rmid_, int flags_)
		{
			// A fresh block, as in FS_XA_RECOVER; nothing from an earlier XA call is visible here.
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			bool lockTaken = false;
			// This takes the same instance lock as the other five methods, so a forget request
			// cannot overlap a recover or a complete on the same handler.
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			try
			{
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				// Same 1920-byte allocation as every other entry point in this file.
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// The XA structure goes into the same buv/buw pair used by FS_XA_RECOVER and
				// FS_XA_COMPLETE. Routines 245, 246 and 247 therefore all find the caller's
				// structure in the same place.
				_MF_LCBLOCK_4.buv = xa_struct_p_.Bytes;
				_MF_LCBLOCK_4.buw = xa_struct_p_.Index;
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				_MF_LCBLOCK_4.byc = null;
				_MF_LCBLOCK_4.byd = 0;
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				_MF_LCBLOCK_4.bze = null;
				_MF_LCBLOCK_4.bzf = 0;
				_MF_LCBLOCK_4.bzh = null;
				_MF_LCBLOCK_4.bzi = 0;
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				_MF_LCBLOCK_4.caz = null;
				_MF_LCBLOCK_4.cba = 0;
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// rmid_ and flags_ land in bux and buy, the same fields FS_XA_RECOVER uses, so the
				// three XA routines share one argument layout.
				_MF_LCBLOCK_4.bux = rmid_;
				_MF_LCBLOCK_4.buy = flags_;
				// The only step that distinguishes this method from FS_XA_COMPLETE is which
				// perform routine receives the block.
				this._MF_PERFORM_1386_246(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				// Same conditional release as the other entry points, keyed on the flag that
				// Monitor.Enter set.
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// The status comes only from _MF_RETTEMP. The XA structure itself is shared with the
			// caller through the Reference's array, so any bytes the routine writes there are
			// already visible without a copy-back.
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
		
		/// <summary>
		/// Its argument binding is identical to FS_XA_FORGET: the XA structure in buv/buw, rmid_ in
		/// bux and flags_ in buy. The work is routed to _MF_PERFORM_1386_245 instead.
		/// </summary>
		[Callable]
		public int FS_XA_COMPLETE(QuabeVex.COBOL.Program.Reference xa_struct_p_, int rmid_, int flags_)
		{
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			bool lockTaken = false;
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			try
			{
				// Entered under the instance lock, like every method here, so at most one routine
				// per instance runs inside the run-unit at a time.
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// buv receives the caller's array itself, not a copy of it, so the routine reads
				// and writes the caller's XA structure in place starting at buw.
				_MF_LCBLOCK_4.buv = xa_struct_p_.Bytes;
				_MF_LCBLOCK_4.buw = xa_struct_p_.Index;
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				_MF_LCBLOCK_4.byc = null;
				_MF_LCBLOCK_4.byd = 0;
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				_MF_LCBLOCK_4.bze = null;
				_MF_LCBLOCK_4.bzf = 0;
				_MF_LCBLOCK_4.bzh = null;
				_MF_LCBLOCK_4.bzi = 0;
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				_MF_LCBLOCK_4.caz = null;
				_MF_LCBLOCK_4.cba = 0;
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// buz is left untouched here, just as in FS_XA_FORGET.
				_MF_LCBLOCK_4.bux = rmid_;
				_MF_LCBLOCK_4.buy = flags_;
				// Dispatches to routine 245. Swapping this call with the one in FS_XA_FORGET would
				// swap the behaviour of the two public methods, because their setup is otherwise
				// identical.
				this._MF_PERFORM_1386_245(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// The return value is produced the same way as in the other XA methods, read from the
			// block after the finally.
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
		
		/// <summary>
		/// Binds runit_file_path_p_ into bze/bzf and coblint_file_loc_p_ into bzh/bzi, and stores
		/// the three by-ref bytes in bzg, bzj and bzk. It then runs _MF_PERFORM_1386_244 and copies
		/// those three bytes back to the caller. Unlike the XA methods, buv/buw stays null here.
		/// </summary>
		[Callable]
		public int FS_LOCATE_FILE(QuabeVex.COBOL.Program.Reference runit_file_path_p_, ref byte coblint_path_p_, QuabeVex.COBOL.Program.Reference coblint_file_loc_p_, ref byte coblint_file_loc_len_p_, ref byte ret_path_len_p_)
		{
			// The three ref byte parameters are copied into this local block by value, so the
			// routine changes only the block's fields and not the caller's variables directly.
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			bool lockTaken = false;
			// Lock handling is the same as in every other entry point here: it is acquired before
			// the try and released in the finally only if the flag is set.
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			try
			{
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				// Same 1920-byte local storage request as the other entry points.
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// In this method the buv/buw pair is cleared, not bound, so a routine that reads
				// an XA structure would find a null array here.
				_MF_LCBLOCK_4.buv = null;
				_MF_LCBLOCK_4.buw = 0;
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				_MF_LCBLOCK_4.byc = null;
				_MF_LCBLOCK_4.byd = 0;
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				{
					// The Reference is read into a temporary once, and both Bytes and Index come
					// from that copy, so the pair is taken from one consistent value.
					QuabeVex.COBOL.Program.Reference _MF_THREF_148 = runit_file_path_p_;
					_MF_LCBLOCK_4.bze = _MF_THREF_148.Bytes;
					_MF_LCBLOCK_4.bzf = _MF_THREF_148.Index;
				}
				{
					// The file-location buffer is bound separately into bzh/bzi. Its length
					// travels in the byte bzj, not in the Reference.
					QuabeVex.COBOL.Program.Reference _MF_THREF_149 = coblint_file_loc_p_;
					_MF_LCBLOCK_4.bzh = _MF_THREF_149.Bytes;
					_MF_LCBLOCK_4.bzi = _MF_THREF_149.Index;
				}
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				_MF_LCBLOCK_4.caz = null;
				_MF_LCBLOCK_4.cba = 0;
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// The by-ref bytes are stored last, after all pairs are cleared. Each holds a
				// single byte, so only the values 0 to 255 can pass in either direction.
				_MF_LCBLOCK_4.bzg = coblint_path_p_;
				_MF_LCBLOCK_4.bzj = coblint_file_loc_len_p_;
				// bzk carries ret_path_len_p_ into the routine. Its value after the call is what
				// the caller receives back.
				_MF_LCBLOCK_4.bzk = ret_path_len_p_;
				// The routine works only on the block; the caller's ref bytes stay unchanged until
				// the copy-back lines after the finally.
				this._MF_PERFORM_1386_244(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				// Released before the copy-back lines run, which is fine because those lines touch
				// only the local block and the caller's own variables.
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// The copy-back happens only on a normal return. If the routine throws, the finally
			// still runs, but the caller's three ref bytes keep the values they had on entry.
			coblint_path_p_ = _MF_LCBLOCK_4.bzg;
			coblint_file_loc_len_p_ = _MF_LCBLOCK_4.bzj;
			// Worked case: the caller passes ret_path_len_p_ as 0, and the routine sets bzk to 40.
			// After this line the caller's variable holds 40, and the method then returns
			// _MF_RETTEMP.
			ret_path_len_p_ = _MF_LCBLOCK_4.bzk;
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
		
		/// <summary>
		/// Binds os_info_p_ into caz/cba with every other pair cleared, then runs
		/// _MF_PERFORM_1386_243 and returns _MF_RETTEMP. There is no copy-back, since the buffer is
		/// shared through the Reference's array.
		/// </summary>
		[Callable]
		public int FS_GET_OS_INFO(QuabeVex.COBOL.Program.Reference os_info_p_)
		{
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			bool lockTaken = false;
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			try
			{
				// Run-unit entry happens under the instance lock here as well, so this cannot
				// overlap any other entry point on the same instance.
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// buv/buw is cleared, so only the OS-info buffer is visible to routine 243 through
				// the array/offset pairs.
				_MF_LCBLOCK_4.buv = null;
				_MF_LCBLOCK_4.buw = 0;
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				_MF_LCBLOCK_4.byc = null;
				_MF_LCBLOCK_4.byd = 0;
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				_MF_LCBLOCK_4.bze = null;
				_MF_LCBLOCK_4.bzf = 0;
				_MF_LCBLOCK_4.bzh = null;
				_MF_LCBLOCK_4.bzi = 0;
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				{
					// The caller's array and offset go into caz/cba, the only pair bound in this
					// method. Writes made at offset cba are visible to the caller on return.
					QuabeVex.COBOL.Program.Reference _MF_THREF_187 = os_info_p_;
					_MF_LCBLOCK_4.caz = _MF_THREF_187.Bytes;
					_MF_LCBLOCK_4.cba = _MF_THREF_187.Index;
				}
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// Routine 243 works on the caller's buffer in place. Its integer status comes back
				// through _MF_RETTEMP.
				this._MF_PERFORM_1386_243(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// Same return path as the other methods: the value is read after the finally has
			// released the lock and left the run-unit.
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
		
		/// <summary>
		/// Binds fs_version_buf_p_ into byc/byd and the one-byte length into bzb, runs
		/// _MF_PERFORM_1386_242, then copies bzb back to fs_version_buf_len_p_ before returning
		/// _MF_RETTEMP.
		/// </summary>
		[Callable]
		public int FS_GET_FS_VERSION(QuabeVex.COBOL.Program.Reference fs_version_buf_p_, ref byte fs_version_buf_len_p_)
		{
			RemoteFileHandler._MF_LCTYPE_1 _MF_LCBLOCK_4 = default(RemoteFileHandler._MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR_11 = default(QuabeVex.COBOL.Program.RunUnitThread);
			bool lockTaken = false;
			System.Threading.Monitor.Enter(this, ref lockTaken);
			
			try
			{
				// Same ProgramEnter-under-lock step as the other entry points.
				_MF_RUTHR_11 = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
				_MF_LCBLOCK_4._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHR_11, 1920);
				_MF_INITDAT_0000056A(ref _MF_LCBLOCK_4);
				// All pairs except byc/byd are cleared, so the version buffer is the only caller
				// memory reachable through a pair.
				_MF_LCBLOCK_4.buv = null;
				_MF_LCBLOCK_4.buw = 0;
				_MF_LCBLOCK_4.bva = null;
				_MF_LCBLOCK_4.bvb = 0;
				_MF_LCBLOCK_4.bvc = null;
				_MF_LCBLOCK_4.bvd = 0;
				_MF_LCBLOCK_4.bve = null;
				_MF_LCBLOCK_4.bvf = 0;
				_MF_LCBLOCK_4.bvg = null;
				_MF_LCBLOCK_4.bvh = 0;
				_MF_LCBLOCK_4.bvi = null;
				_MF_LCBLOCK_4.bvj = 0;
				_MF_LCBLOCK_4.bvk = null;
				_MF_LCBLOCK_4.bvl = 0;
				_MF_LCBLOCK_4.bvm = null;
				_MF_LCBLOCK_4.bvn = 0;
				_MF_LCBLOCK_4.bvo = null;
				_MF_LCBLOCK_4.bvp = 0;
				_MF_LCBLOCK_4.bvq = null;
				_MF_LCBLOCK_4.bvr = 0;
				_MF_LCBLOCK_4.bvs = null;
				_MF_LCBLOCK_4.bvt = 0;
				_MF_LCBLOCK_4.bvu = null;
				_MF_LCBLOCK_4.bvv = 0;
				_MF_LCBLOCK_4.bvw = null;
				_MF_LCBLOCK_4.bvx = 0;
				_MF_LCBLOCK_4.bvy = null;
				_MF_LCBLOCK_4.bvz = 0;
				_MF_LCBLOCK_4.bwa = null;
				_MF_LCBLOCK_4.bwb = 0;
				_MF_LCBLOCK_4.bwc = null;
				_MF_LCBLOCK_4.bwd = 0;
				_MF_LCBLOCK_4.bwe = null;
				_MF_LCBLOCK_4.bwf = 0;
				_MF_LCBLOCK_4.bwg = null;
				_MF_LCBLOCK_4.bwh = 0;
				_MF_LCBLOCK_4.bwi = null;
				_MF_LCBLOCK_4.bwj = 0;
				_MF_LCBLOCK_4.bwk = null;
				_MF_LCBLOCK_4.bwl = 0;
				_MF_LCBLOCK_4.bwm = null;
				_MF_LCBLOCK_4.bwn = 0;
				_MF_LCBLOCK_4.bwo = null;
				_MF_LCBLOCK_4.bwp = 0;
				_MF_LCBLOCK_4.bwq = null;
				_MF_LCBLOCK_4.bwr = 0;
				_MF_LCBLOCK_4.bws = null;
				_MF_LCBLOCK_4.bwt = 0;
				_MF_LCBLOCK_4.bwu = null;
				_MF_LCBLOCK_4.bwv = 0;
				_MF_LCBLOCK_4.bww = null;
				_MF_LCBLOCK_4.bwx = 0;
				_MF_LCBLOCK_4.bwy = null;
				_MF_LCBLOCK_4.bwz = 0;
				_MF_LCBLOCK_4.bxa = null;
				_MF_LCBLOCK_4.bxb = 0;
				_MF_LCBLOCK_4.bxc = null;
				_MF_LCBLOCK_4.bxd = 0;
				_MF_LCBLOCK_4.bxe = null;
				_MF_LCBLOCK_4.bxf = 0;
				_MF_LCBLOCK_4.bxg = null;
				_MF_LCBLOCK_4.bxh = 0;
				_MF_LCBLOCK_4.bxi = null;
				_MF_LCBLOCK_4.bxj = 0;
				_MF_LCBLOCK_4.bxk = null;
				_MF_LCBLOCK_4.bxl = 0;
				_MF_LCBLOCK_4.bxm = null;
				_MF_LCBLOCK_4.bxn = 0;
				_MF_LCBLOCK_4.bxo = null;
				_MF_LCBLOCK_4.bxp = 0;
				_MF_LCBLOCK_4.bxq = null;
				_MF_LCBLOCK_4.bxr = 0;
				_MF_LCBLOCK_4.bxs = null;
				_MF_LCBLOCK_4.bxt = 0;
				_MF_LCBLOCK_4.bxw = null;
				_MF_LCBLOCK_4.bxx = 0;
				_MF_LCBLOCK_4.bxy = null;
				_MF_LCBLOCK_4.bxz = 0;
				_MF_LCBLOCK_4.bya = null;
				_MF_LCBLOCK_4.byb = 0;
				_MF_LCBLOCK_4._MF_LINK_CALTAB = null;
				_MF_LCBLOCK_4._MF_LNKO_CALTAB = 0;
				{
					// The buffer's array and offset are taken from a single copy of the Reference.
					// The routine writes into the caller's array starting at byd.
					QuabeVex.COBOL.Program.Reference _MF_THREF_239 = fs_version_buf_p_;
					_MF_LCBLOCK_4.byc = _MF_THREF_239.Bytes;
					_MF_LCBLOCK_4.byd = _MF_THREF_239.Index;
				}
				_MF_LCBLOCK_4.bye = null;
				_MF_LCBLOCK_4.byf = 0;
				_MF_LCBLOCK_4.byg = null;
				_MF_LCBLOCK_4.byh = 0;
				_MF_LCBLOCK_4.byi = null;
				_MF_LCBLOCK_4.byj = 0;
				_MF_LCBLOCK_4.byk = null;
				_MF_LCBLOCK_4.byl = 0;
				_MF_LCBLOCK_4.byp = null;
				_MF_LCBLOCK_4.byq = 0;
				_MF_LCBLOCK_4.byr = null;
				_MF_LCBLOCK_4.bys = 0;
				_MF_LCBLOCK_4.byt = null;
				_MF_LCBLOCK_4.byu = 0;
				_MF_LCBLOCK_4.byv = null;
				_MF_LCBLOCK_4.byw = 0;
				_MF_LCBLOCK_4.byx = null;
				_MF_LCBLOCK_4.byy = 0;
				_MF_LCBLOCK_4.byz = null;
				_MF_LCBLOCK_4.bza = 0;
				_MF_LCBLOCK_4.bzc = null;
				_MF_LCBLOCK_4.bzd = 0;
				_MF_LCBLOCK_4.bze = null;
				_MF_LCBLOCK_4.bzf = 0;
				_MF_LCBLOCK_4.bzh = null;
				_MF_LCBLOCK_4.bzi = 0;
				_MF_LCBLOCK_4.bzl = null;
				_MF_LCBLOCK_4.bzm = 0;
				_MF_LCBLOCK_4.bzr = null;
				_MF_LCBLOCK_4.bzs = 0;
				_MF_LCBLOCK_4.bzt = null;
				_MF_LCBLOCK_4.bzu = 0;
				_MF_LCBLOCK_4.bzw = null;
				_MF_LCBLOCK_4.bzx = 0;
				_MF_LCBLOCK_4.bzy = null;
				_MF_LCBLOCK_4.bzz = 0;
				_MF_LCBLOCK_4.caa = null;
				_MF_LCBLOCK_4.cab = 0;
				_MF_LCBLOCK_4.cac = null;
				_MF_LCBLOCK_4.cad = 0;
				_MF_LCBLOCK_4.cae = null;
				_MF_LCBLOCK_4.caf = 0;
				_MF_LCBLOCK_4.cag = null;
				_MF_LCBLOCK_4.cah = 0;
				_MF_LCBLOCK_4.cai = null;
				_MF_LCBLOCK_4.caj = 0;
				_MF_LCBLOCK_4.cak = null;
				_MF_LCBLOCK_4.cal = 0;
				_MF_LCBLOCK_4.cam = null;
				_MF_LCBLOCK_4.can = 0;
				_MF_LCBLOCK_4.cao = null;
				_MF_LCBLOCK_4.cap = 0;
				_MF_LCBLOCK_4.caq = null;
				_MF_LCBLOCK_4.car = 0;
				_MF_LCBLOCK_4.cas = null;
				_MF_LCBLOCK_4.cat = 0;
				_MF_LCBLOCK_4.cau = null;
				_MF_LCBLOCK_4.cav = 0;
				_MF_LCBLOCK_4.cax = null;
				_MF_LCBLOCK_4.cay = 0;
				_MF_LCBLOCK_4.caz = null;
				_MF_LCBLOCK_4.cba = 0;
				_MF_LCBLOCK_4.cbb = null;
				_MF_LCBLOCK_4.cbc = 0;
				_MF_LCBLOCK_4.cbd = null;
				_MF_LCBLOCK_4.cbe = 0;
				_MF_LCBLOCK_4.cbf = null;
				_MF_LCBLOCK_4.cbg = 0;
				_MF_LCBLOCK_4.cbh = null;
				_MF_LCBLOCK_4.cbi = 0;
				// The buffer length travels as one byte, so it can express at most 255. It is
				// stored after the clearing sequence and is not itself cleared.
				_MF_LCBLOCK_4.bzb = fs_version_buf_len_p_;
				// Routine 242 sees both the buffer pair and the length byte. The integer it leaves
				// in _MF_RETTEMP becomes this method's return value.
				this._MF_PERFORM_1386_242(ref _MF_LCBLOCK_4);
				
			}
			finally
			{
				// Conditional release, matching the ref-flag pattern used at every entry point in
				// this file.
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR_11);
			}
			// Runs only on a normal return. For example, a caller passing 64 gets back whatever
			// value routine 242 left in bzb, and keeps 64 if an exception escapes.
			fs_version_buf_len_p_ = _MF_LCBLOCK_4.bzb;
			// The status is read from the local block after the length byte has been copied back
			// to the caller.
			return _MF_LCBLOCK_4._MF_RETTEMP;
		}
	}
}
#pragma warning restore 626
