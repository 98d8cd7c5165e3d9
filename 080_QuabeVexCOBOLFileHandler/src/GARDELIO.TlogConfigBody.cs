/*
 * Applies one numbered setting to this object's working storage, using the request code in
 * _MF_LCDATA.aow and a caller value read 4 bytes into the aou/aov buffer. Each accepted setting is
 * copied into a fixed offset of the shared block or into a field. A rejected setting leaves a
 * literal code in the 4-byte result field at 0x3C68, which is checked at the end and may hand
 * control to _MF_PERFORM_496014_5. Three further routines walk a table of 24-byte entries through
 * the pointers at 0x46F8 and 0x56C0, running steps 13, 14 and 15 on the entries they reach. Where
 * the 0x3CB4 level allows, they finish through steps 6 or 5.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;


namespace QuabeVex.COBOL.FileHandler
{
public partial class GARDELIO : IObjectControl
{
	
/// <summary>
/// Returns true on every path. Whether a setting was taken has to be read from the result field at
/// 0x3C68, not from the return value.
/// </summary>
private bool _MF_PERFORM_496014_125(ref _MF_LCTYPE_2 _MF_LCDATA)
{
    // This copies the array reference, not the data, so every write through _MF_LBLOCK changes the
    // shared working storage that the other routines read.
    byte[] _MF_LBLOCK = _MF_WSBLOCK;
	// When the value at 0x3C78 is zero, step 1 runs before any setting is applied.
	if (Comp5.Load32bitU(_MF_LBLOCK, 0x3C78, 0x04) == 0U)
	{
	    _MF_PERFORM_496014_1(ref _MF_LCDATA);
	}
	// Resets the result field to the 4 bytes at literal offset 0 on every call. Later checks
	// compare against that same literal to tell whether a branch rejected the setting.
	Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0, 0x04);
	uint _MF_0x184B = _MF_LCDATA.aow;
	if (_MF_0x184B == 1U) {
	    Reference _MF_0x184D = default(Reference);
		// A flag byte of 1 at 0x4660 makes step 0 run before the block pointed to by 0x56C0 is
		// resolved. Cases 4, 22 and 25 repeat this order.
		if (_MF_LBLOCK[0x4660] == 1)
		{
		    _MF_PERFORM_496014_0(ref _MF_LCDATA);
		}
		// Turns the 8-byte pointer stored at 0x56C0 into a byte array and an index in aoc/aod, so
		// later offsets such as +0x30 are relative to that block.
		_MF_0x184D = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x184D.Bytes;
		_MF_LCDATA.aod = _MF_0x184D.Index;
		// Goes ahead only when all 12 bytes at +0x30 of that block equal the single literal byte
		// at 0x28B. Otherwise the literal at 0xA59 is stored as the result.
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) == 0)
		{
			// The caller's first 4 bytes hold a length. Anything above 260 is rejected before any
			// byte is scanned.
			if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov, 0x04) > 260U)
			{
				Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
			}
			else
			{
				Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov, _MF_LBLOCK, 0x4520, 0x04);
				// Walks backwards from the stated length and stops at the last zero byte, leaving
				// a count that includes that zero. Example: length 5 with data a b 0 c d goes 5,
				// 4, 3 and stops at 3. With no zero byte the count falls to 0.
				while (!(Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) == 0U))
				{
					if (_MF_LCDATA.aou[_MF_LCDATA.aov + 0x04 + (int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1] == 0)
					{
						break;
					}
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1, _MF_LBLOCK, 0x4520);
				}
				// A count under 2 means there was no zero byte, or it sat at the first position.
				// Both are rejected, as is a count of exactly 260 whose final byte is nonzero.
				if (Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) < 2U
					|| (Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) == 260U
						&& _MF_LCDATA.aou[_MF_LCDATA.aov + 0x04 + (int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1] != 0))
				{
					Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
				}
				else
				{
					// The accepted count, terminator included, is kept in oj, and that many bytes
					// are copied to 0x4C80.
					oj = Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04);
					Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x4C80, (int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04));
				}
			}
		}
		else
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA59, 0x04);
		}
	}
	else if (_MF_0x184B == 8U) {
		// Like case 1, but there is no check on the pointed block, and the scan starts at 260
		// whatever length the caller gave.
		if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov, 0x04) > 260U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else
		{
			Comp5.Store32bit(260, _MF_LBLOCK, 0x4520);
			while (!(Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) == 0U))
			{
				if (_MF_LCDATA.aou[_MF_LCDATA.aov + 0x04 + (int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1] == 0)
				{
					break;
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1, _MF_LBLOCK, 0x4520);
			}
			if (Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) < 2U
				|| (Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) == 260U
					&& _MF_LCDATA.aou[_MF_LCDATA.aov + 0x04 + (int)Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) - 1] != 0))
			{
				Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
			}
			else
			{
				ok = Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04);
				// Fills all 260 bytes at 0x4D90 with 0x20 first, so the area after the copied
				// count bytes does not keep an earlier value.
				Alphanumeric.InitBlock(_MF_LBLOCK, 0x4D90, 0x20, 260);
				Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x4D90, (int)ok);
			}
		}
	}
	else if (_MF_0x184B == 2U) {
		Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x4508, 0x04);
	}
	else if (_MF_0x184B == 11U) {
		// Values above 100 are rejected. An accepted value is narrowed to its low byte in op.
		if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) > 100U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else
		{
			op = (byte)Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04);
		}
	}
	else if (_MF_0x184B == 9U) {
		    // Only the low byte of the value is kept, and no range is checked.
		    _MF_LBLOCK[0x4504] = (byte)Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04);
	}
	else if (_MF_0x184B == 14U) {
		// Unlike the other cases this one writes back: the caller's value slot is overwritten with
		// oq.
		Comp5.Store32bit((int)oq, _MF_LCDATA.aou, _MF_LCDATA.aov + 0x04);
	}
	else if (_MF_0x184B == 3U) {
		// Values above 0xFFF00000 are rejected. Any other value is copied as is to 0x450C.
		if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) > 0xFFF00000U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else
		{
			Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x450C, 0x04);
		}
	}
	else if (_MF_0x184B == 6U) {
	    Reference _MF_0x188C = default(Reference);
		_MF_0x188C = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x188C.Bytes;
		_MF_LCDATA.aod = _MF_0x188C.Index;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0 || Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) < 2U || Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) > 0xFFFFFFFFU)
		{
			// A value below 2 is rejected. The comparison with 0xFFFFFFFF can never be true for a
			// 32-bit unsigned value.
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else
		{
			Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x4510, 0x04);
			// Stores the value minus 1. Example: 5 is kept as 4, and the smallest accepted value,
			// 2, is kept as 1.
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4510, 0x04) - 1, _MF_LBLOCK, 0x4510);
		}
	}
	else if (_MF_0x184B == 4U) {
		uint _MF_0x1865 = Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04);
		// A value of 4 sets the flag byte at 0x4664 and is rewritten to 1 in the caller's buffer,
		// so it is applied as 1. Only 1, 3 and 4 get past this point.
		if (_MF_0x1865 == 4U)
		{
			_MF_LBLOCK[0x4664] = 1;
			Comp5.Store32bit(1, _MF_LCDATA.aou, _MF_LCDATA.aov + 0x04);
		}
		else if (_MF_0x1865 != 1U && _MF_0x1865 != 3U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		// The copy into the pointed block happens only when the value was accepted, meaning the
		// result field still equals its reset literal.
		if (Alphanumeric.CompareAlphaToAlpha(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0x00, 0x04) == 0)
		{
			if (_MF_LBLOCK[0x4660] == 1)
			{
				_MF_PERFORM_496014_0(ref _MF_LCDATA);
			}
			Reference _MF_0x186F = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
			_MF_LCDATA.aoc = _MF_0x186F.Bytes;
			_MF_LCDATA.aod = _MF_0x186F.Index;
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
			{
				Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
			}
			else
			{
				// The accepted value lands at +0x08 of the block pointed to by 0x56C0.
				Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LCDATA.aoc, _MF_LCDATA.aod + 0x08, 0x04);
			}
		}
	}
	else if (_MF_0x184B == 7U) {
	    Reference _MF_0x1881 = default(Reference);
		_MF_0x1881 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x1881.Bytes;
		_MF_LCDATA.aod = _MF_0x1881.Index;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			og = 0;
		}
		else
		{
			og = 1;
		}
	}
	else if (_MF_0x184B == 12U) {
	    Reference _MF_0x1891 = default(Reference);
		_MF_0x1891 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x1891.Bytes;
		_MF_LCDATA.aod = _MF_0x1891.Index;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			// Cases 12, 15, 16 and 17/18 reduce the caller's value to a flag. Zero becomes the
			// reset literal at offset 0 and anything else becomes 1, each stored at its own
			// offset.
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x45C0, _MF_LITBLOCK, 0x00, 0x04);
		}
		else
		{
			Comp5.Store32bit(1, _MF_LBLOCK, 0x45C0);
		}
	}
	else if (_MF_0x184B == 65534U) {
		// Both codes store the caller's value at 0x45EC. 65534 then sets 0x45F0 to 1, and 65535
		// sets it to the offset 0 literal.
		Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x45EC, 0x04);
		Comp5.Store32bit(1, _MF_LBLOCK, 0x45F0);
	}
	else if (_MF_0x184B == 65535U) {
		Buffer.BlockCopy(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, _MF_LBLOCK, 0x45EC, 0x04);
		Alphanumeric.CopyBlock(_MF_LBLOCK, 0x45F0, _MF_LITBLOCK, 0x00, 0x04);
	}
	else if (_MF_0x184B == 15U) {
	    Reference _MF_0x1892 = default(Reference);
		_MF_0x1892 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x1892.Bytes;
		_MF_LCDATA.aod = _MF_0x1892.Index;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x45D0, _MF_LITBLOCK, 0x00, 0x04);
		}
		else
		{
			Comp5.Store32bit(1, _MF_LBLOCK, 0x45D0);
		}
	}
	else if (_MF_0x184B == 16U) {
	    Reference _MF_0x1893 = default(Reference);
		_MF_0x1893 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x1893.Bytes;
		_MF_LCDATA.aod = _MF_0x1893.Index;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x45D4, _MF_LITBLOCK, 0x00, 0x04);
		}
		else
		{
			Comp5.Store32bit(1, _MF_LBLOCK, 0x45D4);
		}
	}
	else if (_MF_0x184B == 17U || _MF_0x184B == 18U) {
		// This case does not resolve 0x56C0 again. It checks whatever block aoc/aod were left
		// pointing at by earlier calls.
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LITBLOCK, 0x28B, 0x0C, 0x01) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
		}
		else if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			Alphanumeric.CopyBlock(_MF_LBLOCK, 0x45D8, _MF_LITBLOCK, 0x00, 0x04);
		}
		else
		{
			Comp5.Store32bit(1, _MF_LBLOCK, 0x45D8);
		}
	}
	else if (_MF_0x184B == 19U) {
		// Reads an 8-byte value here, not 4. Nonzero stores the two named procedure handles at
		// 0x4608 and 0x4610, and runs step 16 between them when 0x6AC8 is zero.
		if (Comp5.Load64bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x08) != 0UL)
		{
			ou = 1;
			Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("REPL_EXIT_PROC", this), _MF_LBLOCK, 0x4608);

			if (Comp5.Load64bitU(_MF_LBLOCK, 0x6AC8, 0x08) == 0UL)
			{
			    _MF_PERFORM_496014_16(ref _MF_LCDATA);
			}
			Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("LOG_SPLIT_CHECK", this), _MF_LBLOCK, 0x4610);
		}
		else
		{
			ou = 0;
			// Only 0x4608 is cleared. 0x4610 keeps any handle set earlier.
			Comp5.Store64bit(0L, _MF_LBLOCK, 0x4608);
		}
	}
	else if (_MF_0x184B == 20U) {
		if (Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04) == 0U)
		{
			ov = 0;
		}
		else
		{
			ov = 1;
		}
	}
	else if (_MF_0x184B == 22U) {
	    Reference _MF_0x189B = default(Reference);
		if (_MF_LBLOCK[0x4660] == 1)
		{
		    _MF_PERFORM_496014_0(ref _MF_LCDATA);
		}
		_MF_0x189B = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x189B.Bytes;
		_MF_LCDATA.aod = _MF_0x189B.Index;
		// The caller's 8-byte value is itself a pointer, resolved into aoi/aoj. Its first 4 bytes
		// are read and its next 4 go to 0x45E0.
		_MF_0x189B = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x08), 0x00, this);
		_MF_LCDATA.aoi = _MF_0x189B.Bytes;
		_MF_LCDATA.aoj = _MF_0x189B.Index;
		uint _MF_0x189C = Comp5.Load32bitU(_MF_LCDATA.aoi, _MF_LCDATA.aoj, 0x04);
		// Writes the value most significant byte first into +0x3C..+0x3F. Example: 0x01020304
		// becomes the bytes 01 02 03 04.
		for (int _MF_0x189D = 3; _MF_0x189D >= 0; _MF_0x189D--)
		{
			_MF_LCDATA.aoc[_MF_LCDATA.aod + 0x3C + _MF_0x189D] = (byte)_MF_0x189C;
			_MF_0x189C >>= 8;
		}
		Buffer.BlockCopy(_MF_LCDATA.aoi, _MF_LCDATA.aoj + 0x04, _MF_LBLOCK, 0x45E0, 0x04);
	}
	else if (_MF_0x184B == 23U) {
		px = Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04);
	}
	else if (_MF_0x184B == 24U) {
	    Reference _MF_0x189F = default(Reference);
		// Resolves the caller's 8-byte pointer and copies 8 bytes from its target to 0x70F8.
		_MF_0x189F = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x08), 0x00, this);
		_MF_LCDATA.aoe = _MF_0x189F.Bytes;
		_MF_LCDATA.aof = _MF_0x189F.Index;
		Buffer.BlockCopy(_MF_LCDATA.aoe, _MF_LCDATA.aof, _MF_LBLOCK, 0x70F8, 0x08);
	}
	else if (_MF_0x184B == 25U) {
	    Reference _MF_0x18A1 = default(Reference);
		if (_MF_LBLOCK[0x4660] == 1)
		{
		    _MF_PERFORM_496014_0(ref _MF_LCDATA);
		}
		_MF_0x18A1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x18A1.Bytes;
		_MF_LCDATA.aod = _MF_0x18A1.Index;
		// Same byte order as case 22, but the caller's own 4-byte value goes into the first 4
		// bytes of the block.
		uint _MF_0x18A2 = Comp5.Load32bitU(_MF_LCDATA.aou, _MF_LCDATA.aov + 0x04, 0x04);
		for (int _MF_0x18A3 = 3; _MF_0x18A3 >= 0; _MF_0x18A3--)
		{
			_MF_LCDATA.aoc[_MF_LCDATA.aod + _MF_0x18A3] = (byte)_MF_0x18A2;
			_MF_0x18A2 >>= 8;
		}
	}
	else {
		// Any request code not listed above is rejected with the 0xA55 literal.
		Alphanumeric.CopyBlock(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0xA55, 0x04);
	}
	// Reads the result field as a signed big-endian 32-bit number. The top byte is sign-extended
	// through sbyte.
	int _MF_0x18A4 = (((((sbyte)_MF_LBLOCK[0x3C68] << 8) + _MF_LBLOCK[0x3C69]) << 8) + _MF_LBLOCK[0x3C6A] << 8) + _MF_LBLOCK[0x3C6B];
	// A result above 1 goes on to step 5, with 3 stored at 0x44F4, but only while the value at
	// 0x3CB4 is at most 3.
	if (_MF_0x18A4 > 1 && 3U >= Comp5.Load32bitU(_MF_LBLOCK, 0x3CB4, 0x04))
	{
		Comp5.Store32bit(3, _MF_LBLOCK, 0x44F4);
		_MF_PERFORM_496014_5(ref _MF_LCDATA);
	}
	return true;
}

/// <summary>
/// Visits every used entry of the table pointed to by 0x46F8 and sets os to 1 first. If the count
/// at 0x4578 is zero, nothing else runs.
/// </summary>
private bool _MF_PERFORM_496014_126(ref _MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] _MF_LBLOCK = _MF_WSBLOCK;
	os = 1;
	if (Comp5.Load32bitU(_MF_LBLOCK, 0x4578, 0x04) > 0U)
	{
		// The count is copied to 0x4594, and the loop bound is read from that copy.
		Buffer.BlockCopy(_MF_LBLOCK, 0x4578, _MF_LBLOCK, 0x4594, 0x04);
	    Reference _MF_0x18A6 = default(Reference);
		_MF_0x18A6 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x46F8, 8), 0x00, this);
		_MF_LCDATA.any = _MF_0x18A6.Bytes;
		_MF_LCDATA.anz = _MF_0x18A6.Index;
		Comp5.Store32bit(1, _MF_LBLOCK, 0x4580);
		// 0x4580 is a 1-based index. It is left at the count plus one when the loop ends, and
		// _MF_PERFORM_496014_127 reads the index from this same field.
		while (!(Comp5.Load32bitU(_MF_LBLOCK, 0x4580, 0x04) > Comp5.Load32bitU(_MF_LBLOCK, 0x4594, 0x04)))
		{
		    Reference _MF_0x18A8 = default(Reference);
			// Entries are 0x18 bytes apart, starting 8 bytes into the table. Example: index 3
			// reads its pointer at 0x08 + 2 * 0x18 = 0x38. The pointer is resolved into aoc/aod
			// before its zero test.
			_MF_0x18A8 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 0x08 + ((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4580, 0x04) - 1) * 0x18, 8), 0x00, this);
			_MF_LCDATA.aoc = _MF_0x18A8.Bytes;
			_MF_LCDATA.aod = _MF_0x18A8.Index;
			// A zero pointer marks an unused slot. Steps 13 and 14 run only for nonzero slots.
			if (Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 0x08 + ((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4580, 0x04) - 1) * 0x18, 8) != 0UL)
			{
				_MF_PERFORM_496014_13(ref _MF_LCDATA);
				_MF_PERFORM_496014_14(ref _MF_LCDATA);
				// When the entry's 4-byte value at +0x08 is 2, its address is saved at 0x46D0
				// before step 15, which runs after it.
				if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x08, 0x04) == 2U)
				{
					Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod, 0x00, this), _MF_LBLOCK, 0x46D0);
					_MF_PERFORM_496014_15(ref _MF_LCDATA);
				}
			}
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4580, 0x04) + 1, _MF_LBLOCK, 0x4580);
		}
	}
	return true;
}

private bool _MF_PERFORM_496014_127(ref _MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] _MF_LBLOCK = _MF_WSBLOCK;
	// Runs only when anc is nonzero and the 0x4660 flag byte is not 1.
	if (_MF_LCDATA.anc != 0U && !(_MF_LBLOCK[0x4660] == 1))
	{
		_MF_PERFORM_496014_10(ref _MF_LCDATA);
		// 0x4520 is the same field case 1 of _MF_PERFORM_496014_125 uses as its scan count. Here a
		// zero left by step 10 selects the entry at the current 0x4580 index.
		if (Comp5.Load32bitU(_MF_LBLOCK, 0x4520, 0x04) == 0U)
		{
		    Reference _MF_0x18AA = default(Reference);
			// Uses any/anz as last resolved, so the table pointer from _MF_PERFORM_496014_126 or
			// from step 10 must already be in place.
			_MF_0x18AA = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 0x08 + ((int)Comp5.Load32bitU(_MF_LBLOCK, 0x4580, 0x04) - 1) * 0x18, 8), 0x00, this);
			_MF_LCDATA.aoc = _MF_0x18AA.Bytes;
			_MF_LCDATA.aod = _MF_0x18AA.Index;
			_MF_PERFORM_496014_13(ref _MF_LCDATA);
			_MF_PERFORM_496014_14(ref _MF_LCDATA);
			if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x08, 0x04) == 2U)
			{
				Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod, 0x00, this), _MF_LBLOCK, 0x46D0);
				_MF_PERFORM_496014_15(ref _MF_LCDATA);
			}
			// The test 0 >= value on an unsigned field is true only for zero. In that case step 6
			// runs, with 24 stored at 0x44F4.
			if (0U >= Comp5.Load32bitU(_MF_LBLOCK, 0x3CB4, 0x04))
			{
				Comp5.Store32bit(24, _MF_LBLOCK, 0x44F4);
				_MF_PERFORM_496014_6(ref _MF_LCDATA);
			}
			// A result field that differs from its reset literal leads to step 5, also with 24
			// stored at 0x44F4, while 0x3CB4 is at most 3.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0x00, 0x04) != 0 && 3U >= Comp5.Load32bitU(_MF_LBLOCK, 0x3CB4, 0x04))
			{
				Comp5.Store32bit(24, _MF_LBLOCK, 0x44F4);
				_MF_PERFORM_496014_5(ref _MF_LCDATA);
			}
		}
	}
	return true;
}

/// <summary>
/// The opposite condition to the step-0 calls: runs only when the 0x4660 flag byte is 0.
/// </summary>
private bool _MF_PERFORM_496014_128(ref _MF_LCTYPE_2 _MF_LCDATA)
{
    byte[] _MF_LBLOCK = _MF_WSBLOCK;
	if (_MF_LBLOCK[0x4660] == 0)
	{
	    Reference _MF_0x18AD = default(Reference);
		_MF_0x18AD = Reference.GetReference((long)Comp5.Load64bitU(_MF_LBLOCK, 0x56C0, 8), 0x00, this);
		_MF_LCDATA.aoc = _MF_0x18AD.Bytes;
		_MF_LCDATA.aod = _MF_0x18AD.Index;
		// Runs only step 13 on the block pointed to by 0x56C0. Steps 14 and 15 are not run here.
		_MF_PERFORM_496014_13(ref _MF_LCDATA);
		if (0U >= Comp5.Load32bitU(_MF_LBLOCK, 0x3CB4, 0x04))
		{
			Comp5.Store32bit(24, _MF_LBLOCK, 0x44F4);
			_MF_PERFORM_496014_6(ref _MF_LCDATA);
		}
		if (Alphanumeric.CompareAlphaToAlpha(_MF_LBLOCK, 0x3C68, _MF_LITBLOCK, 0x00, 0x04) != 0 && 3U >= Comp5.Load32bitU(_MF_LBLOCK, 0x3CB4, 0x04))
		{
			Comp5.Store32bit(24, _MF_LBLOCK, 0x44F4);
			_MF_PERFORM_496014_5(ref _MF_LCDATA);
		}
	}
	return true;
}

}
}
