/*
 * Formats fixed-width report lines in the shared working-storage block and emits each one as soon
 * as it is built. Each line is cleared, given a label from the literal block and a number
 * right-aligned into a display field, and then written. When the byte at offset 1152 is above 64,
 * the first 80 bytes are copied to offset 1576 and passed to MFJZLOG. Otherwise they go out
 * through the dumpfile file handler. Every write reads offset 0 of the same block, so a line must
 * be complete before its write step, and the next line overwrites it.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
public partial class CEEGTST: IObjectControl
{
	/// <summary>
	/// Emits a blank line, then a line holding wd and vx, then labelled values taken from offsets
	/// 1464 to 1484 of working storage and from wc. One of these values is turned into text by
	/// _MF_PERFORM_169_3 before it is placed in its line.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_18(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// This is an alias of the shared array, not a copy, so every store below changes
		// _MF_WSBLOCK itself.
		Byte[] _mf_wsloc = _MF_WSBLOCK;
		// Fills 90 bytes from offset 0 with 0x40; the first 80 of them go out at once as a blank
		// line.
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x5A);
		// This chooses the output route: a value above 64 at offset 1152 selects the MFJZLOG call,
		// and any other value selects the file handler path. The same test is repeated before
		// every line.
		if (_mf_wsloc[1152] > 64)
		{
			// MFJZLOG reads the line from offset 1576, so it is copied there first. Its return
			// code lands in wv and is not tested here.
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			// On the file path, _MF_FIELD_1 is set to 0 and then to 1 around the write, with
			// _MF_IMPLICIT_1 run after each change. The 2-byte value 1 at offset 4662 and the code
			// 243 are set up for the dumpfile call.
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		// The line is not cleared after the blank line, so these fields are written over the 0x40
		// fill that remains.
		Buffer.BlockCopy(_MF_LITBLOCK, 598, _mf_wsloc, 4, 5);
		_mf_wsloc[20] = (Byte)0x4D;
		_mf_wsloc[30] = (Byte)0x5D;
		// wd goes into 3 digits at offset 13 and vx into 9 digits at offset 21, which lie between
		// the bytes placed at 20 and 30.
		Display.Store32bitUUE(wd, _mf_wsloc, 13, 3);
		// Only the low nine digits fit: a vx of 1234567890 is shown as 234567890.
		Display.Store32bitUUE((UInt32)((Int32)vx % 1000000000), _mf_wsloc, 21, 9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		// Moves a 10-byte label from the literal block into a 21-byte field at offset 8, filling
		// the rest of that field. The value field of these lines starts at offset 33.
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 603, _mf_wsloc, 8, 10, 21);
		// This value is read with Comp5.Load32bitU, not assembled byte by byte like the fields at
		// 1469 and 1477.
		Display.Store32bitUUE((UInt32)((Int32)Comp5.Load32bitU(_mf_wsloc, 1464, 4) % 1000000000), _mf_wsloc, 33, 9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 613, _mf_wsloc, 8, 10, 21);
		// The single byte at 1468 is shown as a number and also picks the 14-byte text at offset
		// 46. A value of 1 gives literal 623 and 2 gives literal 637. Any other value moves the
		// one byte at literal 524, extended to the field width.
		Display.Store32bitUUE(_mf_wsloc[1468], _mf_wsloc, 33, 9);
		if (_mf_wsloc[1468] == 1)
		{
			Buffer.BlockCopy(_MF_LITBLOCK, 623, _mf_wsloc, 46, 14);
		}
		else
		{
			if (_mf_wsloc[1468] == 2)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 637, _mf_wsloc, 46, 14);
			}
			else
			{
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 524, _mf_wsloc, 46, 1, 14);
			}
		}
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 651, _mf_wsloc, 8, 10, 21);
		// Assembles bytes 1469 to 1472 most significant first. C# ranks + above <<, so each
		// partial sum is shifted again: bytes 00 00 01 02 give 258.
		Display.Store32bitUUE((UInt32)(((((_mf_wsloc[1469] << 8) + _mf_wsloc[1470] << 8) + _mf_wsloc[1471] << 8) + _mf_wsloc[1472]) % 1000000000), _mf_wsloc, 33, 9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 661, _mf_wsloc, 8, 0x11, 21);
		// The 4-byte value at 1473 is staged at offset 2772 before _MF_PERFORM_169_3 runs. The
		// text copied next is then read from offset 2672.
		Comp5.Store32bit((Int32) Comp5.Load32bitU(_mf_wsloc, 1473, 4), _mf_wsloc, 2772);
		_MF_PERFORM_169_3(ref _MF_LCDATA);
		// Builds the 9-byte value field with a pointer: one literal byte first, then the text at
		// 2672 up to its first 0x40 byte.
		Alphanumeric.InitBlock(_mf_wsloc, 33, (Byte)0x40, 9);
		int _mf_pointer = 0;
		Alphanumeric.CopyBlock(_mf_wsloc, 33 + _mf_pointer, _MF_LITBLOCK, 558, 1);
		_mf_pointer += 1;
		int _mf_temp_1 = 0;
		// Scans at most 100 bytes. _mf_temp_1 ends as the index of the first 0x40, or 100 if none
		// is found.
		do
		{
			if (64 == _mf_wsloc[2672 + _mf_temp_1])
				break;
			_mf_temp_1++;
		}
		while(100 > _mf_temp_1);
		// Only 8 bytes remain after the leading byte, so longer text is cut. A 12-byte run with no
		// 0x40 copies 8 bytes, while ABC followed by 0x40 copies 3.
		int _mf_index_2 = 9 - _mf_pointer;
		if (_mf_temp_1 < _mf_index_2)
			_mf_index_2 = _mf_temp_1;
		Alphanumeric.CopyBlock(_mf_wsloc, 33 + _mf_pointer, _mf_wsloc, 2672, _mf_index_2);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Buffer.BlockCopy(_MF_LITBLOCK, 678, _mf_wsloc, 8, 21);
		// wc is built most significant byte first from bytes 1477 to 1480. It is kept in the field
		// as well as displayed.
		wc = ((((UInt32)_mf_wsloc[1477] << 8) + _mf_wsloc[1478] << 8) + _mf_wsloc[1479] << 8) + _mf_wsloc[1480];
		Display.Store32bitUUE((UInt32)((Int32)wc % 1000000000), _mf_wsloc, 33, 9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 699, _mf_wsloc, 8, 20, 21);
		// This field, like the one at 1464, is read with Comp5.Load32bitU and cut to its low nine
		// digits.
		Display.Store32bitUUE((UInt32)((Int32)Comp5.Load32bitU(_mf_wsloc, 1481, 4) % 1000000000), _mf_wsloc, 33, 9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Emits a blank line on the file path only, then lines describing one 24-byte entry of a table
	/// in the leExternal area. The entry is chosen by the 1-based subscript held in 2 bytes at
	/// leExternalOffset + 813.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_17(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Byte[] _mf_wsloc = _MF_WSBLOCK;
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		// The log branch is empty, so under MFJZLOG this cleared line is skipped and only the file
		// path writes it.
		if (_mf_wsloc[1152] > 64)
		{
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Buffer.BlockCopy(_MF_LITBLOCK, 736, _mf_wsloc, 0, 4);
		Byte[] _mf_index_1 = _MF_LCDATA.leExternal;
		int _mf_offset_2 = _MF_LCDATA.leExternalOffset;
		// Converts the subscript to 0-based. The stored field is unsigned, so a stored 0 becomes
		// -1; that value, like any stored value above 999, raises COBOLSubscriptOverflowException.
		int _mf_index_0 = (Int32) Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (999 <= _mf_index_0 || 0 > _mf_index_0)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		// Table entries are 24 bytes long and start at offset 821. Subscript 1 addresses 821, and
		// subscript 5 addresses 821 + 4 * 24 = 917.
		_mf_index_0 = _mf_offset_2 + 821 + _mf_index_0 * 24;
		Byte[] _mf_temp_0 = _mf_index_1;
		int _mf_temp_1 = _mf_index_0 + 3;
		// Reads the entry's first 4 bytes as a signed big-endian integer. The first byte is
		// sign-extended through sbyte, and the loop shifts in the next three until the index
		// reaches the start plus 3.
		int _mf_temp_2 = (sbyte)_mf_temp_0[_mf_index_0];
		do
		{
			_mf_temp_2 = _mf_temp_2 << 8 | _mf_temp_0[++_mf_index_0];
		}
		while(_mf_index_0 != _mf_temp_1);
		// Only the last three digits are shown, taken as the remainder of 1000.
		Display.Store32bitUE(_mf_temp_2 % 1000, _mf_wsloc, 8, 3);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 740, _mf_wsloc, 4, (Int32)0x9, 18);
		Byte[] _mf_temp_3 = _MF_LCDATA.leExternal;
		int _mf_temp_4 = _MF_LCDATA.leExternalOffset + 825;
		// The subscript is re-read and re-checked for each field rather than reused from above.
		// This value sits 4 bytes into the entry, since 825 - 821 = 4.
		int _mf_temp_5 = (Int32) Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (999 <= _mf_temp_5 || 0 > _mf_temp_5)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		Display.Store32bitUUE((UInt32)((Int32)Comp5.Load32bitU(_mf_temp_3, _mf_temp_4 + _mf_temp_5 * 24, 4) % 1000000000), _mf_wsloc, 26, (Int32)0x9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		// This line is not cleared first. The label and value fields of the previous line occupy
		// exactly the same bytes, and both are overwritten in full.
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 749, _mf_wsloc, 4, (Int32)0x9, 18);
		Byte[] _mf_temp_6 = _MF_LCDATA.leExternal;
		// This value is read 8 bytes into the entry.
		int _mf_temp_7 = _MF_LCDATA.leExternalOffset + 829;
		int _mf_temp_8 = (Int32) Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (999 <= _mf_temp_8 || 0 > _mf_temp_8)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		Display.Store32bitUUE((UInt32)((Int32)Comp5.Load32bitU(_mf_temp_6, _mf_temp_7 + _mf_temp_8 * 24, 4) % 1000000000), _mf_wsloc, 26, (Int32)0x9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 758, _mf_wsloc, 4, (Int32)0x6, 18);
		Byte[] _mf_temp_9 = _MF_LCDATA.leExternal;
		int _mf_temp_10 = _MF_LCDATA.leExternalOffset + 833;
		int _mf_temp_11 = (Int32) Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (999 <= _mf_temp_11 || 0 > _mf_temp_11)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		// The 2 bytes at entry offset 12 are copied as they are, not converted to digits.
		Buffer.BlockCopy(_mf_temp_9, _mf_temp_10 + _mf_temp_11 * 24, _mf_wsloc, 26, (Int32)0x2);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 764, _mf_wsloc, 4, (Int32)0x11, 18);
		Byte[] _mf_temp_12 = _MF_LCDATA.leExternal;
		// The last field sits at entry offset 14, so the fields shown cover entry bytes 0 to 17.
		int _mf_temp_13 = _MF_LCDATA.leExternalOffset + 835;
		int _mf_temp_14 = (Int32) Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (999 <= _mf_temp_14 || 0 > _mf_temp_14)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		Display.Store32bitUUE((UInt32)((Int32)Comp5.Load32bitU(_mf_temp_12, _mf_temp_13 + _mf_temp_14 * 24, 4) % 1000000000), _mf_wsloc, 26, (Int32)0x9);
		if (_mf_wsloc[1152] > 64)
		{
			Buffer.BlockCopy(_mf_wsloc, 0, _mf_wsloc, 1576, 80);
			wv = (Int32) Control.Call(0, "MFJZLOG", (new object[] {
				new Reference(_mf_wsloc, 1664, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1656, 4, (Int32)0x207C003), 
				new Reference(_mf_wsloc, 1576, 80, unchecked((Int32)0xB8000000))
			}), (IObjectControl)this);
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
		// Ends with another blank line that, as at the start, is written only on the file path.
		Alphanumeric.InitBlock(_mf_wsloc, 0, (Byte)0x40, 0x50);
		if (_mf_wsloc[1152] > 64)
		{
		}
		else
		{
			_MF_FIELD_1 = 0x0;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
			CompX.Store32bitU((UInt32)0x1, _mf_wsloc, 4600 + 62, 2);
			_MF_CALLFH_dumpfile_00000286((Byte)243, ref _MF_LCDATA);
			_MF_FIELD_1 = 0x1;
			_MF_IMPLICIT_1(ref _MF_LCDATA);
		}
	}
}
