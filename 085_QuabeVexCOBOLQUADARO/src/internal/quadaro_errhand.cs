/*
 * Provides error-handling entry points for a COBOL-style run unit. They record up to six loaded
 * name/value pairs in a shared table, write an exception's text to a file named for the current
 * test, and register quadaro_exitp_master as an exit procedure. Each public entry point enters the
 * program, binds the named external data areas through _MF_INITDAT_00133FFA, runs one paragraph
 * against a fresh _MF_LCTYPE_1, and returns its _MF_RETTEMP. Data persists between calls only in
 * the instance work block and in the external areas, which are shared by name.
 * quadaro_errproc_init overwrites the load count, and each quadaro_errproc_load increments it
 * before filling the slot that the new count selects.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using System.Runtime.CompilerServices;
namespace QuabeVex.COBOL.QUADARO.@internal
{
	[Callable]
	[Charset("ASCII")]
	[Settings(49155, 7172, 0)]
	public partial class quadaro_errhand : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Holds the magnitude of the status returned by CBL_EXIT_PROC when the exit procedure is
		/// installed.
		/// </summary>
		private ushort exitProcStatus;

		private int workInteger;

		/// <summary>
		/// Passed by reference to CBL_EXIT_PROC, so the runtime may change it; the install
		/// paragraph sets it to 3 before the call.
		/// </summary>
		private byte exitProcFlag;

		private double workDouble;

		/// <summary>
		/// Copied into _MF_RETTEMP by most paragraphs; in this code it is only ever set to 0, on
		/// first initialization.
		/// </summary>
		internal long returnValue = 0L;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
		get {return _MF_control;}
		set {_MF_control = value;}
		}
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_3;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_4;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_5;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_6;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_7;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_8;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_9;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_10;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[ ] _MF_WSBLOCK;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[ ] _MF_LITBLOCK;

		/// <summary>
		/// Bounds a zero-based subscript into the 1024 per-test records of MFU-TEST-RESULTS; for
		/// example, 1024 or -1 throws COBOLSubscriptOverflowException.
		/// </summary>
		private static int CheckTestIndex(int index)
		{
			if (index >= 1024 || index < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return index;
		}

		/// <summary>
		/// Bounds a zero-based subscript into the six 514-byte slots of WS-LOAD-INFO (6 * 514 =
		/// 3084, the size requested for that area).
		/// </summary>
		private static int CheckLoadIndex(int index)
		{
			if (index >= 6 || index < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return index;
		}

		/// <summary>
		/// Reads the one-based current test number, an unsigned 8-byte value at offset 8470, and
		/// converts it to zero-based. For example, 3 gives index 2, whose record starts at 8571 + 2
		/// * 77336 = 163243 for the state byte. A stored 0 gives -1 and throws.
		/// </summary>
		private static int CurrentTestIndex(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			return CheckTestIndex((int)Comp5.Load64bitU(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 8470, 8) - 1);
		}

		/// <summary>
		/// Converts the one-based 4-byte load count to a slot index; a count of 0 or anything above
		/// 6 throws.
		/// </summary>
		private static int CurrentLoadIndex(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			return CheckLoadIndex((int)Comp5.Load32bitU(_MF_LCDATA.loadAgainCount, _MF_LCDATA.loadAgainCountOffset, 4) - 1);
		}

		/// <summary>
		/// Appends one name/value pair. The count is stored incremented before the index is
		/// checked, so a seventh load throws but leaves the count at 7. Example with a count of 1:
		/// it becomes 2, the slot index is 1 and the base is 514, so the name goes to bytes
		/// 514-768, the value to 769-1023, and the value length to 1024-1027.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.loadAgainCount, _MF_LCDATA.loadAgainCountOffset, 4) + 1, _MF_LCDATA.loadAgainCount, _MF_LCDATA.loadAgainCountOffset);
			// Space-fills the 255-byte name field first so that a shorter name is padded rather
			// than mixed with an older entry.
			Alphanumeric.InitBlock(_MF_LCDATA.loadInfo, _MF_LCDATA.loadInfoOffset + CurrentLoadIndex(ref _MF_LCDATA) * 514, (byte)32, 255);
			// Copies loadNameLength bytes of the name, padding or cutting to 255 bytes.
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.loadName, _MF_LCDATA.loadNameOffset, _MF_LCDATA.loadInfo, _MF_LCDATA.loadInfoOffset + CurrentLoadIndex(ref _MF_LCDATA) * 514, (int)_MF_LCDATA.loadNameLength, 255);
			// Copies a fixed 255 bytes of the value whatever loadValueLength says, so the caller's
			// buffer must hold at least 255 bytes from its offset.
			Buffer.BlockCopy(_MF_LCDATA.loadValue, _MF_LCDATA.loadValueOffset, _MF_LCDATA.loadInfo, _MF_LCDATA.loadInfoOffset + 255 + CurrentLoadIndex(ref _MF_LCDATA) * 514, 255);
			// Stores the caller's real value length beside the fixed-size copy so that readers
			// know how much of the 255 bytes counts.
			Comp5.Store32bit((int)_MF_LCDATA.loadValueLength, _MF_LCDATA.loadInfo, _MF_LCDATA.loadInfoOffset + 510 + CurrentLoadIndex(ref _MF_LCDATA) * 514);
			_MF_LCDATA._MF_RETTEMP = returnValue;
			return true;
		}

		[SpecialName]
		private bool _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA.loadAgainCount, _MF_LCDATA.loadAgainCountOffset, _MF_LITBLOCK, 0, 4);
			_MF_LCDATA._MF_RETTEMP = returnValue;
			return true;
		}

		/// <summary>
		/// Runs paragraph 0 and then, only if the current test record is marked, rewrites its state
		/// bytes and text field. Afterwards it always copies the 8-byte current test number at 8470
		/// to 8486.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[ ] _MF_ADDR = _MF_WSBLOCK;
			_MF_PERFORM_1261562_0(ref _MF_LCDATA);
			if (isTestMarked(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset, (int)Comp5.Load64bitU(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 8470, 8) - 1))
			{
				// Sets the result byte (8572) and the state byte (8571) of the current record to
				// the same value that isTestResultTwo and isTestStateTwo test for.
				_MF_LCDATA.testResults[_MF_LCDATA.testResultsOffset + 8572 + CurrentTestIndex(ref _MF_LCDATA) * 77336] = (byte)(50);
				_MF_LCDATA.testResults[_MF_LCDATA.testResultsOffset + 8571 + CurrentTestIndex(ref _MF_LCDATA) * 77336] = (byte)(50);
				// Overwrites the record's 4-byte count from the literal block; the next steps
				// format that count as text.
				Alphanumeric.CopyBlock(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 84570 + CurrentTestIndex(ref _MF_LCDATA) * 77336, _MF_LITBLOCK, 0, 4);
				Alphanumeric.InitBlock(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 84245 + CurrentTestIndex(ref _MF_LCDATA) * 77336, (byte)32, 325);
				Alphanumeric.InitBlock(_MF_ADDR, 125, (byte)32, 325);
				// Keeps only the low nine decimal digits; for example, a count of 1234567890
				// becomes 234567890, written as a 9-character display field at work-block offset
				// 116.
				Display.Store32bitUU((uint)((int)Comp5.Load32bitU(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 84570 + CurrentTestIndex(ref _MF_LCDATA) * 77336, 4) % 1000000000), _MF_ADDR, 116, 9);
				// Moves the 9 digits into the record's 325-byte text field, which was space-filled
				// just above, so the rest stays as spaces.
				Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, 116, _MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 84245 + CurrentTestIndex(ref _MF_LCDATA) * 77336, 9, 325);
			}
			// Runs whether or not the record was marked.
			Buffer.BlockCopy(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 8470, _MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 8486, 8);
		}

		/// <summary>
		/// Builds the path from a directory (at 7117, with its length at 7372), a backslash, and
		/// the current test's file name (at 9355 in its record, with a signed length at 9610). It
		/// then writes the exception text there, replacing any existing file. A current test number
		/// of 0 throws before anything is written.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			System.IO.File.WriteAllText(Helper.MoveAlphaToString(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 7117, (int)Comp5.Load32bitU(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 7372, 4), this) + "\\" + Helper.MoveAlphaToString(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 9355 + CurrentTestIndex(ref _MF_LCDATA) * 77336, Comp5.Load32bitS(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 9610 + CurrentTestIndex(ref _MF_LCDATA) * 77336, 4), this), quadaro_dn_utils.CreateExceptionString(_MF_LCDATA.exception));
			_MF_LCDATA._MF_RETTEMP = returnValue;
			return true;
		}

		/// <summary>
		/// Installs quadaro_exitp_master through CBL_EXIT_PROC, using a 9-byte parameter: the
		/// 8-byte procedure handle at work-block offset 0 followed by one byte at offset 8.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[ ] _MF_ADDR = _MF_WSBLOCK;
			Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("quadaro_exitp_master", this), _MF_ADDR, 0);
			exitProcFlag = (byte)(3);
			_MF_ADDR[8] = (byte)(200);
			int status = RunUnitAPI.CBL_EXIT_PROC(ref exitProcFlag, new Reference(_MF_ADDR, 0, 9, -1744830464));
			// A status of zero or below is negated, so -5 is stored as 5; a positive status is
			// kept as is. The stored value is cut to 16 bits.
			if (status <= 0)
			{
				status = -status;
			}
			exitProcStatus = (ushort)status;
			// Returns 0 whatever the status; callers must read exitProcStatus to learn the
			// outcome.
			_MF_LCDATA._MF_RETTEMP = 0L;
			return true;
		}

		[SpecialName]
		private bool _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			_MF_LCDATA._MF_RETTEMP = returnValue;
			return true;
		}

		[Callable]
		public long aqy()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_14(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_cmdline_rmprocs()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_13(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_install_exitp_master()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_12(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_exitp_master()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_11(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_err_savestk(Exception Reference)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_LCDATA.exception = Reference;
				_MF_PERFORM_1261562_10(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_err_seterr(Exception Reference)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_LCDATA.exception = Reference;
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_err_setobj(Exception Reference)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_LCDATA.exception = Reference;
				_MF_PERFORM_1261562_8(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_err_proc(Reference Reference)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				Reference _MF_TEMP7 = Reference;
				_MF_LCDATA.errorProcArg = _MF_TEMP7.Bytes;
				_MF_LCDATA.errorProcArgOffset = _MF_TEMP7.Index;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_7(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_errproc_init()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				_MF_LCDATA.loadName = null;
				_MF_LCDATA.loadNameOffset = 0;
				_MF_LCDATA.loadValue = null;
				_MF_LCDATA.loadValueOffset = 0;
				_MF_PERFORM_1261562_6(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[Callable]
		public long quadaro_errproc_load(Reference Reference, uint LEN, Reference Reference2, uint LEN2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID = default;
			try
			{
				_MF_THREAD_ID = Control.ProgramEnter((IObjectControl)this);
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_ID, 24);
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				_MF_LCDATA.errorProcArg = null;
				_MF_LCDATA.errorProcArgOffset = 0;
				Reference _MF_TEMP8 = Reference;
				_MF_LCDATA.loadName = _MF_TEMP8.Bytes;
				_MF_LCDATA.loadNameOffset = _MF_TEMP8.Index;
				_MF_TEMP8 = Reference2;
				_MF_LCDATA.loadValue = _MF_TEMP8.Bytes;
				_MF_LCDATA.loadValueOffset = _MF_TEMP8.Index;
				_MF_LCDATA.loadNameLength = LEN;
				_MF_LCDATA.loadValueLength = LEN2;
				_MF_PERFORM_1261562_5(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_THREAD_ID);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[ ] globals;
			public int globalsOffset;
			public byte[ ] testResults;
			public int testResultsOffset;
			public byte[ ] loadAgainCount;
			public int loadAgainCountOffset;
			public byte[ ] loadInfo;
			public int loadInfoOffset;
			public byte[ ] errorProcArg;
			public int errorProcArgOffset;
			public byte[ ] loadName;
			public int loadNameOffset;
			public uint loadNameLength;
			public byte[ ] loadValue;
			public int loadValueOffset;
			public uint loadValueLength;
			public System.Exception exception;
			public uint workUnsigned;
			public double workDouble;
			public int workInteger;
			public byte[ ] _MF_LCBLOCK;
			public Int64 _MF_RETTEMP;
		}

		/// <summary>
		/// These predicates compare one byte at a fixed offset from the given base; the per-test
		/// ones first bound their subscript, so an out-of-range test index throws instead of
		/// reading another record.
		/// </summary>
		[SpecialName]private bool isModeD(byte[ ] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 1534] == 100;
		}

		/// <summary>
		/// Accepts either of two byte values, where isSecondOptionYes at 3162 accepts only one.
		/// </summary>
		[SpecialName]private bool isFirstOptionYes(byte[ ] _MF_ADDR, int _MF_ADDO)
		{
			bool _MF_TEMP1 = _MF_ADDR[_MF_ADDO + 1549] == 121;
			if(!_MF_TEMP1)
			{
				_MF_TEMP1 = _MF_ADDR[_MF_ADDO + 1549] == 89;
			}
			return _MF_TEMP1;
		}

		[SpecialName]private bool isSecondOptionYes(byte[ ] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 3162] == 121;
		}

		[SpecialName]private bool isThirdOptionYes(byte[ ] _MF_ADDR, int _MF_ADDO)
		{
			bool _MF_TEMP2 = _MF_ADDR[_MF_ADDO + 8180] == 121;
			if(!_MF_TEMP2)
			{
				_MF_TEMP2 = _MF_ADDR[_MF_ADDO + 8180] == 89;
			}
			return _MF_TEMP2;
		}

		[SpecialName]private bool isTestStateTwo(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8571 + CheckTestIndex(_MF_SUB_1) * 77336] == 50;
		}

		[SpecialName]private bool isTestStateFive(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8571 + CheckTestIndex(_MF_SUB_1) * 77336] == 53;
		}

		[SpecialName]private bool isTestResultOne(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8572 + CheckTestIndex(_MF_SUB_1) * 77336] == 49;
		}

		[SpecialName]private bool isTestResultTwo(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8572 + CheckTestIndex(_MF_SUB_1) * 77336] == 50;
		}

		[SpecialName]private bool isTestResultFour(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8572 + CheckTestIndex(_MF_SUB_1) * 77336] == 52;
		}

		[SpecialName]private bool isTestResultSeven(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 8572 + CheckTestIndex(_MF_SUB_1) * 77336] == 55;
		}

		/// <summary>
		/// Used with the current test index to decide whether the marked-record rewrite applies.
		/// </summary>
		[SpecialName]private bool isTestMarked(byte[ ] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return _MF_ADDR[_MF_ADDO + 85207 + CheckTestIndex(_MF_SUB_1) * 77336] == 121;
		}

		/// <summary>
		/// Initializes working storage only on the first entry after construction or after
		/// _MF_CANCEL, but rebinds the four external areas on every call. The areas are shared by
		/// name with other programs, so their contents persist across calls and across programs.
		/// </summary>
		[SpecialName]private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[ ] _MF_ADDR = _MF_WSBLOCK;
			if(_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				// Space-fills the whole work block, then zeroes the first 8 bytes where the
				// procedure handle is later stored.
				Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 4112);
				exitProcStatus = 0;
				workInteger = 0;
				exitProcFlag = 0;
				Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)0, 8);
				workDouble = 0;
				returnValue = 0;
			}
			Reference _MF_TEMP3 = ExternalData.GetExternalData("MFU-GLOBALS", 268318, (IObjectControl)this);
			_MF_LCDATA.globals = _MF_TEMP3.Bytes;
			_MF_LCDATA.globalsOffset = _MF_TEMP3.Index;
			_MF_TEMP3 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, (IObjectControl)this);
			_MF_LCDATA.testResults = _MF_TEMP3.Bytes;
			_MF_LCDATA.testResultsOffset = _MF_TEMP3.Index;
			_MF_TEMP3 = ExternalData.GetExternalData("WS-LOAD-AGAIN-COUNT", 4, (IObjectControl)this);
			_MF_LCDATA.loadAgainCount = _MF_TEMP3.Bytes;
			_MF_LCDATA.loadAgainCountOffset = _MF_TEMP3.Index;
			_MF_TEMP3 = ExternalData.GetExternalData("WS-LOAD-INFO", 3084, (IObjectControl)this);
			_MF_LCDATA.loadInfo = _MF_TEMP3.Bytes;
			_MF_LCDATA.loadInfoOffset = _MF_TEMP3.Index;
		}

		/// <summary>
		/// Only clears the first-time flag; the work block keeps its bytes until the next entry
		/// space-fills it again.
		/// </summary>
		public void _MF_CANCEL()
		{
			if(this._MF_FIRST_TIME_1 != 0)
			{
				this._MF_FIRST_TIME_1 = 0;
			}
		}

		/// <summary>
		/// Starts uninitialized, so the first entry point called runs the first-time setup.
		/// </summary>
		public quadaro_errhand()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[4112];
		}
	}
}
