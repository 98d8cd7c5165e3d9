/*
 * Provides three callable entry points that share one instance's working storage. The first runs
 * setup, the second also marks heap usage as registered, and the third runs a routine that the
 * setup paths install as an exit procedure. Each entry enters the runtime, allocates fresh local
 * storage, initialises data and runs its paragraph, and it always leaves through ProgramExit. Both
 * setup paths install le_common_exit_proc through CBL_EXIT_PROC once per initialisation, guarded
 * by exitProcPending. Trace messages appear only when a mask in working storage enables them.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

[ Callable, Settings(0, 19620, 0), Charset("ASCII") ]
public partial class MFLEEPNT : IObjectControl {
	/// <summary>
	/// Set to 1 by register_heap_usage's paragraph after the exit-procedure step; reset to 0 only
	/// by first-time initialisation.
	/// </summary>
	private byte heapUsageRegistered;
	/// <summary>
	/// Holds 1 until the install step runs; it is cleared before CBL_EXIT_PROC is called, so later
	/// setup calls skip the install whatever status came back.
	/// </summary>
	private byte exitProcPending;
	/// <summary>
	/// Passed by reference to CBL_EXIT_PROC; first-time setup sets it to 3.
	/// </summary>
	private byte exitProcInstallFlag;
	/// <summary>
	/// Result of CBL_EXIT_PROC, truncated to 16 bits.
	/// </summary>
	private ushort exitProcStatus;
	internal int returnCode;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
private ObjectControl _MF_control;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
protected internal IObjectControl _MF_CIPTR_1;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
protected internal IObjectControl _MF_CIPTR_2;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
protected internal IObjectControl _MF_CIPTR_3;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
private int _MF_FIRST_TIME_1;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
private byte[] _MF_WSBLOCK;
[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
private static readonly byte[] _MF_LITBLOCK;
	[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never ) ]
	public virtual ObjectControl _MF_CONTROL {
		get { return _MF_control; }
		set { _MF_control = value; }
	}
	/// <summary>
	/// Paragraph behind register_heap_usage: the same steps as _MFLEEPNT's paragraph with other
	/// trace texts, plus setting heapUsageRegistered after the install step, so the flag is set
	/// even when no install was attempted. Always returns true.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_XWS = _MF_WSBLOCK;
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		// Trace gate: bit 1 of the mask at offset 36 must be set and the unsigned value at offset
		// 32 must be zero, because 0 >= x holds only for x == 0. First-time setup zeroes the mask,
		// so tracing stays off until something sets it.
		if ((1u & Comp5.Load32bitU(_MF_XWS, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_XWS, 32, 4)) {
			_MF_LCDATA.messageSubLevel = 0;
			_MF_LCDATA.messageLevel = 1;
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0x40, 1000);
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 132, _MF_LCDATA._MF_LCBLOCK, 0, 21, 1000);
			_MF_PERFORM_169_1(ref _MF_LCDATA);  // DISPLAY
		}
		_MF_PERFORM_169_2(ref _MF_LCDATA);
		heapUsageRegistered = (byte)1;
		if ((1u & Comp5.Load32bitU(_MF_XWS, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_XWS, 32, 4)) {
			_MF_LCDATA.messageSubLevel = 0;
			_MF_LCDATA.messageLevel = 1;
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0x40, 1000);
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 153, _MF_LCDATA._MF_LCBLOCK, 0, 21, 1000);
			_MF_PERFORM_169_1(ref _MF_LCDATA);  // DISPLAY
		}
		return true;
	}
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_XWS = _MF_WSBLOCK;
		// Clearing the flag first means a failing CBL_EXIT_PROC is not retried until the next
		// first-time initialisation.
		if (IsExitProcPending()) {
			exitProcPending = (byte)0;
			// Stores a 32-bit handle to this instance's le_common_exit_proc at offset 736; the
			// Reference passed next covers 5 bytes starting there.
			Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle("le_common_exit_proc", this), _MF_XWS, 736);
			exitProcStatus = (ushort)(RunUnitAPI.CBL_EXIT_PROC(ref exitProcInstallFlag, new Reference(_MF_XWS, 736, 5, -1207959552)));
			if ((4u & Comp5.Load32bitU(_MF_XWS, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_XWS, 32, 4)) {
				_MF_LCDATA.messageSubLevel = 0;
				_MF_LCDATA.messageLevel = 4;
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0x40, 1000);
				// The status is taken modulo 10000 to fit the four-digit edited field, so 12345
				// becomes 2345 and 65535 becomes 5535.
				Edited.Store32bitNumericEditedE((int)(exitProcStatus % 10000), _MF_XWS, 696, 4, _MF_LITBLOCK, 174, 2, _MF_LITBLOCK, 176);
				byte[] _MF_xTmpX1;
				// The message is a 27-byte literal followed at byte 27 by the four edited status
				// characters.
				Buffer.BlockCopy(_MF_LITBLOCK, 179, _MF_xTmpX1 = _MF_LCDATA._MF_LCBLOCK, 0, 27);
				Buffer.BlockCopy(_MF_XWS, 696, _MF_xTmpX1, 27, 4);  // RESULT OF CALL
				_MF_PERFORM_169_1(ref _MF_LCDATA);  // DISPLAY
			}
		}
	}
	/// <summary>
	/// Paragraph behind _MFLEEPNT: runs the common first step, traces, runs the
	/// once-per-initialisation install step, then traces again. It leaves heapUsageRegistered
	/// unchanged and always returns true.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
	byte[] _MF_XWS = _MF_WSBLOCK;
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		if ((1u & Comp5.Load32bitU(_MF_XWS, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_XWS, 32, 4)) {
			_MF_LCDATA.messageSubLevel = 0;
			_MF_LCDATA.messageLevel = 1;
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0x40, 1000);
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 206, _MF_LCDATA._MF_LCBLOCK, 0, 1, 1000);
			_MF_PERFORM_169_1(ref _MF_LCDATA);  // DISPLAY
		}
		_MF_PERFORM_169_2(ref _MF_LCDATA);
		if ((1u & Comp5.Load32bitU(_MF_XWS, 36, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_XWS, 32, 4)) {
			_MF_LCDATA.messageSubLevel = 0;
			_MF_LCDATA.messageLevel = 1;
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0x40, 1000);
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 207, _MF_LCDATA._MF_LCBLOCK, 0, 1, 1000);
			_MF_PERFORM_169_1(ref _MF_LCDATA);  // DISPLAY
		}
		return true;
	}
	/// <summary>
	/// ProgramExit sits in finally, so the runtime thread is restored even if a paragraph throws.
	/// The method returns returnCode, which first-time setup sets to 0.
	/// </summary>
	[Callable]
	public int  _MFLEEPNT() {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RESTORE_THREAD = default(RunUnitThread);
		try {
			_MF_RESTORE_THREAD = Control.ProgramEnter(this);
			// Local storage is new on each call, so only working storage and the instance fields
			// carry state between calls.
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RESTORE_THREAD, 2384);
			_MF_INITDAT_000000A9(ref _MF_LCDATA); // INITIALISE DATA
			if (! _MF_PERFORM_169_9(ref _MF_LCDATA)) { }
		}
		finally {
			Control.ProgramExit(_MF_RESTORE_THREAD);
		}
		return returnCode;
	}
	[Callable]
	public int  register_heap_usage()
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RESTORE_THREAD = default(RunUnitThread);
		try {
			_MF_RESTORE_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RESTORE_THREAD, 2384);
			_MF_INITDAT_000000A9(ref _MF_LCDATA); // INITIALISE DATA
			_MF_PERFORM_169_8(ref _MF_LCDATA);
		}
		finally {
			Control.ProgramExit(_MF_RESTORE_THREAD);
		}
		return returnCode;
	}
	/// <summary>
	/// Entry installed as the exit procedure; it runs its own paragraph after the same setup as the
	/// other entries.
	/// </summary>
	[Callable]
	public int  le_common_exit_proc() {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RESTORE_THREAD = default(RunUnitThread);
		try {
			_MF_RESTORE_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RESTORE_THREAD, 2384);
			_MF_INITDAT_000000A9(ref _MF_LCDATA); // INITIALISE DATA
			_MF_PERFORM_169_7(ref _MF_LCDATA);
		}
		finally {
			Control.ProgramExit(_MF_RESTORE_THREAD);
		}
		return returnCode;
	}
	/// <summary>
	/// Per-call locals: the external data reference, message levels for the trace routine and the
	/// 2384-byte block that holds message text from offset 0 and a 16-byte copy at offset 1313.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public byte[] externalBytes;
		public int externalIndex;
		public uint messageLevel, messageSubLevel, workValue1, workValue2, workValue3;
		public byte workFlag1, workFlag2, workFlag3, workFlag4;
		public byte[] _MF_LCBLOCK;
	}
	[System.Runtime.CompilerServices.SpecialName]
	private bool IsHeapUsageRegistered() {
		return 1 == heapUsageRegistered;
	}
	[System.Runtime.CompilerServices.SpecialName]
	private bool IsExitProcPending() {
		return 1 == exitProcPending;
	}
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// After _MF_CANCEL this block runs again, setting exitProcPending back to 1 so the next
		// setup call reinstalls the exit procedure. Working storage bytes not set here keep their
		// values across a cancel.
		if (_MF_FIRST_TIME_1 == 0) {
			_MF_FIRST_TIME_1 = 1;
		byte[] _MF_XWS;
			Alphanumeric.CopyBlock(_MF_XWS = _MF_WSBLOCK, 0, _MF_LITBLOCK, 208, 8);
			_MF_XWS[8] = (byte)(0xD5);
			Alphanumeric.InitBlock(_MF_XWS, 36, 0x00, 4);
			Alphanumeric.CopyBlock(_MF_XWS, 680, _MF_LITBLOCK, 216, 16);
			heapUsageRegistered = (byte)0;
			exitProcPending = (byte)1;
			exitProcInstallFlag = (byte)(3);
			_MF_XWS[740] = (byte)(0x7F);
			exitProcStatus = 0;
			returnCode = 0;
		}
		// The external block lookup and the 16-byte move run on every entry because local storage
		// is rebuilt each call.
		Reference _MF_L_VarPointers = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.externalBytes = _MF_L_VarPointers.Bytes;
		_MF_LCDATA.externalIndex = _MF_L_VarPointers.Index;
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK, 216, 16); // MOVE
	}
	/// <summary>
	/// Clears only the first-time flag; working storage is reinitialised on the next entry.
	/// </summary>
	public void _MF_CANCEL() {
		if (_MF_FIRST_TIME_1 != 0) {
			_MF_FIRST_TIME_1 = (int)(0);
		}
	}
	public MFLEEPNT () {
		_MF_FIRST_TIME_1 = 0;
		// zero fill the contents of working-storage
		_MF_WSBLOCK = new byte[744];
	}
}
