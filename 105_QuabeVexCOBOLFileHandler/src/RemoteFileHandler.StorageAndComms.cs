/*
 * Two callable entry points, fhr_cm and fs_commserr, run the same sequence. Each takes the
 * instance monitor, enters the run unit and allocates a fresh 1920-byte local storage block. Each
 * then runs the shared initialiser, binds the caller's references into a local-storage struct and
 * calls its body routine, whose int result it returns. The 42456-byte working storage belongs to
 * the instance and is shared by both entry points and all predicates. It is filled once, on the
 * first entry after construction or after _MF_CANCEL. The predicates test single bytes or fields
 * of that state against fixed values.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Program = QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : Program.IObjectControl {

/// <summary>
/// Binds firstParameter to the cae/caf slot and secondParameter to the cag/cah slot, then runs the
/// body routine and returns the int that routine leaves in _MF_RETTEMP.
/// </summary>
[QuabeVex.COBOL.Info.Callable]
public int fhr_cm(Program.Reference firstParameter, Program.Reference secondParameter) {
	// A new struct starts with every byte[] null, every int and uint zero and no local block, so
	// nothing carries over from a previous call.
	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	Program.RunUnitThread _MF_RUNUNIT = null;
	// Locking on this means fhr_cm and fs_commserr on one instance never run at the same time on
	// different threads. Working storage is per instance and not per call, so their updates to it
	// cannot interleave.
	bool _MF_TAKEN = false; Monitor.Enter(this, ref _MF_TAKEN);
	try {
		// The run-unit handle is needed later by AllocateLocalStorage and ProgramExit, so this
		// step comes first.
		_MF_RUNUNIT = Program.Control.ProgramEnter((Program.IObjectControl)this);
		// Each call gets its own 1920-byte local block, which the initialiser below writes into at
		// offsets 800 and 1132.
		_MF_LCDATA._MF_LCBLOCK = Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 1920);
		// Must follow the allocation, because the initialiser copies literals into _MF_LCBLOCK. It
		// also fills working storage on the first entry only.
		_MF_INITDAT_0000056A(ref _MF_LCDATA);
		// Each byte[]/int pair is one linkage slot: an array plus a starting index into it. A null
		// array marks a slot that has no caller area for this entry.
		_MF_LCDATA.buv = null; _MF_LCDATA.buw = 0;
		_MF_LCDATA.bva = null; _MF_LCDATA.bvb = 0;
		_MF_LCDATA.bvc = null; _MF_LCDATA.bvd = 0;
		_MF_LCDATA.bve = null; _MF_LCDATA.bvf = 0;
		_MF_LCDATA.bvg = null; _MF_LCDATA.bvh = 0;
		_MF_LCDATA.bvi = null; _MF_LCDATA.bvj = 0;
		_MF_LCDATA.bvk = null; _MF_LCDATA.bvl = 0;
		_MF_LCDATA.bvm = null; _MF_LCDATA.bvn = 0;
		_MF_LCDATA.bvo = null; _MF_LCDATA.bvp = 0;
		_MF_LCDATA.bvq = null; _MF_LCDATA.bvr = 0;
		_MF_LCDATA.bvs = null; _MF_LCDATA.bvt = 0;
		_MF_LCDATA.bvu = null; _MF_LCDATA.bvv = 0;
		_MF_LCDATA.bvw = null; _MF_LCDATA.bvx = 0;
		_MF_LCDATA.bvy = null; _MF_LCDATA.bvz = 0;
		_MF_LCDATA.bwa = null; _MF_LCDATA.bwb = 0;
		_MF_LCDATA.bwc = null; _MF_LCDATA.bwd = 0;
		_MF_LCDATA.bwe = null; _MF_LCDATA.bwf = 0;
		_MF_LCDATA.bwg = null; _MF_LCDATA.bwh = 0;
		_MF_LCDATA.bwi = null; _MF_LCDATA.bwj = 0;
		_MF_LCDATA.bwk = null; _MF_LCDATA.bwl = 0;
		_MF_LCDATA.bwm = null; _MF_LCDATA.bwn = 0;
		_MF_LCDATA.bwo = null; _MF_LCDATA.bwp = 0;
		_MF_LCDATA.bwq = null; _MF_LCDATA.bwr = 0;
		_MF_LCDATA.bws = null; _MF_LCDATA.bwt = 0;
		_MF_LCDATA.bwu = null; _MF_LCDATA.bwv = 0;
		_MF_LCDATA.bww = null; _MF_LCDATA.bwx = 0;
		_MF_LCDATA.bwy = null; _MF_LCDATA.bwz = 0;
		_MF_LCDATA.bxa = null; _MF_LCDATA.bxb = 0;
		_MF_LCDATA.bxc = null; _MF_LCDATA.bxd = 0;
		_MF_LCDATA.bxe = null; _MF_LCDATA.bxf = 0;
		_MF_LCDATA.bxg = null; _MF_LCDATA.bxh = 0;
		_MF_LCDATA.bxi = null; _MF_LCDATA.bxj = 0;
		_MF_LCDATA.bxk = null; _MF_LCDATA.bxl = 0;
		_MF_LCDATA.bxm = null; _MF_LCDATA.bxn = 0;
		_MF_LCDATA.bxo = null; _MF_LCDATA.bxp = 0;
		_MF_LCDATA.bxq = null; _MF_LCDATA.bxr = 0;
		_MF_LCDATA.bxs = null; _MF_LCDATA.bxt = 0;
		_MF_LCDATA.bxw = null; _MF_LCDATA.bxx = 0;
		_MF_LCDATA.bxy = null; _MF_LCDATA.bxz = 0;
		_MF_LCDATA.bya = null; _MF_LCDATA.byb = 0;
		_MF_LCDATA._MF_LINK_CALTAB = null; _MF_LCDATA._MF_LNKO_CALTAB = 0;
		_MF_LCDATA.byc = null; _MF_LCDATA.byd = 0;
		_MF_LCDATA.bye = null; _MF_LCDATA.byf = 0;
		_MF_LCDATA.byg = null; _MF_LCDATA.byh = 0;
		_MF_LCDATA.byi = null; _MF_LCDATA.byj = 0;
		_MF_LCDATA.byk = null; _MF_LCDATA.byl = 0;
		_MF_LCDATA.byp = null; _MF_LCDATA.byq = 0;
		_MF_LCDATA.byr = null; _MF_LCDATA.bys = 0;
		_MF_LCDATA.byt = null; _MF_LCDATA.byu = 0;
		_MF_LCDATA.byv = null; _MF_LCDATA.byw = 0;
		_MF_LCDATA.byx = null; _MF_LCDATA.byy = 0;
		_MF_LCDATA.byz = null; _MF_LCDATA.bza = 0;
		_MF_LCDATA.bzc = null; _MF_LCDATA.bzd = 0;
		_MF_LCDATA.bze = null; _MF_LCDATA.bzf = 0;
		_MF_LCDATA.bzh = null; _MF_LCDATA.bzi = 0;
		_MF_LCDATA.bzl = null; _MF_LCDATA.bzm = 0;
		_MF_LCDATA.bzr = null; _MF_LCDATA.bzs = 0;
		_MF_LCDATA.bzt = null; _MF_LCDATA.bzu = 0;
		_MF_LCDATA.bzw = null; _MF_LCDATA.bzx = 0;
		_MF_LCDATA.bzy = null; _MF_LCDATA.bzz = 0;
		_MF_LCDATA.caa = null; _MF_LCDATA.cab = 0;
		_MF_LCDATA.cac = null; _MF_LCDATA.cad = 0;
		// Only cae/caf and cag/cah are bound here, to the caller's first and second parameters. They
		// alias the caller's byte arrays at the given index, so writes through them are seen by
		// the caller.
		Program.Reference _MF_TEMPBY = firstParameter;
		_MF_LCDATA.cae = _MF_TEMPBY.Bytes; _MF_LCDATA.caf = _MF_TEMPBY.Index;
		_MF_TEMPBY = secondParameter;
		_MF_LCDATA.cag = _MF_TEMPBY.Bytes; _MF_LCDATA.cah = _MF_TEMPBY.Index;
		_MF_LCDATA.cai = null; _MF_LCDATA.caj = 0;
		_MF_LCDATA.cak = null; _MF_LCDATA.cal = 0;
		_MF_LCDATA.cam = null; _MF_LCDATA.can = 0;
		_MF_LCDATA.cao = null; _MF_LCDATA.cap = 0;
		_MF_LCDATA.caq = null; _MF_LCDATA.car = 0;
		_MF_LCDATA.cas = null; _MF_LCDATA.cat = 0;
		_MF_LCDATA.cau = null; _MF_LCDATA.cav = 0;
		_MF_LCDATA.cax = null; _MF_LCDATA.cay = 0;
		_MF_LCDATA.caz = null; _MF_LCDATA.cba = 0;
		_MF_LCDATA.cbb = null; _MF_LCDATA.cbc = 0;
		_MF_LCDATA.cbd = null; _MF_LCDATA.cbe = 0;
		_MF_LCDATA.cbf = null; _MF_LCDATA.cbg = 0;
		_MF_LCDATA.cbh = null; _MF_LCDATA.cbi = 0;
		// The body routine reads and writes working storage, the local block and the bound caller
		// areas, and sets _MF_RETTEMP.
		_MF_PERFORM_1386_230(ref _MF_LCDATA);
		} finally {
		// _MF_TAKEN is true only if Enter really acquired the monitor, so Exit is never called on
		// a lock this thread does not hold.
		if (_MF_TAKEN) { Monitor.Exit(this); }
		// ProgramExit runs on both normal and exceptional exit, pairing with ProgramEnter above.
		Program.Control.ProgramExit(_MF_RUNUNIT);
	}
	// Read after the finally block. If the body throws, the exception leaves this method after the
	// monitor is released, and no value is returned.
	return _MF_LCDATA._MF_RETTEMP;
}

/// <summary>
/// Binds callerArea to the bxw/bxx slot, copies errorCode in, and passes result in and out through
/// bxv. It then runs its own body routine and returns its _MF_RETTEMP.
/// </summary>
[QuabeVex.COBOL.Info.Callable]
public int fs_commserr(Program.Reference callerArea, uint errorCode, ref uint result) {
	// Setup through the initialiser is the same as in fhr_cm: a fresh struct, the monitor, the run
	// unit, a 1920-byte local block, then the first-entry initialisation.
	_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	Program.RunUnitThread _MF_RUNUNIT = null;
	bool _MF_TAKEN = false; Monitor.Enter(this, ref _MF_TAKEN);
	try {
		_MF_RUNUNIT = Program.Control.ProgramEnter((Program.IObjectControl)this);
		_MF_LCDATA._MF_LCBLOCK = Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 1920);
		_MF_INITDAT_0000056A(ref _MF_LCDATA);
		_MF_LCDATA.buv = null; _MF_LCDATA.buw = 0;
		_MF_LCDATA.bva = null; _MF_LCDATA.bvb = 0;
		_MF_LCDATA.bvc = null; _MF_LCDATA.bvd = 0;
		_MF_LCDATA.bve = null; _MF_LCDATA.bvf = 0;
		_MF_LCDATA.bvg = null; _MF_LCDATA.bvh = 0;
		_MF_LCDATA.bvi = null; _MF_LCDATA.bvj = 0;
		_MF_LCDATA.bvk = null; _MF_LCDATA.bvl = 0;
		_MF_LCDATA.bvm = null; _MF_LCDATA.bvn = 0;
		_MF_LCDATA.bvo = null; _MF_LCDATA.bvp = 0;
		_MF_LCDATA.bvq = null; _MF_LCDATA.bvr = 0;
		_MF_LCDATA.bvs = null; _MF_LCDATA.bvt = 0;
		_MF_LCDATA.bvu = null; _MF_LCDATA.bvv = 0;
		_MF_LCDATA.bvw = null; _MF_LCDATA.bvx = 0;
		_MF_LCDATA.bvy = null; _MF_LCDATA.bvz = 0;
		_MF_LCDATA.bwa = null; _MF_LCDATA.bwb = 0;
		_MF_LCDATA.bwc = null; _MF_LCDATA.bwd = 0;
		_MF_LCDATA.bwe = null; _MF_LCDATA.bwf = 0;
		_MF_LCDATA.bwg = null; _MF_LCDATA.bwh = 0;
		_MF_LCDATA.bwi = null; _MF_LCDATA.bwj = 0;
		_MF_LCDATA.bwk = null; _MF_LCDATA.bwl = 0;
		_MF_LCDATA.bwm = null; _MF_LCDATA.bwn = 0;
		_MF_LCDATA.bwo = null; _MF_LCDATA.bwp = 0;
		_MF_LCDATA.bwq = null; _MF_LCDATA.bwr = 0;
		_MF_LCDATA.bws = null; _MF_LCDATA.bwt = 0;
		_MF_LCDATA.bwu = null; _MF_LCDATA.bwv = 0;
		_MF_LCDATA.bww = null; _MF_LCDATA.bwx = 0;
		_MF_LCDATA.bwy = null; _MF_LCDATA.bwz = 0;
		_MF_LCDATA.bxa = null; _MF_LCDATA.bxb = 0;
		_MF_LCDATA.bxc = null; _MF_LCDATA.bxd = 0;
		_MF_LCDATA.bxe = null; _MF_LCDATA.bxf = 0;
		_MF_LCDATA.bxg = null; _MF_LCDATA.bxh = 0;
		_MF_LCDATA.bxi = null; _MF_LCDATA.bxj = 0;
		_MF_LCDATA.bxk = null; _MF_LCDATA.bxl = 0;
		_MF_LCDATA.bxm = null; _MF_LCDATA.bxn = 0;
		_MF_LCDATA.bxo = null; _MF_LCDATA.bxp = 0;
		_MF_LCDATA.bxq = null; _MF_LCDATA.bxr = 0;
		_MF_LCDATA.bxs = null; _MF_LCDATA.bxt = 0;
		// Only bxw/bxx is bound here, to the caller's area. Every other linkage slot stays null for
		// this entry point.
		Program.Reference _MF_TEMPBY = callerArea;
		_MF_LCDATA.bxw = _MF_TEMPBY.Bytes; _MF_LCDATA.bxx = _MF_TEMPBY.Index;
		_MF_LCDATA.bxy = null; _MF_LCDATA.bxz = 0;
		_MF_LCDATA.bya = null; _MF_LCDATA.byb = 0;
		_MF_LCDATA._MF_LINK_CALTAB = null; _MF_LCDATA._MF_LNKO_CALTAB = 0;
		_MF_LCDATA.byc = null; _MF_LCDATA.byd = 0;
		_MF_LCDATA.bye = null; _MF_LCDATA.byf = 0;
		_MF_LCDATA.byg = null; _MF_LCDATA.byh = 0;
		_MF_LCDATA.byi = null; _MF_LCDATA.byj = 0;
		_MF_LCDATA.byk = null; _MF_LCDATA.byl = 0;
		_MF_LCDATA.byp = null; _MF_LCDATA.byq = 0;
		_MF_LCDATA.byr = null; _MF_LCDATA.bys = 0;
		_MF_LCDATA.byt = null; _MF_LCDATA.byu = 0;
		_MF_LCDATA.byv = null; _MF_LCDATA.byw = 0;
		_MF_LCDATA.byx = null; _MF_LCDATA.byy = 0;
		_MF_LCDATA.byz = null; _MF_LCDATA.bza = 0;
		_MF_LCDATA.bzc = null; _MF_LCDATA.bzd = 0;
		_MF_LCDATA.bze = null; _MF_LCDATA.bzf = 0;
		_MF_LCDATA.bzh = null; _MF_LCDATA.bzi = 0;
		_MF_LCDATA.bzl = null; _MF_LCDATA.bzm = 0;
		_MF_LCDATA.bzr = null; _MF_LCDATA.bzs = 0;
		_MF_LCDATA.bzt = null; _MF_LCDATA.bzu = 0;
		_MF_LCDATA.bzw = null; _MF_LCDATA.bzx = 0;
		_MF_LCDATA.bzy = null; _MF_LCDATA.bzz = 0;
		_MF_LCDATA.caa = null; _MF_LCDATA.cab = 0;
		_MF_LCDATA.cac = null; _MF_LCDATA.cad = 0;
		_MF_LCDATA.cae = null; _MF_LCDATA.caf = 0;
		_MF_LCDATA.cag = null; _MF_LCDATA.cah = 0;
		_MF_LCDATA.cai = null; _MF_LCDATA.caj = 0;
		_MF_LCDATA.cak = null; _MF_LCDATA.cal = 0;
		_MF_LCDATA.cam = null; _MF_LCDATA.can = 0;
		_MF_LCDATA.cao = null; _MF_LCDATA.cap = 0;
		_MF_LCDATA.caq = null; _MF_LCDATA.car = 0;
		_MF_LCDATA.cas = null; _MF_LCDATA.cat = 0;
		_MF_LCDATA.cau = null; _MF_LCDATA.cav = 0;
		_MF_LCDATA.cax = null; _MF_LCDATA.cay = 0;
		_MF_LCDATA.caz = null; _MF_LCDATA.cba = 0;
		_MF_LCDATA.cbb = null; _MF_LCDATA.cbc = 0;
		_MF_LCDATA.cbd = null; _MF_LCDATA.cbe = 0;
		_MF_LCDATA.cbf = null; _MF_LCDATA.cbg = 0;
		_MF_LCDATA.cbh = null; _MF_LCDATA.cbi = 0;
		// errorCode is a value parameter, so any change the body makes to bxu never reaches the
		// caller.
		_MF_LCDATA.bxu = errorCode;
		// The incoming value of result is seeded into bxv, so the body sees what the
		// caller passed and may overwrite it.
		_MF_LCDATA.bxv = result;
		_MF_PERFORM_1386_229(ref _MF_LCDATA);
		} finally {
		if (_MF_TAKEN) { Monitor.Exit(this); }
		Program.Control.ProgramExit(_MF_RUNUNIT);
	}
	// Copied back only when the body returns normally. If it throws, the caller's result keeps the
	// value it had before the call.
	result = _MF_LCDATA.bxv;
	return _MF_LCDATA._MF_RETTEMP;
}

/// <summary>
/// Tests byte 1256 of working storage against 77. The initialiser sets that byte to 67, so this is
/// false until something else writes it.
/// </summary>
[SpecialName]
private bool IsModeM() { return _MF_WSBLOCK[1256] == (byte)77; }

/// <summary>
/// True right after first-entry initialisation, since the initialiser stores 67 at byte 1256.
/// </summary>
[SpecialName]
private bool IsModeC() { return _MF_WSBLOCK[1256] == (byte)67; }

/// <summary>
/// The subscript is zero-based: row k is tested at 7647 + 205*k, so k = 3 reads byte 8262. The
/// initialiser zeroes this byte for k = 0 to 15, so IsSessionStatus0 holds for all sixteen rows at
/// first.
/// </summary>
[SpecialName]
private bool IsSessionStatus0(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)0; }

[SpecialName]
private bool IsSessionStatus1(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)1; }

[SpecialName]
private bool IsSessionStatus2(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)2; }

[SpecialName]
private bool IsSessionStatus3(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)3; }

[SpecialName]
private bool IsSessionStatus4(int _MF_SUB_1) { return _MF_WSBLOCK[7647 + (_MF_SUB_1 * 205)] == (byte)4; }

/// <summary>
/// Row k is tested at 10740 + 401*k, so k = 2 reads byte 11542. The initialiser's five zero bytes
/// at 10736 + 401*k cover this byte for k = 0 to 15, so IsFileStatus0 starts true in every row.
/// </summary>
[SpecialName]
private bool IsFileStatus0(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)0; }

[SpecialName]
private bool IsFileStatus1(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)1; }

[SpecialName]
private bool IsFileStatus2(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)2; }

[SpecialName]
private bool IsFileStatus4(int _MF_SUB_1) { return _MF_WSBLOCK[10740 + (_MF_SUB_1 * 401)] == (byte)4; }

/// <summary>
/// ByteM is set to zero by the initialiser, so IsByteM0 holds until the body changes it. Values
/// above 4 satisfy none of these five predicates.
/// </summary>
[SpecialName]
private bool IsByteM0() { return (0 == ByteM); }

[SpecialName]
private bool IsByteM1() { return (1 == ByteM); }

[SpecialName]
private bool IsByteM2() { return (2 == ByteM); }

[SpecialName]
private bool IsByteM3() { return (3 == ByteM); }

[SpecialName]
private bool IsByteM4() { return (4 == ByteM); }

/// <summary>
/// MatchFlag starts at zero, so this is false until the body stores 1.
/// </summary>
[SpecialName]
private bool IsMatch() { return (MatchFlag == (byte)1); }

/// <summary>
/// Reads the byte 127 past the given offset in a caller-supplied array. The caller must make sure
/// that position exists in _MF_ADDR.
/// </summary>
[SpecialName]
private bool IsRecordType3(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 127] == (byte)3; }

/// <summary>
/// Runs on every entry. The large block runs only while _MF_FIRST_TIME_1 is zero, and the three
/// local-block writes at the end run on every call.
/// </summary>
[SpecialName]
private void _MF_INITDAT_0000056A(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_W = _MF_WSBLOCK;
	// The flag is set before the work, so the block does not run again on later calls. It runs
	// again only after the constructor or _MF_CANCEL has cleared the flag.
	if (_MF_FIRST_TIME_1 == 0) {
		_MF_FIRST_TIME_1 = 1;
		// Fills all 42456 bytes with byte 32 first. Any range that is not overwritten below keeps
		// that value.
		Program.Alphanumeric.InitBlock(_MF_W, 0, ((byte)32), 42456);
		byte[] _MF_L = _MF_LITBLOCK;
		// Literal copies take source offsets in _MF_LITBLOCK and destination offsets in working
		// storage, with explicit lengths. Here 256 bytes go to the start of working storage.
		Program.Alphanumeric.CopyBlock(_MF_W, 0, _MF_L, 1216, 256);
		_MF_W[256] = ((byte)82);
		Program.Alphanumeric.InitBlock(_MF_W, 264, ((byte)0), 288);
		Program.Alphanumeric.CopyBlock(_MF_W, 552, _MF_L, 1472, 48);
		Program.Alphanumeric.CopyBlock(_MF_W, 600, _MF_L, 1520, 10);
		Program.Alphanumeric.CopyBlock(_MF_W, 616, _MF_L, 1530, 14);
		Program.Alphanumeric.CopyBlock(_MF_W, 630, _MF_L, 1544, 17);
		Program.Alphanumeric.CopyBlock(_MF_W, 647, _MF_L, 1561, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 651, _MF_L, 1565, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 654, ((byte)3), 27);
		_MF_W[681] = ((byte)2);
		Program.Alphanumeric.CopyBlock(_MF_W, 682, _MF_L, 1565, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 685, ((byte)3), 187);
		// These fields are reset only on the first-time path. After a cancel they are cleared
		// again, so any connection, stream or session state held in them is dropped from this
		// object.
		ConnectionFlag = ((byte)0);
		TcpConnection = null;
		TCPSTREAM_000289C1 = null;
		// A new empty dictionary replaces any earlier one each time the first-time block runs, so
		// session stream entries do not survive a cancel.
		SESSIONTCPSTREAMS_00028A30 = new System.Collections.Generic.Dictionary<string,System.Net.Sockets.NetworkStream>();
		COMMHEADER_00028AAB = null;
		COMMBODY_00028B30 = null;
		COMMBODYLEN_00028BB3 = 0;
		COMMDATA_00028C1D = null;
		COMMDATALEN_00028CA0 = 0;
		IOEXCEPTION_00028D0A = null;
		REGEXMATCH_00028D7B = null;
		SERVERNAME_00028DEB = null;
		SERVERPORT_00028E5B = 0;
		// Replaced in the same way, so session name entries are also lost after a cancel.
		SESSIONNAMES_00028EC4 = new System.Collections.Generic.Dictionary<string,string>();
		UserName = null;
		Password = null;
		StatusByte = ((byte)0);
		ModeByte = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 1196, ((byte)0), 17);
		SequenceNumber = 0UL;
		ResultCode = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 1248, _MF_L, 1568, 8);
		// This is the byte that IsModeM and IsModeC test. Storing 67 here makes IsModeC true from
		// the start.
		_MF_W[1256] = ((byte)67);
		Program.Alphanumeric.InitBlock(_MF_W, 1264, ((byte)0), 20);
		_MF_W[1539] = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 1628, ((byte)0), 5);
		Program.Alphanumeric.InitBlock(_MF_W, 1641, ((byte)0), 8);
		Program.Alphanumeric.InitBlock(_MF_W, 1656, ((byte)0), 136);
		Program.Alphanumeric.CopyBlock(_MF_W, 1792, _MF_L, 1576, 6);
		Program.Alphanumeric.CopyBlock(_MF_W, 1799, _MF_L, 1582, 19);
		HeaderLength = ((ushort)0);
		HeaderFlags = ((ushort)0);
		RecordCount = ((ushort)0);
		ReturnValue = ((ushort)0);
		BlockSize = 0U;
		BlockOffset = 0U;
		any = ((ushort)0);
		ScanIndex = ((ushort)0);
		FieldIndex = ((ushort)0);
		PartCount = ((ushort)0);
		SegmentLength = ((ushort)0);
		SegmentOffset = ((ushort)0);
		TokenLength = ((ushort)0);
		TokenOffset = ((ushort)0);
		// Two bytes of 255 at 1828, one of the few ranges set to neither 0 nor 32.
		Program.Alphanumeric.InitBlock(_MF_W, 1828, ((byte)255), 2);
		LimitLow = 0U;
		LimitHigh = 0U;
		WindowStart = 0U;
		WindowEnd = 0U;
		RangeStart = 0U;
		Program.Alphanumeric.InitBlock(_MF_W, 1840, ((byte)0), 16);
		Program.Alphanumeric.InitBlock(_MF_W, 3762, ((byte)0), 21);
		Program.Alphanumeric.CopyBlock(_MF_W, 3783, _MF_L, 1601, 768);
		// Fourteen bytes of 48 at 4579.
		Program.Alphanumeric.InitBlock(_MF_W, 4579, ((byte)48), 14);
		RangeEnd = 0U;
		MaxValue = 0U;
		MinValue = 0U;
		FlagA = ((byte)0);
		FlagB = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		// The loop visits 16 rows of 205 bytes: _MF_I takes the values 0, 205, up to 3075, and the
		// loop stops when _MF_J reaches 3280.
		do {
		_MF_W[7494 + _MF_I] = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 7496 + _MF_I, _MF_L, 2369, 3);
		// Zeroes two bytes starting at 7647 + _MF_I, which includes the session status byte tested
		// by the IsSessionStatus predicates.
		Program.Alphanumeric.InitBlock(_MF_W, 7647 + _MF_I, ((byte)0), 2);
		_MF_J = _MF_I + 205;
		_MF_I = _MF_J;
		} while (_MF_J < 3280);}
		_MF_W[10724] = ((byte)0);
		FlagC = ((byte)0);
		PacketLength = ((ushort)0);
		{int _MF_I = 0;
		int _MF_J;
		// The loop visits 16 rows of 401 bytes: 6416 / 401 = 16, with _MF_I running from 0 to
		// 6015.
		do {
		Program.Alphanumeric.InitBlock(_MF_W, 10736 + _MF_I, ((byte)0), 5);
		// After the five zero bytes, the next 256 bytes of each row are set to byte 32, the same
		// value the whole-block fill already gave them.
		Program.Alphanumeric.InitBlock(_MF_W, 10741 + _MF_I, ((byte)32), 256);
		_MF_J = _MF_I + 401;
		_MF_I = _MF_J;
		} while (_MF_J < 6416);}
		PacketChecksum = 0U;
		ByteA = ((byte)0);
		ByteB = ((byte)1);
		ByteC = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 19144, ((byte)0), 8);
		Program.Alphanumeric.CopyBlock(_MF_W, 19156, _MF_L, 10, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 19162, _MF_L, 2372, 6);
		Program.Alphanumeric.InitBlock(_MF_W, 19179, ((byte)0), 2);
		Program.Alphanumeric.InitBlock(_MF_W, 19182, ((byte)0), 3);
		{int _MF_I = 0;
		int _MF_J;
		// The loop visits 255 entries of 13 bytes (3315 / 13). Each entry gets one zero byte at
		// 19720 + _MF_I and eight zero bytes five bytes later.
		do {
		_MF_W[19720 + _MF_I] = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 19725 + _MF_I, ((byte)0), 8);
		_MF_J = _MF_I + 13;
		_MF_I = _MF_J;
		} while (_MF_J < 3315);}
		ShortA = ((ushort)0);
		FlagD = ((byte)0);
		FlagE = ((byte)0);
		FlagF = ((byte)0);
		FlagG = ((byte)0);
		_MF_W[24048] = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		// Eight entries of 9 bytes (72 / 9). Only the first byte of each entry is zeroed; the rest
		// keep byte 32 from the whole-block fill.
		do {
		_MF_W[24064 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 9;
		_MF_I = _MF_J;
		} while (_MF_J < 72);}
		_MF_W[24140] = ((byte)0);
		_MF_W[24157] = ((byte)0);
		ItemTotal = ((byte)0);
		{int _MF_I = 0;
		int _MF_J;
		// Eight entries of 17 bytes (136 / 17), again zeroing only the first byte of each.
		do {
		_MF_W[24160 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 17;
		_MF_I = _MF_J;
		} while (_MF_J < 136);}
		FlagH = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 24306, ((byte)0), 8);
		ElapsedHundredths = 0U;
		_MF_W[24708] = ((byte)0);
		FlagI = ((byte)0);
		FlagJ = ((byte)3);
		FlagK = ((byte)0);
		ShortB = ((ushort)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 25240, _MF_L, 2378, 56);
		// api is a separate 16-byte array rather than part of working storage, and it is recreated
		// on each first-time run.
		api = new byte[16];
		{int _MF_I = 0;
		int _MF_J;
		do {
		api[_MF_I] = ((byte)0);
		_MF_J = _MF_I + 1;
		_MF_I = _MF_J;
		} while (_MF_J < 16);}
		{int _MF_I = 0;
		int _MF_J;
		// 1024 entries of 11 bytes (11264 / 11). Only the first byte of each is zeroed.
		do {
		_MF_W[25304 + _MF_I] = ((byte)0);
		_MF_J = _MF_I + 11;
		_MF_I = _MF_J;
		} while (_MF_J < 11264);}
		SlotIndex = ((ushort)0);
		SlotCount = ((ushort)0);
		TimeValue = 0U;
		Program.Alphanumeric.CopyBlock(_MF_W, 36849, _MF_L, 2434, 3);
		Program.Alphanumeric.InitBlock(_MF_W, 37107, ((byte)0), 5);
		FlagL = ((byte)0);
		ShortC = ((ushort)0);
		FlagM = ((byte)0);
		app = ((byte)0);
		FlagO = ((byte)0);
		FlagP = ((byte)0);
		FlagQ = ((byte)0);
		FlagR = ((byte)0);
		FlagS = ((byte)0);
		FlagT = ((byte)0);
		Counter32 = 0U;
		FlagU = ((byte)0);
		_MF_W[37208] = ((byte)32);
		Program.Alphanumeric.CopyBlock(_MF_W, 37216, _MF_L, 2437, 4);
		Program.Alphanumeric.CopyBlock(_MF_W, 37224, _MF_L, 130, 2);
		Program.Alphanumeric.CopyBlock(_MF_W, 37228, _MF_L, 2441, 2);
		Program.Alphanumeric.InitBlock(_MF_W, 37232, ((byte)0), 2);
		FlagV = ((byte)1);
		ShortD = ((ushort)0);
		FlagW = ((byte)0);
		FlagX = ((byte)0);
		FlagY = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 38376, ((byte)0), 5);
		FlagZ = ((byte)0);
		FlagAA = ((byte)0);
		BigCounterA = 0UL;
		BigCounterB = 0UL;
		ShortE = ((ushort)0);
		ByteD = ((byte)0);
		Number1 = 0U;
		Number2 = 0U;
		Number3 = 0U;
		ByteE = ((byte)0);
		ByteF = ((byte)0);
		ShortF = ((ushort)0);
		ShortG = ((ushort)0);
		ByteG = ((byte)0);
		ByteH = ((byte)0);
		ShortH = ((ushort)0);
		Limit1 = 0U;
		Limit2 = 0U;
		Number4 = 0U;
		ShortI = ((ushort)0);
		ShortJ = ((ushort)0);
		Number5 = 0U;
		ByteI = ((byte)0);
		ShortK = ((ushort)0);
		ByteJ = ((byte)0);
		ShortL = ((ushort)0);
		ShortM = ((ushort)0);
		Offset1 = 0U;
		Offset2 = 0U;
		arg = 0U;
		Offset4 = 0U;
		_MF_W[42080] = ((byte)0);
		Program.Alphanumeric.CopyBlock(_MF_W, 42096, _MF_L, 2443, 8);
		Offset5 = 0U;
		Offset6 = 0U;
		Offset7 = 0U;
		ShortN = ((ushort)0);
		ByteK = ((byte)0);
		ByteL = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 42184, ((byte)0), 2);
		ByteM = ((byte)0);
		ByteN = ((byte)0);
		ByteO = ((byte)0);
		arr = ((byte)0);
		ByteQ = ((byte)0);
		MatchFlag = ((byte)0);
		Program.Alphanumeric.InitBlock(_MF_W, 42448, ((byte)0), 4);
	}
	// Writes into the per-call local block, so it must run after AllocateLocalStorage. Offsets 800
	// and 1132 plus two bytes each lie within the 1920 bytes.
	Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 800, _MF_LITBLOCK, 2451, 2);
	// cbp is reset on every call, unlike the working-storage fields, which are reset only on the
	// first-time path.
	_MF_LCDATA.cbp = 0U;
	Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1132, _MF_LITBLOCK, 136, 2);
}

/// <summary>
/// Clears only the first-time flag. Working storage and the dictionaries stay as they are until the
/// next entry, which then runs the full first-time initialisation again.
/// </summary>
public void _MF_CANCEL() {
	if (_MF_FIRST_TIME_1 != 0) {
		_MF_FIRST_TIME_1 = 0;
	}
}

/// <summary>
/// The working storage is allocated here but left zeroed. Its first-time contents are written by
/// the initialiser on the first fhr_cm or fs_commserr call.
/// </summary>
public RemoteFileHandler() {
	_MF_FIRST_TIME_1 = 0;
	// The length 42456 must match the size used by the whole-block fill in the initialiser.
	_MF_WSBLOCK = new byte[42456];
}

[StructLayout(LayoutKind.Auto)]
private struct _MF_LCTYPE_1 {
	public byte[] buv; // arcname
	public int buw;
	/// <summary>
	/// bux, buy and buz are extra ints after the buv/buw pair that neither entry point sets, so
	/// they stay zero.
	/// </summary>
	public int bux;
	public int buy;
	public int buz;
	public byte[] bva; // xa_open_name
	public int bvb;
	public byte[] bvc; // xa_close_name
	public int bvd;
	public byte[] bve; // plt_entry
	public int bvf;
	public byte[] bvg; // plt_numkeys
	public int bvh;
	public byte[] bvi; // plt_rec
	public int bvj;
	public byte[] bvk; // plt_record_length
	public int bvl;
	public byte[] bvm; // plt_recordlen
	public int bvn;
	public byte[] bvo; // plt_status
	public int bvp;
	public byte[] bvq; // plt_target
	public int bvr;
	public byte[] bvs; // tmpsys
	public int bvt;
	public byte[] bvu; // rtblk
	public int bvv;
	public byte[] bvw; // numks
	public int bvx;
	public byte[] bvy; // recklen
	public int bvz;
	public byte[] bwa; // reclen0
	public int bwb;
	public byte[] bwc; // reclen1
	public int bwd;
	public byte[] bwe; // reclen2
	public int bwf;
	public byte[] bwg; // reclen3
	public int bwh;
	public byte[] bwi; // mfiname
	public int bwj;
	public byte[] bwk; // fname
	public int bwl;
	public byte[] bwm; // cfname
	public int bwn;
	public byte[] bwo; // ixname
	public int bwp;
	public byte[] bwq; // rtflen
	public int bwr;
	public byte[] bws; // rtfname
	public int bwt;
	public byte[] bwu; // seqno
	public int bwv;
	public byte[] bww; // oldseqno
	public int bwx;
	public byte[] bwy; // fnptr
	public int bwz;
	public byte[] bxa; // locks
	public int bxb;
	public byte[] bxc; // serofs
	public int bxd;
	public byte[] bxe; // seredl
	public int bxf;
	public byte[] bxg; // srecnos
	public int bxh;
	public byte[] bxi; // st1
	public int bxj;
	public byte[] bxk; // localtmp
	public int bxl;
	public byte[] bxm; // XFH
	public int bxn;
	public byte[] bxo; // env
	public int bxp;
	public byte[] bxq; // target
	public int bxr;
	public byte[] bxs; // plt_filename
	public int bxt;
	/// <summary>
	/// bxu (the error code) and bxv (the result) are only filled by fs_commserr. For fhr_cm they keep their default
	/// of zero.
	/// </summary>
	public uint bxu;
	public uint bxv;
	public byte[] bxw; // plext
	public int bxx;
	public byte[] bxy; // spare_area1
	public int bxz;
	public byte[] bya; // spare_area2
	public int byb;
	/// <summary>
	/// Another linkage slot pair that both entry points set to null and 0.
	/// </summary>
	public byte[] _MF_LINK_CALTAB;
	public int _MF_LNKO_CALTAB;
	public byte[] byc; // a_name
	public int byd;
	public byte[] bye; // b_name
	public int byf;
	public byte[] byg; // c_name
	public int byh;
	public byte[] byi; // d_name
	public int byj;
	public byte[] byk; // filename
	public int byl;
	/// <summary>
	/// Byte-sized locals like this one start at zero in every call, because the struct is created
	/// fresh and neither entry point assigns them.
	/// </summary>
	public byte bym;
	public byte byn;
	public byte byo;
	public byte[] byp; // isname
	public int byq;
	public byte[] byr; // recreate
	public int bys;
	public byte[] byt; // addmess
	public int byu;
	public byte[] byv; // pportmess
	public int byw;
	public byte[] byx; // nextmess
	public int byy;
	public byte[] byz; // displaymess
	public int bza;
	public byte bzb;
	public byte[] bzc; // mess1
	public int bzd;
	public byte[] bze; // messln
	public int bzf;
	public byte bzg;
	public byte[] bzh; // message
	public int bzi;
	public byte bzj;
	public byte bzk;
	public byte[] bzl; // tst
	public int bzm;
	public byte bzn;
	public byte bzo;
	public byte bzp;
	public byte bzq;
	public byte[] bzr; // sysdir
	public int bzs;
	public byte[] bzt; // xtst
	public int bzu;
	public byte bzv;
	public byte[] bzw; // cmd
	public int bzx;
	public byte[] bzy; // fhostname
	public int bzz;
	public byte[] caa; // link_area01
	public int cab;
	public byte[] cac; // link_area02
	public int cad;
	public byte[] cae; // link_area03
	public int caf;
	public byte[] cag; // link_area04
	public int cah;
	public byte[] cai; // link_area05
	public int caj;
	public byte[] cak; // link_area06
	public int cal;
	public byte[] cam; // link_area07
	public int can;
	public byte[] cao; // link_area08
	public int cap;
	public byte[] caq; // link_area09
	public int car;
	public byte[] cas; // link_area10
	public int cat;
	public byte[] cau; // link_area11
	public int cav;
	public byte caw;
	public byte[] cax; // link_area12
	public int cay;
	public byte[] caz; // link_area13
	public int cba;
	public byte[] cbb; // link_area14
	public int cbc;
	public byte[] cbd; // link_area15
	public int cbe;
	public byte[] cbf; // link_area16
	public int cbg;
	public byte[] cbh; // link_area17
	public int cbi;
	/// <summary>
	/// These uint and byte locals, other than cbp, are likewise zero at the start of each call.
	/// </summary>
	public uint cbj;
	public uint cbk;
	public uint cbl;
	public byte cbm;
	public uint cbn;
	public byte cbo;
	public uint cbp;
	public byte cbq;
	public ushort cbr;
	public uint cbs;
	public uint cbt;
	/// <summary>
	/// The two in-out bytes of the archive entries (FS_AR_DELETE, FS_AR_RENAME, FS_AR_COPY). No rendering
	/// shows which of the byte slots above they are, so they stand under the names RemoteFileHandler.ArchiveAndXaOpen.cs
	/// gives them.
	/// </summary>
	public byte ar_len;
	public byte ar_options;
	/// <summary>
	/// Holds the 1920-byte block from AllocateLocalStorage, which the initialiser and the body
	/// routine index by fixed offsets.
	/// </summary>
	public byte[] _MF_LCBLOCK;
	/// <summary>
	/// Set by the body routine and returned by both entry points. It stays zero if the body never
	/// assigns it.
	/// </summary>
	public int _MF_RETTEMP;
}
}
