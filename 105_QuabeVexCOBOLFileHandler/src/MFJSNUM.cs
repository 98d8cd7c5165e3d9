/*
 * Exposes one callable entry, axr, which stores three Reference arguments as array-and-index pairs
 * plus a ref byte in a fresh _MF_LCTYPE_1, runs _MF_PERFORM_423_4, calls Control.ProgramExit in a
 * finally block, and copies the byte back. _MF_PERFORM_423_3 edits bytes of the 560-byte working
 * storage in place, using J_00000DCE as its index.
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
	public partial class MFJSNUM : IObjectControl
	{
		private uint I_00000D99;
		private uint J_00000DCE;
		private ObjectControl _MF_control;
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
private void _MF_PERFORM_423_3(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] _MF_L_0 = _MF_WSBLOCK;
// The offset is 16 plus J_00000DCE, so J = 3 gives 19; a J above 543 indexes past the 560-byte
// block and throws.
int _MF_L_1 = 16 + ((int)J_00000DCE + 1 - 1);
byte[] _MF_L_2 = _MF_L_0;
byte[] _MF_L_3 = _MF_L_2;
int _MF_L_4 = _MF_L_1;
byte[] _MF_L_5 = _MF_L_3;
_MF_L_2[_MF_L_1] = (byte)(_MF_L_5[_MF_L_4] & MFJSNUM._MF_LITBLOCK[0]);
byte[] _MF_L_6 = _MF_WSBLOCK;
int _MF_L_7 = 16 + 9;
byte[] _MF_L_8 = _MF_L_6;
// Byte 25 is ANDed with one literal mask and then ORed with another; in this order every bit of
// the second literal ends up set, whatever the first mask cleared.
_MF_L_6[_MF_L_7] = (byte)(_MF_L_8[_MF_L_7] & MFJSNUM._MF_LITBLOCK[1]);
byte[] _MF_L_9 = _MF_WSBLOCK;
int _MF_L_10 = 16 + 9;
byte[] _MF_L_11 = _MF_L_9;
_MF_L_9[_MF_L_10] = (byte)(_MF_L_11[_MF_L_10] | MFJSNUM._MF_LITBLOCK[2]);
}

		[Callable]
		public int axr(Reference _par_00000C62, Reference _par_00000C93, Reference _par_00000CC1, ref byte _par_00000CF0)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			try
			{
			_MF_INITDAT_MFJSNUM(ref _MF_LCDATA);
			Reference _MF_L_0;
			_MF_L_0 = _par_00000C62;
			_MF_LCDATA._MF_LN_1 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_0 = _MF_L_0.Index;
			_MF_L_0 = _par_00000CC1;
			_MF_LCDATA._MF_LN_5 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_4 = _MF_L_0.Index;
			// The second argument fills _MF_LN_3/_MF_LN_2 and the third fills _MF_LN_5/_MF_LN_4,
			// so the slot numbers do not follow parameter order.
			_MF_L_0 = _par_00000C93;
			_MF_LCDATA._MF_LN_3 = _MF_L_0.Bytes;
			_MF_LCDATA._MF_LN_2 = _MF_L_0.Index;
			_MF_LCDATA._MF_LN_6 = _par_00000CF0;
			if (!_MF_PERFORM_423_4(ref _MF_LCDATA))
			{
			}
			}
			finally
			{
				Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			_par_00000CF0 = _MF_LCDATA._MF_LN_6;
			// Always returns 0; only the ref byte is copied back, and not at all if the perform
			// routine throws.
			return 0;
		}

		public void _MF_CANCEL()
		{
			if (_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}

		public MFJSNUM()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[560];
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] _MF_LN_1;
			public int _MF_LN_0;
			public byte[] _MF_LN_5;
			public int _MF_LN_4;
			public byte[] _MF_LN_3;
			public int _MF_LN_2;
			public byte _MF_LN_6;
			public RunUnitThread _MF_THREAD_ID;
		}
	}
}
