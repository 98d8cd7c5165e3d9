[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
public partial class CEECRHP : QuabeVex.COBOL.Program.IObjectControl
{
	private ushort slotFound;
	private ushort rem_0000FD61;
	private uint ans_0000FDC3;
	/// <summary>
	/// Held as a plain int and written back big-endian, so the caller's four-byte Size area keeps
	/// the byte order LoadBigEndian32 expects; incrementValue does the same for Increment.
	/// </summary>
	private int sizeValue;
	private int incrementValue;
	private ushort workIndex;
	/// <summary>
	/// Passed by reference to CODESET in 169_2 and reset to 0 just before each such call.
	/// </summary>
	private byte codesetFlag;
	private byte parentCharset;
	private uint traceLimit;
	private uint traceCount;
	/// <summary>
	/// Count-down counter shared by 169_8 and 169_7. The two never run nested, because 169_6
	/// finishes 169_8 before 169_4 calls 169_7, so neither loop sees the other's value mid-run.
	/// </summary>
	private uint loopIndex;
	/// <summary>
	/// Output character position in 169_8; when it finishes it holds hexLength * 2, the number of
	/// characters written.
	/// </summary>
	private uint hexPosition;
	/// <summary>
	/// Number of input bytes that 169_8 converts from the area at 2002.
	/// </summary>
	private uint hexLength;
	/// <summary>
	/// This field and the three after it hold the nibbles of the current byte in 169_8 and those
	/// nibbles plus one, which are the one-based subscripts into the 16-byte lookup table at 2105.
	/// </summary>
	private byte highNibble;
	private byte lowNibble;
	private byte highDigit;
	private byte lowDigit;
	/// <summary>
	/// Keeps returnCode while trace output runs, because 169_7 sets returnCode to 0 on each pass;
	/// _CEECRHP restores it before returning.
	/// </summary>
	private uint savedReturnCode;
	/// <summary>
	/// Value that _CEECRHP returns; set from the CODESET call in 169_2 when that call is made.
	/// </summary>
	internal int returnCode;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	/// <summary>
	/// CODESET instance loaded on first need in 169_2 and kept for later calls on this object.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
	/// <summary>
	/// Stays 0 until _MF_INITDAT_000000A9 has done its first-time setup; _MF_CANCEL sets it back to
	/// 0 so the next call repeats that setup.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	/// <summary>
	/// 3176-byte working storage addressed by fixed offsets: 696 and 2105 for 16-byte lookup
	/// tables, 720 to 750 for display fields, 792 for the trace line, and 3160 for a copy of the FC
	/// bytes.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	/// <summary>
	/// Read-only literal bytes, copied out by offset and length; some offsets are reused, e.g. 9
	/// twice in 169_4 and 28 for every null parameter in the trace.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
	/// <summary>
	/// Reads four bytes most significant first, sign-extending from the first byte: FF FF FF FE
	/// gives -1 after the first byte and -2 at the end, while 00 00 10 00 gives 4096.
	/// </summary>
	private static int LoadBigEndian32(byte[] bytes, int offset)
	{
		int value = (sbyte)bytes[offset];
		for (int i = 1; i < 4; i++)
		{
			value = (value << 8) + bytes[offset + i];
		}
		return value;
	}
	/// <summary>
	/// Writes the low byte of value into offset+3, then shifts right, so 4096 becomes 00 00 10 00,
	/// the layout LoadBigEndian32 reads back.
	/// </summary>
	private static void StoreBigEndian32(int value, byte[] bytes, int offset)
	{
		for (int i = 3; i >= 0; i--)
		{
			bytes[offset + i] = (byte)value;
			value >>= 8;
		}
	}
	/// <summary>
	/// Renders hexLength bytes from 2002 as two table characters per byte into the area at 1902,
	/// which is first filled with byte 64 over 100 bytes. It walks the input from the last byte
	/// back; hexPosition starts at hexLength*2+1 and drops by 2 each pass, so input byte k lands at
	/// positions 2k-1 and 2k. Example: byte 58 splits into nibbles 3 and 10, subscripts 4 and 11,
	/// and writes zero-based table entries 3 and 10 at 1902 and 1903.
	/// </summary>
	private void _MF_PERFORM_169_8(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 1902, 64, 100);
		this.highDigit = 0;
		this.lowDigit = 0;
		this.hexPosition = this.hexLength * 2 + 1;
		this.loopIndex = this.hexLength;
		while (this.loopIndex >= 1)
		{
			this.hexPosition = this.hexPosition - 2;
			// The byte is staged at 2102 so that its two looked-up characters, at 2103 and 2104,
			// can be copied out as one two-byte block.
			System.Buffer.BlockCopy(wSBLOCK, 2002 + (int)this.loopIndex - 1, wSBLOCK, 2102, 1);
			uint value = (uint)wSBLOCK[2102];
			this.highNibble = (byte)(value / 16u);
			this.lowNibble = (byte)(value - (uint)this.highNibble * 16u);
			this.highDigit = (byte)((int)(1 + this.highNibble) % 100);
			this.lowDigit = (byte)((int)(1 + this.lowNibble) % 100);
			int highIndex = (int)this.highDigit - 1;
			if (highIndex >= 16 || highIndex < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			wSBLOCK[2103] = wSBLOCK[2105 + highIndex];
			int lowIndex = (int)this.lowDigit - 1;
			if (lowIndex >= 16 || lowIndex < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			wSBLOCK[2104] = wSBLOCK[2105 + lowIndex];
			System.Buffer.BlockCopy(wSBLOCK, 2103, wSBLOCK, 1902 + (int)this.hexPosition - 1, 2);
			this.loopIndex -= 1u;
		}
		// Leaves the character count in hexPosition, which 169_6 uses as its move length.
		this.hexPosition = this.hexLength * 2;
	}
	/// <summary>
	/// Turns the single byte at 3164 into two table characters in the two-byte field at 1900. It
	/// moves that byte into 2002, runs 169_8 over one byte, then moves hexPosition (2) characters
	/// from 1902 into 1900.
	/// </summary>
	private void _MF_PERFORM_169_6(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 1900, 64, 2);
		this.hexLength = 1u;
		QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(wSBLOCK, 3164, wSBLOCK, 2002, 1, 100);
		this.hexLength = 1u;
		this._MF_PERFORM_169_8(ref _MF_LCDATA);
		QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(wSBLOCK, 1902, wSBLOCK, 1900, (int)this.hexPosition, 2);
	}
	/// <summary>
	/// Writes the 32-bit value at 1892 as eight table characters into 1792 to 1799, rightmost
	/// first, leaving the other 92 bytes as byte 64. Each pass masks the low four bits, looks them
	/// up in the table at 696 and divides the value by 16, so the word at 1892 ends as 0. Example:
	/// 0x12AB gives entries 0,0,0,0,1,2,10,11 from left to right.
	/// </summary>
	private void _MF_PERFORM_169_7(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 1792, 64, 100);
		this.loopIndex = 8u;
		while (this.loopIndex != 0u)
		{
			// The byte-wise AND of 15 with the four bytes at 1892 equals the 32-bit value AND 15,
			// since both words use the same Comp5 byte order.
			QuabeVex.COBOL.Program.Comp5.Store32bit(15, wSBLOCK, 1896);
			int num = 0;
			int num2 = 4;
			while (num2 > num)
			{
				wSBLOCK[1896 + num] = (byte)(wSBLOCK[1896 + num] & wSBLOCK[1892 + num]);
				num = 1 + num;
			}
			// Clears returnCode on every pass, which is why _CEECRHP saves it in savedReturnCode
			// around the trace.
			this.returnCode = 0;
			int targetIndex = (int)this.loopIndex - 1;
			if (targetIndex >= 100 || targetIndex < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			int digitIndex = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wSBLOCK, 1896, 4);
			if (digitIndex >= 16 || digitIndex < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			wSBLOCK[1792 + targetIndex] = wSBLOCK[696 + digitIndex];
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(wSBLOCK, 1892, 4) / 16u), wSBLOCK, 1892);
			this.loopIndex -= 1u;
		}
	}
	/// <summary>
	/// Builds one trace line in the 1000-byte area at 792 from the twelve FC bytes copied to 3160,
	/// then hands it to 169_3. Bytes 0-1 and 2-3 are read as signed big-endian 16-bit values and
	/// edited into four characters each. Byte 4 becomes two table characters through 169_6, bytes
	/// 5-7 are copied as they stand, and bytes 8-11 are read big-endian and expanded to eight
	/// characters through 169_7.
	/// </summary>
	private void _MF_PERFORM_169_4(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 792, 64, 1000);
		// The % 10000 keeps the value within the four edited positions: bytes 00 03 give 3, while
		// 27 10 give 10000 and so 0.
		QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((((int)((sbyte)wSBLOCK[3160] << 8) + (int)wSBLOCK[3161]) % 10000), wSBLOCK, 712, 4, CEECRHP._MF_LITBLOCK, 0, 2, CEECRHP._MF_LITBLOCK, 2);
		QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE((((int)((sbyte)wSBLOCK[3162] << 8) + (int)wSBLOCK[3163]) % 10000), wSBLOCK, 716, 4, CEECRHP._MF_LITBLOCK, 0, 2, CEECRHP._MF_LITBLOCK, 2);
		this._MF_PERFORM_169_6(ref _MF_LCDATA);
		// Repacks the big-endian bytes 3168-3171 into a native Comp5 word at 1892, the form that
		// 169_7 reads and divides.
		QuabeVex.COBOL.Program.Comp5.Store32bit(((((int)((sbyte)wSBLOCK[3168] << 8) + (int)wSBLOCK[3169]) << 8) + (int)wSBLOCK[3170]) << 8 | (int)wSBLOCK[3171], wSBLOCK, 1892);
		this._MF_PERFORM_169_7(ref _MF_LCDATA);
		// Line layout: literal, first value, byte 122, second value, literal, hex byte, byte 122,
		// raw three bytes, literal, then 16 bytes from 1792, which are the eight characters plus
		// eight fill bytes.
		System.Buffer.BlockCopy(CEECRHP._MF_LITBLOCK, 5, wSBLOCK, 792, 4);
		System.Buffer.BlockCopy(wSBLOCK, 712, wSBLOCK, 796, 4);
		wSBLOCK[800] = 122;
		System.Buffer.BlockCopy(wSBLOCK, 716, wSBLOCK, 801, 4);
		System.Buffer.BlockCopy(CEECRHP._MF_LITBLOCK, 9, wSBLOCK, 805, 3);
		System.Buffer.BlockCopy(wSBLOCK, 1900, wSBLOCK, 808, 2);
		wSBLOCK[810] = 122;
		System.Buffer.BlockCopy(wSBLOCK, 3165, wSBLOCK, 811, 3);
		System.Buffer.BlockCopy(CEECRHP._MF_LITBLOCK, 9, wSBLOCK, 814, 3);
		System.Buffer.BlockCopy(wSBLOCK, 1792, wSBLOCK, 817, 16);
		this._MF_PERFORM_169_3(ref _MF_LCDATA);
	}
	/// <summary>
	/// Only when FC still passes the all-literal check does it add 1 to the big-endian counter at
	/// External+758. A table-full result in 169_1 rewrites FC, so it is not counted, and neither is
	/// a call where 169_1 was skipped.
	/// </summary>
	private void _MF_PERFORM_169_2(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		// CompareAlphaToAllAlpha tests all 12 FC bytes against the single literal byte at offset
		// 12 repeated; a result of 0 means every byte matched.
		if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEECRHP._MF_LITBLOCK, 12, 12, 1) == 0)
		{
			int createdCount = CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 758);
			CEECRHP.StoreBigEndian32(createdCount + 1, _MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 758);
		}
		// Puts back the caller's size and increment, which 169_0 kept before 169_1 rounded them in
		// place.
		CEECRHP.StoreBigEndian32(this.sizeValue, _MF_LCDATA._MF_LINK_Size, _MF_LCDATA._MF_LNKO_Size);
		CEECRHP.StoreBigEndian32(this.incrementValue, _MF_LCDATA._MF_LINK_Increment, _MF_LCDATA._MF_LNKO_Increment);
		if (this.parentisascii_000100BA())
		{
			this.codesetFlag = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 784, CEECRHP._MF_LITBLOCK, 13, 4);
			// Loaded once through Control.Load and cached in _MF_CIPTR_2, so later calls reuse the
			// same CODESET instance.
			QuabeVex.COBOL.Program.IObjectControl codeset = this._MF_CIPTR_2;
			if (codeset == null)
			{
				this._MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				codeset = this._MF_CIPTR_2;
			}
			// CODESET's result becomes returnCode, and so the value _CEECRHP returns.
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codeset)._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(wSBLOCK, 784, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
	}
	/// <summary>
	/// Claims an entry in the shared table in External. The count in use is a 3-byte packed decimal
	/// at +806 (at most 999), the current index is a 16-bit Comp5 at +813, and 24-byte entries
	/// start at +821. It reuses the first entry whose first word reads negative, or else appends
	/// one; a full table writes error bytes into FC and returns with ADDR untouched.
	/// </summary>
	private void _MF_PERFORM_169_1(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		this.slotFound = 0;
		QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, _MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813);
		// The loop index lives in External+813, not in a local, so after the loop it names the
		// chosen entry; with a count of 0 the body never runs.
		while ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813, 2) <= QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 806, 3))
		{
			int slot = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813, 2) - 1;
			if (slot >= 999 || slot < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			if (CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 821 + slot * 24) < 0)
			{
				this.slotFound = 1;
				break;
			}
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813, 2) + 1), _MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813);
		}
		if (0 == this.slotFound)
		{
			// A full table is 999 entries: 821 + 999 * 24 = 24797, the exact size of the External
			// block bound in _MF_INITDAT_000000A9.
			if (QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 806, 3) >= 999)
			{
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEECRHP._MF_LITBLOCK, 17, 2);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, CEECRHP._MF_LITBLOCK, 19, 2);
				System.Buffer.BlockCopy(CEECRHP._MF_LITBLOCK, 21, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
				return;
			}
			QuabeVex.COBOL.Program.PackedDecimal.Store32bitS(QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 806, 3) + 1, _MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 806, 3);
			// A new entry takes the new count as its index, e.g. count 4 becomes 5 and entry 5 is
			// filled.
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)QuabeVex.COBOL.Program.PackedDecimal.Load32bit(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 806, 3), _MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813);
		}
		int entry = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813, 2) - 1;
		if (entry >= 999 || entry < 0)
		{
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		}
		int entryOffset = _MF_LCDATA._MF_LNKO_External + 821 + entry * 24;
		// Stores the one-based index and then subtracts 1, so the word at +0 is the zero-based
		// slot (entry 5 gets 4); being non-negative, it also stops the scan above from reusing the
		// entry.
		CEECRHP.StoreBigEndian32((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LINK_External, _MF_LCDATA._MF_LNKO_External + 813, 2), _MF_LCDATA._MF_LINK_External, entryOffset);
		CEECRHP.StoreBigEndian32(CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_External, entryOffset) - 1, _MF_LCDATA._MF_LINK_External, entryOffset);
		// Size is rounded up to a multiple of 4096 and written back to the caller only when
		// rounding changed it: 5000 gives 1 page with remainder 904, so 8192; 8192 has remainder 0
		// and is left alone; 0 stays 0.
		int size = CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_Size, _MF_LCDATA._MF_LNKO_Size);
		int sizePages = size / 4096;
		this.ans_0000FDC3 = (uint)sizePages;
		this.rem_0000FD61 = (ushort)(size - sizePages * 4096);
		if (0 != (int)this.rem_0000FD61)
		{
			this.ans_0000FDC3 += 1u;
			this.ans_0000FDC3 *= 4096u;
			CEECRHP.StoreBigEndian32((int)this.ans_0000FDC3, _MF_LCDATA._MF_LINK_Size, _MF_LCDATA._MF_LNKO_Size);
		}
		// Entry +4 and +8 hold the rounded size and increment as native Comp5 words, while the
		// caller's areas stay big-endian.
		QuabeVex.COBOL.Program.Comp5.Store32bit(CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_Size, _MF_LCDATA._MF_LNKO_Size), _MF_LCDATA._MF_LINK_External, entryOffset + 4);
		int increment = CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_Increment, _MF_LCDATA._MF_LNKO_Increment);
		int incrementPages = increment / 4096;
		this.ans_0000FDC3 = (uint)incrementPages;
		this.rem_0000FD61 = (ushort)(increment - incrementPages * 4096);
		if (0 != (int)this.rem_0000FD61)
		{
			this.ans_0000FDC3 += 1u;
			this.ans_0000FDC3 *= 4096u;
			CEECRHP.StoreBigEndian32((int)this.ans_0000FDC3, _MF_LCDATA._MF_LINK_Increment, _MF_LCDATA._MF_LNKO_Increment);
		}
		QuabeVex.COBOL.Program.Comp5.Store32bit(CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_Increment, _MF_LCDATA._MF_LNKO_Increment), _MF_LCDATA._MF_LINK_External, entryOffset + 8);
		// Only the last two decimal digits of Options are kept, e.g. 123 is stored as the display
		// digits 23 at +12.
		int options = CEECRHP.LoadBigEndian32(_MF_LCDATA._MF_LINK_Options, _MF_LCDATA._MF_LNKO_Options) % 100;
		QuabeVex.COBOL.Program.Display.Store32bitUE(options, _MF_LCDATA._MF_LINK_External, entryOffset + 12, 2);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_External, entryOffset + 14, CEECRHP._MF_LITBLOCK, 24, 4);
		// The caller's ADDR receives the four bytes at +0, the big-endian zero-based slot number.
		System.Buffer.BlockCopy(_MF_LCDATA._MF_LINK_External, entryOffset, _MF_LCDATA._MF_LINK_ADDR, _MF_LCDATA._MF_LNKO_ADDR, 4);
	}
	/// <summary>
	/// Binds each Reference to an array/offset pair in the local LCDATA, runs 169_0, runs 169_1
	/// only when FC matches the all-literal, then runs 169_2 and optionally writes trace lines.
	/// ProgramEnter and ProgramExit bracket the body in try/finally, so the exit happens even when
	/// a subscript check throws.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public int _CEECRHP(QuabeVex.COBOL.Program.Reference @ADDR, QuabeVex.COBOL.Program.Reference Size, QuabeVex.COBOL.Program.Reference Increment, QuabeVex.COBOL.Program.Reference Options, QuabeVex.COBOL.Program.Reference FC)
	{
		bool flag = true;
		CEECRHP._MF_LCTYPE_1 new_MF_LCDATA = default(CEECRHP._MF_LCTYPE_1);
		QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
		try
		{
			runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// Runs before the parameters are bound; it sets the External pair in LCDATA that 169_1
			// and 169_2 use.
			this._MF_INITDAT_000000A9(ref new_MF_LCDATA);
			QuabeVex.COBOL.Program.Reference reference = @ADDR;
			new_MF_LCDATA._MF_LINK_ADDR = reference.Bytes;
			new_MF_LCDATA._MF_LNKO_ADDR = reference.Index;
			reference = Size;
			new_MF_LCDATA._MF_LINK_Size = reference.Bytes;
			new_MF_LCDATA._MF_LNKO_Size = reference.Index;
			reference = Increment;
			new_MF_LCDATA._MF_LINK_Increment = reference.Bytes;
			new_MF_LCDATA._MF_LNKO_Increment = reference.Index;
			reference = Options;
			new_MF_LCDATA._MF_LINK_Options = reference.Bytes;
			new_MF_LCDATA._MF_LNKO_Options = reference.Index;
			reference = FC;
			new_MF_LCDATA._MF_LINK_FC = reference.Bytes;
			new_MF_LCDATA._MF_LNKO_FC = reference.Index;
			byte[] wSBLOCK = this._MF_WSBLOCK;
			// With no FC supplied, FC points at working storage offset 0 so later steps can write
			// FC without null checks; the address comparison after 169_2 turns it back into null.
			if (new_MF_LCDATA._MF_LINK_FC == null)
			{
				new_MF_LCDATA._MF_LINK_FC = wSBLOCK;
				new_MF_LCDATA._MF_LNKO_FC = 0;
			}
			this._MF_PERFORM_169_0(ref new_MF_LCDATA);
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(new_MF_LCDATA._MF_LINK_FC, new_MF_LCDATA._MF_LNKO_FC, CEECRHP._MF_LITBLOCK, 12, 12, 1) == 0)
			{
				this._MF_PERFORM_169_1(ref new_MF_LCDATA);
			}
			this._MF_PERFORM_169_2(ref new_MF_LCDATA);
			if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(wSBLOCK, 0, new_MF_LCDATA._MF_LINK_FC, new_MF_LCDATA._MF_LNKO_FC) == flag)
			{
				new_MF_LCDATA._MF_LINK_FC = null;
			}
			// Tracing needs bit 0x2000 of the word at 52; the inner block also needs bit 1 set and
			// the word at 48 equal to 0, since 0 >= an unsigned value holds only for 0.
			if ((8192u & QuabeVex.COBOL.Program.Comp5.Load32bitU(wSBLOCK, 52, 4)) != 0u)
			{
				this.savedReturnCode = (uint)this.returnCode;
				if ((1u & QuabeVex.COBOL.Program.Comp5.Load32bitU(wSBLOCK, 52, 4)) != 0u && 0u >= QuabeVex.COBOL.Program.Comp5.Load32bitU(wSBLOCK, 48, 4))
				{
					this.traceCount = 0u;
					this.traceLimit = 99u;
					// First trace line: ADDR, Size, Increment and Options each become a nine-digit
					// display field (value modulo 1000000000) in the ten bytes at 720, 730, 740
					// and 750, or the literal at 28 when the parameter is null.
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 792, 64, 1000);
					if (new_MF_LCDATA._MF_LINK_ADDR != null)
					{
						QuabeVex.COBOL.Program.Display.Store32bitLSE(CEECRHP.LoadBigEndian32(new_MF_LCDATA._MF_LINK_ADDR, new_MF_LCDATA._MF_LNKO_ADDR) % 1000000000, wSBLOCK, 720, 9);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 720, CEECRHP._MF_LITBLOCK, 28, 10);
					}
					if (new_MF_LCDATA._MF_LINK_Size != null)
					{
						QuabeVex.COBOL.Program.Display.Store32bitLSE(CEECRHP.LoadBigEndian32(new_MF_LCDATA._MF_LINK_Size, new_MF_LCDATA._MF_LNKO_Size) % 1000000000, wSBLOCK, 730, 9);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 730, CEECRHP._MF_LITBLOCK, 28, 10);
					}
					if (new_MF_LCDATA._MF_LINK_Increment != null)
					{
						QuabeVex.COBOL.Program.Display.Store32bitLSE(CEECRHP.LoadBigEndian32(new_MF_LCDATA._MF_LINK_Increment, new_MF_LCDATA._MF_LNKO_Increment) % 1000000000, wSBLOCK, 740, 9);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 740, CEECRHP._MF_LITBLOCK, 28, 10);
					}
					if (new_MF_LCDATA._MF_LINK_Options != null)
					{
						QuabeVex.COBOL.Program.Display.Store32bitLSE(CEECRHP.LoadBigEndian32(new_MF_LCDATA._MF_LINK_Options, new_MF_LCDATA._MF_LNKO_Options) % 1000000000, wSBLOCK, 750, 9);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 750, CEECRHP._MF_LITBLOCK, 28, 10);
					}
					// 720 is refilled with the saved return code, so the field copied to 802
					// carries that code rather than ADDR.
					QuabeVex.COBOL.Program.Display.Store32bitLSE((int)this.savedReturnCode % 1000000000, wSBLOCK, 720, 9);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 792, CEECRHP._MF_LITBLOCK, 94, 10);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 802, wSBLOCK, 720, 10);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 812, CEECRHP._MF_LITBLOCK, 48, 14);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 826, wSBLOCK, 730, 10);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 836, CEECRHP._MF_LITBLOCK, 62, 12);
					// Counts the leading bytes of the Increment field at 740 before the first byte
					// 64, up to 10; e.g. a 64 at position 3 copies three bytes and moves the next
					// literal to 851.
					int length = 0;
					do
					{
						if (64 == wSBLOCK[740 + length])
						{
							break;
						}
						length = 1 + length;
					}
					while (10 > length);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 848, wSBLOCK, 740, length);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 848 + length, CEECRHP._MF_LITBLOCK, 74, 10);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 858 + length, wSBLOCK, 750, 10);
					this._MF_PERFORM_169_3(ref new_MF_LCDATA);
					// FC is null here when the caller gave none, so the FC trace line is written
					// only for a real FC.
					if (new_MF_LCDATA._MF_LINK_FC != null)
					{
						System.Buffer.BlockCopy(new_MF_LCDATA._MF_LINK_FC, new_MF_LCDATA._MF_LNKO_FC, wSBLOCK, 3160, 12);
						this._MF_PERFORM_169_4(ref new_MF_LCDATA);
					}
					QuabeVex.COBOL.Program.Display.Store32bitLSE((int)this.savedReturnCode % 1000000000, wSBLOCK, 720, 9);
					// Last line: a three-byte literal followed by the ten-byte return-code field.
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 792, 64, 1000);
					System.Buffer.BlockCopy(CEECRHP._MF_LITBLOCK, 104, wSBLOCK, 792, 3);
					System.Buffer.BlockCopy(wSBLOCK, 720, wSBLOCK, 795, 10);
					this._MF_PERFORM_169_3(ref new_MF_LCDATA);
				}
				// Undoes the zeroing done by 169_7, so the caller gets the code that was set
				// before tracing.
				this.returnCode = (int)this.savedReturnCode;
			}
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
		}
		return this.returnCode;
	}
	private bool parentisEBCDIC_00010093(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return 232 == (int)_MF_ADDR[_MF_ADDO + 1];
	}
	/// <summary>
	/// Used by 169_2 to decide whether FC bytes 5-7 go through CODESET; true only when
	/// parentCharset is 1.
	/// </summary>
	private bool parentisascii_000100BA()
	{
		return 1 == (int)this.parentCharset;
	}
	/// <summary>
	/// Working storage fields and the lookup tables at 696 and 2105 are set only on the first call
	/// after construction or cancel. Both tables come from the same literal bytes, so 169_7 and
	/// 169_8 produce the same characters. The External block is bound on every call because LCDATA
	/// is a fresh local each time.
	/// </summary>
	private void _MF_INITDAT_000000A9(ref CEECRHP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] wSBLOCK = this._MF_WSBLOCK;
		if (this._MF_FIRST_TIME_1 == 0)
		{
			this._MF_FIRST_TIME_1 = 1;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 16, CEECRHP._MF_LITBLOCK, 107, 8);
			wSBLOCK[24] = 213;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wSBLOCK, 52, 0, 4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 696, CEECRHP._MF_LITBLOCK, 115, 16);
			this.slotFound = 0;
			this.rem_0000FD61 = 0;
			this.ans_0000FDC3 = 0u;
			this.sizeValue = 0;
			this.incrementValue = 0;
			this.workIndex = 0;
			this.codesetFlag = 0;
			this.parentCharset = 0;
			this.traceLimit = 0u;
			this.traceCount = 0u;
			this.loopIndex = 0u;
			this.hexPosition = 0u;
			this.hexLength = 0u;
			this.highNibble = 0;
			this.lowNibble = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wSBLOCK, 2105, CEECRHP._MF_LITBLOCK, 115, 16);
			this.highDigit = 0;
			this.lowDigit = 0;
			this.savedReturnCode = 0u;
			this.returnCode = 0;
		}
		// Fetches the 24797-byte shared block named MF-LE-EXTERNAL, which holds the entry table
		// and the counter used by 169_1 and 169_2.
		QuabeVex.COBOL.Program.Reference externalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_LINK_External = externalData.Bytes;
		_MF_LCDATA._MF_LNKO_External = externalData.Index;
	}
	/// <summary>
	/// Resets only the first-time flag; the working storage array is kept, and the next call
	/// reinitializes it at the offsets set in _MF_INITDAT_000000A9.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (this._MF_FIRST_TIME_1 != 0)
		{
			this._MF_FIRST_TIME_1 = 0;
		}
	}
	public CEECRHP()
	{
		this._MF_FIRST_TIME_1 = 0;
		this._MF_WSBLOCK = new byte[3176];
	}
	/// <summary>
	/// Per-call pairs of array and offset for the External block and each parameter; passed by ref
	/// so that a change such as the FC redirect is seen by every step.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_External;
		public int _MF_LNKO_External;
		public byte[] _MF_LINK_ADDR;
		public int _MF_LNKO_ADDR;
		public byte[] _MF_LINK_Size;
		public int _MF_LNKO_Size;
		public byte[] _MF_LINK_Increment;
		public int _MF_LNKO_Increment;
		public byte[] _MF_LINK_Options;
		public int _MF_LNKO_Options;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
