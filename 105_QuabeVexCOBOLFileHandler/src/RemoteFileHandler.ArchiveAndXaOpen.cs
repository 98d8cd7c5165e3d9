/*
 * Exposes five callable entry points on RemoteFileHandler, and each one hands off to its own
 * _MF_PERFORM routine after the same setup. Each entry takes a monitor lock on the handler
 * instance, calls ProgramEnter, allocates a fresh 1920-byte local-storage block and runs
 * _MF_INITDAT_0000056A on a new _MF_LCTYPE_1. It then sets the byte-array and index pairs in that
 * storage to null and 0, and binds the caller's Reference arguments and integer values into fixed
 * slots that differ per entry. After the routine returns, the lock is released and ProgramExit is
 * called. Any ref byte arguments are then written back, and _MF_RETTEMP is returned as the status.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : IObjectControl 
{
	/// <summary>
	/// Takes a_name and sysdir as References plus two ref bytes. The Bytes and Index of a_name go
	/// into byc/byd and those of sysdir into bzr/bzs, then _MF_PERFORM_1386_257 runs. On a normal
	/// return, ar_len and ar_options are assigned back to len and options.
	/// </summary>
	[CallableAttribute]
	public int FS_AR_DELETE(Reference @a_name, ref byte @len, ref byte @options, Reference @sysdir)
	{
		// A new _MF_LCTYPE_1 is created on every call, so values placed in it by this call do not
		// carry over to the next call of this or any other entry.
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// This overload sets _MF_CS_LOCK to true only once the monitor on this is held, so the
		// finally block releases it only if it was acquired. All five entries lock the same
		// object, so calls on one handler instance run one at a time; this lock does not order
		// calls made on separate instances.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			// ProgramEnter returns the RunUnitThread that both the allocation below and
			// ProgramExit in the finally block take, so it has to run before either of them.
			_MF_TLT = Control.ProgramEnter(this);
			// Each call gets its own 1920-byte block tied to the run-unit thread returned above.
			// All five entries use this same size and the same _MF_LCTYPE_1 layout, so a change to
			// one usually has to be matched in the others.
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			// _MF_INITDAT_0000056A runs before the binding below, so any value it gives to a slot
			// that is assigned afterwards is replaced by that later assignment.
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			// From here each byte-array field is set to null and its paired index field to 0,
			// except the pairs that receive a caller's Reference. The set of bound pairs differs
			// between entries, so moving a parameter to another slot means editing the matching
			// pair here and leaving the old pair cleared.
			_MF_LSTOR.buv = null;
			_MF_LSTOR.buw = 0;
			_MF_LSTOR.bva = null;
			_MF_LSTOR.bvb = 0;
			_MF_LSTOR.bvc = null;
			_MF_LSTOR.bvd = 0;
			_MF_LSTOR.bve = null;
			_MF_LSTOR.bvf = 0;
			_MF_LSTOR.bvg = null;
			_MF_LSTOR.bvh = 0;
			_MF_LSTOR.bvi = null;
			_MF_LSTOR.bvj = 0;
			_MF_LSTOR.bvk = null;
			_MF_LSTOR.bvl = 0;
			_MF_LSTOR.bvm = null;
			_MF_LSTOR.bvn = 0;
			_MF_LSTOR.bvo = null;
			_MF_LSTOR.bvp = 0;
			_MF_LSTOR.bvq = null;
			_MF_LSTOR.bvr = 0;
			_MF_LSTOR.bvs = null;
			_MF_LSTOR.bvt = 0;
			_MF_LSTOR.bvu = null;
			_MF_LSTOR.bvv = 0;
			_MF_LSTOR.bvw = null;
			_MF_LSTOR.bvx = 0;
			_MF_LSTOR.bvy = null;
			_MF_LSTOR.bvz = 0;
			_MF_LSTOR.bwa = null;
			_MF_LSTOR.bwb = 0;
			_MF_LSTOR.bwc = null;
			_MF_LSTOR.bwd = 0;
			_MF_LSTOR.bwe = null;
			_MF_LSTOR.bwf = 0;
			_MF_LSTOR.bwg = null;
			_MF_LSTOR.bwh = 0;
			_MF_LSTOR.bwi = null;
			_MF_LSTOR.bwj = 0;
			_MF_LSTOR.bwk = null;
			_MF_LSTOR.bwl = 0;
			_MF_LSTOR.bwm = null;
			_MF_LSTOR.bwn = 0;
			_MF_LSTOR.bwo = null;
			_MF_LSTOR.bwp = 0;
			_MF_LSTOR.bwq = null;
			_MF_LSTOR.bwr = 0;
			_MF_LSTOR.bws = null;
			_MF_LSTOR.bwt = 0;
			_MF_LSTOR.bwu = null;
			_MF_LSTOR.bwv = 0;
			_MF_LSTOR.bww = null;
			_MF_LSTOR.bwx = 0;
			_MF_LSTOR.bwy = null;
			_MF_LSTOR.bwz = 0;
			_MF_LSTOR.bxa = null;
			_MF_LSTOR.bxb = 0;
			_MF_LSTOR.bxc = null;
			_MF_LSTOR.bxd = 0;
			_MF_LSTOR.bxe = null;
			_MF_LSTOR.bxf = 0;
			_MF_LSTOR.bxg = null;
			_MF_LSTOR.bxh = 0;
			_MF_LSTOR.bxi = null;
			_MF_LSTOR.bxj = 0;
			_MF_LSTOR.bxk = null;
			_MF_LSTOR.bxl = 0;
			_MF_LSTOR.bxm = null;
			_MF_LSTOR.bxn = 0;
			_MF_LSTOR.bxo = null;
			_MF_LSTOR.bxp = 0;
			_MF_LSTOR.bxq = null;
			_MF_LSTOR.bxr = 0;
			_MF_LSTOR.bxs = null;
			_MF_LSTOR.bxt = 0;
			_MF_LSTOR.bxw = null;
			_MF_LSTOR.bxx = 0;
			_MF_LSTOR.bxy = null;
			_MF_LSTOR.bxz = 0;
			_MF_LSTOR.bya = null;
			_MF_LSTOR.byb = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			// a_name is stored as both its Bytes array and its Index offset, since a Reference can
			// start partway into a larger buffer; for example, a name starting at position 40 of a
			// 100-byte array gives byd the value 40.
			Reference _MF_S_6_22 = @a_name;
			_MF_LSTOR.byc = _MF_S_6_22.Bytes;
			_MF_LSTOR.byd = _MF_S_6_22.Index;
			_MF_LSTOR.bye = null;
			_MF_LSTOR.byf = 0;
			_MF_LSTOR.byg = null;
			_MF_LSTOR.byh = 0;
			_MF_LSTOR.byi = null;
			_MF_LSTOR.byj = 0;
			_MF_LSTOR.byk = null;
			_MF_LSTOR.byl = 0;
			_MF_LSTOR.byp = null;
			_MF_LSTOR.byq = 0;
			_MF_LSTOR.byr = null;
			_MF_LSTOR.bys = 0;
			_MF_LSTOR.byt = null;
			_MF_LSTOR.byu = 0;
			_MF_LSTOR.byv = null;
			_MF_LSTOR.byw = 0;
			_MF_LSTOR.byx = null;
			_MF_LSTOR.byy = 0;
			_MF_LSTOR.byz = null;
			_MF_LSTOR.bza = 0;
			_MF_LSTOR.bzc = null;
			_MF_LSTOR.bzd = 0;
			_MF_LSTOR.bze = null;
			_MF_LSTOR.bzf = 0;
			_MF_LSTOR.bzh = null;
			_MF_LSTOR.bzi = 0;
			_MF_LSTOR.bzl = null;
			_MF_LSTOR.bzm = 0;
			// The same temporary is reused for sysdir after a_name's pair has been stored, so
			// byc/byd is unaffected. In FS_AR_RENAME and FS_REPLACE_FILE the bzr/bzs pair stays
			// null and 0.
			_MF_S_6_22 = @sysdir;
			_MF_LSTOR.bzr = _MF_S_6_22.Bytes;
			_MF_LSTOR.bzs = _MF_S_6_22.Index;
			_MF_LSTOR.bzt = null;
			_MF_LSTOR.bzu = 0;
			_MF_LSTOR.bzw = null;
			_MF_LSTOR.bzx = 0;
			_MF_LSTOR.bzy = null;
			_MF_LSTOR.bzz = 0;
			_MF_LSTOR.caa = null;
			_MF_LSTOR.cab = 0;
			_MF_LSTOR.cac = null;
			_MF_LSTOR.cad = 0;
			_MF_LSTOR.cae = null;
			_MF_LSTOR.caf = 0;
			_MF_LSTOR.cag = null;
			_MF_LSTOR.cah = 0;
			_MF_LSTOR.cai = null;
			_MF_LSTOR.caj = 0;
			_MF_LSTOR.cak = null;
			_MF_LSTOR.cal = 0;
			_MF_LSTOR.cam = null;
			_MF_LSTOR.can = 0;
			_MF_LSTOR.cao = null;
			_MF_LSTOR.cap = 0;
			_MF_LSTOR.caq = null;
			_MF_LSTOR.car = 0;
			_MF_LSTOR.cas = null;
			_MF_LSTOR.cat = 0;
			_MF_LSTOR.cau = null;
			_MF_LSTOR.cav = 0;
			_MF_LSTOR.cax = null;
			_MF_LSTOR.cay = 0;
			_MF_LSTOR.caz = null;
			_MF_LSTOR.cba = 0;
			_MF_LSTOR.cbb = null;
			_MF_LSTOR.cbc = 0;
			_MF_LSTOR.cbd = null;
			_MF_LSTOR.cbe = 0;
			_MF_LSTOR.cbf = null;
			_MF_LSTOR.cbg = 0;
			_MF_LSTOR.cbh = null;
			_MF_LSTOR.cbi = 0;
			// len and options enter as plain byte values in ar_len and ar_options, and these are
			// the fields the routine works on rather than the ref parameters themselves.
			_MF_LSTOR.ar_len = @len;
			_MF_LSTOR.ar_options = @options;
			// _MF_PERFORM_1386_257 does the work of this entry against the bound storage, entirely
			// while the monitor is held.
			_MF_PERFORM_1386_257(ref _MF_LSTOR);
		}
		finally
		{
			// Exit is skipped while _MF_CS_LOCK is still false, because calling Monitor.Exit on a
			// monitor this thread does not hold throws SynchronizationLockException.
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			// ProgramExit runs after the lock is released, on both normal and exceptional paths,
			// and pairs with the ProgramEnter call at the top of the try block.
			Control.ProgramExit(_MF_TLT);
		}
		// These write-backs come after the finally block, so they run only when no exception
		// leaves the try. If the routine throws, len and options keep the caller's original
		// values. For example, with len 12 on entry and ar_len changed to 8 by the routine, the
		// caller sees 8 after a normal return.
		@len = _MF_LSTOR.ar_len;
		@options = _MF_LSTOR.ar_options;
		// The status is whatever _MF_RETTEMP holds after the routine has run, read from the local
		// storage after the lock has been released.
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Follows the same steps as FS_AR_DELETE, but binds two names: a_name into byc/byd and b_name
	/// into bye/byf. It leaves the bzr/bzs pair cleared and runs _MF_PERFORM_1386_256, while len
	/// and options go in and come back the same way.
	/// </summary>
	[CallableAttribute]
	public int FS_AR_RENAME(Reference @a_name, Reference @b_name, ref byte @len, ref byte @options)
	{
		// A separate _MF_LCTYPE_1 per call means a rename never sees slots that were bound by an
		// earlier delete or replace.
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.buv = null;
			_MF_LSTOR.buw = 0;
			_MF_LSTOR.bva = null;
			_MF_LSTOR.bvb = 0;
			_MF_LSTOR.bvc = null;
			_MF_LSTOR.bvd = 0;
			_MF_LSTOR.bve = null;
			_MF_LSTOR.bvf = 0;
			_MF_LSTOR.bvg = null;
			_MF_LSTOR.bvh = 0;
			_MF_LSTOR.bvi = null;
			_MF_LSTOR.bvj = 0;
			_MF_LSTOR.bvk = null;
			_MF_LSTOR.bvl = 0;
			_MF_LSTOR.bvm = null;
			_MF_LSTOR.bvn = 0;
			_MF_LSTOR.bvo = null;
			_MF_LSTOR.bvp = 0;
			_MF_LSTOR.bvq = null;
			_MF_LSTOR.bvr = 0;
			_MF_LSTOR.bvs = null;
			_MF_LSTOR.bvt = 0;
			_MF_LSTOR.bvu = null;
			_MF_LSTOR.bvv = 0;
			_MF_LSTOR.bvw = null;
			_MF_LSTOR.bvx = 0;
			_MF_LSTOR.bvy = null;
			_MF_LSTOR.bvz = 0;
			_MF_LSTOR.bwa = null;
			_MF_LSTOR.bwb = 0;
			_MF_LSTOR.bwc = null;
			_MF_LSTOR.bwd = 0;
			_MF_LSTOR.bwe = null;
			_MF_LSTOR.bwf = 0;
			_MF_LSTOR.bwg = null;
			_MF_LSTOR.bwh = 0;
			_MF_LSTOR.bwi = null;
			_MF_LSTOR.bwj = 0;
			_MF_LSTOR.bwk = null;
			_MF_LSTOR.bwl = 0;
			_MF_LSTOR.bwm = null;
			_MF_LSTOR.bwn = 0;
			_MF_LSTOR.bwo = null;
			_MF_LSTOR.bwp = 0;
			_MF_LSTOR.bwq = null;
			_MF_LSTOR.bwr = 0;
			_MF_LSTOR.bws = null;
			_MF_LSTOR.bwt = 0;
			_MF_LSTOR.bwu = null;
			_MF_LSTOR.bwv = 0;
			_MF_LSTOR.bww = null;
			_MF_LSTOR.bwx = 0;
			_MF_LSTOR.bwy = null;
			_MF_LSTOR.bwz = 0;
			_MF_LSTOR.bxa = null;
			_MF_LSTOR.bxb = 0;
			_MF_LSTOR.bxc = null;
			_MF_LSTOR.bxd = 0;
			_MF_LSTOR.bxe = null;
			_MF_LSTOR.bxf = 0;
			_MF_LSTOR.bxg = null;
			_MF_LSTOR.bxh = 0;
			_MF_LSTOR.bxi = null;
			_MF_LSTOR.bxj = 0;
			_MF_LSTOR.bxk = null;
			_MF_LSTOR.bxl = 0;
			_MF_LSTOR.bxm = null;
			_MF_LSTOR.bxn = 0;
			_MF_LSTOR.bxo = null;
			_MF_LSTOR.bxp = 0;
			_MF_LSTOR.bxq = null;
			_MF_LSTOR.bxr = 0;
			_MF_LSTOR.bxs = null;
			_MF_LSTOR.bxt = 0;
			_MF_LSTOR.bxw = null;
			_MF_LSTOR.bxx = 0;
			_MF_LSTOR.bxy = null;
			_MF_LSTOR.bxz = 0;
			_MF_LSTOR.bya = null;
			_MF_LSTOR.byb = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			// a_name takes the same byc/byd pair it uses in FS_AR_DELETE, so the two archive
			// entries agree on where the first name is found.
			Reference _MF_S_6_21 = @a_name;
			_MF_LSTOR.byc = _MF_S_6_21.Bytes;
			_MF_LSTOR.byd = _MF_S_6_21.Index;
			// _MF_S_6_21 is reassigned instead of using a second local. The first pair has already
			// been stored by then, so binding b_name does not change byc/byd.
			_MF_S_6_21 = @b_name;
			_MF_LSTOR.bye = _MF_S_6_21.Bytes;
			_MF_LSTOR.byf = _MF_S_6_21.Index;
			_MF_LSTOR.byg = null;
			_MF_LSTOR.byh = 0;
			_MF_LSTOR.byi = null;
			_MF_LSTOR.byj = 0;
			_MF_LSTOR.byk = null;
			_MF_LSTOR.byl = 0;
			_MF_LSTOR.byp = null;
			_MF_LSTOR.byq = 0;
			_MF_LSTOR.byr = null;
			_MF_LSTOR.bys = 0;
			_MF_LSTOR.byt = null;
			_MF_LSTOR.byu = 0;
			_MF_LSTOR.byv = null;
			_MF_LSTOR.byw = 0;
			_MF_LSTOR.byx = null;
			_MF_LSTOR.byy = 0;
			_MF_LSTOR.byz = null;
			_MF_LSTOR.bza = 0;
			_MF_LSTOR.bzc = null;
			_MF_LSTOR.bzd = 0;
			_MF_LSTOR.bze = null;
			_MF_LSTOR.bzf = 0;
			_MF_LSTOR.bzh = null;
			_MF_LSTOR.bzi = 0;
			_MF_LSTOR.bzl = null;
			_MF_LSTOR.bzm = 0;
			// bzr/bzs is cleared here, unlike in FS_AR_DELETE where it receives sysdir.
			_MF_LSTOR.bzr = null;
			_MF_LSTOR.bzs = 0;
			_MF_LSTOR.bzt = null;
			_MF_LSTOR.bzu = 0;
			_MF_LSTOR.bzw = null;
			_MF_LSTOR.bzx = 0;
			_MF_LSTOR.bzy = null;
			_MF_LSTOR.bzz = 0;
			_MF_LSTOR.caa = null;
			_MF_LSTOR.cab = 0;
			_MF_LSTOR.cac = null;
			_MF_LSTOR.cad = 0;
			_MF_LSTOR.cae = null;
			_MF_LSTOR.caf = 0;
			_MF_LSTOR.cag = null;
			_MF_LSTOR.cah = 0;
			_MF_LSTOR.cai = null;
			_MF_LSTOR.caj = 0;
			_MF_LSTOR.cak = null;
			_MF_LSTOR.cal = 0;
			_MF_LSTOR.cam = null;
			_MF_LSTOR.can = 0;
			_MF_LSTOR.cao = null;
			_MF_LSTOR.cap = 0;
			_MF_LSTOR.caq = null;
			_MF_LSTOR.car = 0;
			_MF_LSTOR.cas = null;
			_MF_LSTOR.cat = 0;
			_MF_LSTOR.cau = null;
			_MF_LSTOR.cav = 0;
			_MF_LSTOR.cax = null;
			_MF_LSTOR.cay = 0;
			_MF_LSTOR.caz = null;
			_MF_LSTOR.cba = 0;
			_MF_LSTOR.cbb = null;
			_MF_LSTOR.cbc = 0;
			_MF_LSTOR.cbd = null;
			_MF_LSTOR.cbe = 0;
			_MF_LSTOR.cbf = null;
			_MF_LSTOR.cbg = 0;
			_MF_LSTOR.cbh = null;
			_MF_LSTOR.cbi = 0;
			// As in FS_AR_DELETE, the byte arguments are loaded only after every slot is bound,
			// immediately before the routine runs.
			_MF_LSTOR.ar_len = @len;
			_MF_LSTOR.ar_options = @options;
			// _MF_PERFORM_1386_256 runs under the lock with both name pairs bound and ar_len and
			// ar_options loaded.
			_MF_PERFORM_1386_256(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// The two bytes reach the caller only on a normal return, exactly as in FS_AR_DELETE.
		@len = _MF_LSTOR.ar_len;
		@options = _MF_LSTOR.ar_options;
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Binds four References in order: filename into byc/byd, mfiname into bye/byf, isname into
	/// byg/byh and recreate into byi/byj. It then runs _MF_PERFORM_1386_255. There are no ref
	/// parameters, so nothing is written back and the returned status is the only result.
	/// </summary>
	[CallableAttribute]
	public int FS_REPLACE_FILE(Reference @filename, Reference @mfiname, Reference @isname, Reference @recreate)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.buv = null;
			_MF_LSTOR.buw = 0;
			_MF_LSTOR.bva = null;
			_MF_LSTOR.bvb = 0;
			_MF_LSTOR.bvc = null;
			_MF_LSTOR.bvd = 0;
			_MF_LSTOR.bve = null;
			_MF_LSTOR.bvf = 0;
			_MF_LSTOR.bvg = null;
			_MF_LSTOR.bvh = 0;
			_MF_LSTOR.bvi = null;
			_MF_LSTOR.bvj = 0;
			_MF_LSTOR.bvk = null;
			_MF_LSTOR.bvl = 0;
			_MF_LSTOR.bvm = null;
			_MF_LSTOR.bvn = 0;
			_MF_LSTOR.bvo = null;
			_MF_LSTOR.bvp = 0;
			_MF_LSTOR.bvq = null;
			_MF_LSTOR.bvr = 0;
			_MF_LSTOR.bvs = null;
			_MF_LSTOR.bvt = 0;
			_MF_LSTOR.bvu = null;
			_MF_LSTOR.bvv = 0;
			_MF_LSTOR.bvw = null;
			_MF_LSTOR.bvx = 0;
			_MF_LSTOR.bvy = null;
			_MF_LSTOR.bvz = 0;
			_MF_LSTOR.bwa = null;
			_MF_LSTOR.bwb = 0;
			_MF_LSTOR.bwc = null;
			_MF_LSTOR.bwd = 0;
			_MF_LSTOR.bwe = null;
			_MF_LSTOR.bwf = 0;
			_MF_LSTOR.bwg = null;
			_MF_LSTOR.bwh = 0;
			_MF_LSTOR.bwi = null;
			_MF_LSTOR.bwj = 0;
			_MF_LSTOR.bwk = null;
			_MF_LSTOR.bwl = 0;
			_MF_LSTOR.bwm = null;
			_MF_LSTOR.bwn = 0;
			_MF_LSTOR.bwo = null;
			_MF_LSTOR.bwp = 0;
			_MF_LSTOR.bwq = null;
			_MF_LSTOR.bwr = 0;
			_MF_LSTOR.bws = null;
			_MF_LSTOR.bwt = 0;
			_MF_LSTOR.bwu = null;
			_MF_LSTOR.bwv = 0;
			_MF_LSTOR.bww = null;
			_MF_LSTOR.bwx = 0;
			_MF_LSTOR.bwy = null;
			_MF_LSTOR.bwz = 0;
			_MF_LSTOR.bxa = null;
			_MF_LSTOR.bxb = 0;
			_MF_LSTOR.bxc = null;
			_MF_LSTOR.bxd = 0;
			_MF_LSTOR.bxe = null;
			_MF_LSTOR.bxf = 0;
			_MF_LSTOR.bxg = null;
			_MF_LSTOR.bxh = 0;
			_MF_LSTOR.bxi = null;
			_MF_LSTOR.bxj = 0;
			_MF_LSTOR.bxk = null;
			_MF_LSTOR.bxl = 0;
			_MF_LSTOR.bxm = null;
			_MF_LSTOR.bxn = 0;
			_MF_LSTOR.bxo = null;
			_MF_LSTOR.bxp = 0;
			_MF_LSTOR.bxq = null;
			_MF_LSTOR.bxr = 0;
			_MF_LSTOR.bxs = null;
			_MF_LSTOR.bxt = 0;
			_MF_LSTOR.bxw = null;
			_MF_LSTOR.bxx = 0;
			_MF_LSTOR.bxy = null;
			_MF_LSTOR.bxz = 0;
			_MF_LSTOR.bya = null;
			_MF_LSTOR.byb = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			// filename uses byc/byd, the same pair that holds a_name in the two archive entries.
			Reference _MF_S_6_20 = @filename;
			_MF_LSTOR.byc = _MF_S_6_20.Bytes;
			_MF_LSTOR.byd = _MF_S_6_20.Index;
			_MF_S_6_20 = @mfiname;
			_MF_LSTOR.bye = _MF_S_6_20.Bytes;
			_MF_LSTOR.byf = _MF_S_6_20.Index;
			_MF_S_6_20 = @isname;
			_MF_LSTOR.byg = _MF_S_6_20.Bytes;
			_MF_LSTOR.byh = _MF_S_6_20.Index;
			// recreate is passed as a Reference like the three names, so it reaches the routine as
			// a buffer and offset rather than as a plain integer value.
			_MF_S_6_20 = @recreate;
			_MF_LSTOR.byi = _MF_S_6_20.Bytes;
			_MF_LSTOR.byj = _MF_S_6_20.Index;
			// Every pair after byi/byj, including bzr/bzs, is cleared because this entry has no
			// fifth reference to bind.
			_MF_LSTOR.byk = null;
			_MF_LSTOR.byl = 0;
			_MF_LSTOR.byp = null;
			_MF_LSTOR.byq = 0;
			_MF_LSTOR.byr = null;
			_MF_LSTOR.bys = 0;
			_MF_LSTOR.byt = null;
			_MF_LSTOR.byu = 0;
			_MF_LSTOR.byv = null;
			_MF_LSTOR.byw = 0;
			_MF_LSTOR.byx = null;
			_MF_LSTOR.byy = 0;
			_MF_LSTOR.byz = null;
			_MF_LSTOR.bza = 0;
			_MF_LSTOR.bzc = null;
			_MF_LSTOR.bzd = 0;
			_MF_LSTOR.bze = null;
			_MF_LSTOR.bzf = 0;
			_MF_LSTOR.bzh = null;
			_MF_LSTOR.bzi = 0;
			_MF_LSTOR.bzl = null;
			_MF_LSTOR.bzm = 0;
			_MF_LSTOR.bzr = null;
			_MF_LSTOR.bzs = 0;
			_MF_LSTOR.bzt = null;
			_MF_LSTOR.bzu = 0;
			_MF_LSTOR.bzw = null;
			_MF_LSTOR.bzx = 0;
			_MF_LSTOR.bzy = null;
			_MF_LSTOR.bzz = 0;
			_MF_LSTOR.caa = null;
			_MF_LSTOR.cab = 0;
			_MF_LSTOR.cac = null;
			_MF_LSTOR.cad = 0;
			_MF_LSTOR.cae = null;
			_MF_LSTOR.caf = 0;
			_MF_LSTOR.cag = null;
			_MF_LSTOR.cah = 0;
			_MF_LSTOR.cai = null;
			_MF_LSTOR.caj = 0;
			_MF_LSTOR.cak = null;
			_MF_LSTOR.cal = 0;
			_MF_LSTOR.cam = null;
			_MF_LSTOR.can = 0;
			_MF_LSTOR.cao = null;
			_MF_LSTOR.cap = 0;
			_MF_LSTOR.caq = null;
			_MF_LSTOR.car = 0;
			_MF_LSTOR.cas = null;
			_MF_LSTOR.cat = 0;
			_MF_LSTOR.cau = null;
			_MF_LSTOR.cav = 0;
			_MF_LSTOR.cax = null;
			_MF_LSTOR.cay = 0;
			_MF_LSTOR.caz = null;
			_MF_LSTOR.cba = 0;
			_MF_LSTOR.cbb = null;
			_MF_LSTOR.cbc = 0;
			_MF_LSTOR.cbd = null;
			_MF_LSTOR.cbe = 0;
			_MF_LSTOR.cbf = null;
			_MF_LSTOR.cbg = 0;
			_MF_LSTOR.cbh = null;
			_MF_LSTOR.cbi = 0;
			// _MF_PERFORM_1386_255 runs with all four references bound. Unlike the archive
			// entries, this entry loads nothing into ar_len or ar_options before the call.
			_MF_PERFORM_1386_255(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// The status in _MF_RETTEMP is the caller's only signal of how the replace went, since
		// none of the arguments are passed back.
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Binds filename into bva/bvb and stores fileSize and options in bux and buy before running
	/// _MF_PERFORM_1386_254. Both integers are passed by value, so nothing the routine does to bux
	/// or buy reaches the caller.
	/// </summary>
	[CallableAttribute]
	public int FS_XA_OPEN(Reference @filename, int @fileSize, int @options)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.buv = null;
			_MF_LSTOR.buw = 0;
			// The filename goes into bva/bvb here, while byc/byd, used by the archive and replace
			// entries, stays cleared.
			Reference _MF_S_6_19 = @filename;
			_MF_LSTOR.bva = _MF_S_6_19.Bytes;
			_MF_LSTOR.bvb = _MF_S_6_19.Index;
			_MF_LSTOR.bvc = null;
			_MF_LSTOR.bvd = 0;
			_MF_LSTOR.bve = null;
			_MF_LSTOR.bvf = 0;
			_MF_LSTOR.bvg = null;
			_MF_LSTOR.bvh = 0;
			_MF_LSTOR.bvi = null;
			_MF_LSTOR.bvj = 0;
			_MF_LSTOR.bvk = null;
			_MF_LSTOR.bvl = 0;
			_MF_LSTOR.bvm = null;
			_MF_LSTOR.bvn = 0;
			_MF_LSTOR.bvo = null;
			_MF_LSTOR.bvp = 0;
			_MF_LSTOR.bvq = null;
			_MF_LSTOR.bvr = 0;
			_MF_LSTOR.bvs = null;
			_MF_LSTOR.bvt = 0;
			_MF_LSTOR.bvu = null;
			_MF_LSTOR.bvv = 0;
			_MF_LSTOR.bvw = null;
			_MF_LSTOR.bvx = 0;
			_MF_LSTOR.bvy = null;
			_MF_LSTOR.bvz = 0;
			_MF_LSTOR.bwa = null;
			_MF_LSTOR.bwb = 0;
			_MF_LSTOR.bwc = null;
			_MF_LSTOR.bwd = 0;
			_MF_LSTOR.bwe = null;
			_MF_LSTOR.bwf = 0;
			_MF_LSTOR.bwg = null;
			_MF_LSTOR.bwh = 0;
			_MF_LSTOR.bwi = null;
			_MF_LSTOR.bwj = 0;
			_MF_LSTOR.bwk = null;
			_MF_LSTOR.bwl = 0;
			_MF_LSTOR.bwm = null;
			_MF_LSTOR.bwn = 0;
			_MF_LSTOR.bwo = null;
			_MF_LSTOR.bwp = 0;
			_MF_LSTOR.bwq = null;
			_MF_LSTOR.bwr = 0;
			_MF_LSTOR.bws = null;
			_MF_LSTOR.bwt = 0;
			_MF_LSTOR.bwu = null;
			_MF_LSTOR.bwv = 0;
			_MF_LSTOR.bww = null;
			_MF_LSTOR.bwx = 0;
			_MF_LSTOR.bwy = null;
			_MF_LSTOR.bwz = 0;
			_MF_LSTOR.bxa = null;
			_MF_LSTOR.bxb = 0;
			_MF_LSTOR.bxc = null;
			_MF_LSTOR.bxd = 0;
			_MF_LSTOR.bxe = null;
			_MF_LSTOR.bxf = 0;
			_MF_LSTOR.bxg = null;
			_MF_LSTOR.bxh = 0;
			_MF_LSTOR.bxi = null;
			_MF_LSTOR.bxj = 0;
			_MF_LSTOR.bxk = null;
			_MF_LSTOR.bxl = 0;
			_MF_LSTOR.bxm = null;
			_MF_LSTOR.bxn = 0;
			_MF_LSTOR.bxo = null;
			_MF_LSTOR.bxp = 0;
			_MF_LSTOR.bxq = null;
			_MF_LSTOR.bxr = 0;
			_MF_LSTOR.bxs = null;
			_MF_LSTOR.bxt = 0;
			_MF_LSTOR.bxw = null;
			_MF_LSTOR.bxx = 0;
			_MF_LSTOR.bxy = null;
			_MF_LSTOR.bxz = 0;
			_MF_LSTOR.bya = null;
			_MF_LSTOR.byb = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			_MF_LSTOR.byc = null;
			_MF_LSTOR.byd = 0;
			_MF_LSTOR.bye = null;
			_MF_LSTOR.byf = 0;
			_MF_LSTOR.byg = null;
			_MF_LSTOR.byh = 0;
			_MF_LSTOR.byi = null;
			_MF_LSTOR.byj = 0;
			_MF_LSTOR.byk = null;
			_MF_LSTOR.byl = 0;
			_MF_LSTOR.byp = null;
			_MF_LSTOR.byq = 0;
			_MF_LSTOR.byr = null;
			_MF_LSTOR.bys = 0;
			_MF_LSTOR.byt = null;
			_MF_LSTOR.byu = 0;
			_MF_LSTOR.byv = null;
			_MF_LSTOR.byw = 0;
			_MF_LSTOR.byx = null;
			_MF_LSTOR.byy = 0;
			_MF_LSTOR.byz = null;
			_MF_LSTOR.bza = 0;
			_MF_LSTOR.bzc = null;
			_MF_LSTOR.bzd = 0;
			_MF_LSTOR.bze = null;
			_MF_LSTOR.bzf = 0;
			_MF_LSTOR.bzh = null;
			_MF_LSTOR.bzi = 0;
			_MF_LSTOR.bzl = null;
			_MF_LSTOR.bzm = 0;
			_MF_LSTOR.bzr = null;
			_MF_LSTOR.bzs = 0;
			_MF_LSTOR.bzt = null;
			_MF_LSTOR.bzu = 0;
			_MF_LSTOR.bzw = null;
			_MF_LSTOR.bzx = 0;
			_MF_LSTOR.bzy = null;
			_MF_LSTOR.bzz = 0;
			_MF_LSTOR.caa = null;
			_MF_LSTOR.cab = 0;
			_MF_LSTOR.cac = null;
			_MF_LSTOR.cad = 0;
			_MF_LSTOR.cae = null;
			_MF_LSTOR.caf = 0;
			_MF_LSTOR.cag = null;
			_MF_LSTOR.cah = 0;
			_MF_LSTOR.cai = null;
			_MF_LSTOR.caj = 0;
			_MF_LSTOR.cak = null;
			_MF_LSTOR.cal = 0;
			_MF_LSTOR.cam = null;
			_MF_LSTOR.can = 0;
			_MF_LSTOR.cao = null;
			_MF_LSTOR.cap = 0;
			_MF_LSTOR.caq = null;
			_MF_LSTOR.car = 0;
			_MF_LSTOR.cas = null;
			_MF_LSTOR.cat = 0;
			_MF_LSTOR.cau = null;
			_MF_LSTOR.cav = 0;
			_MF_LSTOR.cax = null;
			_MF_LSTOR.cay = 0;
			_MF_LSTOR.caz = null;
			_MF_LSTOR.cba = 0;
			_MF_LSTOR.cbb = null;
			_MF_LSTOR.cbc = 0;
			_MF_LSTOR.cbd = null;
			_MF_LSTOR.cbe = 0;
			_MF_LSTOR.cbf = null;
			_MF_LSTOR.cbg = 0;
			_MF_LSTOR.cbh = null;
			_MF_LSTOR.cbi = 0;
			// bux and buy are assigned only after every slot has been cleared and bound,
			// immediately before the routine runs.
			_MF_LSTOR.bux = @fileSize;
			_MF_LSTOR.buy = @options;
			// _MF_PERFORM_1386_254 runs with one reference pair and the two integers set.
			_MF_PERFORM_1386_254(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// Only the status comes back; a fileSize of 0 or a negative value is passed to the routine
		// unchanged, with no check at this level.
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Has the same signature as FS_XA_OPEN and also fills bux and buy, but puts filename into
	/// bvc/bvd and leaves bva/bvb cleared before running _MF_PERFORM_1386_253. The choice of slot
	/// and routine is the only difference between the two.
	/// </summary>
	[CallableAttribute]
	public int FS_XA_CLOSE(Reference @filename, int @fileSize, int @options)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.buv = null;
			_MF_LSTOR.buw = 0;
			_MF_LSTOR.bva = null;
			_MF_LSTOR.bvb = 0;
			// The pair differs from FS_XA_OPEN, so a routine that read bva/bvb on this path would
			// find null and 0 instead of the caller's filename.
			Reference _MF_S_6_18 = @filename;
			_MF_LSTOR.bvc = _MF_S_6_18.Bytes;
			_MF_LSTOR.bvd = _MF_S_6_18.Index;
			_MF_LSTOR.bve = null;
			_MF_LSTOR.bvf = 0;
			_MF_LSTOR.bvg = null;
			_MF_LSTOR.bvh = 0;
			_MF_LSTOR.bvi = null;
			_MF_LSTOR.bvj = 0;
			_MF_LSTOR.bvk = null;
			_MF_LSTOR.bvl = 0;
			_MF_LSTOR.bvm = null;
			_MF_LSTOR.bvn = 0;
			_MF_LSTOR.bvo = null;
			_MF_LSTOR.bvp = 0;
			_MF_LSTOR.bvq = null;
			_MF_LSTOR.bvr = 0;
			_MF_LSTOR.bvs = null;
			_MF_LSTOR.bvt = 0;
			_MF_LSTOR.bvu = null;
			_MF_LSTOR.bvv = 0;
			_MF_LSTOR.bvw = null;
			_MF_LSTOR.bvx = 0;
			_MF_LSTOR.bvy = null;
			_MF_LSTOR.bvz = 0;
			_MF_LSTOR.bwa = null;
			_MF_LSTOR.bwb = 0;
			_MF_LSTOR.bwc = null;
			_MF_LSTOR.bwd = 0;
			_MF_LSTOR.bwe = null;
			_MF_LSTOR.bwf = 0;
			_MF_LSTOR.bwg = null;
			_MF_LSTOR.bwh = 0;
			_MF_LSTOR.bwi = null;
			_MF_LSTOR.bwj = 0;
			_MF_LSTOR.bwk = null;
			_MF_LSTOR.bwl = 0;
			_MF_LSTOR.bwm = null;
			_MF_LSTOR.bwn = 0;
			_MF_LSTOR.bwo = null;
			_MF_LSTOR.bwp = 0;
			_MF_LSTOR.bwq = null;
			_MF_LSTOR.bwr = 0;
			_MF_LSTOR.bws = null;
			_MF_LSTOR.bwt = 0;
			_MF_LSTOR.bwu = null;
			_MF_LSTOR.bwv = 0;
			_MF_LSTOR.bww = null;
			_MF_LSTOR.bwx = 0;
			_MF_LSTOR.bwy = null;
			_MF_LSTOR.bwz = 0;
			_MF_LSTOR.bxa = null;
			_MF_LSTOR.bxb = 0;
			_MF_LSTOR.bxc = null;
			_MF_LSTOR.bxd = 0;
			_MF_LSTOR.bxe = null;
			_MF_LSTOR.bxf = 0;
			_MF_LSTOR.bxg = null;
			_MF_LSTOR.bxh = 0;
			_MF_LSTOR.bxi = null;
			_MF_LSTOR.bxj = 0;
			_MF_LSTOR.bxk = null;
			_MF_LSTOR.bxl = 0;
			_MF_LSTOR.bxm = null;
			_MF_LSTOR.bxn = 0;
			_MF_LSTOR.bxo = null;
			_MF_LSTOR.bxp = 0;
			_MF_LSTOR.bxq = null;
			_MF_LSTOR.bxr = 0;
			_MF_LSTOR.bxs = null;
			_MF_LSTOR.bxt = 0;
			_MF_LSTOR.bxw = null;
			_MF_LSTOR.bxx = 0;
			_MF_LSTOR.bxy = null;
			_MF_LSTOR.bxz = 0;
			_MF_LSTOR.bya = null;
			_MF_LSTOR.byb = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			_MF_LSTOR.byc = null;
			_MF_LSTOR.byd = 0;
			_MF_LSTOR.bye = null;
			_MF_LSTOR.byf = 0;
			_MF_LSTOR.byg = null;
			_MF_LSTOR.byh = 0;
			_MF_LSTOR.byi = null;
			_MF_LSTOR.byj = 0;
			_MF_LSTOR.byk = null;
			_MF_LSTOR.byl = 0;
			_MF_LSTOR.byp = null;
			_MF_LSTOR.byq = 0;
			_MF_LSTOR.byr = null;
			_MF_LSTOR.bys = 0;
			_MF_LSTOR.byt = null;
			_MF_LSTOR.byu = 0;
			_MF_LSTOR.byv = null;
			_MF_LSTOR.byw = 0;
			_MF_LSTOR.byx = null;
			_MF_LSTOR.byy = 0;
			_MF_LSTOR.byz = null;
			_MF_LSTOR.bza = 0;
			_MF_LSTOR.bzc = null;
			_MF_LSTOR.bzd = 0;
			_MF_LSTOR.bze = null;
			_MF_LSTOR.bzf = 0;
			_MF_LSTOR.bzh = null;
			_MF_LSTOR.bzi = 0;
			_MF_LSTOR.bzl = null;
			_MF_LSTOR.bzm = 0;
			_MF_LSTOR.bzr = null;
			_MF_LSTOR.bzs = 0;
			_MF_LSTOR.bzt = null;
			_MF_LSTOR.bzu = 0;
			_MF_LSTOR.bzw = null;
			_MF_LSTOR.bzx = 0;
			_MF_LSTOR.bzy = null;
			_MF_LSTOR.bzz = 0;
			_MF_LSTOR.caa = null;
			_MF_LSTOR.cab = 0;
			_MF_LSTOR.cac = null;
			_MF_LSTOR.cad = 0;
			_MF_LSTOR.cae = null;
			_MF_LSTOR.caf = 0;
			_MF_LSTOR.cag = null;
			_MF_LSTOR.cah = 0;
			_MF_LSTOR.cai = null;
			_MF_LSTOR.caj = 0;
			_MF_LSTOR.cak = null;
			_MF_LSTOR.cal = 0;
			_MF_LSTOR.cam = null;
			_MF_LSTOR.can = 0;
			_MF_LSTOR.cao = null;
			_MF_LSTOR.cap = 0;
			_MF_LSTOR.caq = null;
			_MF_LSTOR.car = 0;
			_MF_LSTOR.cas = null;
			_MF_LSTOR.cat = 0;
			_MF_LSTOR.cau = null;
			_MF_LSTOR.cav = 0;
			_MF_LSTOR.cax = null;
			_MF_LSTOR.cay = 0;
			_MF_LSTOR.caz = null;
			_MF_LSTOR.cba = 0;
			_MF_LSTOR.cbb = null;
			_MF_LSTOR.cbc = 0;
			_MF_LSTOR.cbd = null;
			_MF_LSTOR.cbe = 0;
			_MF_LSTOR.cbf = null;
			_MF_LSTOR.cbg = 0;
			_MF_LSTOR.cbh = null;
			_MF_LSTOR.cbi = 0;
			// fileSize and options fill the same bux and buy fields as in FS_XA_OPEN.
			_MF_LSTOR.bux = @fileSize;
			_MF_LSTOR.buy = @options;
			// _MF_PERFORM_1386_253 runs under the lock with the filename in bvc/bvd.
			_MF_PERFORM_1386_253(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			// As in every entry, ProgramExit follows the lock release, whether or not the routine
			// threw.
			Control.ProgramExit(_MF_TLT);
		}
		// The status is read from _MF_RETTEMP after cleanup; no argument is written back.
		return _MF_LSTOR._MF_RETTEMP;
	}

}
