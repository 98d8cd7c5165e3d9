/*
 * Two callable entry points share one call pattern: each enters the runtime through
 * Control.ProgramEnter and fills a per-call struct with the byte argument and with the array and
 * index of each Reference. Each then clears two buffers, runs its own internal routine, and calls
 * Control.ProgramExit in a finally block. On normal return the byte is written back to the caller
 * and returnCode is returned.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.FileHandler
{
	[CallableAttribute]
	[SettingsAttribute(16387, 6148, 0)]
	[CharsetAttribute("ASCII")]
	public partial class FileHandlerPasswordReader : IObjectControl
	{
		private byte statusFlag;

      /// <summary>
      /// This is an instance field that is not reset per call, so each entry point returns whatever
      /// value it holds after its routine finishes.
      /// </summary>
      internal int returnCode = (Int32)(0);

		[CallableAttribute]
		public int ReadWithPasswordChecked(ref byte PAR1, Reference PAR2, Reference PAR3)
		{
			_MF_LCTYPE_1 _MF_L = new _MF_LCTYPE_1();
;
			RunUnitThread _MF_L1 = default;
			try
			{
				_MF_L1 = Control.ProgramEnter(this);
				_MF_INITDAT_00000048(ref _MF_L);
				// A Reference supplies an array and a start index, and both are stored so the
				// routine can work from that index.
				Reference _MF_L2 = PAR2;
				_MF_L.
_MF_LINK_PAR2
 = _MF_L2.Bytes;
				_MF_L.
Par2Offset
 = _MF_L2.Index;
				_MF_L2 = PAR3;
				_MF_L.
_MF_LINK_PAR3
 = _MF_L2.Bytes;
				_MF_L.
Par3Offset
 = _MF_L2.Index;
				_MF_L.
bufferA
 = null;
				_MF_L.
bufferALength
 = 0;
				_MF_L.
bufferB
 = null;
				_MF_L.
bufferBLength
 = 0;
				_MF_L.Parameter1Value = PAR1;
				// The bool result is discarded; only Parameter1Value and returnCode reach the
				// caller.
				if (_MF_PERFORM_72_2(ref _MF_L)){}
			}
			finally
			{
				Control.ProgramExit(_MF_L1);
			}
			// Reached only if the try block completes normally; if an exception escapes, PAR1
			// keeps the value it had on entry.
			PAR1 = _MF_L.Parameter1Value;
			return returnCode;
		}
		[CallableAttribute]
		public int ReadWithPassword(ref byte PAR1, Reference PAR2, Reference PAR3)
		{
			_MF_LCTYPE_1 _MF_L = new _MF_LCTYPE_1();
;
			RunUnitThread _MF_L1 = default;
			try
			{
				_MF_L1 = Control.ProgramEnter(this);
				_MF_INITDAT_00000048(ref _MF_L);
				Reference _MF_L2 = PAR2;
				_MF_L.
_MF_LINK_PAR2
 = _MF_L2.Bytes;
				_MF_L.
Par2Offset
 = _MF_L2.Index;
				_MF_L2 = PAR3;
				_MF_L.
_MF_LINK_PAR3
 = _MF_L2.Bytes;
				_MF_L.
Par3Offset
 = _MF_L2.Index;
				_MF_L.
bufferA
 = null;
				_MF_L.
bufferALength
 = 0;
				_MF_L.
bufferB
 = null;
				_MF_L.
bufferBLength
 = 0;
				_MF_L.Parameter1Value = PAR1;
				_MF_PERFORM_72_1(ref _MF_L);
			}
			finally
			{
				Control.ProgramExit(_MF_L1);
			}
			PAR1 = _MF_L.Parameter1Value;
			return returnCode;
		}
		/// <summary>
		/// Only the value 1 counts as set; any other byte is treated as clear.
		/// </summary>
		private bool IsStatusFlagSet()
		{
			return this.statusFlag == 1;
		}
		#region ObjectControl
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL {
		get { return this._MF_control; }
		set { this._MF_control = value; }
		}
		internal void _MF_DUMMY(){}
		#endregion ObjectControl
		public void _MF_CANCEL()
		{
			if(_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		public FileHandlerPasswordReader()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[216];;
		}
		static FileHandlerPasswordReader()
		{
			// Runs once per type, before first use, to register this type's handle with Control.
			Control.Init(typeof(FileHandlerPasswordReader).TypeHandle);
		}

		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte Parameter1Value;
			public byte[] _MF_LINK_PAR2;
			public int Par2Offset;
			public byte[] _MF_LINK_PAR3;
			public int Par3Offset;
			public byte[] bufferA;
			public int bufferALength;
			public byte[] bufferB;
			public int bufferBLength;
		}
	}
}
