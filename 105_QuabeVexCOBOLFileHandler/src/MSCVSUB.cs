/*
 * Implements a callable routine, bbr, that takes three caller-owned byte regions, stores each as
 * an array plus offset in a per-call state struct, and hands control to _MF_PERFORM_423_23.
 * Helpers read and write big-endian integers in those regions and in a 608-byte working block kept
 * by the instance. Other helpers choose a branch from a selector byte, run a counted loop, and
 * write a slice of the working block to the console. The state struct is passed by ref, so every
 * step sees the same argument views, and the working block keeps its contents across calls on one
 * instance.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	[QuabeVex.COBOL.Info.Callable()]
	[QuabeVex.COBOL.Info.Settings(0x4003, 0x1804, 0)]
	public partial class MSCVSUB :
		QuabeVex.COBOL.Program.IObjectControl
	{
		byte _flag1;
		ushort _length1;
		ushort _displayLength;
		byte _flag2;
		byte _displayWithNewLine;
		/// <summary>
		/// Set by the routines that bbr runs, and returned by bbr after the exit step in its
		/// finally block.
		/// </summary>
		internal int _returnCode;
		private QuabeVex.COBOL.Program.ObjectControl _MF_control;
		public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
			get {
				return _MF_control;
			}
			set {
				_MF_control = value;
			}
		}
		private QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
		private QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
		private int _MF_FIRST_TIME_1;
		/// <summary>
		/// Working storage of 608 bytes, zeroed by the constructor; this code uses offsets 44, 55,
		/// 61, 65 and 320.
		/// </summary>
		private byte[] _MF_WSBLOCK;
		private static readonly byte[] _MF_LITBLOCK;
		/// <summary>
		/// Per-call views: each byte array and its offset address one region; passing the struct by
		/// ref lets callers see what callees write.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] Arg0Bytes;
			public int Arg0Offset;
			public byte[] Arg1Bytes;
			public int Arg1Offset;
			public byte[] Arg2Bytes;
			public int Arg2Offset;
			public byte[] Arg3Bytes;
			public int Arg3Offset;
			public byte[] Linked1Bytes;
			public int Linked1Offset;
			public byte[] Linked2Bytes;
			public int Linked2Offset;
			public byte[] Linked3Bytes;
			public int Linked3Offset;
			public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
		}
		/// <summary>
		/// Tests byte 21 of a record at the given offset; the Field41 helpers test byte 41 the same
		/// way.
		/// </summary>
		private static bool Field21Is1(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 21] == 1));
		}
		private static bool Field21Is3(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 21] == 3));
		}
		private static bool Field41Is1(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 41] == 1));
		}
		private static bool Field41Is2(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 41] == 2));
		}
		private static bool Field41Is3(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 41] == 3));
		}
		private static bool Field41Is4(byte[] _MF_ADDR, int _MF_ADDO) {
			return((_MF_ADDR[_MF_ADDO + 41] == 4));
		}
		/// <summary>
		/// Folds the bytes in, most significant first: bytes 01 02 give 1*256+2 = 258.
		/// </summary>
		private static long ReadBigEndian(byte[] bytes, int offset, int length) {
			long value = 0;
			for (int i = 0; i < length; i++) {
				value = (value << 8) + bytes[offset + i];
			}
			return(value);
		}
		/// <summary>
		/// Fills from the last byte backward with the low byte of value, so only the low bytes
		/// survive: 70000 written into 2 bytes becomes 11 70, which reads back as 4464.
		/// </summary>
		private static void WriteBigEndian(byte[] bytes, int offset, int length, long value) {
			for (int i = offset + length - 1; i >= offset; i--) {
				bytes[i] = ((byte) (value));
				value = value >> 8;
			}
		}
		private bool _MF_PERFORM_423_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
			// The selector is byte 5 of the second argument; any value other than 1, 2 or 3
			// returns false and does nothing.
			switch (((_MF_LCDATA.Arg2Bytes[_MF_LCDATA.Arg2Offset + 5]))) {
				case ((byte)1):
					return(this._MF_PERFORM_423_11(ref _MF_LCDATA));
				case ((byte)2):
					return(this._MF_PERFORM_423_12(ref _MF_LCDATA));
				case ((byte)3):
					return(this._MF_PERFORM_423_13(ref _MF_LCDATA));
				default:
					return(false);
			}
		}
		private bool _MF_PERFORM_423_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
			// Loops while the 4-byte field at 61 is below the one at 65; neither is written in
			// this method, so progress relies on _MF_PERFORM_423_23.
			while (ReadBigEndian(_MF_WSBLOCK, 61, 4) < ReadBigEndian(_MF_WSBLOCK, 65, 4)) {
				int counterOffset = _MF_LCDATA.Arg3Offset + 144;
				long counter = ReadBigEndian(_MF_LCDATA.Arg3Bytes, counterOffset, 8);
				// Increments the 8-byte counter in the third argument in place.
				WriteBigEndian(_MF_LCDATA.Arg3Bytes, counterOffset, 8, counter + 1);
				long length = ReadBigEndian(_MF_LCDATA.Arg3Bytes, _MF_LCDATA.Arg3Offset + 96, 4);
				// The length goes into a 2-byte field, so values over 65535 keep only their low 16
				// bits.
				WriteBigEndian(_MF_WSBLOCK, 55, 2, length);
				if (this._MF_PERFORM_423_23(131074, ref _MF_LCDATA)) {
					return(true);
				}
				// A mismatch with the one-byte literal at 89 ends the loop and returns the result
				// of the second call.
				if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.Linked2Bytes, (_MF_LCDATA.Linked2Offset), QuabeVex.COBOL.FileHandler.MSCVSUB._MF_LITBLOCK, 89, 1, 1) != 0) {
					return(this._MF_PERFORM_423_23(524296, ref _MF_LCDATA));
				}
			}
			// Working byte 44 is set only when the loop condition fails, not on an early return.
			_MF_WSBLOCK[44] = 1;
			return(false);
		}
		private void _MF_PERFORM_423_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
			// Prints _displayLength bytes from working offset 320 and adds a newline only when the
			// flag is exactly 1.
			if ((_displayWithNewLine == 1)) {
				QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_WSBLOCK, 320, _displayLength, this);
			}
			else {
				QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_WSBLOCK, 320, _displayLength, this);
			}
		}
		[QuabeVex.COBOL.Info.Callable()]
		public int bbr(QuabeVex.COBOL.Program.Reference xobject_reference0, QuabeVex.COBOL.Program.Reference xobject_reference1, QuabeVex.COBOL.Program.Reference xobject_reference2) {
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			try {
				this._MF_INITDAT_MSCVSUB(ref _MF_LCDATA);
				QuabeVex.COBOL.Program.Reference xobject_reference_temp_04_;
				{
					xobject_reference_temp_04_ = (xobject_reference0);
					_MF_LCDATA.Arg1Bytes = ((byte[]) (xobject_reference_temp_04_.Bytes));
					_MF_LCDATA.Arg1Offset = (xobject_reference_temp_04_.Index);
					xobject_reference_temp_04_ = (xobject_reference1);
					_MF_LCDATA.Arg2Bytes = ((byte[]) (xobject_reference_temp_04_.Bytes));
					_MF_LCDATA.Arg2Offset = (xobject_reference_temp_04_.Index);
					xobject_reference_temp_04_ = (xobject_reference2);
					_MF_LCDATA.Arg3Bytes = ((byte[]) (xobject_reference_temp_04_.Bytes));
					_MF_LCDATA.Arg3Offset = (xobject_reference_temp_04_.Index);
				}
				// The linked views start null, so a step that reads Linked2 needs it set first.
				_MF_LCDATA.Linked1Bytes = null;
				_MF_LCDATA.Linked1Offset = 0;
				_MF_LCDATA.Linked2Bytes = null;
				_MF_LCDATA.Linked2Offset = 0;
				_MF_LCDATA.Linked3Bytes = null;
				_MF_LCDATA.Linked3Offset = 0;
				// The result is discarded; the caller sees only _returnCode.
				this._MF_PERFORM_423_23(0, ref _MF_LCDATA);
			}
			finally {
				// Runs even when a step throws, using whatever thread id the struct then holds.
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
			}
			return(_returnCode);
		}

		public void _MF_CANCEL() {
			// Clears the first-time flag; calling again leaves it at 0.
			if ((_MF_FIRST_TIME_1 != 0)) {
				_MF_FIRST_TIME_1 = 0;
			}
		}
		public MSCVSUB() {
			this._MF_FIRST_TIME_1 = 0;
			// A new instance starts with a zeroed working block and the first-time flag clear.
			this._MF_WSBLOCK = new byte[608];
		}
	}
}
