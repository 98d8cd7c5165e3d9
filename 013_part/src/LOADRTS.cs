/*
 * Registers a run-unit exit hook that releases per-session data in a native library. The entry
 * point b runs first-time setup of a 16-byte working-storage block, then (once per initialization)
 * stores a procedure pointer to ILGRTS_HOOK in that block and passes it to CBL_EXIT_PROC. When the
 * runtime later calls ILGRTS_HOOK, it reads the current session id and passes it to the native
 * CleanUpSessData. Both entry points return _returnValue, the status of whichever call ran last.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.Info;
[Charset("ASCII")]
[Settings(16387,7172,0)]
[Callable]
public class LOADRTS : QuabeVex.COBOL.Program.IObjectControl {
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	/// <summary>
	/// Zero until b registers the hook. Reset to zero by first-time init, so after _MF_CANCEL the
	/// next call to b registers the hook again.
	/// </summary>
	private byte Inited_00000834;
	private long SessId_0000089D;
	/// <summary>
	/// Widened status from CBL_EXIT_PROC or CleanUpSessData. It is not reset between calls, so b
	/// returns a stale value when registration is skipped.
	/// </summary>
	internal long _returnValue;
	/// <summary>
	/// Runtime control.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
		get { return _MF_control; }
		set { _MF_control = value; }
	}

	[SpecialName]
	internal void _MF_DUMMY() { 
	}

	[SpecialName]
	private bool _MF_PERFORM_1039_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_BD = _MF_WSBLOCK;
		// The session id is read on each hook run rather than cached from registration.
		SessId_0000089D = SessionAPI.CBL_DOTNET_SESSION_ID();
		try {
			_returnValue = Module.CleanUpSessData(SessId_0000089D	// REFBYVAL
			);
		}
		finally {
		}
		return true;
	}

	// SET_ILG_RTS_EXIT
	[SpecialName]
	private bool _MF_PERFORM_1039_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_BD = _MF_WSBLOCK;
		// Guard so repeated calls to b within one initialization add only one exit procedure.
		if (0 == Inited_00000834) {
			Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("ILGRTS-HOOK", (QuabeVex.COBOL.Program.IObjectControl)this)	// SET-PROCEDURE-POINTER64
			, _MF_BD, 1);
			_MF_BD[0] = 3;
			_MF_BD[9] = 127;
			// Byte 0 is passed by reference, together with a reference starting at offset 1 where
			// Store64bit placed the pointer.
			_returnValue = RunUnitAPI.CBL_EXIT_PROC(ref _MF_BD[0], new Reference(_MF_BD, 1, 9, -1744830464));
			Inited_00000834 = 1;
		}
		return true;
	}

	[Callable]
	public long b(long WigL) {
		var _MF_LCDATA = new _MF_LCTYPE_1();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RETVAL = default;
		try {
			_MF_RETVAL = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
			_MF_INITDAT_0000040F(ref _MF_LCDATA);
			_MF_LCDATA.WigL = WigL;
			if (!_MF_PERFORM_1039_2(ref _MF_LCDATA)) { }
		} finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RETVAL);
		}
		return _returnValue + 0;	// ZEROEXT
	}

	// @MethodName ILGRTS_HOOK
	[Callable]
	public long ILGRTS_HOOK() {
		var _MF_LCDATA = new _MF_LCTYPE_1();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RETVAL = default;
		try {
			_MF_RETVAL = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
			_MF_INITDAT_0000040F(ref _MF_LCDATA);
			_MF_PERFORM_1039_1(ref _MF_LCDATA);
		} finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RETVAL);
		}
		return _returnValue + 0;	// ZEROEXT
	}

	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public long WigL;
	}


	[SpecialName]
	private void _MF_INITDAT_0000040F(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_BD = _MF_WSBLOCK;
		// The init runs only once per construction or cancel. It fills all 16 bytes with 32, then
		// sets byte 9 to 65.
		if (_MF_FIRST_TIME_1	// INIT-AFTER
 == 0) {
			_MF_FIRST_TIME_1	// INIT-AFTER
			= 1;
			Alphanumeric.InitBlock(_MF_BD, 0, 32	// NATLIT
			, 16);
			_MF_BD[9] = 65;
			Inited_00000834 = 0	// repeated VALUE /optimized/
			;
			SessId_0000089D = 0	// repeated VALUE /optimized/
			;
			_returnValue = 0	// repeated VALUE /optimized/
			;
		}
	}

	public void _MF_CANCEL() {
		// Clearing the flag makes the next entry re-run _MF_INITDAT_0000040F.
		if (_MF_FIRST_TIME_1 != 0) {
			_MF_FIRST_TIME_1	// CANCEL
			= 0;
		}
	}

	public LOADRTS() {	// constructor
		_MF_FIRST_TIME_1	// REPEATED VALUE
		= 0;
		_MF_WSBLOCK = new byte[16];
	}

	static LOADRTS() {
		QuabeVex.COBOL.Program.Control.Init(typeof(LOADRTS).TypeHandle);
	}}

/// <summary>
/// Cdecl P/Invoke binding; the native int result is widened to long by the caller.
/// </summary>
internal class Module {
	// imports 

	[DllImport("ODBCRW64.DLL", EntryPoint = "CleanUpSessData", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public static extern int CleanUpSessData(long sessionId);
}
