/*
 * Frees the allocation whose address arrives through the link parameter. It searches chained
 * 21-byte records in a virtual heap file; the file handle, the per-entry chain heads and the
 * counters all sit in the shared MF-LE-EXTERNAL area. _CEEFRST binds that area and the 12-byte
 * feedback code, then _MF_PERFORM_169_1 walks each table entry's block chain through
 * _MF_PERFORM_169_8, which frees and merges the matching entry and lets _MF_PERFORM_169_14 release
 * a block left with one free entry. Retired records are pushed onto a chain headed at external
 * offset 798. Each failure writes an error code that later steps test.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Runtime;

[Settings(0, 19620, 0)]
[Callable()]
[Charset("ASCII")]
public partial class CEEFRST : IObjectControl

{
#region Member Variables

       /// <summary>
       /// Set to 1 by _MF_PERFORM_169_8 when it frees an allocated entry whose address matches the
       /// link parameter. _MF_PERFORM_169_1 clears it before searching and stops at the first table
       /// entry that sets it, and FOUND_0000FDE0 reads it; while it stays 0, _MF_PERFORM_169_1 ends
       /// by writing the not-found code into the feedback area.
       /// </summary>
       byte found;
       /// <summary>
       /// Status of the last runtime call (virtual-file read or write, deregister, free). Nonzero
       /// makes the routine that made the call write an error code into the feedback area, and most
       /// routines then return at once.
       /// </summary>
       uint callStatus;
       /// <summary>
       /// Offset at which _MF_PERFORM_169_11 or _MF_PERFORM_169_15 writes a record it pushes onto
       /// the chain headed at external offset 798. Every caller assigns it just before performing
       /// either routine, because the value from the previous push would otherwise be reused.
       /// </summary>
       uint targetOffset;
       /// <summary>
       /// Block-chain cursor of _MF_PERFORM_169_8. nextBlock is the offset still to read and 0 ends
       /// the walk; currentBlock is the block just read; previousBlock is its predecessor, or 0
       /// when currentBlock is the chain head. _MF_PERFORM_169_14 uses the last two to unlink a
       /// released block, so they must not be touched between the match and that call.
       /// </summary>
       uint nextBlock;
       uint currentBlock;
       uint previousBlock;
       /// <summary>
       /// Keeps the released block's next pointer while the previous block's header is read into
       /// the same 816 buffer, so that the header's next field can be set past the released block
       /// before it is written back.
       /// </summary>
       uint savedNext;
       /// <summary>
       /// Offset of the next entry record in the current block's entry chain, taken from each
       /// record's first four bytes; 0 ends the inner loop of _MF_PERFORM_169_8.
       /// </summary>
       uint nextEntry;
       /// <summary>
       /// Offset of the record most recently read, and the offset at which _MF_PERFORM_169_8 writes
       /// the freed entry back. After a merge with a free predecessor it becomes previousEntry, so
       /// the merged record is written over the predecessor's slot. _MF_PERFORM_169_14 compares it
       /// with the block's first-entry offset.
       /// </summary>
       uint recordOffset;
       /// <summary>
       /// Offset of the entry read just before the current one in the same block. The first entry
       /// of a block has no predecessor; its buffer at 864 is then a zeroed record marked in use,
       /// so this stale value is never used for a merge.
       /// </summary>
       uint previousEntry;
       /// <summary>
       /// Offset of the entry after the freed one. _MF_PERFORM_169_12 reads it, and when that entry
       /// is free too, _MF_PERFORM_169_13 retires it at this offset.
       /// </summary>
       uint followingEntry;
       /// <summary>
       /// Offset used by the write inside _MF_PERFORM_169_11 and _MF_PERFORM_169_15, copied from
       /// targetOffset so that trace code changing other fields cannot move the write.
       /// </summary>
       uint writeOffset;
       /// <summary>
       /// Length passed to every virtual-file read and write. It is set to 21 before each use, the
       /// size of both block headers and entry records.
       /// </summary>
       uint recordLength;
       /// <summary>
       /// Number of bytes _MF_PERFORM_169_9 overwrites with the fill byte; it comes from the freed
       /// entry's big-endian length field, so a length of 0 writes nothing.
       /// </summary>
       uint fillLength;
       /// <summary>
       /// One-based position of the next byte to fill; the loop runs from 1 up to fillLength.
       /// </summary>
       uint fillIndex;
       /// <summary>
       /// Set by _MF_PERFORM_169_7: 0 when the CGPIINFO path is taken (then replaced by whatever
       /// CGPIINFO leaves in its two-byte argument), otherwise 2. In _MF_PERFORM_169_8, 0 selects
       /// the compare against the Comp5 field at entry offset 9, and any other value the big-endian
       /// field at entry offset 13.
       /// </summary>
       ushort amode;
       /// <summary>
       /// 1 when amode is 1 or external byte 714 holds 240, otherwise 2. The code here reads it
       /// only to derive setamode and for the trace.
       /// </summary>
       byte amode64;
       /// <summary>
       /// 0 when amode64 is 1, otherwise 1; here it is only written into the trace line.
       /// </summary>
       ushort setamode;
       ushort setamodevalAddress;
       /// <summary>
       /// Direction argument passed by reference to CODESET; set to 0 just before each call.
       /// </summary>
       byte codesetDirection;
       /// <summary>
       /// When 1, _MF_PERFORM_169_2 runs bytes 5 to 7 of the feedback code through CODESET.
       /// First-time initialization sets it to 0.
       /// </summary>
       byte parentIsAscii;
       /// <summary>
       /// Level assigned before each trace line is built: 5, 7, 10, 24, 31, 32 and 99 appear here,
       /// each tied to one kind of event.
       /// </summary>
       uint traceLevel;
       uint traceStatus;
       /// <summary>
       /// hexIndex counts down over the eight digit positions in _MF_PERFORM_169_3 and over the
       /// input bytes in _MF_PERFORM_169_17. hexInLength is the number of input bytes, and
       /// hexOutLength the text length, two characters per byte.
       /// </summary>
       uint hexIndex;
       uint hexOutLength;
       uint hexInLength;
       /// <summary>
       /// Upper and lower four bits of the byte being rendered by _MF_PERFORM_169_17, each 0 to 15.
       /// </summary>
       byte highNibble;
       byte lowNibble;
       /// <summary>
       /// Nibble values plus one, kept as one-based subscripts and turned back into zero-based
       /// positions in the 16-byte digit table at working offset 2281.
       /// </summary>
       byte highDigit;
       byte lowDigit;
       /// <summary>
       /// Holds returnCode across the closing trace in _CEEFRST, because _MF_PERFORM_169_3 sets
       /// returnCode to 0 on every digit it writes.
       /// </summary>
       uint savedReturnCode;
       /// <summary>
       /// Value _CEEFRST returns. The CBL_MF_GET_AMODE, CGPIINFO and CODESET calls set it, and
       /// _MF_PERFORM_169_3 resets it to 0.
       /// </summary>
       internal int returnCode;
    
#endregion

#region LINKAGE Records
	/// <summary>
	/// Per-call views into storage owned by others, each an array plus an offset. externalData is
	/// the MF-LE-EXTERNAL area bound on every call; linkData is the address parameter; _MF_LINK_FC
	/// is the 12-byte feedback code, or working offset 0 when none is passed; pointerData is the
	/// storage filled by _MF_PERFORM_169_9. The struct is passed by ref, so a routine that rebinds
	/// a view updates the caller's copy.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 { 
		public byte[] externalData;
		public int externalOffset;
		public byte[] linkData;
		public int linkOffset;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
		public byte[] pointerData;
		public int pointerOffset;
	}

#endregion

#region WORKING-STORAGE Records

	/// <summary>
	/// 0 until _MF_INITDAT_000000A9 runs its one-time setup. The constructor and _MF_CANCEL put it
	/// back to 0, so the next call sets up working storage again.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	/// <summary>
	/// Working storage of 3352 bytes shared by every routine. Offsets used: 48 and 52 trace
	/// controls; 696 and 2281 copies of one 16-byte digit table; 712 to 787 edited number fields;
	/// 816 block header; 840 current entry; 864 previous entry; 888 following entry; 912 saved
	/// entry (21 bytes each); 936 fill address; 944 fill byte; 952 amode result; 960 CODESET
	/// argument; 968 the 1000-byte trace line; 1968 hex text; 2068 to 2280 hex work fields; 3336
	/// copy of the feedback code.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

#region Literals
	/// <summary>
	/// Static literal pool read by offset: message texts copied into trace lines, compare values
	/// for entry fields, and the pieces of each feedback code.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
#endregion

#endregion

#region Object Management

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { 
		get { return this._MF_control; }
		set { this._MF_control = value; }
	}

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	/// <summary>
	/// CODESET instance loaded on first use in _MF_PERFORM_169_2 and reused on later calls.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	/// <summary>
	/// CGPIINFO instance loaded on first use in _MF_PERFORM_169_7 and reused on later calls.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;
	
	#endregion

	#region Helpers

	/// <summary>
	/// Guards zero-based subscripts: returns index unchanged when 0 &lt;= index &lt; limit and
	/// throws COBOLSubscriptOverflowException otherwise. With limit 16, index 15 passes and index
	/// 16 throws.
	/// </summary>
	private static int CheckedSubscript(int index, int limit) {
		if (index >= limit || index < 0) {
			throw new COBOLSubscriptOverflowException();
		}
		return index;
	}

	/// <summary>
	/// Turns the one-based entry counter, stored in 2 bytes at external offset 813, into a
	/// zero-based index checked against 999 slots; a counter of 0 or above 999 throws. Entries are
	/// 24 bytes wide from external offset 821, so counter 3 addresses 821 + 2 * 24 = 869, and entry
	/// fields are found at 821, 833 and 835 plus that stride.
	/// </summary>
	private static int CurrentEntry(ref _MF_LCTYPE_1 _MF_LCDATA) {
		return CheckedSubscript((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813, 2) - 1, 999);
	}

	/// <summary>
	/// Reads four bytes as a big-endian int. Because + binds tighter than &lt;&lt;, the expression
	/// groups as ((b0 &lt;&lt; 8) + b1) &lt;&lt; 8, and so on, so bytes 00 00 01 02 give 258. A
	/// first byte of 0x80 or more gives a negative int.
	/// </summary>
	private static int LoadBinary32(byte[] data, int offset) {
		return (((data[offset] << 8) + data[offset + 1] << 8) + data[offset + 2] << 8) + data[offset + 3];
	}

	/// <summary>
	/// Inverse of LoadBinary32: 258 is written as 00 00 01 02. The external counters and the entry
	/// lengths at record offsets 5 and 13 use this layout, not Comp5.
	/// </summary>
	private static void StoreBinary32(int value, byte[] data, int offset) {
		data[offset + 3] = (byte)value;
		data[offset + 2] = (byte)(value >> 8);
		data[offset + 1] = (byte)(value >> 16);
		data[offset] = (byte)(value >> 24);
	}

	/// <summary>
	/// Counts the bytes before the first byte 64 (the value the code fills with for MOVE SPACE),
	/// stopping at max. Callers use it to splice just the digits written at working offset 1968
	/// into a trace line; eight hex digits followed by fill bytes give 8.
	/// </summary>
	private static int DelimitedLength(byte[] data, int offset, int max) {
		int length = 0;
		do {
			if (64 == data[offset + length]) {
				break;
			}
			length++;
		} while (max > length);
		return length;
	}

	#endregion

	#region PERFORM Paragraphs

	/// <summary>
	/// Renders hexInLength bytes from working offset 2178 as hex text at 2078, working from the
	/// last byte backwards. hexOutLength starts one past the text length and drops by 2 before each
	/// pair is placed. For hexInLength 2 it starts at 5: byte 2 goes to text positions 3 and 4
	/// (offset 2080), byte 1 to positions 1 and 2 (offset 2078).
	/// </summary>
	private void _MF_PERFORM_169_17(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Clears the 100-byte output so text left from an earlier longer call does not trail the
		// new digits.
		Alphanumeric.InitBlock(_MF_WSBLOCK, 2078, (byte)64, 100); //MOVE SPACE 
		highDigit = 0; //MOVE 0 
		lowDigit = 0; //MOVE 0 
		hexOutLength = hexInLength * 2 + 1; //COMPUTE 
		hexIndex = hexInLength; //MOVE 
		while (true)
		{
			if (hexIndex < 1) { //UNTIL 
				break;
			}
			hexOutLength -= 2; //SUBTRACT 
			Buffer.BlockCopy(_MF_WSBLOCK, 2178 + ((int)hexIndex - 1), _MF_WSBLOCK, 2278, 1); //MOVE BYTE 
			// Splits the byte: 0x3C gives highNibble 3 and lowNibble 12. The +1 and the checked -1
			// below land on table entries 3 and 12, always within 0 to 15.
			highNibble = (byte)(_MF_WSBLOCK[2278] / 16); //DIVIDE 
			lowNibble = (byte)(_MF_WSBLOCK[2278] - highNibble * 16); //COMPUTE 
			highDigit = (byte)((1 + highNibble) % 100); //COMPUTE 
			lowDigit = (byte)((1 + lowNibble) % 100); //COMPUTE 
			_MF_WSBLOCK[2279] = _MF_WSBLOCK[2281 + CheckedSubscript(highDigit - 1, 16)]; //MOVE BYTE 
			_MF_WSBLOCK[2280] = _MF_WSBLOCK[2281 + CheckedSubscript(lowDigit - 1, 16)]; //MOVE BYTE 
			// Places the two digits at the current pair position, one-based hexOutLength turned
			// into a zero-based offset.
			Buffer.BlockCopy(_MF_WSBLOCK, 2279, _MF_WSBLOCK, 2078 + ((int)hexOutLength - 1), 2); //MOVE BYTE 
			hexIndex += unchecked((uint)(-1)); //SUBTRACT 
		}
		// Resets the length to the real text length, for example 2 for one input byte, which
		// _MF_PERFORM_169_16 uses as its move length.
		hexOutLength = hexInLength * 2; //COMPUTE 
	}

	/// <summary>
	/// Renders the single byte at working offset 3340 (byte 4 of the copied feedback code) as two
	/// hex characters at 2076. It moves that byte into the 100-byte input field at 2178, sets
	/// hexInLength to 1, and performs _MF_PERFORM_169_17.
	/// </summary>
	private void _MF_PERFORM_169_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		Alphanumeric.InitBlock(_MF_WSBLOCK, 2076, (byte)64, 2); //MOVE SPACE 
		hexInLength = 1; //MOVE 
		Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 3340, _MF_WSBLOCK, 2178, 1, 100); //MOVE 
		hexInLength = 1; //MOVE 
		this._MF_PERFORM_169_17(ref _MF_LCDATA);
		Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2078, _MF_WSBLOCK, 2076, (int)hexOutLength, 2); //MOVE 
	}

	/// <summary>
	/// Builds a trace line from the 12-byte feedback code copied to working offset 3336 by
	/// _CEEFRST. Bytes 0 to 1 and 2 to 3 become edited numbers, byte 4 becomes two hex characters,
	/// bytes 5 to 7 are copied as they are, and bytes 8 to 11 become hex digits. The line is
	/// assembled at 968 and then passed on to _MF_PERFORM_169_4.
	/// </summary>
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
		// Reads bytes 0 to 1 as a signed big-endian 16-bit value through the sbyte cast: 00 03
		// gives 3 and FF FF gives -256 + 255 = -1. It then keeps the low four digits for the
		// 4-character edited field at 770.
		Edited.Store32bitNumericEditedE((((sbyte)_MF_WSBLOCK[3336] << 8) + _MF_WSBLOCK[3337]) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
		Edited.Store32bitNumericEditedE((((sbyte)_MF_WSBLOCK[3338] << 8) + _MF_WSBLOCK[3339]) % 10000, _MF_WSBLOCK, 774, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
		this._MF_PERFORM_169_16(ref _MF_LCDATA);
		// Bytes 8 to 11 of the code are big-endian; they are reloaded into the Comp5 work field at
		// 2068, which _MF_PERFORM_169_3 expects.
		Comp5.Store32bit(LoadBinary32(_MF_WSBLOCK, 3344), _MF_WSBLOCK, 2068); //COMPUTE 
		this._MF_PERFORM_169_3(ref _MF_LCDATA);
		// Line layout from 968: a 4-byte literal, first number, separator byte, second number,
		// 3-byte literal, hex of byte 4, separator, bytes 5 to 7, the same 3-byte literal, and 16
		// bytes from 1968, of which the first eight are hex digits.
		Buffer.BlockCopy(_MF_LITBLOCK, 5, _MF_WSBLOCK, 968, 4); //MOVE STRING 
		Buffer.BlockCopy(_MF_WSBLOCK, 770, _MF_WSBLOCK, 968 + 4, 4); //MOVE STRING 
		_MF_WSBLOCK[968 + 8] = 122; //MOVE HEX 
		Buffer.BlockCopy(_MF_WSBLOCK, 774, _MF_WSBLOCK, 968 + 9, 4); //MOVE STRING 
		Buffer.BlockCopy(_MF_LITBLOCK, 9, _MF_WSBLOCK, 968 + 13, 3); //MOVE STRING 
		Buffer.BlockCopy(_MF_WSBLOCK, 2076, _MF_WSBLOCK, 968 + 16, 2); //MOVE STRING 
		_MF_WSBLOCK[968 + 18] = 122; //MOVE HEX 
		Buffer.BlockCopy(_MF_WSBLOCK, 3341, _MF_WSBLOCK, 968 + 19, 3); //MOVE STRING 
		Buffer.BlockCopy(_MF_LITBLOCK, 9, _MF_WSBLOCK, 968 + 22, 3); //MOVE STRING 
		Buffer.BlockCopy(_MF_WSBLOCK, 1968, _MF_WSBLOCK, 968 + 25, 16); //MOVE STRING 
		this._MF_PERFORM_169_4(ref _MF_LCDATA);
	}

	/// <summary>
	/// Writes the 32-bit Comp5 value at working offset 2068 as eight hex digits at 1968, least
	/// significant digit first at position 8, using the table at 696. It consumes 2068, dividing it
	/// down to 0 for values below 2^32. Value 0x1A2B yields table entries 0, 0, 0, 0, 1, 10, 2 and
	/// 11 from position 1 to 8. Callers must load 2068 first.
	/// </summary>
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		Alphanumeric.InitBlock(_MF_WSBLOCK, 1968, (byte)64, 100); //MOVE SPACE 
		hexIndex = 8; //MOVE 
		while (true)
		{
			if (hexIndex == 0) { //UNTIL 
				break;
			}
			// Stores 15 and ANDs it byte by byte with the value at 2068. Both fields use the same
			// Comp5 layout, so 2072 ends up holding value & 15 whatever the byte order.
			Comp5.Store32bit(15, _MF_WSBLOCK, 2072); //MOVE 
			{
				int _MF_I = 0;
				int _MF_END = 4;
				int _MF_DIFF = (_MF_I < _MF_END )? 1 : -1;
				while (true) {
					if ( _MF_I == _MF_END) { // TIMES
						break;
					}
					_MF_WSBLOCK[2072 + _MF_I] = (byte)((uint)_MF_WSBLOCK[2072 + _MF_I] & _MF_WSBLOCK[2068 + _MF_I]); //BITWISE 
					_MF_I = (_MF_I + _MF_DIFF);
				}
			}
			// Clears returnCode on every digit, which is why _CEEFRST copies it to savedReturnCode
			// before the closing trace and restores it afterwards.
			returnCode = 0; //MOVE 
			// The masked value is at most 15, so the table subscript check never fails, and
			// hexIndex, running 8 down to 1, picks the text position.
			_MF_WSBLOCK[1968 + CheckedSubscript((int)hexIndex - 1, 100)] = _MF_WSBLOCK[696 + CheckedSubscript((int)Comp5.Load32bitU(_MF_WSBLOCK, 2072, 4), 16)]; //MOVE BYTE 
			// Divides the unsigned value by 16 to bring the next nibble down; the value is loaded
			// unsigned, so 0xFFFFFFFF still yields eight digits F.
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 2068, 4) / 16), _MF_WSBLOCK, 2068); //DIVIDE 
			hexIndex += unchecked((uint)(-1)); //SUBTRACT 
		}
	}

	/// <summary>
	/// Runs after the search whether or not it was performed. While the feedback code still holds
	/// the initial fill, it adds 1 to one of two big-endian counters chosen by the current entry's
	/// type field. When parentIsAscii is 1, it converts bytes 5 to 7 of the feedback code through
	/// CODESET.
	/// </summary>
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// True only when all 12 feedback bytes still match the one-byte literal at 12, that is,
		// when no step has written an error code.
		if (0 == Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 12, 1)) { //IF 
			// The 4-byte field at the start of the current 24-byte entry selects the counter: a
			// match with the literal at 13 adds to external offset 742, any other value to 774.
			// The entry counter at 813 still names the entry where the search stopped.
			if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 821 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 13, 4)) { //IF 
				StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 742) + 1, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 742); //ADD 
			} else { //2
				StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 774) + 1, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 774); //ADD 
			} 
		}
		// Converts only the three-byte part of the feedback code at offset 5, with direction 0 and
		// the 4-byte argument copied from the literal at 17, and keeps CODESET's result in
		// returnCode.
		if (this.parentisascii_0001154C()) { //IF 
			codesetDirection = (byte)0; //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 960, _MF_LITBLOCK, 17, 4); //MOVE 
			if (_MF_CIPTR_2 == null) {
				_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
			}
			returnCode = ((CODESET)(object)_MF_CIPTR_2)._CODESET(ref codesetDirection, new Reference(_MF_WSBLOCK, 960, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552)); //CALL 
		} 
	}

	/// <summary>
	/// Pushes the block header buffer at working offset 816 onto the record chain headed at
	/// external offset 798. The old head becomes the header's first four bytes (its next pointer),
	/// targetOffset becomes the new head, and the 21 bytes are written at that offset. A failed
	/// write leaves the literal-178 error code with byte 89.
	/// </summary>
	private void _MF_PERFORM_169_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Saves the old chain head into the header's next field before overwriting it; swapping
		// these two lines would link the record to itself.
		Buffer.BlockCopy(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 798, _MF_WSBLOCK, 816, 4); //MOVE 
		Comp5.Store32bit((int)targetOffset, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 798); //MOVE 
		writeOffset = targetOffset; //MOVE 
		recordLength = 21; //MOVE 
		// A trace line is built only when bit 1024 or 2048 of the Comp5 word at working offset 52
		// is set and the unsigned word at 48 is 0. The empty then-branch skips tracing for any
		// nonzero value, since an unsigned value is never below 0.
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				// Edited fields take the value modulo their width: the 2-byte handle at external
				// offset 790 keeps four digits, and offsets keep nine, so 1234567890 is shown as
				// 234567890.
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				// Copies the header's address field at record offset 9 into 2068 so
				// _MF_PERFORM_169_3 can turn it into hex text at 1968.
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 25, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_LITBLOCK, 50, 8); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 33, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 37, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 46, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 55, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 61, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_LITBLOCK, 73, 14); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 84, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 93, _MF_LITBLOCK, 87, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 100, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 102, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 109, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 118, _MF_LITBLOCK, 101, 12); //MOVE 
				// The hex text length sets where every later piece of the line goes, so each
				// following offset adds dstart.
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 130, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 130 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 140 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 149 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 157 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		// Writes the 21-byte header to the virtual file whose handle is the 2-byte value at
		// external offset 790.
		callStatus = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), writeOffset, recordLength, new Reference(_MF_WSBLOCK, 816, 21, -1207959552))); //CALL 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 131, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_LITBLOCK, 156, 13); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 38, _MF_WSBLOCK, 778, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_LITBLOCK, 169, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 57, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 61, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 85, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 94, _MF_LITBLOCK, 73, 14); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 108, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 117, _MF_LITBLOCK, 87, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 124, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 126, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 133, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 142, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 154, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 154 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 164 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 173 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 181 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		// On a failed write, fills feedback bytes 0 to 1 from the literal at 178, 2 to 3 from 180,
		// byte 4 with 89, and 5 to 7 from 182; bytes 8 to 11 keep what they held.
		if (0 != callStatus) { //IF 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 178, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89; //MOVE HEX 
		} 
	}

	/// <summary>
	/// Decides whether the block that held the freed entry can be released, and releases it. Blocks
	/// whose entry type field at 833 matches one of five literals are always kept, and three more
	/// types are kept when external byte 687 is 240. Otherwise, if the block now holds one free
	/// entry, it deregisters and frees the block's storage, retires the entry record, unlinks the
	/// block from the entry's chain, and retires the block header.
	/// </summary>
	private void _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Entry types matching the literals at 185 to 193 return at once, so their blocks are
		// never released here.
		if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 185, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 187, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 189, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 191, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 193, 2)) { //IF 
			return;
		}
		// Types matching 195, 197 or 199 are kept only while external byte 687 holds 240.
		if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 195, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 197, 2) || 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 833 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 199, 2)) { //IF 
			if (this.isFlag687Zero(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset)) { //IF 
				return;
			}
		}
		// The merged entry in 840 has no successor, and the block's first-entry pointer at header
		// offset 17 equals recordOffset, so this one free entry is the whole block. For example, a
		// block at offset 100 whose only entry sits at 121 passes when recordOffset is 121 and the
		// entry's next field is 0.
		if (Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) == 0 && Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) == recordOffset) { //IF 
			// Counts the release in a big-endian counter, at external offset 750 or 782 depending
			// on the entry's type field.
			if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 821 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 13, 4)) { //IF 
				StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 750) + 1, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 750); //ADD 
			} else { //2
				StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 782) + 1, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 782); //ADD 
			} 
			if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
				traceStatus = 0; //MOVE 
				traceLevel = 5; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 201, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_WSBLOCK, 716, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
			// Deregisters the storage described by the big-endian field at header offset 13 before
			// the memory itself is freed.
			callStatus = (uint)(MfpmAPI.CBL_MF_DEREGISTER_MEM(new Reference(_MF_WSBLOCK, 829, 4, 34127875))); //CALL 
			if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
				traceStatus = 0; //MOVE 
				traceLevel = 5; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Edited.Store32bitNumericEditedE((int)callStatus % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 226, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_WSBLOCK, 716, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
			// Resets the header field to the literal at 13 whether or not deregistration worked.
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 829, _MF_LITBLOCK, 13, 4); //MOVE 
			// A failed deregister writes the literal-251 error code with byte 97 and skips the
			// free, so the block stays linked.
			if (0 != callStatus) { //IF 
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
				Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
			} else { //2
				if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
					traceStatus = 0; //MOVE 
					traceLevel = 5; //MOVE 
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
					this._MF_PERFORM_169_3(ref _MF_LCDATA);
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 253, 18); //MOVE 
					int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 18, _MF_WSBLOCK, 1968, dstart); //MOVE 
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
				} 
				// Frees the block's memory at the Comp5 address in header offset 9, narrowed to
				// int before becoming an IntPtr.
				callStatus = (uint)MemoryAPI.CBL_FREE_MEM((IntPtr)(int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4)); //CALL 
				if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
					traceStatus = 0; //MOVE 
					traceLevel = 5; //MOVE 
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
					Edited.Store32bitNumericEditedE((int)callStatus % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 271, 16); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 16, _MF_WSBLOCK, 716, 9); //MOVE 
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
				} 
				// Zeroes the stored address after the free, so the header no longer names the
				// released memory.
				Comp5.Store32bit(0, _MF_WSBLOCK, 825); //MOVE 
				if (0 != callStatus) { //IF 
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
					Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
				} else { //2
					// Retires the free entry's record through _MF_PERFORM_169_11 at recordOffset
					// before the block is unlinked.
					targetOffset = recordOffset; //MOVE 
					this._MF_PERFORM_169_11(ref _MF_LCDATA);
					// With no previous block, the released block was the chain head, so the
					// entry's chain head at external offset 835 plus the stride takes the block's
					// next pointer from 816.
					if (previousBlock == 0) { //IF 
						Buffer.BlockCopy(_MF_WSBLOCK, 816, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 835 + CurrentEntry(ref _MF_LCDATA) * 24, 4); //MOVE 
					} else { //2
						// Otherwise the previous block's header is read into the same 816 buffer,
						// so the released block's next pointer is kept in savedNext first.
						savedNext = Comp5.Load32bitU(_MF_WSBLOCK, 816, 4); //MOVE 
						recordOffset = previousBlock; //MOVE 
						recordLength = 21; //MOVE 
						if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
							if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
							} else { //2
								traceStatus = 0; //MOVE 
								traceLevel = 31; //MOVE 
								Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 287, 40); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_WSBLOCK, 770, 4); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 44, _MF_LITBLOCK, 58, 9); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 53, _MF_WSBLOCK, 716, 9); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 62, _MF_LITBLOCK, 67, 6); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 68, _MF_WSBLOCK, 725, 9); //MOVE 
								this._MF_PERFORM_169_4(ref _MF_LCDATA);
							} 
						} 
						// Reads the previous block's 21-byte header at previousBlock; a failure
						// writes the literal-251 code and returns, leaving the chain as it was.
						callStatus = (uint)(HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), recordOffset, recordLength, new Reference(_MF_WSBLOCK, 816, 21, -1207959552))); //CALL 
						if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
							if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
							} else { //2
								traceStatus = 0; //MOVE 
								traceLevel = 31; //MOVE 
								Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
								Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
								this._MF_PERFORM_169_3(ref _MF_LCDATA);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 327, 33); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 33, _MF_LITBLOCK, 156, 13); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 46, _MF_WSBLOCK, 778, 10); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 56, _MF_LITBLOCK, 73, 14); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_WSBLOCK, 734, 9); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_LITBLOCK, 87, 7); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 86, _MF_WSBLOCK, 712, 2); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 88, _MF_LITBLOCK, 94, 7); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 95, _MF_WSBLOCK, 743, 9); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 104, _MF_LITBLOCK, 101, 12); //MOVE 
								int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 116, _MF_WSBLOCK, 1968, dstart); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 116 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 126 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 135 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 143 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
								this._MF_PERFORM_169_4(ref _MF_LCDATA);
							} 
						} 
						if (0 != callStatus) { //IF 
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
							Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
							_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
							return;
						} else { 
							// Relinks the previous block past the released one by putting
							// savedNext into its next field, then writes it back at recordOffset,
							// which now holds previousBlock.
							Comp5.Store32bit((int)savedNext, _MF_WSBLOCK, 816); //MOVE 
							if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
								if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
								} else { //2
									traceStatus = 0; //MOVE 
									traceLevel = 32; //MOVE 
									Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
									Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
									this._MF_PERFORM_169_3(ref _MF_LCDATA);
									Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 360, 34); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 34, _MF_LITBLOCK, 50, 8); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 42, _MF_WSBLOCK, 770, 4); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 46, _MF_LITBLOCK, 58, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 55, _MF_WSBLOCK, 716, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 64, _MF_LITBLOCK, 67, 6); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_WSBLOCK, 725, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_LITBLOCK, 73, 14); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 93, _MF_WSBLOCK, 734, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 102, _MF_LITBLOCK, 87, 7); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 109, _MF_WSBLOCK, 712, 2); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 111, _MF_LITBLOCK, 94, 7); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 118, _MF_WSBLOCK, 743, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 127, _MF_LITBLOCK, 101, 12); //MOVE 
									int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 139, _MF_WSBLOCK, 1968, dstart); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 139 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 149 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 158 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 166 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
									this._MF_PERFORM_169_4(ref _MF_LCDATA);
								} 
							} 
							callStatus = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), recordOffset, recordLength, new Reference(_MF_WSBLOCK, 816, 21, -1207959552))); //CALL 
							if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
								if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
								} else { //2
									traceStatus = 0; //MOVE 
									traceLevel = 32; //MOVE 
									Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
									Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
									Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
									this._MF_PERFORM_169_3(ref _MF_LCDATA);
									Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 394, 34); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 34, _MF_LITBLOCK, 156, 13); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 47, _MF_WSBLOCK, 778, 10); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 57, _MF_LITBLOCK, 169, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 66, _MF_WSBLOCK, 770, 4); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_LITBLOCK, 58, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_WSBLOCK, 716, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 88, _MF_LITBLOCK, 67, 6); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 94, _MF_WSBLOCK, 725, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 103, _MF_LITBLOCK, 73, 14); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 117, _MF_WSBLOCK, 734, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 126, _MF_LITBLOCK, 87, 7); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 133, _MF_WSBLOCK, 712, 2); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 135, _MF_LITBLOCK, 94, 7); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 142, _MF_WSBLOCK, 743, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 151, _MF_LITBLOCK, 101, 12); //MOVE 
									int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 163, _MF_WSBLOCK, 1968, dstart); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 163 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 173 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 182 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
									Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 190 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
									this._MF_PERFORM_169_4(ref _MF_LCDATA);
								} 
							} 
							if (0 != callStatus) { //IF 
								Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
								Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
								Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
								_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
								return;
							} 
						} 
					} 
					// Retires the released block's slot: _MF_PERFORM_169_15 writes the 21 bytes
					// now at 816, first four replaced by the old chain head, at currentBlock.
					targetOffset = currentBlock; //MOVE 
					this._MF_PERFORM_169_15(ref _MF_LCDATA);
				} 
			} 
		} 
	}

	/// <summary>
	/// Retires the following entry, whose record sits in the 888 buffer, without losing the merged
	/// current entry. It saves 840 at 912, copies 888 into 840 so _MF_PERFORM_169_11 pushes the
	/// following record at targetOffset, and restores 840 afterwards. The order matters, because
	/// _MF_PERFORM_169_11 writes the 840 buffer and overwrites its next field.
	/// </summary>
	private void _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		Buffer.BlockCopy(_MF_WSBLOCK, 840, _MF_WSBLOCK, 912, 21); //MOVE 
		Buffer.BlockCopy(_MF_WSBLOCK, 888, _MF_WSBLOCK, 840, 21); //MOVE 
		this._MF_PERFORM_169_11(ref _MF_LCDATA);
		Buffer.BlockCopy(_MF_WSBLOCK, 912, _MF_WSBLOCK, 840, 21); //MOVE 
	}

	/// <summary>
	/// Reads the 21-byte entry at followingEntry into the 888 buffer, so _MF_PERFORM_169_8 can test
	/// whether that neighbour is free. A failed read writes the literal-251 code with byte 97.
	/// </summary>
	private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		recordLength = 21; //MOVE 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 31; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 428, 44); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 44, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 57, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 66, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 72, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 81, _MF_LITBLOCK, 472, 10); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		// The read goes to 888, not 840, so the freed entry being merged stays intact.
		callStatus = (uint)(HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), followingEntry, recordLength, new Reference(_MF_WSBLOCK, 888, 21, -1207959552))); //CALL 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 31; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 888, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[892] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 893) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 897, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 905, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 901) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 482, 36); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 36, _MF_LITBLOCK, 156, 13); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 49, _MF_WSBLOCK, 778, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 59, _MF_LITBLOCK, 169, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 68, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 72, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 81, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 90, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 96, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 105, _MF_LITBLOCK, 518, 18); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 123, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 132, _MF_LITBLOCK, 536, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 139, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 141, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 148, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 157, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 169, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 169 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 179 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 188 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 197 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		if (0 != callStatus) { //IF 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
		} 
	}

	/// <summary>
	/// Pushes the entry record in the 840 buffer onto the chain headed at external offset 798, as
	/// _MF_PERFORM_169_15 does for block headers: the old head goes into the record's next field
	/// and targetOffset becomes the head. A failed write writes the literal-178 code with byte 89,
	/// and callers test feedback bytes 0 to 1 afterwards.
	/// </summary>
	private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Overwrites the next pointer of the record in 840; callers that still need the original
		// pointer copy it elsewhere first, as _MF_PERFORM_169_8 and _MF_PERFORM_169_13 do.
		Buffer.BlockCopy(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 798, _MF_WSBLOCK, 840, 4); //MOVE 
		Comp5.Store32bit((int)targetOffset, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 798); //MOVE 
		writeOffset = targetOffset; //MOVE 
		recordLength = 21; //MOVE 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[844] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 845) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 853) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 857, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 543, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_LITBLOCK, 50, 8); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 33, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 37, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 46, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 55, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 61, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_LITBLOCK, 568, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 80, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 89, _MF_LITBLOCK, 536, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 96, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 98, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 105, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 114, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 126, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 126 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 136 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 145 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 154 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		// Writes at writeOffset, set from targetOffset above, 21 bytes starting at 840.
		callStatus = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), writeOffset, recordLength, new Reference(_MF_WSBLOCK, 840, 21, -1207959552))); //CALL 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[844] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 845) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 853) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 857, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 578, 25); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 25, _MF_LITBLOCK, 156, 13); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 38, _MF_WSBLOCK, 778, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_LITBLOCK, 169, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 57, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 61, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 85, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 94, _MF_LITBLOCK, 603, 18); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 112, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 121, _MF_LITBLOCK, 536, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 128, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 130, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 137, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 146, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 158, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 158 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 168 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 177 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 186 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		if (0 != callStatus) { //IF 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 178, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89; //MOVE HEX 
		} 
	}

	/// <summary>
	/// Writes the previous entry record held in the 864 buffer back at previousEntry after
	/// _MF_PERFORM_169_8 has merged the freed entry into it. A failed write writes the literal-251
	/// code with byte 97.
	/// </summary>
	private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		recordLength = 21; //MOVE 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 864, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[868] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 869) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 873, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 881, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 877) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 621, 40); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_LITBLOCK, 50, 8); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 52, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 61, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 76, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 85, _MF_LITBLOCK, 603, 18); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 103, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 112, _MF_LITBLOCK, 536, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 119, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 121, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 128, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 137, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 149, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 149 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 159 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 168 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 177 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		// The length and next fields in 864 were updated by the caller before this write, so the
		// merged size takes effect in the file here.
		callStatus = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), previousEntry, recordLength, new Reference(_MF_WSBLOCK, 864, 21, -1207959552))); //CALL 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
			if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
			} else { //2
				traceStatus = 0; //MOVE 
				traceLevel = 32; //MOVE 
				Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
				Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 864, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(_MF_WSBLOCK[868] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 869) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 873, 4), _MF_WSBLOCK, 2068); //MOVE 
				this._MF_PERFORM_169_3(ref _MF_LCDATA);
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 881, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 877) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 661, 40); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_LITBLOCK, 156, 13); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 53, _MF_WSBLOCK, 778, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 63, _MF_LITBLOCK, 169, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 72, _MF_WSBLOCK, 770, 4); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 76, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 85, _MF_WSBLOCK, 716, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 94, _MF_LITBLOCK, 67, 6); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 100, _MF_WSBLOCK, 725, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 109, _MF_LITBLOCK, 603, 18); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 127, _MF_WSBLOCK, 734, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 136, _MF_LITBLOCK, 536, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 143, _MF_WSBLOCK, 712, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 145, _MF_LITBLOCK, 94, 7); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 152, _MF_WSBLOCK, 743, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 161, _MF_LITBLOCK, 101, 12); //MOVE 
				int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 173, _MF_WSBLOCK, 1968, dstart); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 173 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 183 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 192 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 201 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
				this._MF_PERFORM_169_4(ref _MF_LCDATA);
			} 
		} 
		if (0 != callStatus) { //IF 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
		} 
	}

	/// <summary>
	/// Overwrites the freed storage with the fill byte at working offset 944, for fillLength bytes
	/// starting at the Comp5 address in 936. Both are set by _MF_PERFORM_169_8 just before the
	/// call. A length of 0 leaves the storage untouched.
	/// </summary>
	private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
			traceStatus = 0; //MOVE 
			traceLevel = 24; //MOVE 
			Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 936, 4), _MF_WSBLOCK, 2068); //MOVE 
			this._MF_PERFORM_169_3(ref _MF_LCDATA);
			Edited.Store32bitNumericEditedE((int)fillLength % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 701, 6); //MOVE 
			int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 6, _MF_WSBLOCK, 1968, dstart); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 6 + dstart, _MF_LITBLOCK, 707, 7); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 13 + dstart, _MF_WSBLOCK, 716, 9); //MOVE 
			this._MF_PERFORM_169_4(ref _MF_LCDATA);
		} 
		// Maps the stored address to a byte array and index through Reference.GetReference, and
		// keeps them in pointerData and pointerOffset for the loop.
		Reference pointerReference = Reference.GetReference((int)Comp5.Load32bitU(_MF_WSBLOCK, 936, 4), 0, this);
		_MF_LCDATA.pointerData = pointerReference.Bytes;
		_MF_LCDATA.pointerOffset = pointerReference.Index;
		fillIndex = 1; //MOVE 
		while (true)
		{
			if (fillIndex > fillLength) { //UNTIL 
				break;
			}
			// Copies one byte per pass, so byte k of the allocation lands at pointerOffset + k -
			// 1; for length 3, indexes 0, 1 and 2 are written.
			Buffer.BlockCopy(_MF_WSBLOCK, 944, _MF_LCDATA.pointerData, _MF_LCDATA.pointerOffset + ((int)fillIndex - 1), 1); //MOVE BYTE 
			fillIndex++; //ADD 
		}
	}

	/// <summary>
	/// Walks the block chain of the current table entry, reading each 21-byte header into 816 and
	/// then each entry record of the block into 840, looking for an allocated entry at the link
	/// address. On a match it frees the entry, merges it with free neighbours, writes the result
	/// back, stops the walk, and lets _MF_PERFORM_169_14 release the block if possible. Read and
	/// write failures write an error code and end the walk.
	/// </summary>
	private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// The chain head is the Comp5 field at external offset 835 within the current 24-byte
		// entry; 0 means the entry has no blocks and the loop below does not run.
		nextBlock = Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 835 + CurrentEntry(ref _MF_LCDATA) * 24, 4); //MOVE 
		currentBlock = 0; //MOVE 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
			traceStatus = 0; //MOVE 
			traceLevel = 10; //MOVE 
			Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
			Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Edited.Store32bitNumericEditedE((int)nextBlock % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 714, 6); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 6, _MF_WSBLOCK, 770, 4); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 10, _MF_LITBLOCK, 720, 8); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 18, _MF_WSBLOCK, 716, 9); //MOVE 
			this._MF_PERFORM_169_4(ref _MF_LCDATA);
		} 
		while (true)
		{
			if (nextBlock == 0) { //UNTIL 
				break;
			}
			// Advances the cursor: the block about to be read becomes currentBlock and the one
			// before it previousBlock, so after a match both name the block holding the entry and
			// its predecessor.
			recordOffset = nextBlock; //MOVE 
			previousBlock = currentBlock; //MOVE 
			currentBlock = nextBlock; //MOVE 
			recordLength = 21; //MOVE 
			if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
				if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
				} else { //2
					traceStatus = 0; //MOVE 
					traceLevel = 31; //MOVE 
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE((int)previousBlock % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 728, 26); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 26, _MF_WSBLOCK, 770, 4); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 30, _MF_LITBLOCK, 58, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 39, _MF_WSBLOCK, 716, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_LITBLOCK, 67, 6); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 54, _MF_WSBLOCK, 725, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 63, _MF_LITBLOCK, 754, 14); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 77, _MF_WSBLOCK, 734, 9); //MOVE 
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
				} 
			} 
			// Reads the block header into 816. Header layout: 0 next block, 4 flag byte, 5
			// big-endian value, 9 Comp5 address, 13 big-endian value, 17 offset of the block's
			// first entry.
			callStatus = (uint)(HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), recordOffset, recordLength, new Reference(_MF_WSBLOCK, 816, 21, -1207959552))); //CALL 
			if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
				if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
				} else { //2
					traceStatus = 0; //MOVE 
					traceLevel = 31; //MOVE 
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
					Edited.Store32bitNumericEditedE((int)callStatus % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 816, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE(_MF_WSBLOCK[820] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 821) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 825, 4), _MF_WSBLOCK, 2068); //MOVE 
					this._MF_PERFORM_169_3(ref _MF_LCDATA);
					Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 829) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 833, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 768, 18); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 18, _MF_LITBLOCK, 156, 13); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 31, _MF_WSBLOCK, 716, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_LITBLOCK, 73, 14); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 54, _MF_WSBLOCK, 734, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 63, _MF_LITBLOCK, 87, 7); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 70, _MF_WSBLOCK, 712, 2); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 72, _MF_LITBLOCK, 94, 7); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_WSBLOCK, 743, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 88, _MF_LITBLOCK, 101, 12); //MOVE 
					int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 100, _MF_WSBLOCK, 1968, dstart); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 100 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 110 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 119 + dstart, _MF_LITBLOCK, 123, 8); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 127 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
				} 
			} 
			// A failed header read writes the literal-251 code with byte 97 and breaks, ending the
			// walk with found still 0.
			if (0 != callStatus) { //IF 
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
				Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
				break;
			}
			// Takes the next block offset before the entry loop overwrites other buffers.
			nextBlock = Comp5.Load32bitU(_MF_WSBLOCK, 816, 4); //MOVE 
			// Sets up a synthetic predecessor: 21 zero bytes with the flag byte at record offset 4
			// set to 1 (in use). The first entry of a block then never merges backwards, since
			// that needs the predecessor's flag to be 0.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 864, (byte)0, 21); //MOVE 
			_MF_WSBLOCK[864 + 4] = (byte)1; //MOVE 
			nextEntry = Comp5.Load32bitU(_MF_WSBLOCK, 833, 4); //MOVE 
			while (true)
			{
				if (nextEntry == 0) { //UNTIL 
					break;
				}
				recordOffset = nextEntry; //MOVE 
				recordLength = 21; //MOVE 
				if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
					if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
					} else { //2
						traceStatus = 0; //MOVE 
						traceLevel = 31; //MOVE 
						Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
						Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 728, 26); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 26, _MF_WSBLOCK, 770, 4); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 30, _MF_LITBLOCK, 58, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 39, _MF_WSBLOCK, 716, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 48, _MF_LITBLOCK, 67, 6); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 54, _MF_WSBLOCK, 725, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 63, _MF_LITBLOCK, 472, 10); //MOVE 
						this._MF_PERFORM_169_4(ref _MF_LCDATA);
					} 
				} 
				// Reads the entry into 840. Entry layout: 0 next entry, 4 flag (1 allocated, 0
				// free), 5 big-endian length, 9 Comp5 address, 13 big-endian value, 17 Comp5
				// value.
				callStatus = (uint)(HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), recordOffset, recordLength, new Reference(_MF_WSBLOCK, 840, 21, -1207959552))); //CALL 
				if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
					if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
					} else { //2
						traceStatus = 0; //MOVE 
						traceLevel = 31; //MOVE 
						Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
						Edited.Store32bitNumericEditedE((int)callStatus % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE(_MF_WSBLOCK[844] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 845) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 2068); //MOVE 
						this._MF_PERFORM_169_3(ref _MF_LCDATA);
						Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 857, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 853) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 768, 18); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 18, _MF_LITBLOCK, 156, 13); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 31, _MF_WSBLOCK, 716, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_LITBLOCK, 518, 18); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 58, _MF_WSBLOCK, 734, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 67, _MF_LITBLOCK, 536, 7); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 74, _MF_WSBLOCK, 712, 2); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 76, _MF_LITBLOCK, 94, 7); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 83, _MF_WSBLOCK, 743, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 92, _MF_LITBLOCK, 101, 12); //MOVE 
						int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 104, _MF_WSBLOCK, 1968, dstart); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 104 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 114 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 123 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
						Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 132 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
						this._MF_PERFORM_169_4(ref _MF_LCDATA);
					} 
				} 
				if (0 != callStatus) { //IF 
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
					Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
					return;
				}
				// Takes the next entry offset now, because the merge steps below overwrite the
				// record's next field.
				nextEntry = Comp5.Load32bitU(_MF_WSBLOCK, 840, 4); //MOVE 
				bool entryMatches;
				// With amode 0 the link parameter's first four bytes are compared with the Comp5
				// address at entry offset 9, otherwise big-endian with the field at offset 13.
				// Either way the entry must be allocated, flag 1; a free entry with the same
				// address does not match.
				if (amode == 0) { //IF 
					entryMatches = Comp5.Load32bitU(_MF_LCDATA.linkData, _MF_LCDATA.linkOffset, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 849, 4) && _MF_WSBLOCK[844] == (byte)1;
				} else { //2
					entryMatches = LoadBinary32(_MF_WSBLOCK, 853) == LoadBinary32(_MF_LCDATA.linkData, _MF_LCDATA.linkOffset) && _MF_WSBLOCK[844] == (byte)1;
				}
				if (entryMatches) { //IF 
					// Setting nextBlock to 0 makes this the last block read, whatever the entry
					// loop does next.
					this.found = (byte)1; //MOVE 
					nextBlock = 0; //MOVE 
					// When external byte 711 is 241, the freed storage is filled with the byte
					// from external offset 713, for the entry's length, before its address is
					// cleared below.
					if (this.isFreeFillOn(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset)) { //IF 
						Buffer.BlockCopy(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 713, _MF_WSBLOCK, 944, 1); //MOVE 
						this.fillLength = (uint)LoadBinary32(_MF_WSBLOCK, 845); //MOVE 
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 936); //MOVE 
						this._MF_PERFORM_169_9(ref _MF_LCDATA);
					} 
					// Subtracts the entry's length from a big-endian total, at external offset 754
					// or 786 depending on the entry's type field; freeing 64 bytes from a total of
					// 200 leaves 136.
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 821 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 13, 4)) { //IF 
						StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 754) - LoadBinary32(_MF_WSBLOCK, 845), _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 754); //SUBTRACT 
					} else { //2
						StoreBinary32(LoadBinary32(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 786) - LoadBinary32(_MF_WSBLOCK, 845), _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 786); //SUBTRACT 
					} 
					// Marks the entry free: flag 0, address 0, and the offset-13 field reset to
					// the literal at 13.
					_MF_WSBLOCK[844] = (byte)0; //MOVE 
					Comp5.Store32bit(0, _MF_WSBLOCK, 849); //MOVE 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 853, _MF_LITBLOCK, 13, 4); //MOVE 
					// When the previous entry is free, the two merge. The previous length grows by
					// the freed length (32 + 16 gives 48), and it takes over the freed entry's
					// next pointer. The previous record is written back, the freed record is
					// retired, and 864 is copied into 840 so the merged record is treated as
					// current from here on.
					if (_MF_WSBLOCK[868] == 0) { //IF 
						StoreBinary32(LoadBinary32(_MF_WSBLOCK, 869) + LoadBinary32(_MF_WSBLOCK, 845), _MF_WSBLOCK, 869); //ADD 
						Buffer.BlockCopy(_MF_WSBLOCK, 840, _MF_WSBLOCK, 864, 4); //MOVE 
						this._MF_PERFORM_169_10(ref _MF_LCDATA);
						// Each step that can fail writes its error code over feedback bytes 0 to
						// 1, so any value other than the literal at 786 means a step failed, and
						// the method returns.
						if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 786, 2)) { //IF 
							return;
						} 
						targetOffset = recordOffset; //MOVE 
						this._MF_PERFORM_169_11(ref _MF_LCDATA);
						if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 786, 2)) { //IF 
							return;
						} 
						// Writes now go to the predecessor's slot, because the merged record lives
						// there.
						recordOffset = previousEntry; //MOVE 
						Buffer.BlockCopy(_MF_WSBLOCK, 864, _MF_WSBLOCK, 840, 21); //MOVE 
					} 
					// A nonzero next pointer means a following entry exists; it is read into 888
					// and, if free, merged forwards: its length is added, its next pointer is
					// taken, and its record is retired at followingEntry.
					if (0 != Comp5.Load32bitU(_MF_WSBLOCK, 840, 4)) { //IF 
						followingEntry = Comp5.Load32bitU(_MF_WSBLOCK, 840, 4); //MOVE 
						this._MF_PERFORM_169_12(ref _MF_LCDATA);
						if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 786, 2)) { //IF 
							return;
						} 
						if (_MF_WSBLOCK[892] == 0) { //IF 
							// Merging forwards: a current length of 48 and a following free length
							// of 80 give 128.
							StoreBinary32(LoadBinary32(_MF_WSBLOCK, 845) + LoadBinary32(_MF_WSBLOCK, 893), _MF_WSBLOCK, 845); //ADD 
							Buffer.BlockCopy(_MF_WSBLOCK, 888, _MF_WSBLOCK, 840, 4); //MOVE 
							targetOffset = followingEntry; //MOVE 
							this._MF_PERFORM_169_13(ref _MF_LCDATA);
							if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 786, 2)) { //IF 
								return;
							} 
						} 
					} 
					if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
						if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
						} else { //2
							traceStatus = 0; //MOVE 
							traceLevel = 32; //MOVE 
							Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE(_MF_WSBLOCK[844] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 845) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 857, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 2068); //MOVE 
							this._MF_PERFORM_169_3(ref _MF_LCDATA);
							Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 853) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 788, 19); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 19, _MF_LITBLOCK, 50, 8); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 27, _MF_WSBLOCK, 770, 4); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 31, _MF_LITBLOCK, 58, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 40, _MF_WSBLOCK, 716, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 49, _MF_LITBLOCK, 67, 6); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 55, _MF_WSBLOCK, 725, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 64, _MF_LITBLOCK, 603, 18); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 82, _MF_WSBLOCK, 734, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 91, _MF_LITBLOCK, 536, 7); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 98, _MF_WSBLOCK, 712, 2); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 100, _MF_LITBLOCK, 94, 7); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 107, _MF_WSBLOCK, 743, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 116, _MF_LITBLOCK, 101, 12); //MOVE 
							int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 128, _MF_WSBLOCK, 1968, dstart); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 128 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 138 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 147 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 156 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
							this._MF_PERFORM_169_4(ref _MF_LCDATA);
						} 
					} 
					// Writes the freed, and possibly merged, entry at recordOffset. This write
					// persists the flag and length changes made above.
					callStatus = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2), recordOffset, recordLength, new Reference(_MF_WSBLOCK, 840, 21, -1207959552))); //CALL 
					if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) || 2048 == (2048 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) { //IF 
						if (!(0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4))) { //IF 
						} else { //2
							traceStatus = 0; //MOVE 
							traceLevel = 32; //MOVE 
							Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
							Display.Store32bitLSE((int)callStatus % 1000000000, _MF_WSBLOCK, 778, 9); //MOVE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 790, 2) % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)recordOffset % 1000000000, _MF_WSBLOCK, 716, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)recordLength % 1000000000, _MF_WSBLOCK, 725, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 840, 4) % 1000000000, _MF_WSBLOCK, 734, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE(_MF_WSBLOCK[844] % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 845) % 1000000000, _MF_WSBLOCK, 743, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 857, 4) % 1000000000, _MF_WSBLOCK, 752, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 849, 4), _MF_WSBLOCK, 2068); //MOVE 
							this._MF_PERFORM_169_3(ref _MF_LCDATA);
							Edited.Store32bitNumericEditedE(LoadBinary32(_MF_WSBLOCK, 853) % 1000000000, _MF_WSBLOCK, 761, 9, _MF_LITBLOCK, 21, 2, _MF_LITBLOCK, 2); //COMPUTE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 807, 19); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 19, _MF_LITBLOCK, 156, 13); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 32, _MF_WSBLOCK, 778, 10); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 42, _MF_LITBLOCK, 169, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 51, _MF_WSBLOCK, 770, 4); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 55, _MF_LITBLOCK, 58, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 64, _MF_WSBLOCK, 716, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 73, _MF_LITBLOCK, 67, 6); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 79, _MF_WSBLOCK, 725, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 88, _MF_LITBLOCK, 603, 18); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 106, _MF_WSBLOCK, 734, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 115, _MF_LITBLOCK, 536, 7); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 122, _MF_WSBLOCK, 712, 2); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 124, _MF_LITBLOCK, 94, 7); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 131, _MF_WSBLOCK, 743, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 140, _MF_LITBLOCK, 101, 12); //MOVE 
							int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 152, _MF_WSBLOCK, 1968, dstart); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 152 + dstart, _MF_LITBLOCK, 113, 10); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 162 + dstart, _MF_WSBLOCK, 761, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 171 + dstart, _MF_LITBLOCK, 58, 9); //MOVE 
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 180 + dstart, _MF_WSBLOCK, 752, 9); //MOVE 
							this._MF_PERFORM_169_4(ref _MF_LCDATA);
						} 
					} 
					if (0 != callStatus) { //IF 
						Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 251, 2); //MOVE 
						Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 180, 2); //MOVE 
						Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
						_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)97; //MOVE HEX 
						return;
					} 
					// Leaves the entry loop after the match; the block loop then ends because
					// nextBlock is 0.
					break;
				}
				// A non-matching entry becomes the predecessor for the next pass, with its record
				// kept at 864 for the merge test.
				previousEntry = recordOffset; //MOVE 
				Buffer.BlockCopy(_MF_WSBLOCK, 840, _MF_WSBLOCK, 864, 21); //MOVE 
			}
			// Only after a match is the block checked for release; a header or entry read failure
			// skips this.
			if (this.FOUND_0000FDE0()) { //IF 
				this._MF_PERFORM_169_14(ref _MF_LCDATA);
			} 
		}
	}

	/// <summary>
	/// Works out the address mode that decides how _MF_PERFORM_169_8 compares addresses. amode is 0
	/// (possibly replaced by CGPIINFO) when external byte 664 is 1 or the first external byte is
	/// one of four values, otherwise 2. amode64 and setamode follow from amode and external byte
	/// 714. An optional trace shows all three.
	/// </summary>
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Asks the runtime for its amode into the 2 bytes at 952; only returnCode keeps a trace of
		// this call here.
		this.returnCode = MfpmAPI.CBL_MF_GET_AMODE(new Reference(_MF_WSBLOCK, 952, 2, 168017921)); //CALL 
		if (this.MVSEXPRESS_00002002(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset) || this.isRegionSOrN(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset) || this.isRegionVOrU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset)) { //IF 
			amode = (ushort)0; //MOVE 
			if (_MF_CIPTR_3 == null) {
				_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this);
			}
			// CGPIINFO gets a fresh two-byte area holding amode and may change it; the value read
			// back becomes amode, so results other than 0 are possible.
			byte[] amodeArea = new byte[2];
			Comp5.Store16bit((short)amode, amodeArea, 0);
			this.returnCode = ((CGPIINFO)(object)_MF_CIPTR_3).go(new Reference(amodeArea, 0, 2, 184664065)); //CALL 
			amode = (ushort)Comp5.Load32bitU(amodeArea, 0, 2);
		} else { //2
			amode = (ushort)2; //MOVE 
		} 
		// amode 1 always gives amode64 1; otherwise external byte 714 decides between 1 and 2.
		if (this.amode24_00011139()) { //IF 
			this.amode64 = (byte)1; //MOVE 
		} else { //2
			if (this.isFlag714Zero(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset)) { //IF 
				this.amode64 = (byte)1; //MOVE 
			} else { //2
				this.amode64 = (byte)2; //MOVE 
			} 
		} 
		if (this.isAmode64One()) { //IF 
			this.setamode = (ushort)0; //MOVE 
		} else { //2
			this.setamode = (ushort)1; //MOVE 
		} 
		if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) { //IF 
			traceStatus = 0; //MOVE 
			this.traceLevel = 7; //MOVE 
			Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000); //MOVE SPACE 
			Edited.Store32bitNumericEditedE(amode % 100, _MF_WSBLOCK, 712, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Edited.Store32bitNumericEditedE(this.amode64 % 100, _MF_WSBLOCK, 714, 2, _MF_LITBLOCK, 23, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Edited.Store32bitNumericEditedE(this.setamode % 10000, _MF_WSBLOCK, 770, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2); //COMPUTE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 826, 6); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 6, _MF_WSBLOCK, 712, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 8, _MF_LITBLOCK, 832, 5); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 13, _MF_WSBLOCK, 714, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 15, _MF_LITBLOCK, 837, 6); //MOVE 
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 21, _MF_WSBLOCK, 770, 4); //MOVE 
			this._MF_PERFORM_169_4(ref _MF_LCDATA);
		} 
	}

	/// <summary>
	/// Runs the search over every table entry in order. It resets found, walks entries from counter
	/// 1 up to the packed count, and skips entries whose type field matches the literal at 843. For
	/// each other entry it performs _MF_PERFORM_169_8 and stops on the first match. If nothing
	/// matched, it writes the not-found feedback code.
	/// </summary>
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		this._MF_PERFORM_169_7(ref _MF_LCDATA);
		this.found = (byte)0;
		// The one-based counter at external offset 813 is the cursor CurrentEntry reads; leaving
		// it on the matching entry lets _MF_PERFORM_169_2 count against that entry.
		Comp5.Store16bit((short)1, _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813); //MOVE 
		while (true)
		{
			// The bound is a 3-byte packed decimal at external offset 806. With a count of 0 the
			// loop body never runs and the not-found code is written.
			if ((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813, 2) > PackedDecimal.Load32bit(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 806, 3)) { //UNTIL 
				break;
			}
			// Entries whose type field equals the literal at 843 have no searchable chain and are
			// passed over.
			if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 821 + CurrentEntry(ref _MF_LCDATA) * 24, _MF_LITBLOCK, 843, 4)) { //IF 
			} else { //2
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
				if (this.FOUND_0000FDE0()) { //IF 
					break;
				} 
			} 
			// Writes the incremented counter back as 16 bits; the loop exits before 1000 only if
			// the packed count is below it, because CurrentEntry throws past 999.
			Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813, 2) + 1), _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 813); //ADD 
		}
		// Not-found code: literal 178 in bytes 0 to 1, literal 847 in 2 to 3, byte 89 at 4,
		// literal 182 in 5 to 7.
		if (!this.FOUND_0000FDE0()) { //IF 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 178, 2); //MOVE 
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 847, 2); //MOVE 
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3); //MOVE STRING 
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89; //MOVE HEX 
		} 
	}

	#endregion
#region Public Programs

	[Callable()]
	public int _CEEFRST(Reference _MF_LINK, Reference FC) {
		bool returnValue = true;
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		RunUnitThread _MF_BLK = default(RunUnitThread);

		try
		{
			_MF_BLK = Control.ProgramEnter(this);
			// Must come before the parameters are bound: it runs first-time setup and rebinds
			// externalData on every call.
			this._MF_INITDAT_000000A9(ref _MF_LCDATA);
			_MF_LCDATA.linkData = _MF_LINK.Bytes; _MF_LCDATA.linkOffset = _MF_LINK.Index;
			_MF_LCDATA._MF_LINK_FC = FC.Bytes; _MF_LCDATA._MF_LNKO_FC = FC.Index;
			_MF_LCDATA.pointerData = null; _MF_LCDATA.pointerOffset = 0;

			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// With no feedback parameter, working offset 0 stands in, so every routine can write
			// error codes without null checks.
			if (_MF_LCDATA._MF_LINK_FC == null) {
				byte[] _MF_W0 = _MF_WSBLOCK;
				int _MF_W1 = 0;
				_MF_LCDATA._MF_LINK_FC = _MF_W0; _MF_LCDATA._MF_LNKO_FC = _MF_W1;
			}

			this._MF_PERFORM_169_0(ref _MF_LCDATA);
			// A nonzero compare means the feedback code no longer holds its initial fill, so no
			// search runs.
			if (0 == Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 12, 1)) {
				this._MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// Runs even when the search was skipped; its counter update has its own feedback
			// check.
			this._MF_PERFORM_169_2(ref _MF_LCDATA);
			if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == returnValue)
				_MF_LCDATA._MF_LINK_FC = null;
			if (1024 == (1024 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4))) {
				// Saved before tracing, because _MF_PERFORM_169_3 resets returnCode, and restored
				// at the end.
				this.savedReturnCode = (uint)this.returnCode;
				// The closing trace needs bit 1 as well as bit 1024 at working offset 52, and the
				// word at 48 to be 0.
				if (1 == (1 & Comp5.Load32bitU(_MF_WSBLOCK, 52, 4)) && 0 >= Comp5.Load32bitU(_MF_WSBLOCK, 48, 4)) {
					traceStatus = 0;
					this.traceLevel = 99;
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000);
					if (_MF_LCDATA.linkData != null) {
						// Shows the first four link bytes as hex; with no link parameter, the
						// 5-byte literal at 849 is used in its place.
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.linkData, _MF_LCDATA.linkOffset, 4), _MF_WSBLOCK, 2068);
						this._MF_PERFORM_169_3(ref _MF_LCDATA);
					} else { //2
						Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 849, _MF_WSBLOCK, 1968, 5, 100);
					} 
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 0, _MF_LITBLOCK, 866, 12);
					int dstart = DelimitedLength(_MF_WSBLOCK, 1968, 100);
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 968 + 12, _MF_WSBLOCK, 1968, dstart);
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
					if (_MF_LCDATA._MF_LINK_FC != null) {
						// Copies the caller's 12-byte code to 3336, the place _MF_PERFORM_169_5
						// reads from.
						Buffer.BlockCopy(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_WSBLOCK, 3336, 12);
						this._MF_PERFORM_169_5(ref _MF_LCDATA);
					} 
					// Return code as nine digits with a separate sign; the copy below takes 10
					// bytes from 778, one more than the digit count, so the field holds 10 bytes.
					Display.Store32bitLSE((int)this.savedReturnCode % 1000000000, _MF_WSBLOCK, 778, 9);
					Alphanumeric.InitBlock(_MF_WSBLOCK, 968, (byte)64, 1000);
					Buffer.BlockCopy(_MF_LITBLOCK, 878, _MF_WSBLOCK, 968, 3);
					Buffer.BlockCopy(_MF_WSBLOCK, 778, _MF_WSBLOCK, 968 + 3, 10);
					this._MF_PERFORM_169_4(ref _MF_LCDATA);
				} 
				this.returnCode = (int)this.savedReturnCode;
			} 
		}
		finally
		{
			// Runs even when a routine throws, for example on a subscript overflow in
			// CurrentEntry.
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_BLK);
		}
		return returnCode;
	}

	#endregion

#region COBOL functions

	/// <summary>
	/// These two checks and MVSEXPRESS_00002002 compare bytes of the external area with fixed
	/// values; _MF_PERFORM_169_7 takes the CGPIINFO path when any of them holds.
	/// </summary>
	private bool isRegionSOrN(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO] == (byte)226 || _MF_ADDR[_MF_ADDO] == (byte)213); }

	private bool isRegionVOrU(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO] == (byte)229 || _MF_ADDR[_MF_ADDO] == (byte)228); }

	private bool isFlag1Y(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO + 1] == (byte)232); }

	private bool MVSEXPRESS_00002002(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO + 664] == (byte)1); }

	/// <summary>
	/// True when external byte 687 is 240; _MF_PERFORM_169_14 then keeps blocks of three entry
	/// types.
	/// </summary>
	private bool isFlag687Zero(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO + 687] == (byte)240); }

	/// <summary>
	/// True when external byte 711 is 241; freed storage is then filled before the entry is marked
	/// free.
	/// </summary>
	private bool isFreeFillOn(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO + 711] == (byte)241); }

	/// <summary>
	/// Consulted only when amode is not 1; 240 here gives amode64 1.
	/// </summary>
	private bool isFlag714Zero(byte[] _MF_ADDR, int _MF_ADDO) { return (_MF_ADDR[_MF_ADDO + 714] == (byte)240); }

	private bool FOUND_0000FDE0() { return 1 == this.found; }

	private bool amode24_00011139() { return this.amode == 1; }

	private bool amode31_00011180() { return this.amode == 2; }

	private bool isAmode64One() { return 1 == this.amode64; }

	private bool isAmode64Two() { return 2 == this.amode64; }

	private bool parentisascii_0001154C() { return 1 == this.parentIsAscii; }

	
	#endregion

	#region Program Initialization

	/// <summary>
	/// First-call setup plus per-call binding. On the first call after construction or _MF_CANCEL
	/// it fills fixed working fields, clears the trace flags at 52 and resets every instance field.
	/// On every call it binds the shared MF-LE-EXTERNAL area, 24797 bytes, so the external offsets
	/// used elsewhere are valid.
	/// </summary>
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		if (this._MF_FIRST_TIME_1 == 0)
		{
			this._MF_FIRST_TIME_1 = 1;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 881, 8);
			_MF_WSBLOCK[24] = (byte)213;
			// Clearing the word at 52 turns off all tracing until something sets its bits.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 52, (byte)0, 4);
			// The same 16-byte digit table goes to 696 for _MF_PERFORM_169_3 and, further down, to
			// 2281 for _MF_PERFORM_169_17.
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 696, _MF_LITBLOCK, 889, 16);
			this.found = (byte)0;
			this.callStatus = 0;
			this.targetOffset = 0;
			this.nextBlock = 0;
			this.currentBlock = 0;
			this.previousBlock = 0;
			this.savedNext = 0;
			this.nextEntry = 0;
			this.recordOffset = 0;
			this.previousEntry = 0;
			this.followingEntry = 0;
			this.writeOffset = 0;
			this.recordLength = 0;
			this.fillLength = 0;
			this.fillIndex = 0;
			this.amode = (ushort)0;
			this.amode64 = (byte)0;
			this.setamode = (ushort)0;
			this.setamodevalAddress = (ushort)0;
			this.codesetDirection = (byte)0;
			this.parentIsAscii = (byte)0;
			this.traceLevel = 0;
			this.traceStatus = 0;
			this.hexIndex = 0;
			this.hexOutLength = 0;
			this.hexInLength = 0;
			this.highNibble = (byte)0;
			this.lowNibble = (byte)0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 2281, _MF_LITBLOCK, 889, 16);
			this.highDigit = (byte)0;
			this.lowDigit = (byte)0;
			this.savedReturnCode = 0;
			this.returnCode = 0;
		}
		// The area is looked up by name on every call, so all programs that name it share one copy
		// of the counters, chain heads and file handle.
		Reference externalReference = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.externalData = externalReference.Bytes;
		_MF_LCDATA.externalOffset = externalReference.Index;
	}

	#endregion
#region destructor
	/// <summary>
	/// Clears the first-time flag so the next call repeats setup; the working block itself is kept.
	/// </summary>
	public void _MF_CANCEL() {
		if (_MF_FIRST_TIME_1 != 0) {
			 _MF_FIRST_TIME_1 = 0;
		}
	}
#endregion

#region Constructor

    /// <summary>
    /// Allocates the 3352-byte working block and leaves the first-time flag at 0, so the first call
    /// runs full setup.
    /// </summary>
    public CEEFRST()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[3352];
    }

#endregion
}
