/*
 * Registers EXTJSORT_EXIT with the run unit through CBL_EXIT_PROC, and when that exit runs it
 * calls a close routine if any flag bits were set. afx ORs the caller's flag byte into exitFlags.
 * When exitFlags is zero on entry, afx first stores the procedure pointers for EXTJSORT_EXIT at
 * offset 0 and XSM_CLOSE_EXTJSUB at offset 16 of the 24-byte working block, then installs the
 * exit. EXTJSORT_EXIT reads the pointer at offset 16 back and calls through it. Both entries share
 * exitFlags and the working block, and both run first-time initialization before doing any work.
 */
namespace QuabeVex.COBOL.FileHandler
{
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime;
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	[CallableAttribute]
	[SettingsAttribute(16387, 7172, 0)]
	[CharsetAttribute("ASCII")]
	public partial class
 		extjexit
		: IObjectControl
	{
		#region Global Linkage Section
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte flagValue;
		}
		#endregion

		#region Global Variables
		private byte exitInstallFlag;

		private ushort exitProcStatus;

		private byte exitFlags;

		internal int returnCode;

		#endregion

		#region MF Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		#endregion

		#region Linkage Helpers
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get
			{
				return this._MF_control;
			}
			set
			{
				this._MF_control = value;
			}
		}
		#endregion

		#region Private Code Section
		/// <summary>
		/// Registration runs whenever exitFlags is zero on entry, before the caller's bits are ORed
		/// in.
		/// </summary>
		private bool _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (0 == this.exitFlags)
			{
				Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("EXTJSORT_EXIT", this), _MF_WSBLOCK, 0 + (0 + 0));
				// The 9-byte reference starts at offset 0, whose first 8 bytes now hold the
				// EXTJSORT_EXIT pointer; the status returned is kept in exitProcStatus.
				this.exitProcStatus = (ushort)RunUnitAPI.CBL_EXIT_PROC(ref this.exitInstallFlag, new Reference(_MF_WSBLOCK, 0 + (0 + 0), 9, -1744830464));
				// EXTJSORT_EXIT later loads these 8 bytes at offset 16 and calls through them.
				Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("XSM_CLOSE_EXTJSUB", this), _MF_WSBLOCK, 0 + (0 + 16));
			}
			// Example: flags 1 and then 2 give exitFlags 3; any nonzero value makes EXTJSORT_EXIT
			// call the close routine.
			this.exitFlags = (byte)((int)this.exitFlags | (int)_MF_LCDATA.flagValue);
			return true;
		}

		/// <summary>
		/// Body of the exit procedure EXTJSORT_EXIT. When any sort subsystem has set its flag, the
		/// close routine whose procedure pointer was kept at offset 16 (XSM_CLOSE_EXTJSUB) is
		/// called once, and the flags are cleared so that a second exit does nothing.
		/// </summary>
		private bool _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (0 != this.exitFlags)
			{
				this.returnCode = Control.Call(0u, (long)Comp5.Load64bitU(_MF_WSBLOCK, 0 + (0 + 16), 8), this);
				this.exitFlags = (byte)0;
			}
			return true;
		}
		#endregion

		#region Calling Entries
		[CallableAttribute]
		public int afx(ref byte flagValue)
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				_MF_LCTYPE_1.flagValue = flagValue;
				this._MF_PERFORM_346_2(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			flagValue = _MF_LCTYPE_1.flagValue;
			return this.returnCode;
		}

		[CallableAttribute]
		public int EXTJSORT_EXIT()
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				this._MF_PERFORM_346_1(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			return this.returnCode;
		}
		#endregion

		#region Object Initialization
		private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (0 == this._MF_FIRST_TIME_1)
			{
				this._MF_FIRST_TIME_1 = 1;
				// Space-fills the 24-byte block before the 9-byte literal is copied to its start.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 24);
				this.exitInstallFlag = (byte)3;
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 0 + (0 + 0), extjexit._MF_LITBLOCK, 0 + (0 + 0), 9);
				this.exitProcStatus = (ushort)0;
				this.exitFlags = (byte)0;
				this.returnCode = 0;
			}
		}
		#endregion

		#region Object Finalization
		/// <summary>
		/// Only clears the first-time flag, so the next entry re-runs initialization and zeroes
		/// exitFlags, and the next afx call installs the exit again.
		/// </summary>
		public void _MF_CANCEL()
		{
			if (0 != this._MF_FIRST_TIME_1)
			{
				this._MF_FIRST_TIME_1 = 0;
			}
		}
		#endregion

		#region Constructors
		public extjexit()
		{
			this._MF_FIRST_TIME_1 = (int)(0);
			// Holds a pointer slot at offset 0, within the 9-byte area passed to CBL_EXIT_PROC,
			// and a second pointer slot at offset 16.
			this._MF_WSBLOCK = new byte[24];
		}
		#endregion
	}
}
