/*
 * Gives outside callers entry to the archive and prefix-redirection paragraphs, one public method
 * per operation. Every method follows the same order: take this instance's monitor, enter the run
 * unit, allocate 15016 bytes of local storage, run the local initialisation, copy each argument's
 * byte array and index into fixed slots of a zeroed _MF_LCTYPE_1, perform one paragraph, then
 * release the monitor and leave the run unit in a finally block. The result is whatever the
 * paragraph leaves in _MF_RETTEMP. Slots are paired by role, not by argument position: a name in
 * aib has its length in aih, aid pairs with aij, aif with ail, and ain holds a status item with no
 * length.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler {
	/// <summary>
	/// The entry points of GARDELIO that stand only in 105's rendering (105 src/QuabeVex.COBOL.FileHandler.cs,
	/// paragraphs 423_303 to 423_310 there, 346_341 to 346_348 here): the archive routines that 030's ARUtils
	/// reaches for C$COPY, RENAME, C$DELETE, DELETE and C$FILEINFO, and the prefix redirection. Each binds its
	/// arguments to the slots its paragraph reads (the same slots as in gardeLio's rendering, whose layout is
	/// this one's); the slots it does not bind stay null from default(_MF_LCTYPE_1).
	/// </summary>
	public partial class GARDELIO : IObjectControl {
		/// <summary>Registers a prefix (25-byte name, its length) and the handler its files go to.</summary>
		[Callable()]
		public int XFH_REG_PREFIX_REDIR(QuabeVex.COBOL.Program.Reference param1, ref byte param2, QuabeVex.COBOL.Program.Reference param3) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			// The flag is set only if the monitor was really taken, and the finally block checks
			// it before exiting. The lock covers everything up to the paragraph's return, so calls
			// on one GARDELIO instance run one at a time.
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			// Every entry point asks for the same 15016 bytes because all the paragraphs here
			// share the one _MF_LCTYPE_1 layout and its local block.
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			// ajq/ajr hold the prefix and ajt/aju the handler; the length in ajs is a byte copied
			// by value, not a reference.
			_MF_LOCAL.ajq = param1.Bytes; _MF_LOCAL.ajr = param1.Index;
			_MF_LOCAL.ajt = param3.Bytes; _MF_LOCAL.aju = param3.Index;
			_MF_LOCAL.ajs = param2;
			_MF_PERFORM_346_348(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			// ProgramExit runs after the monitor is released and is reached even when ProgramEnter
			// or the paragraph throws.
			Control.ProgramExit(_MF_RUNUNIT);
		}
			// This copy comes after the finally block, so the caller's byte only picks up a value
			// the paragraph may have changed in ajs when the call returns normally; after an
			// exception it keeps its old value.
			param2 = _MF_LOCAL.ajs;
			return _MF_LOCAL._MF_RETTEMP;
		}
		[Callable()]
		public int XFH_DEREG_PREFIX_REDIR(QuabeVex.COBOL.Program.Reference param1) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.ajq = param1.Bytes; _MF_LOCAL.ajr = param1.Index;
			// Only the prefix slot is bound. ajs and ajt stay at their defaults, so the paragraph
			// has to find the registration by the prefix alone.
			_MF_PERFORM_346_347(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>C$FILEINFO: file name, info area, then their lengths.</summary>
		[Callable()]
		public int MF_AR_FILEINFO(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			// The name goes to aib and its length to aih; the info area goes to aid and its length
			// to aij. Nothing is bound to aif/ail or ain.
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			_MF_LOCAL.aid = param2.Bytes; _MF_LOCAL.aie = param2.Index;
			_MF_LOCAL.aih = param3.Bytes; _MF_LOCAL.aii = param3.Index;
			_MF_LOCAL.aij = param4.Bytes; _MF_LOCAL.aik = param4.Index;
			_MF_PERFORM_346_346(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>C$COPY: source, target, mode item, then their three lengths.</summary>
		[Callable()]
		public int MF_AR_COPY(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5, QuabeVex.COBOL.Program.Reference param6) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			_MF_LOCAL.aid = param2.Bytes; _MF_LOCAL.aie = param2.Index;
			// With six arguments, source, target and mode fill aib, aid and aif, and the three
			// lengths follow in the same order into aih, aij and ail. For example, param5 is the
			// target's length because aij pairs with aid.
			_MF_LOCAL.aif = param3.Bytes; _MF_LOCAL.aig = param3.Index;
			_MF_LOCAL.aih = param4.Bytes; _MF_LOCAL.aii = param4.Index;
			_MF_LOCAL.aij = param5.Bytes; _MF_LOCAL.aik = param5.Index;
			_MF_LOCAL.ail = param6.Bytes; _MF_LOCAL.aim = param6.Index;
			_MF_PERFORM_346_345(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>C$DELETE: file name, mode item, then their lengths.</summary>
		[Callable()]
		public int MF_AR_DELETE_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			// Here aid/aij are skipped. The mode item is the second argument but lands in aif, and
			// the fourth argument (its length) lands in ail, so the paragraph sees it in the same
			// slot as in MF_AR_COPY.
			_MF_LOCAL.aif = param2.Bytes; _MF_LOCAL.aig = param2.Index;
			_MF_LOCAL.aih = param3.Bytes; _MF_LOCAL.aii = param3.Index;
			_MF_LOCAL.ail = param4.Bytes; _MF_LOCAL.aim = param4.Index;
			_MF_PERFORM_346_344(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>DELETE: file name, status item, name length.</summary>
		[Callable()]
		public int MF_AR_DELETE_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			// The order differs from the arguments: param3 is the name's length and goes to aih,
			// while param2, the status item, goes to ain below it. Swapping them would make the
			// paragraph read the status item as a length.
			_MF_LOCAL.aih = param3.Bytes; _MF_LOCAL.aii = param3.Index;
			_MF_LOCAL.ain = param2.Bytes; _MF_LOCAL.aio = param2.Index;
			_MF_PERFORM_346_343(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>RENAME: old name, new name, status item, mode item, then the three lengths.</summary>
		[Callable()]
		public int MF_AR_RENAME_A(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5, QuabeVex.COBOL.Program.Reference param6, QuabeVex.COBOL.Program.Reference param7) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			_MF_LOCAL.aid = param2.Bytes; _MF_LOCAL.aie = param2.Index;
			// param3 (status) is bound last to ain, and param4 (mode) goes to aif. The lengths
			// param5 to param7 then line up with aib, aid and aif through aih, aij and ail.
			_MF_LOCAL.aif = param4.Bytes; _MF_LOCAL.aig = param4.Index;
			_MF_LOCAL.aih = param5.Bytes; _MF_LOCAL.aii = param5.Index;
			_MF_LOCAL.aij = param6.Bytes; _MF_LOCAL.aik = param6.Index;
			_MF_LOCAL.ail = param7.Bytes; _MF_LOCAL.aim = param7.Index;
			_MF_LOCAL.ain = param3.Bytes; _MF_LOCAL.aio = param3.Index;
			_MF_PERFORM_346_342(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			return _MF_LOCAL._MF_RETTEMP;
		}
		/// <summary>RENAME with no first item: old name, new name, status item, then the two lengths.</summary>
		[Callable()]
		public int MF_AR_RENAME_R(QuabeVex.COBOL.Program.Reference param1, QuabeVex.COBOL.Program.Reference param2, QuabeVex.COBOL.Program.Reference param3, QuabeVex.COBOL.Program.Reference param4, QuabeVex.COBOL.Program.Reference param5) {
			_MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
			RunUnitThread _MF_RUNUNIT = null;
			bool _MF_THRD_LOCKED = false;
			Threading.MonitorEnter(this, ref _MF_THRD_LOCKED);
			try {
			_MF_RUNUNIT = Control.ProgramEnter(this);
			_MF_LOCAL._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUNUNIT, 15016);
			_MF_INITDAT_0000015A(ref _MF_LOCAL);
			_MF_LOCAL.aib = param1.Bytes; _MF_LOCAL.aic = param1.Index;
			_MF_LOCAL.aid = param2.Bytes; _MF_LOCAL.aie = param2.Index;
			// Without a mode item, aif and ail stay unbound. The two lengths param4 and param5 go
			// to aih and aij, and the status item param3 goes to ain as in MF_AR_RENAME_A.
			_MF_LOCAL.aih = param4.Bytes; _MF_LOCAL.aii = param4.Index;
			_MF_LOCAL.aij = param5.Bytes; _MF_LOCAL.aik = param5.Index;
			_MF_LOCAL.ain = param3.Bytes; _MF_LOCAL.aio = param3.Index;
			_MF_PERFORM_346_341(ref _MF_LOCAL);
		} finally {
			if (_MF_THRD_LOCKED) Threading.MonitorExit(this);
			Control.ProgramExit(_MF_RUNUNIT);
		}
			// The return code is read from the local struct after the lock is released. No ref
			// argument is written back here, unlike XFH_REG_PREFIX_REDIR.
			return _MF_LOCAL._MF_RETTEMP;
		}
	}
}
