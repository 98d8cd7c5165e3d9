/*
 * Frees the memory held by one heap. The caller passes a 4-byte heap id and a 12-byte feedback
 * area. The heap's 24-byte entry is found in a table inside the external block named
 * "MF-LE-EXTERNAL". The code then walks the heap's chains of 21-byte element records kept in a
 * virtual file, deregisters and frees each outer element's memory, pushes every visited record
 * onto a free list, and resets the entry. _CEEDSHP runs one-time working-storage setup, then
 * _MF_PERFORM_169_0, then the discard in _MF_PERFORM_169_1 (only while the feedback area still
 * equals the literal at pool offset 12), then _MF_PERFORM_169_2. All helpers share the 3256-byte
 * _MF_WSBLOCK and the per-call _MF_LCTYPE_1 references, using fixed byte offsets into them as
 * their variables.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
[Settings(0, 19620, 0)]
[Callable]
[Charset("ASCII")]
public partial class CEEDSHP
: global::QuabeVex.COBOL.Program.IObjectControl
{
	/// <summary>
	/// Status of the most recent read, write, deregister or free call. Any nonzero value writes an
	/// error token into the feedback area; in _MF_PERFORM_169_7 it also ends the walk.
	/// </summary>
	private uint callStatus;

	/// <summary>
	/// Virtual-file offset of the record just processed. _MF_PERFORM_169_9 and _MF_PERFORM_169_10
	/// write that record back at this offset and make it the new free-list head at external offset
	/// 798.
	/// </summary>
	private uint previousElement;

	/// <summary>
	/// Cursor over the outer element chain in _MF_PERFORM_169_7. It starts from the table entry's
	/// field at +14 and is advanced from the next-offset field of each record read; zero ends the
	/// walk.
	/// </summary>
	private uint currentElement;

	/// <summary>
	/// Cursor over the inner chain that hangs off each outer record (record field at +17, buffer
	/// offset 825). Zero ends the inner loop.
	/// </summary>
	private uint childElement;

	/// <summary>
	/// Offset argument for CBL_READ_VFILE and CBL_WRITE_VFILE. It is copied from one of the element
	/// cursors just before each call, so the trace lines show the same value the call uses.
	/// </summary>
	private uint vfileOffset;

	/// <summary>
	/// Length argument for the vfile calls. Every path sets it to 21, the size of one element
	/// record, which matches the 21-byte buffers at 808 and 832.
	/// </summary>
	private uint vfileLength;

	/// <summary>
	/// While zero, _MF_PERFORM_169_1 rejects a heap id equal to the 4-byte literal at pool offset
	/// 227. In this class it is only ever set to zero.
	/// </summary>
	private byte zeroHeapAllowed;

	/// <summary>
	/// Addressing mode used to choose heapAmode. It is either the halfword returned by CGPIINFO or
	/// 2 when none of the three environment tests in _MF_PERFORM_169_6 hold; a value of 1 forces
	/// heapAmode 1.
	/// </summary>
	private ushort amode_000104DC;

	/// <summary>
	/// Holds 1 or 2 after _MF_PERFORM_169_6 runs. It is 1 when amode_000104DC is 1 or external byte
	/// 714 is 240, and 2 otherwise.
	/// </summary>
	private byte heapAmode;

	/// <summary>
	/// Derived from heapAmode: 0 when heapAmode is 1, otherwise 1. In this class it is read only to
	/// print it in the amode trace line.
	/// </summary>
	private ushort setamode_0001073C;

	private ushort spareHalfword;

	/// <summary>
	/// Mode argument passed by reference to CODESET. It is reset to 0 before every call, so a value
	/// the callee leaves behind is never reused.
	/// </summary>
	private byte codesetMode;

	/// <summary>
	/// Tested by parentisascii_00010953. The value 1 enables the CODESET conversion of the feedback
	/// token in _MF_PERFORM_169_2.
	/// </summary>
	private byte parentAscii;

	/// <summary>
	/// Trace identifier recorded before each trace line is handed to _MF_PERFORM_169_4. Values used
	/// here are 7, 10, 21, 23, 31, 32 and 99, one per kind of event.
	/// </summary>
	private uint traceId;

	/// <summary>
	/// Trace level set alongside traceId. Every assignment in this class sets it to 0.
	/// </summary>
	private uint traceLevel;

	/// <summary>
	/// Loop counter shared by _MF_PERFORM_169_12 and _MF_PERFORM_169_8. Neither calls the other, so
	/// their uses never overlap.
	/// </summary>
	private uint loopCounter;

	/// <summary>
	/// One-based output cursor of the byte-to-hex loop in _MF_PERFORM_169_12. On exit it holds the
	/// number of characters produced, which is two per input byte.
	/// </summary>
	private uint hexOffset;

	/// <summary>
	/// Number of bytes at working-storage offset 2082 that _MF_PERFORM_169_12 converts.
	/// </summary>
	private uint hexLength;

	/// <summary>
	/// Upper 4 bits of the byte being converted in _MF_PERFORM_169_12, a value from 0 to 15.
	/// </summary>
	private byte highNibble;

	/// <summary>
	/// Lower 4 bits of that byte, also a value from 0 to 15.
	/// </summary>
	private byte lowNibble;

	/// <summary>
	/// One-based subscript into the 16-entry table at 2185, equal to highNibble plus one.
	/// </summary>
	private byte highDigit;

	/// <summary>
	/// One-based subscript into the same table, equal to lowNibble plus one.
	/// </summary>
	private byte lowDigit;

	/// <summary>
	/// Holds returnCode across the closing trace in _CEEDSHP. That trace reaches _MF_PERFORM_169_8,
	/// which zeroes returnCode on every digit it produces.
	/// </summary>
	private uint savedReturnCode;

	/// <summary>
	/// Returned by _CEEDSHP. It is written by CBL_MF_GET_AMODE, CGPIINFO and CODESET and zeroed by
	/// _MF_PERFORM_169_8, so its final value comes from whichever of these ran last.
	/// </summary>
	internal int returnCode;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

	/// <summary>
	/// Cached CODESET instance. It is loaded through Control.Load on first use in _MF_PERFORM_169_2
	/// and reused on later calls.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

	/// <summary>
	/// Cached CGPIINFO instance. It is loaded on first use by _MF_PERFORM_169_6 and reused
	/// afterwards.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

	/// <summary>
	/// Zero means the next call must rerun the one-time setup in _MF_INITDAT_000000A9. The
	/// constructor and _MF_CANCEL set it to zero, and the setup sets it to 1.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// The 3256-byte working storage addressed by offset. Key offsets: 48 trace-threshold word; 52
	/// trace-flag word; 696 hex table; 712-768 edited display fields; 769 status text; 808 outer
	/// record; 832 inner record; 856 amode result; 864 CODESET argument; 872 the 1000-byte trace
	/// line; 1872 hex text; 1972 hex input word; 1980-2184 byte-to-hex work area; 2185 second hex
	/// table; 3240 copy of the feedback area.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	/// <summary>
	/// Static literal pool read by offset. Every feedback token, trace label and edit picture, and
	/// both 16-entry hex tables, are copied out of it.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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

	/// <summary>
	/// Converts hexLength bytes at offset 2082 into two table characters each at offset 1982. It
	/// works from the last byte backwards, so the pair for byte i lands at 1982 + 2*i. Example with
	/// hexLength 2: hexOffset starts at 5; the byte at 2083 drops it to 3 and fills 1984-1985; the
	/// byte at 2082 then drops it to 1 and fills 1982-1983.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Fills the 100-byte output with byte 64 first, so positions past 2*hexLength keep that
		// filler.
		global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 1982, (byte)64, 100);
		highDigit = 0;
		lowDigit = 0;
		// Starts two past the last pair, so the decrement at the top of each pass yields the
		// one-based start of that pair.
		hexOffset = hexLength * 2u + 1u;
		loopCounter = hexLength;
		while (true)
		{
			if (loopCounter < 1)
			{
				break;
			}
			hexOffset -= 2;
			// Stages the current input byte at 2182 so its value can be split without touching the
			// input field.
			Array.Copy(storage, 2082 + (int)loopCounter - 1, storage, 2182, 1);
			// Example: byte 0xA7 gives highNibble 10 and lowNibble 7.
			highNibble = (byte)(storage[2182] / 16);
			lowNibble = (byte)(storage[2182] - highNibble * 16);
			// Turns the nibbles into one-based subscripts from 1 to 16. The modulo 100 never
			// changes them, because they cannot exceed 16.
			highDigit = (byte)((1 + highNibble) % 100);
			lowDigit = (byte)((1 + lowNibble) % 100);
			{
				int subscript = highDigit - 1;
				// Mirrors the table bounds: only subscripts 1 to 16 pass, and anything else throws
				// COBOLSubscriptOverflowException.
				if (subscript >= 16 || subscript < 0)
				{
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				storage[2183] = storage[2185 + subscript];
			}
			{
				int subscript = lowDigit - 1;
				if (subscript >= 16 || subscript < 0)
				{
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				storage[2184] = storage[2185 + subscript];
			}
			// Copies the finished two-character pair into the output. hexOffset is one-based,
			// hence the minus one.
			Array.Copy(storage, 2183, storage, 1982 + (int)hexOffset - 1, 2);
			loopCounter--;
		}
		// Leaves the produced length, two per byte, for the caller, which moves exactly that many
		// characters.
		hexOffset = hexLength * 2u;
	}

	/// <summary>
	/// Renders the feedback byte copied to offset 3244 as two characters at offset 1980, for the
	/// feedback trace line built in _MF_PERFORM_169_3.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Clears the 2-byte target to filler 64 before the characters arrive.
		global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 1980, (byte)64, 2);
		hexLength = 1u;
		// Moves the single byte into the input field at 2082. hexLength stays 1, so only that byte
		// is converted.
		global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(storage, 3244, storage, 2082, 1, 100);
		hexLength = 1u;
		_MF_PERFORM_169_12(ref _MF_LCDATA);
		// hexOffset is 2 at this point, so both characters reach the 2-byte target at 1980.
		global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(storage, 1982, storage, 1980, (int)hexOffset, 2);
	}

	/// <summary>
	/// Formats the 12-byte feedback area that _CEEDSHP copied to offset 3240 into one trace line.
	/// The two halfwords are shown as edited numbers, byte 4 and the word at 8 in hex, and the
	/// 3-byte area at 5 as it is.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
		// Bytes 3240-3241 form a signed big-endian halfword; the high byte is sign-extended
		// through sbyte. Modulo 10000 keeps four digits for the 4-character edited field at 761.
		global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((((sbyte)storage[3240] << 8) + storage[3241]) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
		// The second halfword, bytes 3242-3243, is edited the same way into 765.
		global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((((sbyte)storage[3242] << 8) + storage[3243]) % 10000, storage, 765, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
		// Fills the two hex characters at 1980 before they are placed in the line.
		_MF_PERFORM_169_11(ref _MF_LCDATA);
		// Assembles bytes 3248-3251 big-endian into the input word at 1972. _MF_PERFORM_169_8 then
		// leaves eight characters at 1872.
		global::QuabeVex.COBOL.Program.Comp5.Store32bit(((((((sbyte)storage[3248] << 8) + storage[3249]) << 8) + storage[3250]) << 8) + storage[3251], storage, 1972);
		_MF_PERFORM_169_8(ref _MF_LCDATA);
		// Line layout from 872: literal (4), first halfword (4), byte 122, second halfword (4),
		// literal (3), byte-4 hex (2), byte 122, raw token (3), literal (3), then 16 bytes from
		// 1872 holding the eight hex characters and filler.
		int lineStart = 872;
		Array.Copy(_MF_LITBLOCK, 5, storage, lineStart, 4);
		Array.Copy(storage, 761, storage, lineStart + 4, 4);
		storage[lineStart + 8] = 122;
		Array.Copy(storage, 765, storage, lineStart + 9, 4);
		Array.Copy(_MF_LITBLOCK, 9, storage, lineStart + 13, 3);
		Array.Copy(storage, 1980, storage, lineStart + 16, 2);
		storage[lineStart + 18] = 122;
		Array.Copy(storage, 3245, storage, lineStart + 19, 3);
		Array.Copy(_MF_LITBLOCK, 9, storage, lineStart + 22, 3);
		Array.Copy(storage, 1872, storage, lineStart + 25, 16);
		_MF_PERFORM_169_4(ref _MF_LCDATA);
	}

	/// <summary>
	/// Runs on every call, whether or not the discard ran. It bumps a counter when the feedback
	/// area still equals the pool literal at offset 12. It then converts the 3-byte token at
	/// feedback offset 5 when parentAscii is 1.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Same comparison _CEEDSHP uses before the discard. Here it decides whether the counter at
		// external offset 762 is incremented.
		if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 12, 1) == 0)
		{
			// Reads the 4 bytes at external offset 762 as a big-endian integer, adds one, and
			// writes them back the same way. Example: 00 00 01 FF becomes 00 00 02 00, and FF FF
			// FF FF wraps to 00 00 00 00.
			byte[] counterBytes = _MF_LCDATA.externalBytes;
			int index = _MF_LCDATA.externalOffset + 762;
			int lastIndex = index + 3;
			int counter = counterBytes[index];
			do
			{
				index++;
				counter = (counter << 8) + counterBytes[index];
			}
			while (index != lastIndex);
			counter++;
			index = _MF_LCDATA.externalOffset + 762;
			int end = index + 4;
			// Writes from the last byte back to the first, shifting right 8 bits each time, which
			// restores big-endian order.
			do
			{
				counterBytes[--end] = (byte)counter;
				counter >>= 8;
			}
			while (end != index);
		}
		// For callers flagged as ASCII, the feedback token is passed to CODESET so its 3-byte area
		// at offset 5 is converted. 169_0 sets parentAscii from the CGPIINFO query.
		if (parentisascii_00010953())
		{
			codesetMode = 0;
			// Places the 4-byte pool literal at offset 13 into working storage at 864 as the
			// second CODESET argument.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 864, _MF_LITBLOCK, 13, 4);
			global::QuabeVex.COBOL.Program.IObjectControl control = _MF_CIPTR_2;
			if (control == null)
			{
				// CODESET is loaded only once; _MF_CIPTR_2 keeps the instance for later calls.
				_MF_CIPTR_2 = global::QuabeVex.COBOL.Program.Control.Load(typeof(CODESET).TypeHandle, this);
				control = _MF_CIPTR_2;
			}
			// The CODESET result becomes returnCode. The closing trace in _CEEDSHP saves and
			// restores it, so this value reaches the caller.
			returnCode = ((CODESET)control)._CODESET(ref codesetMode, new global::QuabeVex.COBOL.Program.Reference(storage, 864, 4, 168345603), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
	}

	/// <summary>
	/// Returns the inner-chain record just read into offset 832 to the free list. The record's
	/// first 4 bytes are replaced by the current free-list head from external offset 798,
	/// previousElement becomes the new head, and the 21-byte record is written back at
	/// previousElement.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Must run only after _MF_PERFORM_169_7 has taken the next child offset from these bytes,
		// because this copy overwrites them.
		Array.Copy(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 798, storage, 832, 4);
		// Stores the element's own offset as the new head, so the free list grows at the front.
		global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)previousElement, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 798);
		vfileOffset = previousElement;
		vfileLength = 21u;
		// Pre-write trace: shows the vfile handle, offset, length and the record fields (next,
		// byte at +4, size, address in hex and the field at +17).
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
		{
			if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 32u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				// The vfile handle is the 2-byte value at external offset 790, shown as four
				// edited digits.
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileOffset % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileLength % 1000000000, storage, 725, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 832, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				// Record byte +4 is shown modulo 100 in two characters; bytes +5 to +8 form the
				// big-endian size.
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[836] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[837] << 8) + storage[838]) << 8) + storage[839]) << 8) + storage[840]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				// Copies the record's address field at +9 into the word at 1972, so
				// _MF_PERFORM_169_8 renders it as eight characters at 1872.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 841, 4), storage, 1972);
				_MF_PERFORM_169_8(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 849, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				// Builds the line by appending pieces; position accumulates each piece's length,
				// so a resized piece shifts everything after it.
				int lineStart = 872;
				int position = 0;
				int length = 19;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 21, length);
				position = length + position;
				length = 8;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 40, length);
				position = length + position;
				length = 4;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 761, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 716, length);
				position = length + position;
				length = 6;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 57, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 725, length);
				position = length + position;
				length = 18;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 63, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 81, length);
				position = length + position;
				length = 2;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
				position = length + position;
				length = 12;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
				position = length + position;
				// Measures the hex text at 1872 up to the first filler byte 64, capped at 100.
				// After _MF_PERFORM_169_8 this gives 8, unless a table character is itself 64.
				int textLength = 0;
				while (true)
				{
					if (64 == storage[1872 + textLength])
					{
						break;
					}
					textLength++;
					if (100 <= textLength)
					{
						break;
					}
				}
				length = textLength;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
		}
		// Writes the 21-byte record back at its own offset, with the handle taken from external
		// offset 790.
		callStatus = (uint)global::QuabeVex.COBOL.Runtime.HeapAPI.CBL_WRITE_VFILE((ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2), vfileOffset, vfileLength, new global::QuabeVex.COBOL.Program.Reference(storage, 832, 21, -1207959552));
		// Post-write trace: the call status in place of handle, offset and length, followed by the
		// same record fields.
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
		{
			if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 32u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				// Renders callStatus as nine display digits at 769, limited to nine digits by the
				// modulo.
				global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 832, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[836] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[837] << 8) + storage[838]) << 8) + storage[839]) << 8) + storage[840]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 841, 4), storage, 1972);
				_MF_PERFORM_169_8(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 849, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				int lineStart = 872;
				int position = 0;
				int length = 19;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 107, length);
				position = length + position;
				length = 13;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 126, length);
				position = length + position;
				length = 10;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 769, length);
				position = length + position;
				length = 18;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 63, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 139, length);
				position = length + position;
				length = 2;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
				position = length + position;
				length = 12;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
				position = length + position;
				int textLength = 0;
				while (true)
				{
					if (storage[1872 + textLength] == 64)
					{
						break;
					}
					textLength++;
					if (textLength >= 100)
					{
						break;
					}
				}
				length = textLength;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
		}
		// A failed write fills the feedback area: bytes 0-1 from pool literal 146, bytes 2-3 from
		// 148, bytes 5-7 from 150, and byte 4 set to 89.
		if (0 != callStatus)
		{
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 146, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
			Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
	}

	/// <summary>
	/// Does the same free-list push as _MF_PERFORM_169_10, but for the outer record buffer at
	/// offset 808. It is called once per freed outer element.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Overwrites the record's next-offset field, which _MF_PERFORM_169_7 has already copied
		// into currentElement.
		Array.Copy(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 798, storage, 808, 4);
		global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)previousElement, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 798);
		// The record is written back at the element it was read from, now stored in
		// previousElement.
		vfileOffset = previousElement;
		vfileLength = 21u;
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
		{
			if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 32u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileOffset % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileLength % 1000000000, storage, 725, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 808, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[812] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[813] << 8) + storage[814]) << 8) + storage[815]) << 8) + storage[816]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4), storage, 1972);
				_MF_PERFORM_169_8(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 825, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				int lineStart = 872;
				int position = 0;
				int length = 19;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 21, length);
				position = length + position;
				length = 8;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 40, length);
				position = length + position;
				length = 4;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 761, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 716, length);
				position = length + position;
				length = 6;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 57, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 725, length);
				position = length + position;
				length = 14;
				// Outer-record traces use the 14-byte label at pool offset 153, and inner-record
				// traces use the 18-byte label at 63. That is how the two buffers can be told
				// apart in the log.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 153, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 81, length);
				position = length + position;
				length = 2;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
				position = length + position;
				length = 12;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
				position = length + position;
				int textLength = 0;
				while (true)
				{
					if (64 == storage[1872 + textLength])
					{
						break;
					}
					textLength++;
					if (100 <= textLength)
					{
						break;
					}
				}
				length = textLength;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
				position = length + position;
				length = 8;
				// Outer-record traces also end with the 8-byte literal at 167 before the +17
				// field, where inner-record traces use the 9-byte literal at 48.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 167, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
		}
		// Writes the updated outer record from 808 back at previousElement.
		callStatus = (uint)global::QuabeVex.COBOL.Runtime.HeapAPI.CBL_WRITE_VFILE((ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2), vfileOffset, vfileLength, new global::QuabeVex.COBOL.Program.Reference(storage, 808, 21, -1207959552));
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
		{
			if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 32u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 808, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[812] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[813] << 8) + storage[814]) << 8) + storage[815]) << 8) + storage[816]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4), storage, 1972);
				_MF_PERFORM_169_8(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 825, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				int lineStart = 872;
				int position = 0;
				int length = 19;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 107, length);
				position = length + position;
				length = 13;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 126, length);
				position = length + position;
				length = 10;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 769, length);
				position = length + position;
				length = 14;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 153, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 81, length);
				position = length + position;
				length = 2;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
				position = length + position;
				length = 7;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
				position = length + position;
				length = 12;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
				position = length + position;
				int textLength = 0;
				while (true)
				{
					if (64 == storage[1872 + textLength])
					{
						break;
					}
					textLength++;
					if (100 <= textLength)
					{
						break;
					}
				}
				length = textLength;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
				position = length + position;
				length = 8;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 167, length);
				position = length + position;
				length = 9;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
		}
		// Failure token is the same as in _MF_PERFORM_169_10: literals 146, 148 and 150, with byte
		// 4 set to 89.
		if (0 != callStatus)
		{
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 146, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
			Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
	}

	/// <summary>
	/// Turns the 32-bit word at offset 1972 into eight characters at 1872 using the 16-entry table
	/// at 696, with the low 4 bits placed last. The word is consumed (divided by 16 each pass), so
	/// callers store it afresh before each use. Example: 0x00001A2B yields table entries 0, 0, 0,
	/// 0, 1, 10, 2, 11.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Starts the 100-byte area as filler 64, which the trace builders later use to find where
		// the text ends.
		global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 1872, (byte)64, 100);
		loopCounter = 8u;
		while (true)
		{
			if (loopCounter == 0)
			{
				break;
			}
			// Storing 15 and ANDing byte by byte isolates the low 4 bits regardless of
			// Store32bit's byte order, because both words use the same order.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(15, storage, 1976);
			for (int byteIndex = 0; byteIndex < 4; byteIndex++)
			{
				storage[1976 + byteIndex] = (byte)(storage[1976 + byteIndex] & storage[1972 + byteIndex]);
			}
			// Zeroes returnCode on every pass. This is why _CEEDSHP saves returnCode around its
			// closing trace.
			returnCode = 0;
			// Fills positions 8 down to 1, so the digit taken first (the lowest bits) ends up last
			// in the text.
			int target = (int)loopCounter - 1;
			if (target >= 100 || target < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// The nibble value is the zero-based table index; the bounds check keeps it within 0
			// to 15.
			int digit = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 1976, 4) + 1 - 1;
			if (digit >= 16 || digit < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			storage[1872 + target] = storage[696 + digit];
			// Drops the digit just written, so the next pass sees the next 4 bits.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 1972, 4) / 16u), storage, 1972);
			loopCounter--;
		}
	}

	/// <summary>
	/// Walks the selected heap's element chain in the virtual file and releases each element. For
	/// every outer element it reads the 21-byte record into 808, increments one of two counters,
	/// deregisters and frees the memory at record +9, and pushes the record onto the free list
	/// through _MF_PERFORM_169_9. It then walks the inner chain from record +17 into 832, adjusting
	/// a usage total and pushing each record the same way. A nonzero status writes an error token
	/// into the feedback area and stops the walk.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// The slot number at external 813 is one-based. Only 1 to 999 pass, matching the 999
		// entries of 24 bytes that start at external offset 821.
		int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
		if (slot >= 999 || slot < 0)
		{
			throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		}
		// Reads the entry's chain head at +14. Example: slot number 3 gives index 2, so the head
		// is read at external offset 835 + 48 = 883.
		currentElement = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 835 + slot * 24, 4);
		// This trace needs bit 0x40 only. The unsigned word at 48 must be zero, since 0 >= value
		// holds for zero alone.
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
		{
			traceLevel = 0u;
			traceId = 10u;
			global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
			global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
			global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)currentElement % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
			int lineStart = 872;
			Array.Copy(_MF_LITBLOCK, 175, storage, lineStart, 6);
			Array.Copy(storage, 761, storage, lineStart + 6, 4);
			Array.Copy(_MF_LITBLOCK, 181, storage, lineStart + 10, 8);
			Array.Copy(storage, 716, storage, lineStart + 18, 9);
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
		// An entry whose head is zero skips the loop, so nothing is freed and the feedback area is
		// left as it was.
		while (true)
		{
			if (currentElement == 0)
			{
				break;
			}
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 10u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)currentElement % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				int lineStart = 872;
				Array.Copy(_MF_LITBLOCK, 175, storage, lineStart, 6);
				Array.Copy(storage, 761, storage, lineStart + 6, 4);
				Array.Copy(_MF_LITBLOCK, 181, storage, lineStart + 10, 8);
				Array.Copy(storage, 716, storage, lineStart + 18, 9);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// Record layout used below: +0 next outer offset, +4 one flag byte, +5 big-endian
			// size, +9 memory address, +13 four bytes passed to deregister, +17 inner-chain head.
			vfileOffset = currentElement;
			vfileLength = 21u;
			// Pre-read trace, built the same way as the pre-write trace but with the 18-byte label
			// at pool offset 189.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
			{
				if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
				{
					traceLevel = 0u;
					traceId = 31u;
					global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileOffset % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileLength % 1000000000, storage, 725, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 808, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[812] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[813] << 8) + storage[814]) << 8) + storage[815]) << 8) + storage[816]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4), storage, 1972);
					_MF_PERFORM_169_8(ref _MF_LCDATA);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 825, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					int lineStart = 872;
					int position = 0;
					int length = 18;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 189, length);
					position = length + position;
					length = 8;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 40, length);
					position = length + position;
					length = 4;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 761, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 716, length);
					position = length + position;
					length = 6;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 57, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 725, length);
					position = length + position;
					length = 14;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 153, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
					position = length + position;
					length = 7;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 81, length);
					position = length + position;
					length = 2;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
					position = length + position;
					length = 7;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
					position = length + position;
					length = 12;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
					position = length + position;
					int textLength = 0;
					while (true)
					{
						if (storage[1872 + textLength] == 64)
						{
							break;
						}
						textLength++;
						if (textLength >= 100)
						{
							break;
						}
					}
					length = textLength;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
					position = length + position;
					length = 8;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 167, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
					_MF_PERFORM_169_4(ref _MF_LCDATA);
				}
			}
			// Reads the element record into 808-828. It uses the handle at external 790 and the
			// offset in vfileOffset.
			callStatus = (uint)global::QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE((ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2), vfileOffset, vfileLength, new global::QuabeVex.COBOL.Program.Reference(storage, 808, 21, -1207959552));
			// Post-read trace using the label at pool offset 207, with the call status at 769.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
			{
				if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
				{
					traceLevel = 0u;
					traceId = 31u;
					global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
					global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 808, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[812] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[813] << 8) + storage[814]) << 8) + storage[815]) << 8) + storage[816]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4), storage, 1972);
					_MF_PERFORM_169_8(ref _MF_LCDATA);
					global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 825, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
					int lineStart = 872;
					int position = 0;
					int length = 18;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 207, length);
					position = length + position;
					length = 13;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 126, length);
					position = length + position;
					length = 10;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 769, length);
					position = length + position;
					length = 14;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 153, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
					position = length + position;
					length = 7;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 81, length);
					position = length + position;
					length = 2;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
					position = length + position;
					length = 7;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
					position = length + position;
					length = 12;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
					position = length + position;
					int textLength = 0;
					while (true)
					{
						if (storage[1872 + textLength] == 64)
						{
							break;
						}
						textLength++;
						if (textLength >= 100)
						{
							break;
						}
					}
					length = textLength;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
					position = length + position;
					length = 8;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 167, length);
					position = length + position;
					length = 9;
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
					_MF_PERFORM_169_4(ref _MF_LCDATA);
				}
			}
			// A read failure puts literals 225, 148 and 150 into the feedback area with byte 4 set
			// to 97, and ends the walk. Elements released earlier stay released.
			if (0 != callStatus)
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 225, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
				Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
				break;
			}
			// Recomputes the slot from external 813 on each element instead of keeping the value
			// from the start.
			slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// Chooses which external counter to increment: 750 when the entry's id equals the
			// 4-byte literal at pool offset 227, otherwise 782. Both are big-endian 4-byte values
			// incremented by one.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 821 + slot * 24, _MF_LITBLOCK, 227, 4) == 0)
			{
				byte[] counterBytes = _MF_LCDATA.externalBytes;
				int index = _MF_LCDATA.externalOffset + 750;
				int lastIndex = index + 3;
				int counter = counterBytes[index];
				do
				{
					index++;
					counter = (counter << 8) + counterBytes[index];
				}
				while (index != lastIndex);
				counter++;
				index = _MF_LCDATA.externalOffset + 750;
				int end = index + 4;
				do
				{
					counterBytes[--end] = (byte)counter;
					counter >>= 8;
				}
				while (end != index);
			}
			else
			{
				byte[] counterBytes = _MF_LCDATA.externalBytes;
				int index = _MF_LCDATA.externalOffset + 782;
				int lastIndex = index + 3;
				int counter = counterBytes[index];
				do
				{
					index++;
					counter = (counter << 8) + counterBytes[index];
				}
				while (index != lastIndex);
				counter++;
				index = _MF_LCDATA.externalOffset + 782;
				int end = index + 4;
				do
				{
					counterBytes[--end] = (byte)counter;
					counter >>= 8;
				}
				while (end != index);
			}
			// Trace 23 shows the 4 bytes at record +13 as a 9-digit edited number before
			// deregistration.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 23u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[821] << 8) + storage[822]) << 8) + storage[823]) << 8) + storage[824]) % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
				int lineStart = 872;
				Array.Copy(_MF_LITBLOCK, 231, storage, lineStart, 18);
				Array.Copy(storage, 716, storage, lineStart + 18, 9);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// Deregisters using the 4-byte value at record +13 (working offset 821).
			callStatus = (uint)global::QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_DEREGISTER_MEM(new global::QuabeVex.COBOL.Program.Reference(storage, 821, 4, 34127875));
			// Reports the deregister status using the 16-byte label at pool offset 249.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 23u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
				int lineStart = 872;
				Array.Copy(_MF_LITBLOCK, 249, storage, lineStart, 16);
				Array.Copy(storage, 769, storage, lineStart + 16, 10);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// A deregister failure writes the same 97 token as a read failure and ends the walk
			// before any memory is freed for this element.
			if (0 != callStatus)
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 225, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
				Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
				break;
			}
			// Trace 21 shows the address at record +9 in hex before it is freed.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 21u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4), storage, 1972);
				_MF_PERFORM_169_8(ref _MF_LCDATA);
				int lineStart = 872;
				int position = 0;
				int length = 2;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 265, length);
				position = length + position;
				length = 17;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 267, length);
				position = length + position;
				int textLength = 0;
				while (true)
				{
					if (storage[1872 + textLength] == 64)
					{
						break;
					}
					textLength++;
					if (textLength >= 100)
					{
						break;
					}
				}
				length = textLength;
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// Frees the address at record +9 (offset 817), converted through a 32-bit int into an
			// IntPtr.
			callStatus = (uint)global::QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM(new IntPtr((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 817, 4)));
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
			{
				traceLevel = 0u;
				traceId = 21u;
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
				global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
				int lineStart = 872;
				Array.Copy(_MF_LITBLOCK, 249, storage, lineStart, 16);
				Array.Copy(storage, 769, storage, lineStart + 16, 10);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// A free failure writes the 97 token and ends the walk. The record is then never
			// pushed onto the free list.
			if (0 != callStatus)
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 225, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
				Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
				break;
			}
			// Takes the next outer offset from 808 before _MF_PERFORM_169_9 overwrites that field
			// with the free-list head. In the other order the walk would follow the free list
			// instead of the chain.
			previousElement = currentElement;
			currentElement = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 808, 4);
			_MF_PERFORM_169_9(ref _MF_LCDATA);
			// Read after the write-back, which changes only the first 4 bytes and leaves record
			// +17 (offset 825) intact.
			childElement = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 825, 4);
			while (true)
			{
				if (childElement == 0)
				{
					break;
				}
				// Inner records are read into the separate buffer at 832-852, so the outer fields
				// at 808 are not disturbed.
				vfileOffset = childElement;
				vfileLength = 21u;
				// Pre-read trace for inner records, using the label at 189 and the inner-buffer
				// fields at 832-852.
				if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
				{
					if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
					{
						traceLevel = 0u;
						traceId = 31u;
						global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2) % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileOffset % 1000000000, storage, 716, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)vfileLength % 1000000000, storage, 725, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 832, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[836] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[837] << 8) + storage[838]) << 8) + storage[839]) << 8) + storage[840]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 841, 4), storage, 1972);
						_MF_PERFORM_169_8(ref _MF_LCDATA);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 849, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						int lineStart = 872;
						int position = 0;
						int length = 18;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 189, length);
						position = length + position;
						length = 8;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 40, length);
						position = length + position;
						length = 4;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 761, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 716, length);
						position = length + position;
						length = 6;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 57, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 725, length);
						position = length + position;
						length = 18;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 63, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
						position = length + position;
						length = 7;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 139, length);
						position = length + position;
						length = 2;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
						position = length + position;
						length = 7;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
						position = length + position;
						length = 12;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
						position = length + position;
						int textLength = 0;
						while (true)
						{
							if (storage[1872 + textLength] == 64)
							{
								break;
							}
							textLength++;
							if (textLength >= 100)
							{
								break;
							}
						}
						length = textLength;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
						_MF_PERFORM_169_4(ref _MF_LCDATA);
					}
				}
				// Reads the inner record into 832 at the child offset.
				callStatus = (uint)global::QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE((ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 790, 2), vfileOffset, vfileLength, new global::QuabeVex.COBOL.Program.Reference(storage, 832, 21, -1207959552));
				if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L || (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x800) != 0L)
				{
					if (0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
					{
						traceLevel = 0u;
						traceId = 31u;
						global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
						global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)callStatus % 1000000000, storage, 769, 9);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 832, 4) % 1000000000, storage, 734, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(storage[836] % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((((storage[837] << 8) + storage[838]) << 8) + storage[839]) << 8) + storage[840]) % 1000000000, storage, 743, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 841, 4), storage, 1972);
						_MF_PERFORM_169_8(ref _MF_LCDATA);
						global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 849, 4) % 1000000000, storage, 752, 9, _MF_LITBLOCK, 17, 2, _MF_LITBLOCK, 2);
						int lineStart = 872;
						int position = 0;
						int length = 18;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 207, length);
						position = length + position;
						length = 13;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 126, length);
						position = length + position;
						length = 10;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 769, length);
						position = length + position;
						length = 18;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 63, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 734, length);
						position = length + position;
						length = 7;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 139, length);
						position = length + position;
						length = 2;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 712, length);
						position = length + position;
						length = 7;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 88, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 743, length);
						position = length + position;
						length = 12;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 95, length);
						position = length + position;
						int textLength = 0;
						while (true)
						{
							if (storage[1872 + textLength] == 64)
							{
								break;
							}
							textLength++;
							if (textLength >= 100)
							{
								break;
							}
						}
						length = textLength;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 1872, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, _MF_LITBLOCK, 48, length);
						position = length + position;
						length = 9;
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, lineStart + position, storage, 752, length);
						_MF_PERFORM_169_4(ref _MF_LCDATA);
					}
				}
				// A failed inner read returns from the whole method, leaving the remaining outer
				// elements in the chain.
				if (0 != callStatus)
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 225, 2);
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 148, 2);
					Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
					return;
				}
				// When the record's byte at +4 is 1, its 4-byte size at +5 is subtracted from the
				// big-endian total at external 786. Example: a total of 4096 with size 1024 leaves
				// 3072.
				if (storage[836] == 1)
				{
					byte[] usageBytes = _MF_LCDATA.externalBytes;
					int index = _MF_LCDATA.externalOffset + 786;
					int lastIndex = index + 3;
					int usage = usageBytes[index];
					do
					{
						index++;
						usage = (usage << 8) + usageBytes[index];
					}
					while (index != lastIndex);
					usage -= (((((storage[837] << 8) + storage[838]) << 8) + storage[839]) << 8) + storage[840];
					index = _MF_LCDATA.externalOffset + 786;
					int end = index + 4;
					do
					{
						usageBytes[--end] = (byte)usage;
						usage >>= 8;
					}
					while (end != index);
				}
				// Same ordering rule as the outer loop: take the next child offset from 832 before
				// _MF_PERFORM_169_10 overwrites it.
				previousElement = childElement;
				childElement = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 832, 4);
				_MF_PERFORM_169_10(ref _MF_LCDATA);
			}
		}
	}

	/// <summary>
	/// Sets the addressing-mode fields. It first asks the runtime for the current mode.
	/// amode_000104DC then comes from CGPIINFO when external byte 664 is 1 or the first external
	/// byte is 226, 213, 229 or 228, and is 2 otherwise. heapAmode and setamode_0001073C are
	/// derived from it.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// The runtime fills the 2-byte area at 856. returnCode is replaced by the CGPIINFO result
		// when that branch runs.
		returnCode = global::QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_GET_AMODE(new global::QuabeVex.COBOL.Program.Reference(storage, 856, 2, 168017921));
		if (MVSEXPRESS_00002002(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset) || IsEnvironmentSOrN(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset) || IsEnvironmentVOrU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset))
		{
			amode_000104DC = 0;
			global::QuabeVex.COBOL.Program.IObjectControl control = _MF_CIPTR_3;
			if (control == null)
			{
				_MF_CIPTR_3 = global::QuabeVex.COBOL.Program.Control.Load(typeof(CGPIINFO).TypeHandle, this);
				control = _MF_CIPTR_3;
			}
			CGPIINFO amodeInfo = (CGPIINFO)control;
			// CGPIINFO receives a fresh 2-byte buffer seeded with 0; the halfword it leaves there
			// becomes amode_000104DC.
			byte[] amodeBytes = new byte[2];
			global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)amode_000104DC, amodeBytes, 0);
			returnCode = amodeInfo.go(new global::QuabeVex.COBOL.Program.Reference(amodeBytes, 0, 2, 184664065));
			amode_000104DC = (ushort)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(amodeBytes, 0, 2);
		}
		else
		{
			amode_000104DC = 2;
		}
		// heapAmode becomes 1 when the mode is 1 or external byte 714 is 240, and 2 otherwise.
		if (amode24_00010540())
		{
			heapAmode = 1;
		}
		else if (IsBelowLineRequested(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset))
		{
			heapAmode = 1;
		}
		else
		{
			heapAmode = 2;
		}
		// setamode_0001073C simply inverts the heapAmode choice: 0 for heapAmode 1, 1 otherwise.
		if (IsHeapAmode24())
		{
			setamode_0001073C = 0;
		}
		else
		{
			setamode_0001073C = 1;
		}
		// Trace 7 prints the three mode values with labels from pool offsets 284, 290 and 295.
		if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
		{
			traceLevel = 0u;
			traceId = 7u;
			global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
			global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(amode_000104DC % 100, storage, 712, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
			global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(heapAmode % 100, storage, 714, 2, _MF_LITBLOCK, 19, 2, _MF_LITBLOCK, 2);
			global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(setamode_0001073C % 10000, storage, 761, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
			int lineStart = 872;
			Array.Copy(_MF_LITBLOCK, 284, storage, lineStart, 6);
			Array.Copy(storage, 712, storage, lineStart + 6, 2);
			Array.Copy(_MF_LITBLOCK, 290, storage, lineStart + 8, 5);
			Array.Copy(storage, 714, storage, lineStart + 13, 2);
			Array.Copy(_MF_LITBLOCK, 295, storage, lineStart + 15, 6);
			Array.Copy(storage, 761, storage, lineStart + 21, 4);
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Validates the heap id and, if it names a matching table entry, releases that heap. The id is
	/// read as a signed big-endian 4-byte value; its low 16 bits plus one become the slot number at
	/// external 813. That slot must not exceed the packed count at 806, and its entry must hold the
	/// same id. After _MF_PERFORM_169_7 frees the chain, the entry fields are reset from pool
	/// literals, and the count drops by one when the slot was the highest.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		// Rejects an id equal to pool literal 227 unless zeroHeapAllowed is nonzero. Feedback gets
		// literals 146, 301 and 150, with byte 4 set to 89.
		if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapIdBytes, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 227, 4) == 0 && 0 == zeroHeapAllowed)
		{
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 146, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 301, 2);
			Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		// Amode setup runs only for ids that pass the first check.
		_MF_PERFORM_169_6(ref _MF_LCDATA);
		byte[] heapId = _MF_LCDATA.heapIdBytes;
		int index = _MF_LCDATA.heapIdOffset;
		int lastIndex = index + 3;
		// The first byte is sign-extended, so FF FF FF FF reads as -1.
		int heapNumber = (sbyte)heapId[index];
		do
		{
			index++;
			heapNumber = (heapNumber << 8) + heapId[index];
		}
		while (index != lastIndex);
		// Example: id 4 stores 4 and then 5; slot number 5 selects entry index 4, at external
		// offset 821 + 96 = 917.
		global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)heapNumber, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813);
		global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) + 1), _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813);
		bool heapFound = false;
		// An id whose slot number exceeds the 3-byte packed count at 806 skips the comparison and
		// is treated as not found.
		if ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) <= global::QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 806, 3))
		{
			index = _MF_LCDATA.heapIdOffset;
			lastIndex = index + 3;
			int requestedId = (sbyte)heapId[index];
			do
			{
				index++;
				requestedId = (requestedId << 8) + heapId[index];
			}
			while (index != lastIndex);
			byte[] heapTable = _MF_LCDATA.externalBytes;
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			index = _MF_LCDATA.externalOffset + 821 + slot * 24;
			lastIndex = index + 3;
			int storedId = (sbyte)heapTable[index];
			do
			{
				index++;
				storedId = (storedId << 8) + heapTable[index];
			}
			while (index != lastIndex);
			// The entry must hold exactly the requested id, with both compared as signed
			// big-endian integers.
			heapFound = requestedId == storedId;
		}
		if (!heapFound)
		{
			// Not-found feedback uses literals 146, 303 and 150, with byte 4 set to 89.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 146, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 303, 2);
			Array.Copy(_MF_LITBLOCK, 150, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		// Frees the chain before the entry is reset, because the walk starts from the entry's head
		// field at +14.
		_MF_PERFORM_169_7(ref _MF_LCDATA);
		{
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// Entry reset: the id at +0 comes from literal 305; +4, +8 and +14 come from literal
			// 227; +12 comes from the 2-byte literal 309. Each block recomputes and rechecks the
			// slot.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 821 + slot * 24, _MF_LITBLOCK, 305, 4);
		}
		{
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 825 + slot * 24, _MF_LITBLOCK, 227, 4);
		}
		{
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 829 + slot * 24, _MF_LITBLOCK, 227, 4);
		}
		{
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 833 + slot * 24, _MF_LITBLOCK, 309, 2);
		}
		{
			int slot = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 835 + slot * 24, _MF_LITBLOCK, 227, 4);
		}
		// Shrinks the packed count only when the freed slot equals the count. Freeing a lower slot
		// leaves the count unchanged.
		if ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 813, 2) == global::QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 806, 3))
		{
			global::QuabeVex.COBOL.Program.PackedDecimal.Store32bitS(global::QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 806, 3) - 1, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 806, 3);
		}
	}

	/// <summary>
	/// Takes a reference to the 4-byte heap id and an optional 12-byte feedback area, runs setup,
	/// the discard and the bookkeeping step, and returns returnCode.
	/// </summary>
	[Callable]
	public int _CEEDSHP(global::QuabeVex.COBOL.Program.Reference __tmp_ADDR, global::QuabeVex.COBOL.Program.Reference FC)
	{
		bool sameAddress = true;
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
		try
		{
			// ProgramEnter is paired with ProgramExit in the finally block, so the run-unit is
			// left even when a subscript check throws.
			runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// Binds the external block on every call, but initialises working storage only on the
			// first call.
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			global::QuabeVex.COBOL.Program.Reference reference = __tmp_ADDR;
			_MF_LCDATA.heapIdBytes = reference.Bytes;
			_MF_LCDATA.heapIdOffset = reference.Index;
			reference = FC;
			_MF_LCDATA._MF_LINK_FC = reference.Bytes;
			_MF_LCDATA._MF_LNKO_FC = reference.Index;
			byte[] storage = _MF_WSBLOCK;
			// With no feedback area, the first 12 bytes of working storage are used in its place,
			// so every later feedback write has a target.
			if (_MF_LCDATA._MF_LINK_FC == null)
			{
				_MF_LCDATA._MF_LINK_FC = storage;
				_MF_LCDATA._MF_LNKO_FC = 0;
			}
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			// The discard runs only if the feedback area still equals the pool literal at offset
			// 12 after _MF_PERFORM_169_0.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// Always runs, even when the discard was skipped or failed.
			_MF_PERFORM_169_2(ref _MF_LCDATA);
			// Clears the substituted area reference, so the closing trace does not dump
			// working-storage bytes as feedback.
			if (global::QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(storage, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == sameAddress)
			{
				_MF_LCDATA._MF_LINK_FC = null;
			}
			// The closing trace needs bit 0x40 in the flag word, then bit 1 and a zero word at 48.
			if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 0x40) != 0L)
			{
				// Saved here because _MF_PERFORM_169_3 reaches _MF_PERFORM_169_8, which zeroes
				// returnCode; the value is restored after the trace.
				savedReturnCode = (uint)returnCode;
				if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 52, 4) & 1) != 0L && 0 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(storage, 48, 4))
				{
					traceLevel = 0u;
					traceId = 99u;
					if (_MF_LCDATA._MF_LINK_FC != null)
					{
						// Copies the 12 feedback bytes to 3240 so _MF_PERFORM_169_3 can format
						// them without touching the caller's area.
						Array.Copy(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, storage, 3240, 12);
						_MF_PERFORM_169_3(ref _MF_LCDATA);
					}
					global::QuabeVex.COBOL.Program.Display.Store32bitLSE((int)savedReturnCode % 1000000000, storage, 769, 9);
					global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 872, (byte)64, 1000);
					int lineStart = 872;
					// The final line is a 3-byte label from pool offset 347 followed by the saved
					// return code.
					Array.Copy(_MF_LITBLOCK, 347, storage, lineStart, 3);
					Array.Copy(storage, 769, storage, lineStart + 3, 10);
					_MF_PERFORM_169_4(ref _MF_LCDATA);
				}
				returnCode = (int)savedReturnCode;
			}
		}
		finally
		{
			global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
		}
		return returnCode;
	}

	/// <summary>
	/// True when the first external byte is 226 or 213. This is one of the three tests that make
	/// _MF_PERFORM_169_6 query CGPIINFO.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsEnvironmentSOrN(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool value = _MF_ADDR[_MF_ADDO] == 226;
		if (!value)
		{
			value = _MF_ADDR[_MF_ADDO] == 213;
		}
		return value;
	}

	/// <summary>
	/// True when the first external byte is 229 or 228; the same role as IsEnvironmentSOrN.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsEnvironmentVOrU(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool value = _MF_ADDR[_MF_ADDO] == 229;
		if (!value)
		{
			value = _MF_ADDR[_MF_ADDO] == 228;
		}
		return value;
	}

	/// <summary>
	/// True when external byte 1 is 232.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsSecondFlagYes(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	/// <summary>
	/// True when external byte 664 is 1; this also sends _MF_PERFORM_169_6 to CGPIINFO.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool MVSEXPRESS_00002002(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 664] == 1;
	}

	/// <summary>
	/// True when external byte 714 is 240. It forces heapAmode 1 even when the mode is 2.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsBelowLineRequested(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 714] == 240;
	}

	/// <summary>
	/// True when the mode is 1, the value that forces heapAmode 1.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool amode24_00010540()
	{
		return amode_000104DC == 1;
	}

	/// <summary>
	/// True when the mode is 2, the value set when CGPIINFO is not consulted.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool amode31_00010587()
	{
		return amode_000104DC == 2;
	}

	/// <summary>
	/// True for heapAmode 1; selects setamode_0001073C 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsHeapAmode24()
	{
		return 1 == heapAmode;
	}

	/// <summary>
	/// True for heapAmode 2.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool IsHeapAmodeAny()
	{
		return 2 == heapAmode;
	}

	/// <summary>
	/// Tests parentAscii for exactly 1; any other value skips the CODESET call.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private bool parentisascii_00010953()
	{
		return 1 == parentAscii;
	}

	/// <summary>
	/// Initialises working storage once per load or cancel, then binds the 24797-byte external
	/// block on every call. The size equals 821 + 999 * 24, so the heap table of 999 entries of 24
	/// bytes ends exactly at the end of the block.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] storage = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0)
		{
			byte[] literals;
			_MF_FIRST_TIME_1 = 1;
			// Places 8 pool bytes at offset 16 and byte 213 at 24.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 16, literals = _MF_LITBLOCK, 350, 8);
			storage[24] = 213;
			// Clears the trace-flag word at 52, so no trace line is built until its bits are set.
			global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(storage, 52, (byte)0, 4);
			// Loads the 16-entry table used by _MF_PERFORM_169_8; the same literal fills the table
			// at 2185 for _MF_PERFORM_169_12.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 696, literals, 358, 16);
			callStatus = 0u;
			previousElement = 0u;
			currentElement = 0u;
			childElement = 0u;
			vfileOffset = 0u;
			vfileLength = 0u;
			zeroHeapAllowed = 0;
			amode_000104DC = 0;
			heapAmode = 0;
			setamode_0001073C = 0;
			spareHalfword = 0;
			codesetMode = 0;
			parentAscii = 0;
			traceId = 0u;
			traceLevel = 0u;
			loopCounter = 0u;
			hexOffset = 0u;
			hexLength = 0u;
			highNibble = 0;
			lowNibble = 0;
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(storage, 2185, literals, 358, 16);
			highDigit = 0;
			lowDigit = 0;
			savedReturnCode = 0u;
			returnCode = 0;
		}
		// The reference is stored in _MF_LCDATA, which every helper receives by ref, so all of
		// them address the same block.
		global::QuabeVex.COBOL.Program.Reference externalData = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.externalBytes = externalData.Bytes;
		_MF_LCDATA.externalOffset = externalData.Index;
	}

	/// <summary>
	/// Clears the first-time flag so the next call reruns the setup. Working-storage bytes that the
	/// setup does not write keep their values.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	/// <summary>
	/// Allocates the 3256-byte working storage. The highest offset used, the last feedback byte
	/// copied to 3240, is 3251.
	/// </summary>
	public CEEDSHP()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[3256];
	}

	/// <summary>
	/// Per-call references, each an array plus a start offset. The struct is passed by ref, so
	/// replacing or clearing the feedback area is seen by every helper.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// External block: environment byte at 0, counters at 750, 762 and 782, usage total at 786,
		/// vfile handle at 790, free-list head at 798, packed count at 806, slot number at 813,
		/// heap table at 821.
		/// </summary>
		public byte[] externalBytes;

		public int externalOffset;

		/// <summary>
		/// The caller's 4-byte heap id, read big-endian and signed.
		/// </summary>
		public byte[] heapIdBytes;

		public int heapIdOffset;

		/// <summary>
		/// The 12-byte feedback area: halfwords at 0 and 2, a byte at 4, a 3-byte token at 5 and a
		/// word at 8. It points into working storage when the caller passes none.
		/// </summary>
		public byte[] _MF_LINK_FC;

		public int _MF_LNKO_FC;
	}
}
