/*
 * Runs message requests through callable entry points that all follow one pattern: build a fresh
 * _MF_LCTYPE_1, initialize it, copy the caller's arguments in, run one perform routine, call
 * Control.ProgramExit in a finally block, then copy ref arguments back and return returnCode.
 * State that outlives a call sits in instance fields and the 2768-byte _MF_WSBLOCK, so
 * highestReturnCode builds up across calls on one instance. bak resets that maximum to zero, and
 * WRITE_MESSAGE_NOSYS_B raises it and reports it.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

namespace QuabeVex.COBOL.FileHandler
{
	[Callable]
	[Settings(16387, 6148, 0)]
	[Charset("ASCII")]
	public partial class MFJS1500 : IObjectControl
	{
		private ushort lineLength;
		private ushort workHalfword1;
		private ushort workHalfword2;
		private byte workByte1;
		private uint I2_00001744;
		private uint workFullword;
		/// <summary>
		/// Largest code seen since the last bak call, kept on the instance so it survives between
		/// entry calls.
		/// </summary>
		private byte highestReturnCode;
		private byte workByte2;
		private byte requestCode;
		private byte workByte3;
		internal int returnCode;
		private ObjectControl _MF_control;
		private IObjectControl _MF_CIPTR_1;
		private IObjectControl _MF_CIPTR_2;
		private int _MF_FIRST_TIME_1;
		private byte[] _MF_WSBLOCK;
		
		private static readonly byte[] _MF_LITBLOCK;
		
		public virtual ObjectControl _MF_CONTROL
		{
			get
			{
				return _MF_control;
			}
			set
			{
				_MF_control = value;
			}
		}
		
[SpecialName]
private bool _MF_PERFORM_423_4(ref _MF_LCTYPE_1 _MF_LCDATA)
{
{returnCode = 0;
_MF_PERFORM_423_0(ref _MF_LCDATA);
if(returnCode == 0)
{
{
// Reads two bytes at offset 1554 of working storage as an unsigned number and keeps the larger
// value: a stored maximum of 4 and a field of 8 leave 8, while a field of 0 leaves 4.
if(Display.Load32bitU(_MF_WSBLOCK, 1554, 2) > highestReturnCode)
{
highestReturnCode = (byte)Display.Load32bitU(_MF_WSBLOCK, 1554, 2);
}
_MF_PERFORM_423_1(ref _MF_LCDATA);
lineLength = 72;
requestCode = 3;
_MF_PERFORM_423_2(ref _MF_LCDATA);
// The caller gets the maximum since the last reset, not just this call's code: after a write whose
// field held 8, a later one whose field holds 4 still returns 8.
returnCode = highestReturnCode;
}
}
}
return true;
}

[SpecialName]
private bool _MF_PERFORM_423_6(ref _MF_LCTYPE_1 _MF_LCDATA)
{
  baj(128,
	  ref _MF_LCDATA);
return true;
}

[SpecialName]
private bool _MF_PERFORM_423_8(ref _MF_LCTYPE_1 _MF_LCDATA)
{
highestReturnCode = 0;
return true;
}

		[Callable]
		public int bak()
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJS1500(ref _MF_LCDATA);
			_MF_LCDATA._MF_LN_2 = null;
			_MF_LCDATA._MF_LN_1 = 0;
			_MF_LCDATA._MF_LN_4 = null;
			_MF_LCDATA._MF_LN_3 = 0;
			// Resets the running maximum so later WRITE_MESSAGE_NOSYS_B calls start from zero;
			// _MF_PERFORM_423_8 always returns true, so the empty branch never runs.
			if (!_MF_PERFORM_423_8(ref _MF_LCDATA))
			{
			}
			}
			finally
			{
				// Runs even when the perform routine throws, so ProgramExit is called on every
				// path out of the try.
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			return returnCode;
		}

		[Callable]
		public int INIT_MESSAGE_B(ref byte _par_00000CCC, Reference _par_00000CF9, ref uint _par_00000D2D)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJS1500(ref _MF_LCDATA);
			Reference _MF_L_0;
			_MF_L_0 = _par_00000CF9;
			_MF_LCDATA._MF_LN_2 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_1 = _MF_L_0.Index;
			_MF_LCDATA._MF_LN_4 = null;
			_MF_LCDATA._MF_LN_3 = 0;
			_MF_LCDATA._MF_LN_0 = _par_00000D2D;
			_MF_LCDATA._MF_LN_5 = _par_00000CCC;
			_MF_PERFORM_423_7(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			// Ref arguments are copied back only after a normal exit; if the perform routine
			// throws, the caller's variables keep their old values.
			_par_00000D2D = _MF_LCDATA._MF_LN_0;
			_par_00000CCC = _MF_LCDATA._MF_LN_5;
			return returnCode;
		}

		[Callable]
		public int TERM_MESSAGE_B(ref byte _par_00000D5A)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJS1500(ref _MF_LCDATA);
			_MF_LCDATA._MF_LN_2 = null;
			_MF_LCDATA._MF_LN_1 = 0;
			_MF_LCDATA._MF_LN_4 = null;
			_MF_LCDATA._MF_LN_3 = 0;
			_MF_LCDATA._MF_LN_5 = _par_00000D5A;
			_MF_PERFORM_423_6(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			_par_00000D5A = _MF_LCDATA._MF_LN_5;
			return returnCode;
		}

		[Callable]
		public int WRITE_MESSAGE_B(ref uint _par_00000D9F, ref uint _par_00000DDC, Reference _par_00000E09)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJS1500(ref _MF_LCDATA);
			Reference _MF_L_0;
			_MF_L_0 = _par_00000E09;
			_MF_LCDATA._MF_LN_2 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_1 = _MF_L_0.Index;
			_MF_LCDATA._MF_LN_4 = null;
			_MF_LCDATA._MF_LN_3 = 0;
			_MF_LCDATA._MF_LN_7 = _par_00000D9F;
			_MF_LCDATA._MF_LN_6 = _par_00000DDC;
			_MF_PERFORM_423_5(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			_par_00000D9F = _MF_LCDATA._MF_LN_7;
			_par_00000DDC = _MF_LCDATA._MF_LN_6;
			return returnCode;
		}

		[Callable]
		public int WRITE_MESSAGE_NOSYS_B(ref uint _par_00000E3F, ref uint _par_00000E7C, Reference _par_00000EA9)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJS1500(ref _MF_LCDATA);
			Reference _MF_L_0;
			_MF_L_0 = _par_00000EA9;
			_MF_LCDATA._MF_LN_2 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_1 = _MF_L_0.Index;
			_MF_LCDATA._MF_LN_4 = null;
			_MF_LCDATA._MF_LN_3 = 0;
			_MF_LCDATA._MF_LN_7 = _par_00000E3F;
			_MF_LCDATA._MF_LN_6 = _par_00000E7C;
			_MF_PERFORM_423_4(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			_par_00000E3F = _MF_LCDATA._MF_LN_7;
			_par_00000E7C = _MF_LCDATA._MF_LN_6;
			return returnCode;
		}

		public MFJS1500()
		{
			_MF_FIRST_TIME_1 = 0;
			// Each instance gets its own zeroed working storage, so the field at offset 1554
			// persists across calls on that instance but is not shared with other instances.
			_MF_WSBLOCK = new byte[2768];
		}

		/// <summary>
		/// Per-call linkage data: each byte[]/int pair holds a Reference's array and start index,
		/// and the uint and byte fields carry ref parameters in and out.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public uint _MF_LN_0;
			public uint _MF_LN_7;
			public uint _MF_LN_6;
			public byte[] _MF_LN_2;
			public int _MF_LN_1;
			public byte _MF_LN_5;
			public byte[] _MF_LN_4;
			public int _MF_LN_3;
			public RunUnitThread _MF_THREAD_ID;
		}
	}
}
