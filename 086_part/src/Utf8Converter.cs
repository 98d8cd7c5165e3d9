/*
 * Provides byte-level text routines that work in place on caller-supplied buffers: ASCII case
 * folding, decoding one multi-byte character into a code point plus a byte looked up per code
 * point, and measuring how many bytes a given number of characters occupy. Each public entry point
 * builds a fresh per-call state struct and brackets its work between ProgramEnter and ProgramExit.
 * Inside, it runs the one-time table setup, copies its arguments into the struct, runs one private
 * routine and copies results back to its ref parameters. Across calls the instance shares only the
 * 66056-byte working block, its first-time flag and DefaultResult. The first call fills that block
 * with a lead-byte length table at offset 8, a lead-byte mask table at 264 and a per-code-point
 * byte table at 520.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
	[QuabeVex.COBOL.Info.Settings
	   (49155,6148,0)]
	[QuabeVex.COBOL.Info.Callable()]
	[QuabeVex.COBOL.Info.Charset("ASCII")]
	public partial class Utf8Converter: IObjectControl
	{
		/// <summary>
		/// Returned as the result by the case-folding routines and by GetDefaultValue; the
		/// first-time setup sets it to 0 each time the tables are built.
		/// </summary>
		internal long DefaultResult;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		/// <summary>
		/// Plain pass-through to the backing field with no checks; no routine in this class reads
		/// it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL {
			get { return _MF_control; }
			set { _MF_control = value; }
		}
		/// <summary>
		/// Zero means the working block has not been filled yet. The setup sets it to 1 so later
		/// calls skip the copy, and _MF_CANCEL puts it back to 0 so the next call rebuilds every
		/// table.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;

		/// <summary>
		/// Working block shared by every call on this instance, allocated once in the constructor.
		/// The decoder and the truncation routine read lookup tables from it at fixed offsets, so
		/// it must be filled before either runs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		/// <summary>
		/// Static source bytes that the setup copies into fixed regions of the working block; some
		/// source ranges are copied into several regions, so the same bytes appear more than once
		/// in the block.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		/// <summary>
		/// Per-call state passed by ref through a private routine; each public method creates a new
		/// one, so nothing in it survives between calls.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1 {
			/// <summary>
			/// Buffer that the case-folding routines change in place, starting at DataOffset and
			/// covering DataLength bytes.
			/// </summary>
			public byte[] Data;
			public int DataOffset;
			/// <summary>
			/// Byte count of the Data buffer; the wrappers copy it back into the caller's length
			/// after the routine runs.
			/// </summary>
			public UInt32 DataLength;
			public UInt32 Option;
			/// <summary>
			/// Buffer read by the decoder and the truncation routine, starting at SourceOffset;
			/// neither routine writes to it.
			/// </summary>
			public byte[] Source;
			public int SourceOffset;
			/// <summary>
			/// Holds different things in different routines: the byte length of the decoded
			/// sequence in the decoder, and a 1-based scan position that ends as a byte count in
			/// the truncation routine.
			/// </summary>
			public UInt32 Position;
			public UInt32 CodePoint;
			public byte CharByte;
			public UInt32 Count;
			/// <summary>
			/// Loop counter in the decoder and the case-folding loops; in the truncation routine it
			/// holds the caller's byte length, which is the upper bound for the scan.
			/// </summary>
			public UInt32 Limit;
			/// <summary>
			/// 1 while the truncation scan stays inside the byte length; set to 0 when a step
			/// passes it.
			/// </summary>
			public UInt32 Valid;
			public UInt32 CurrentByte;
			public byte[] _MF_LCBLOCK;
			/// <summary>
			/// Result code handed back by every public method; the decoder uses 0, 1 and 3, and the
			/// truncation routine uses Valid.
			/// </summary>
			public long _MF_RETTEMP;
		}

		/// <summary>
		/// Decodes the character whose first byte sits at Source[SourceOffset]. The length table
		/// gives the sequence length, the mask table strips the marker bits from the lead byte, and
		/// each following byte adds 6 bits. It returns 0 on success, 1 when the length table gives
		/// 0 for the first byte, and 3 when a following byte is not of the form 10xxxxxx.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// Both this value and the caller's position are replaced by the table lookup below, so the
		// incoming position has no effect.
		_MF_LCDATA.Position = 1;
		// Starts at 0 so that the error paths and code points of 65535 and above come back with
		// CharByte 0.
		_MF_LCDATA.CharByte = 0;
		_MF_LCDATA.CodePoint = _MF_LCDATA.Source[_MF_LCDATA.SourceOffset];
		// Length table indexed by the byte value. The setup sets entries for bytes 0 to 127 to 1
		// and entries for bytes 128 to 191 to 0, so an ASCII byte yields Position 1 and skips the
		// loop.
		_MF_LCDATA.Position = _MF_WSBLOCK[8 + ((Int32)( _MF_LCDATA.CodePoint + 1) - 1)];
		// A zero length comes back as Position 1, result 1, with CodePoint still holding the raw
		// first byte.
		if( _MF_LCDATA.Position == 0)
		{
			_MF_LCDATA.Position = 1;
			_MF_LCDATA._MF_RETTEMP = 1;
		}
		else
		{
			// Mask table indexed by the byte value: 255 for bytes 0 to 127, so ASCII values pass
			// through unchanged, and 0 for bytes 128 to 193.
			_MF_LCDATA.CodePoint = _MF_LCDATA.CodePoint & _MF_WSBLOCK[264 + ((Int32)( _MF_LCDATA.CodePoint + 1) - 1)];
			// Limit counts the bytes consumed so far; the loop stops when it reaches the length
			// from the table, so a length of 1 reads no further bytes.
			_MF_LCDATA.Limit = 1;
			while (true) {
				if (!( _MF_LCDATA.Limit != _MF_LCDATA.Position))
					break;
				// Reads the byte Limit places after the first byte; the +1 and -1 cancel, so the
				// index is SourceOffset + Limit.
				_MF_LCDATA.CurrentByte = _MF_LCDATA.Source[_MF_LCDATA.SourceOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)];
				// Masking with 192 keeps the top two bits, and only 128 (binary 10) passes. On any
				// other pattern the routine leaves Position as the table length and CodePoint
				// partly built.
				if( (_MF_LCDATA.CurrentByte & 192u) != 128)
				{
					_MF_LCDATA._MF_RETTEMP = 3;
					return true;
				}
				// Shifts in six bits per byte. For example, a masked lead value of 3 followed by
				// byte 169 gives 3 * 64 + 169 - 128 = 233.
				_MF_LCDATA.CodePoint = _MF_LCDATA.CodePoint * 64 + _MF_LCDATA.CurrentByte - 128;
				_MF_LCDATA.Limit = _MF_LCDATA.Limit + 1;
			}
			// The bound keeps index 520 + CodePoint inside the 66056-byte block, since the largest
			// read is 520 + 65534 = 66054; larger code points leave CharByte at 0.
			if( _MF_LCDATA.CodePoint < 65535)
			{
				// Per-code-point table whose entry for code point c sits at offset 520 + c; the
				// setup sets entries for code points 0 to 44 to 0.
				_MF_LCDATA.CharByte = _MF_WSBLOCK[520 + ((Int32)( _MF_LCDATA.CodePoint + 1) - 1)];
			}
			_MF_LCDATA._MF_RETTEMP = 0;
		}
		return true;
		}
		
		/// <summary>
		/// Walks Count characters from the start of Source using the length table and returns the
		/// number of bytes they occupy in Position. The result is 1 if the walk stays within the
		/// caller's byte length and 0 if it goes past it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_LCDATA.Valid = 1;
		// Moves the caller's byte length into Limit before Position is reused as a 1-based scan
		// position.
		_MF_LCDATA.Limit = _MF_LCDATA.Position;
		_MF_LCDATA.Position = 1;
		// Counts down from Count; with Count 0 the loop never runs, so Position ends at 0 and the
		// result is 1.
		var remaining = _MF_LCDATA.Count;
		while (true) {
			if (remaining-- == 0)
				break;
			// Adds the table length of the byte at the current 1-based position; for bytes 0 to
			// 127 that is 1, so ASCII text advances one byte per character.
			_MF_LCDATA.Position = _MF_LCDATA.Position + _MF_WSBLOCK[8 + ((Int32)( _MF_LCDATA.Source[_MF_LCDATA.SourceOffset + ((Int32)( _MF_LCDATA.Position) - 1)]) - 1 + 1)];
			// Position may equal Limit + 1, which means the walk ended exactly at the end of the
			// text. Anything beyond that clears Valid and stops the walk early.
			if( _MF_LCDATA.Position > _MF_LCDATA.Limit + 1)
			{
				_MF_LCDATA.Valid = 0;
				break;
			}
		}
		// Converts the 1-based next position into a byte count. For example, "abcde" with length 5
		// and Count 2 moves Position 1 → 2 → 3 and returns 2 with result 1.
		_MF_LCDATA.Position = _MF_LCDATA.Position - 1;
		_MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Valid;
		return true;
		}
		
		/// <summary>
		/// Lowercases in place by adding 32 to each byte from 65 to 90 within DataLength bytes.
		/// Bytes of 128 and above are never in that range, so multi-byte sequences pass through
		/// unchanged. DataLength itself is not modified.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_LCDATA.Limit = 0;
		while (true) {
			if (!( _MF_LCDATA.Limit < _MF_LCDATA.DataLength))
				break;
			// Both bounds are inclusive, so 65 and 90 are converted and 64 and 91 are not.
			if( _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] >= 65 && _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] <= 90)
			{
				// For example, byte 77 becomes 109; the sum never exceeds 122, so the byte cast
				// cannot wrap.
				_MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] = (byte)( _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] + 32);
			}
			_MF_LCDATA.Limit = _MF_LCDATA.Limit + 1;
		}
		// The result does not depend on the data; it is whatever DefaultResult holds, which the
		// setup sets to 0.
		_MF_LCDATA._MF_RETTEMP = DefaultResult;
		return true;
		}
		
		/// <summary>
		/// Uppercases in place by subtracting 32 from each byte from 97 to 122 within DataLength
		/// bytes; all other bytes, including those of 128 and above, are left unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_LCDATA.Limit = 0;
		while (true) {
			if (!( _MF_LCDATA.Limit < _MF_LCDATA.DataLength))
				break;
			if( _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] >= 97 && _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] <= 122)
			{
				// For example, byte 122 becomes 90; the result is never below 65, so the cast
				// cannot wrap.
				_MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] = (byte)( _MF_LCDATA.Data[_MF_LCDATA.DataOffset + ((Int32)( _MF_LCDATA.Limit + 1) - 1)] - 32);
			}
			_MF_LCDATA.Limit = _MF_LCDATA.Limit + 1;
		}
		_MF_LCDATA._MF_RETTEMP = DefaultResult;
		return true;
		}
		
		/// <summary>
		/// Does no work on the state beyond copying DefaultResult into the result slot.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_LCDATA._MF_RETTEMP = DefaultResult;
		return true;
		}


		/// <summary>
		/// Runs the usual enter, setup and exit sequence with no buffers attached and returns
		/// DefaultResult. Because the setup runs first, the value returned after the first build is
		/// 0.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long GetDefaultValue() {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				// Called inside the try so that the finally block always reaches ProgramExit, even
				// when this call throws and _MF_TRD is still default.
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// Gives the state an 8200-byte local block from the run-unit thread.
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				// The setup must run before any routine reads the working block; here it also
				// guarantees DefaultResult has been assigned.
				_MF_INITDAT_000137C4(ref _MF_S);
				_MF_S.Data = null;
				_MF_S.DataOffset = 0;
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				// The null buffers are never touched because this routine reads only
				// DefaultResult.
				_MF_PERFORM_79812_9(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			// Read after ProgramExit, from the state struct that lives on this method's stack.
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Uppercases the ASCII letters among the first length bytes of text in place. Bytes of 128
		/// and above are left alone, and length is written back unchanged. The returned value is
		/// DefaultResult.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_toupperutf8(Reference text, ref UInt32 length) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					// The state points at the caller's own buffer, so the case changes are visible
					// through text once the call returns.
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				_MF_PERFORM_79812_8(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			// These ref writes come after the finally block, so if the routine throws, length
			// keeps the caller's value.
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Lowercases the ASCII letters among the first length bytes of text in place. It follows
		/// the same sequence as the uppercase entry point and differs only in the routine it runs.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_tolowerutf8(Reference text, ref UInt32 length) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				_MF_PERFORM_79812_7(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Passes the caller's buffer, byte length and option to _MF_PERFORM_79812_6 through the
		/// state struct. It returns that routine's result and writes its final DataLength back into
		/// length.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_ToUtf8(Reference text, ref UInt32 length, UInt32 option) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				// Only the entry points that take an option fill this field; elsewhere it stays 0
				// in the fresh struct.
				_MF_S.Option = (option);
				_MF_PERFORM_79812_6(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			// The routine can change DataLength, so the caller must read length again after the
			// call.
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Passes the caller's buffer and byte length to _MF_PERFORM_79812_5 with Option left at 0.
		/// It returns that routine's result and the DataLength it leaves.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_OemToUtf8(Reference text, ref UInt32 length) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				_MF_PERFORM_79812_5(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Passes the caller's buffer and byte length to _MF_PERFORM_79812_4 with Option left at 0.
		/// It returns that routine's result and the DataLength it leaves.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_Utf8ToOem(Reference text, ref UInt32 length) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				_MF_PERFORM_79812_4(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Passes the caller's buffer, byte length and option to _MF_PERFORM_79812_3. It returns
		/// that routine's result and writes its final DataLength back into length.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_Utf8ToAny(Reference text, ref UInt32 length, UInt32 option) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				{
					Reference _MFR0 = (text);
					_MF_S.Data = _MFR0.Bytes;
					_MF_S.DataOffset = _MFR0.Index;
				}
				_MF_S.Source = null;
				_MF_S.SourceOffset = 0;
				_MF_S.DataLength = (length);
				_MF_S.Option = (option);
				_MF_PERFORM_79812_3(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			length = (_MF_S.DataLength);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Replaces length with the number of bytes that the first count characters of text occupy.
		/// It returns 1 when they fit within the original length and 0 when the walk goes past it.
		/// Text is only read.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_utf8trunc(Reference text, ref UInt32 length, UInt32 count) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				_MF_S.Data = null;
				_MF_S.DataOffset = 0;
				{
					Reference _MFR0 = (text);
					// Text goes into Source rather than Data because the truncation routine reads
					// only Source.
					_MF_S.Source = _MFR0.Bytes;
					_MF_S.SourceOffset = _MFR0.Index;
				}
				// The caller's length travels in Position because the routine moves it into Limit
				// before reusing Position as the scan index.
				_MF_S.Position = (length);
				_MF_S.Count = (count);
				_MF_PERFORM_79812_2(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			// On a result of 1, length is the byte count of the leading characters. For example,
			// count 0 always gives 0.
			length = (_MF_S.Position);
			return _MF_S._MF_RETTEMP;
		}

		/// <summary>
		/// Decodes the character that starts at the first byte of text. It returns its byte length
		/// in position, its value in codePoint and the table byte for that value in charByte. The
		/// result is 0 on success, 1 when the first byte has length 0 in the table, and 3 when a
		/// following byte is malformed.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable()]
		public long mfchk_utf8char(Reference text, ref UInt32 codePoint, ref UInt32 position, ref byte charByte) {
			_MF_LCTYPE_1 _MF_S = new _MF_LCTYPE_1 ();
			RunUnitThread _MF_TRD = default(RunUnitThread);

			try 
			{
				_MF_TRD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_S._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_TRD,8200);
				_MF_INITDAT_000137C4(ref _MF_S);
				_MF_S.Data = null;
				_MF_S.DataOffset = 0;
				{
					Reference _MFR0 = (text);
					_MF_S.Source = _MFR0.Bytes;
					_MF_S.SourceOffset = _MFR0.Index;
				}
				// These three values are copied in, but the decoder overwrites each of them before
				// reading any, so their incoming values do not matter.
				_MF_S.Position = (position);
				_MF_S.CodePoint = (codePoint);
				_MF_S.CharByte = (charByte);
				_MF_PERFORM_79812_1(ref _MF_S);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_TRD);
			}
			// Written back on every outcome, including results 1 and 3, so callers must check the
			// result before using them.
			position = (_MF_S.Position);
			codePoint = (_MF_S.CodePoint);
			charByte = (_MF_S.CharByte);
			return _MF_S._MF_RETTEMP;
		}

		
		/// <summary>
		/// Fills the working block once per instance, or again after _MF_CANCEL, from fill values
		/// and ranges of _MF_LITBLOCK. Each InitBlock call takes an offset, a fill value and a
		/// length, and each CopyBlock call takes a destination offset, a source offset and a
		/// length. The regions join end to end from 0 to 66055.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_INITDAT_000137C4(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Every public method calls this on entry, so the large copy happens only on the first
			// call or after a cancel.
			if( _MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
			// Fills all 66056 bytes with 32 first, so any byte that no later call overwrites, such
			// as offsets 4 to 7, keeps 32.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,0,32,66056);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,0,0,4);
			// Lead-byte length table: entry 8 + b covers byte value b. This call sets the entries
			// for bytes 0 to 127 to 1.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,8,1,128);
			// Entries for bytes 128 to 191 are 0, which is the case where the decoder returns 1.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,136,0,64);
			// Entries for bytes 192 to 255 come from the static literal block and end at offset
			// 263.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,200,_MF_LITBLOCK,4,64);
			// Mask table: entry 264 + b covers byte value b. Bytes 0 to 127 get 255, so their
			// value survives the AND.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,264,255,128);
			// 66 entries of 0 cover bytes 128 to 193, so a lead byte in that range starts
			// CodePoint at 0.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,392,0,66);
			// Entries for bytes 194 to 255 come from the literal block and end at offset 519.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,458,_MF_LITBLOCK,68,62);
			// Per-code-point table begins here, with code point c at offset 520 + c. This run of
			// 45 zeros covers code points 0 to 44.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,520,0,45);
			// From here on, each fill or copy sets a consecutive run of that table, continuing
			// from code point 45.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,565,_MF_LITBLOCK,130,843);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1408,_MF_LITBLOCK,973,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1416,_MF_LITBLOCK,981,11);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1427,_MF_LITBLOCK,992,23);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1450,_MF_LITBLOCK,1015,398);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1848,_MF_LITBLOCK,1413,39);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1887,_MF_LITBLOCK,1452,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1896,_MF_LITBLOCK,1461,40);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1936,_MF_LITBLOCK,1501,3);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1939,_MF_LITBLOCK,1504,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,1944,_MF_LITBLOCK,1509,56);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2000,_MF_LITBLOCK,1565,35);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2035,_MF_LITBLOCK,1600,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2045,_MF_LITBLOCK,1610,40);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2085,_MF_LITBLOCK,1650,241);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2326,_MF_LITBLOCK,1891,61);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2387,_MF_LITBLOCK,1952,103);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2490,_MF_LITBLOCK,2055,73);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2563,_MF_LITBLOCK,2128,51);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2614,_MF_LITBLOCK,2179,17);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2631,_MF_LITBLOCK,2196,29);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2660,_MF_LITBLOCK,2225,3);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,2663,0,65);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2728,_MF_LITBLOCK,2228,19);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,2747,5,49);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2796,_MF_LITBLOCK,2247,160);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,2956,_MF_LITBLOCK,2407,9);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,2965,5,47);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3012,_MF_LITBLOCK,2416,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3021,_MF_LITBLOCK,2425,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3025,_MF_LITBLOCK,2429,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3031,_MF_LITBLOCK,2435,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3040,_MF_LITBLOCK,2444,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3046,_MF_LITBLOCK,2450,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3052,_MF_LITBLOCK,2456,24);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3076,_MF_LITBLOCK,2480,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3084,_MF_LITBLOCK,2488,7);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3091,5,49);
			_MF_WSBLOCK[3140] = 7;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3141,_MF_LITBLOCK,2495,6);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3147,7,22);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3169,_MF_LITBLOCK,2501,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3173,_MF_LITBLOCK,2505,25);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3198,_MF_LITBLOCK,2530,14);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3212,_MF_LITBLOCK,2544,10);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3222,5,46);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3268,_MF_LITBLOCK,2554,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3278,_MF_LITBLOCK,2564,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3282,_MF_LITBLOCK,2568,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3286,_MF_LITBLOCK,2572,3);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3289,5,17);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3306,_MF_LITBLOCK,2575,2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3308,_MF_LITBLOCK,2577,14);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3322,_MF_LITBLOCK,2591,18);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3340,_MF_LITBLOCK,2407,9);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3349,5,47);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3396,_MF_LITBLOCK,2609,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3405,_MF_LITBLOCK,2425,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3409,_MF_LITBLOCK,2618,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3414,_MF_LITBLOCK,2623,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3424,_MF_LITBLOCK,2444,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3430,_MF_LITBLOCK,2450,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3436,_MF_LITBLOCK,2633,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3456,_MF_LITBLOCK,2653,12);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3468,5,58);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3526,_MF_LITBLOCK,2665,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3531,_MF_LITBLOCK,2670,11);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3542,_MF_LITBLOCK,2572,3);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3545,_MF_LITBLOCK,2681,7);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3552,_MF_LITBLOCK,2688,35);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3587,_MF_LITBLOCK,2723,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3596,_MF_LITBLOCK,2407,9);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3605,5,49);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3654,_MF_LITBLOCK,2732,7);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3661,_MF_LITBLOCK,2739,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3665,_MF_LITBLOCK,2743,17);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3682,_MF_LITBLOCK,2760,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3692,_MF_LITBLOCK,2770,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3704,_MF_LITBLOCK,2782,16);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3720,_MF_LITBLOCK,2798,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3724,_MF_LITBLOCK,2407,9);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3733,5,47);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3780,_MF_LITBLOCK,2802,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3789,_MF_LITBLOCK,2811,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3793,_MF_LITBLOCK,2815,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3798,_MF_LITBLOCK,2820,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3807,_MF_LITBLOCK,2829,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3815,_MF_LITBLOCK,2837,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3820,_MF_LITBLOCK,2770,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3832,_MF_LITBLOCK,2842,3);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3835,_MF_LITBLOCK,2845,17);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3852,_MF_LITBLOCK,2407,9);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3861,5,49);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3910,_MF_LITBLOCK,2862,7);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3917,_MF_LITBLOCK,2869,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3921,_MF_LITBLOCK,2429,6);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3927,_MF_LITBLOCK,2435,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3936,_MF_LITBLOCK,2873,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3948,_MF_LITBLOCK,2885,18);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3966,_MF_LITBLOCK,2903,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3976,_MF_LITBLOCK,2913,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,3980,_MF_LITBLOCK,2917,19);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,3999,5,51);
			_MF_WSBLOCK[4050] = 7;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4051,_MF_LITBLOCK,2936,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4061,_MF_LITBLOCK,2946,11);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4072,_MF_LITBLOCK,2957,16);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4088,_MF_LITBLOCK,2973,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4093,_MF_LITBLOCK,2978,70);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4163,_MF_LITBLOCK,3048,33);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4196,0,37);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4233,_MF_LITBLOCK,3081,2);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4235,5,46);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4281,_MF_LITBLOCK,3083,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4290,_MF_LITBLOCK,3092,4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4294,_MF_LITBLOCK,3096,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4303,_MF_LITBLOCK,3105,7);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4310,_MF_LITBLOCK,2770,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4322,_MF_LITBLOCK,3112,6);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4328,5,33);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4361,_MF_LITBLOCK,3118,71);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4432,5,41);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4473,_MF_LITBLOCK,3189,39);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4512,7,38);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4550,_MF_LITBLOCK,3228,15);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,4565,0,51);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4616,_MF_LITBLOCK,3243,198);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,4814,_MF_LITBLOCK,3441,387);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,5201,5,276);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,5477,_MF_LITBLOCK,3828,32);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,5509,_MF_LITBLOCK,3860,29);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,5538,_MF_LITBLOCK,3889,91);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,5629,_MF_LITBLOCK,3980,680);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6309,_MF_LITBLOCK,4660,92);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,6401,5,25);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6426,_MF_LITBLOCK,4752,3);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6429,_MF_LITBLOCK,4755,34);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6463,_MF_LITBLOCK,4789,29);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6492,_MF_LITBLOCK,4818,25);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6517,_MF_LITBLOCK,4843,7);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6524,_MF_LITBLOCK,4850,106);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6630,_MF_LITBLOCK,2770,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6642,_MF_LITBLOCK,4956,16);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6658,_MF_LITBLOCK,4972,21);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6679,_MF_LITBLOCK,4993,11);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6690,_MF_LITBLOCK,5004,94);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,6784,5,49);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6833,_MF_LITBLOCK,5098,2);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,6835,5,117);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6952,_MF_LITBLOCK,5100,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6964,_MF_LITBLOCK,5112,16);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6980,_MF_LITBLOCK,5128,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,6985,_MF_LITBLOCK,5133,45);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,7030,5,66);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7096,_MF_LITBLOCK,5178,26);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7122,_MF_LITBLOCK,5204,17);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,7139,0,37);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7176,_MF_LITBLOCK,5221,28);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7204,_MF_LITBLOCK,5249,67);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7271,_MF_LITBLOCK,5316,30);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7301,_MF_LITBLOCK,5346,13);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,7314,9,22);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7336,_MF_LITBLOCK,5359,14);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7350,_MF_LITBLOCK,5373,17);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,7367,0,65);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7432,_MF_LITBLOCK,5390,76);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7508,_MF_LITBLOCK,5466,49);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7557,_MF_LITBLOCK,5515,119);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7676,_MF_LITBLOCK,5634,68);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7744,_MF_LITBLOCK,5702,18);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7762,_MF_LITBLOCK,5720,54);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,7816,0,80);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7896,_MF_LITBLOCK,5774,39);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7935,_MF_LITBLOCK,5813,3);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,7938,_MF_LITBLOCK,5816,252);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8190,_MF_LITBLOCK,6068,288);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8478,_MF_LITBLOCK,6356,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8486,_MF_LITBLOCK,6364,40);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8526,_MF_LITBLOCK,6356,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8534,_MF_LITBLOCK,6404,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8544,_MF_LITBLOCK,6414,2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8546,_MF_LITBLOCK,6416,36);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8582,_MF_LITBLOCK,6452,55);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8637,_MF_LITBLOCK,6507,16);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8653,_MF_LITBLOCK,6523,15);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8668,_MF_LITBLOCK,6538,8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8676,_MF_LITBLOCK,6546,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8696,_MF_LITBLOCK,6566,5);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8701,_MF_LITBLOCK,6571,10);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8711,_MF_LITBLOCK,6581,102);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8813,_MF_LITBLOCK,6683,13);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8826,_MF_LITBLOCK,6696,29);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8855,_MF_LITBLOCK,6725,14);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8869,_MF_LITBLOCK,6739,33);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,8902,0,18);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8920,_MF_LITBLOCK,6772,33);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,8953,_MF_LITBLOCK,6805,153);
			// This run of 2678 zeros covers code points 8586 to 11263 (offsets 9106 to 11783).
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,9106,0,2678);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,11784,_MF_LITBLOCK,6958,47);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,11831,_MF_LITBLOCK,7005,48);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,11879,_MF_LITBLOCK,7053,149);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12028,_MF_LITBLOCK,7202,50);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12078,_MF_LITBLOCK,7252,66);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12144,_MF_LITBLOCK,7318,9);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12153,_MF_LITBLOCK,7327,38);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,12191,5,73);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12264,_MF_LITBLOCK,7365,99);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,12363,0,450);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12813,_MF_LITBLOCK,7464,59);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12872,_MF_LITBLOCK,7523,87);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,12959,_MF_LITBLOCK,7610,105);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,13064,5,144);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,13208,_MF_LITBLOCK,7715,43);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,13251,_MF_LITBLOCK,7758,41);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,13292,_MF_LITBLOCK,7799,59);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,13351,0,481);
			_MF_WSBLOCK[13832] = 5;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,13833,5,6591);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,20424,_MF_LITBLOCK,7858,65);
			// This run of 21012 bytes, each 5, covers code points 19969 to 40980.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,20489,5,21012);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,41501,_MF_LITBLOCK,7923,1144);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,42645,_MF_LITBLOCK,9067,58);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,42703,_MF_LITBLOCK,9125,357);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,43060,5,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43080,_MF_LITBLOCK,9482,94);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43174,_MF_LITBLOCK,9576,90);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,43264,0,31);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43295,_MF_LITBLOCK,9666,120);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43415,_MF_LITBLOCK,9786,31);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,43446,1,73);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43519,_MF_LITBLOCK,9817,53);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,43572,0,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43592,_MF_LITBLOCK,9870,56);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43648,_MF_LITBLOCK,9926,77);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43725,_MF_LITBLOCK,10003,21);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43746,_MF_LITBLOCK,10024,34);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43780,_MF_LITBLOCK,10058,88);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43868,_MF_LITBLOCK,10146,41);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43909,_MF_LITBLOCK,10187,81);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,43990,_MF_LITBLOCK,10268,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44002,_MF_LITBLOCK,10280,37);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,44039,5,42);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44081,_MF_LITBLOCK,10317,14);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44095,_MF_LITBLOCK,10331,23);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44118,_MF_LITBLOCK,10354,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44130,_MF_LITBLOCK,10366,105);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,44235,5,26);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44261,_MF_LITBLOCK,10471,26);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44287,_MF_LITBLOCK,10497,16);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,44303,5,41);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44344,_MF_LITBLOCK,10513,48);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44392,_MF_LITBLOCK,10561,6);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,44398,2,90);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44488,_MF_LITBLOCK,10567,46);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44534,_MF_LITBLOCK,2770,12);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,44546,_MF_LITBLOCK,10613,7);
			// This run of 11263 bytes, each 5, covers code points 44033 to 55295, and the next
			// assignment sets the entry for 55296.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,44553,5,11263);
			_MF_WSBLOCK[55816] = 0;
			// This run of 8447 zeros covers code points 55297 to 63743.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,55817,0,8447);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,64264,_MF_LITBLOCK,10620,366);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,64630,5,146);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,64776,_MF_LITBLOCK,10986,7);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,64783,2,22);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,64805,_MF_LITBLOCK,10993,26);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,64831,5,123);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,64954,_MF_LITBLOCK,11019,16);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,64970,0,17);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,64987,_MF_LITBLOCK,11035,365);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65352,_MF_LITBLOCK,11400,80);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,65432,5,108);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65540,_MF_LITBLOCK,11480,2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65542,_MF_LITBLOCK,11482,28);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65570,_MF_LITBLOCK,11510,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65590,_MF_LITBLOCK,11530,37);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65627,_MF_LITBLOCK,11567,20);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65647,_MF_LITBLOCK,11587,14);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,65661,5,138);
			_MF_WSBLOCK[65799] = 11;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,65800,_MF_LITBLOCK,11601,191);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,65991,5,33);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,66024,_MF_LITBLOCK,11792,7);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,66031,0,18);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK,66049,_MF_LITBLOCK,11799,5);
			// Sets the final two bytes, 66054 and 66055, for code points 65534 and 65535. Because
			// the decoder requires CodePoint < 65535, the last entry it reads is 66054.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK,66054,0,2);
				// Assigned only inside the first-time branch, so it is reset to 0 on the first
				// call and after each cancel.
				DefaultResult = 0;
			}
		}
		/// <summary>
		/// Only clears the first-time flag; the working block keeps its bytes until the next call
		/// rebuilds them.
		/// </summary>
		public void _MF_CANCEL()
		{
			if( _MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}
		/// <summary>
		/// Starts with the flag at 0 and a zeroed block of exactly the size the setup fills, so the
		/// first public call on a new instance always builds the tables.
		/// </summary>
		public Utf8Converter() {
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[66056];
		}
	}
