/*
 * Searches a chain of 21-byte block records, read with CBL_READ_VFILE, for an element large enough
 * for the signed 4-byte request in _MF_LCDATA.size, then claims it and may split off the rest. The
 * first link comes from a 999-entry table in leExternal, selected by the 2-byte value at 813. Each
 * block is read into 1464 and links to the next block and to its own element chain, whose records
 * are read into 1488. Every file call and the address conversion leave a status in vp, and a
 * nonzero status ends the search. Trace lines are built at 1672 and passed to _MF_PERFORM_169_4.
 * On success the address goes to _MF_LCDATA.address, the element is written back, and the in-use
 * and peak counters of one of two heaps are raised.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class CEEGTST : IObjectControl
{
	/// <summary>
	/// Reaches a return statement only after an element is claimed or a later step fails. An
	/// exhausted chain, or a block read that fails, leaves the outer loop and returns without
	/// writing the address field.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// The local refers to the same array as the field, so writes through it, such as the trace
		// line at 1672 and the records at 1464 and 1488, are visible to any method that reads the
		// field.
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		var @this = this;
		// The 2-byte value at 813 is one-based, so subtracting 1 gives a table index that must lie
		// in 0..998. A value of 1 gives index 0 and 999 gives 998, while 0 gives -1 and throws.
		int tableIndex = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
		if (tableIndex >= 999 || tableIndex < 0)
		{
			throw new COBOLSubscriptOverflowException();
		}
		// Table entries are 24 bytes each starting at 835, and only the first 4 bytes of an entry
		// are used, as the first block link. Index 2, for example, reads offset 835 + 48 = 883. A
		// zero link means the loop below never runs.
		@this.vr = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 835 + tableIndex * 24, 4);
		// This is the trace test used throughout. Bit 128 of the 4-byte flag word at 332 must be
		// set and the word at 328 must be zero, because an unsigned value is never below 0.
		if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
		{
			wm = 0u;
			wl = 10u;
			// Each trace first fills the 1000-byte line at 1672 with byte 64, so any byte past the
			// copied pieces keeps that fill.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
			// The modulo keeps only the digits that fit the edited field: 4 digits here and 9 on
			// the next line. So 12345 becomes 2345 and 1234567890 becomes 234567890.
			Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
			Edited.Store32bitNumericEditedE((int)vr % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
			{
				byte[] line = _MF_WSBLOCK;
				int o = 1672;
				// The line has a fixed 27-byte layout: 6 literal bytes, the 4 edited digits at
				// 1050, 8 literal bytes and the 9 edited digits at 996.
				Buffer.BlockCopy(_MF_LITBLOCK, 1549, line, o, 6);
				Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 6, 4);
				Buffer.BlockCopy(_MF_LITBLOCK, 1555, line, o + 10, 8);
				Buffer.BlockCopy(_MF_WSBLOCK, 996, line, o + 18, 9);
			}
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
		// The loop follows block links until one is zero. Each pass reads a block record and
		// searches that block's elements only if the block passes the type and size tests.
		while (vr != 0u)
		{
			// The same 27-byte trace runs at the top of every pass, using the current link in vr.
			if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
			{
				wm = 0u;
				wl = 10u;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
				Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
				Edited.Store32bitNumericEditedE((int)vr % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
				{
					byte[] line = _MF_WSBLOCK;
					int o = 1672;
					Buffer.BlockCopy(_MF_LITBLOCK, 1549, line, o, 6);
					Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 6, 4);
					Buffer.BlockCopy(_MF_LITBLOCK, 1555, line, o + 10, 8);
					Buffer.BlockCopy(_MF_WSBLOCK, 996, line, o + 18, 9);
				}
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			// The read position is the current link, and the length is fixed at 21, the size of
			// the block buffer at 1464.
			wa = vr;
			wb = 21u;
			// Around file calls the trace test is wider: either bit 128 or bit 2048 of the word at
			// 332 is enough, but the counter at 328 must still be zero.
			if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
			{
				if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
				{
					wm = 0u;
					wl = 31u;
					Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
					// Here the 4-digit field holds the handle at 790, where the earlier traces
					// printed the table entry number from 813.
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
					Edited.Store32bitNumericEditedE((int)wa % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					Edited.Store32bitNumericEditedE((int)wb % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					{
						byte[] line = _MF_WSBLOCK;
						int o = 1672;
						// The line has a fixed 69-byte layout: a literal, the handle digits, a
						// literal, the position, a literal, the length and a closing 6-byte
						// literal. The element trace uses a 4-byte closing literal instead.
						Buffer.BlockCopy(_MF_LITBLOCK, 1563, line, o, 26);
						Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 26, 4);
						Buffer.BlockCopy(_MF_LITBLOCK, 856, line, o + 30, 9);
						Buffer.BlockCopy(_MF_WSBLOCK, 996, line, o + 39, 9);
						Buffer.BlockCopy(_MF_LITBLOCK, 865, line, o + 48, 6);
						Buffer.BlockCopy(_MF_WSBLOCK, 1005, line, o + 54, 9);
						Buffer.BlockCopy(_MF_LITBLOCK, 871, line, o + 63, 6);
					}
					_MF_PERFORM_169_4(ref _MF_LCDATA);
				}
			}
			// The 2-byte handle at 790 is narrowed to ushort, and the 21 bytes read at position wa
			// land at 1464. vp keeps the returned status.
			vp = (uint)HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), wa, wb, new Reference(_MF_WSBLOCK, 1464, 21, -1207959552));
			if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
			{
				if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
				{
					wm = 0u;
					wl = 31u;
					Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1464, 4) % 1000000000, _MF_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					Edited.Store32bitNumericEditedE(_MF_WSBLOCK[1468] % 100, _MF_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
					// In C#, + binds tighter than <<, so this reads bytes 1469–1472 as a
					// big-endian value: bytes 00 00 01 00 give 256. Every 4-byte big-endian field
					// below is read with the same pattern.
					Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1469] << 8) + _MF_WSBLOCK[1470] << 8) + _MF_WSBLOCK[1471] << 8) + _MF_WSBLOCK[1472]) % 1000000000, _MF_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					// The value at 1473 is placed at 2772 before _MF_PERFORM_169_3 runs, and the
					// bytes at 2672 are copied into the line only after that call.
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1473, 4), _MF_WSBLOCK, 2772);
					_MF_PERFORM_169_3(ref _MF_LCDATA);
					// The last two numbers of the line come from the element-chain link at 1481
					// and the big-endian field at 1477–1480.
					Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1481, 4) % 1000000000, _MF_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1477] << 8) + _MF_WSBLOCK[1478] << 8) + _MF_WSBLOCK[1479] << 8) + _MF_WSBLOCK[1480]) % 1000000000, _MF_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
					{
						byte[] line = _MF_WSBLOCK;
						int o = 1672;
						// s is a running offset into the line because the name piece varies in
						// length, so every later piece shifts along with it.
						int s = 0;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1589, 18);
						s += 18;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1141, 13);
						s += 13;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1058, 10);
						s += 10;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 926, 14);
						s += 14;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1014, 9);
						s += 9;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 940, 7);
						s += 7;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 992, 2);
						s += 2;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 947, 7);
						s += 7;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1023, 9);
						s += 9;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 954, 12);
						s += 12;
						// The name length is the count of bytes before the first byte 64 at 2672,
						// capped at 100. If 2672 + 5 holds the first 64, five bytes are copied. If
						// none of the first 100 bytes is 64, all 100 are copied.
						int nameLength = 0;
						do
						{
							if (64 == _MF_WSBLOCK[2672 + nameLength])
								break;
							nameLength++;
						}
						while (100 > nameLength);
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
						s += nameLength;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 966, 10);
						s += 10;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1041, 9);
						s += 9;
						Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 976, 8);
						s += 8;
						Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1032, 9);
					}
					_MF_PERFORM_169_4(ref _MF_LCDATA);
				}
			}
			// A nonzero read status ends the search. The FC area gets two 2-byte literals at
			// offsets 0 and 2, byte 97 at offset 4 and three literal bytes at offsets 5–7. Then
			// break leaves the outer loop and the method returns.
			if (0u != vp)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
				break;
			}
			// The next-block link is taken before the type test, so both the skip path and the
			// continue path below move on to a new block.
			vr = Comp5.Load32bitU(_MF_WSBLOCK, 1464, 4);
			// Only blocks whose type byte at 1468 equals vn are searched. Other blocks are
			// skipped.
			if (_MF_WSBLOCK[1468] == vn)
			{
				byte[] sizeBlock = _MF_LCDATA.size;
				int position = _MF_LCDATA.sizeOffset;
				int end = position + 3;
				// The first byte is cast to sbyte, so the 4-byte big-endian request is signed: 00
				// 00 00 0D gives 13 and FF FF FF F0 gives -16. The loop adds the other three bytes
				// and stops when position reaches the offset plus 3.
				int requestedSize = (sbyte)sizeBlock[position];
				do
				{
					position++;
					requestedSize = (requestedSize << 8) + sizeBlock[position];
				}
				while (position != end);
				int freeSize = (((_MF_WSBLOCK[1469] << 8) + _MF_WSBLOCK[1470] << 8) + _MF_WSBLOCK[1471] << 8) + _MF_WSBLOCK[1472];
				// A block is skipped only when its size is non-negative and smaller than the
				// request. A request of 100 against a size of 64 skips the block, and continue
				// reaches the next block because vr was already advanced. A size with its top bit
				// set is negative and never causes a skip.
				if (freeSize >= 0 && requestedSize > freeSize)
				{
					continue;
				}
				// A block's element chain starts at the link at 1481. A zero link means the block
				// has no elements, and the outer loop moves on.
				vw = Comp5.Load32bitU(_MF_WSBLOCK, 1481, 4);
				while (vw != 0u)
				{
					// Each element record is read from position vw, 21 bytes long, into the buffer
					// at 1488, so the block record at 1464 stays intact. The element read's status
					// replaces the block read's status in vp.
					wa = vw;
					wb = 21u;
					if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
					{
						if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 31u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
							Edited.Store32bitNumericEditedE((int)wa % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Edited.Store32bitNumericEditedE((int)wb % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								Buffer.BlockCopy(_MF_LITBLOCK, 1563, line, o, 26);
								Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 26, 4);
								Buffer.BlockCopy(_MF_LITBLOCK, 856, line, o + 30, 9);
								Buffer.BlockCopy(_MF_WSBLOCK, 996, line, o + 39, 9);
								Buffer.BlockCopy(_MF_LITBLOCK, 865, line, o + 48, 6);
								Buffer.BlockCopy(_MF_WSBLOCK, 1005, line, o + 54, 9);
								Buffer.BlockCopy(_MF_LITBLOCK, 1607, line, o + 63, 4);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
					}
					vp = (uint)HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), wa, wb, new Reference(_MF_WSBLOCK, 1488, 21, -1207959552));
					if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
					{
						if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 31u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4) % 1000000000, _MF_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Edited.Store32bitNumericEditedE(_MF_WSBLOCK[1492] % 100, _MF_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
							Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496]) % 1000000000, _MF_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
							_MF_PERFORM_169_3(ref _MF_LCDATA);
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4) % 1000000000, _MF_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1501] << 8) + _MF_WSBLOCK[1502] << 8) + _MF_WSBLOCK[1503] << 8) + _MF_WSBLOCK[1504]) % 1000000000, _MF_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								int s = 0;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1589, 18);
								s += 18;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1141, 13);
								s += 13;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1058, 10);
								s += 10;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1154, 18);
								s += 18;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1014, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1172, 7);
								s += 7;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 992, 2);
								s += 2;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 947, 7);
								s += 7;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1023, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 954, 12);
								s += 12;
								int nameLength = 0;
								do
								{
									if (64 == _MF_WSBLOCK[2672 + nameLength])
										break;
									nameLength++;
								}
								while (100 > nameLength);
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
								s += nameLength;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 966, 10);
								s += 10;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1041, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1032, 9);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
					}
					// A failed element read writes the same FC code as a failed block read, but
					// returns at once instead of breaking.
					if (0u != vp)
					{
						Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386, 2);
						Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388, 2);
						Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
						_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
						return;
					}
					// An element whose byte at 1492 is already 1 is passed over by following its
					// link at 1488. While the 4-byte value at 1432 is still zero, the first such
					// element with a nonzero value at 1497 supplies that value.
					if (1 == _MF_WSBLOCK[1492])
					{
						vw = Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4);
						if (0u == Comp5.Load32bitU(_MF_WSBLOCK, 1432, 4) && 0u != Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4))
						{
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 1432);
						}
					}
					else
					{
						sizeBlock = _MF_LCDATA.size;
						position = _MF_LCDATA.sizeOffset;
						end = position + 3;
						requestedSize = (sbyte)sizeBlock[position];
						do
						{
							position++;
							requestedSize = (requestedSize << 8) + sizeBlock[position];
						}
						while (position != end);
						int elementSize = (((_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496];
						// An element smaller than the request is left as it is, and the walk moves
						// on to its link at 1488. As with blocks, a negative size never rejects an
						// element.
						if (elementSize >= 0 && requestedSize > elementSize)
						{
							vw = Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4);
							continue;
						}
						// The element is claimed by setting its byte at 1492 to 1, and the block's
						// value at 1473 is copied into the element's field at 1497.
						_MF_WSBLOCK[1492] = 1;
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1473, 4), _MF_WSBLOCK, 1497);
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 10u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
							_MF_PERFORM_169_3(ref _MF_LCDATA);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								int s = 0;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1611, 26);
								s += 26;
								int nameLength = 0;
								do
								{
									if (64 == _MF_WSBLOCK[2672 + nameLength])
										break;
									nameLength++;
								}
								while (100 > nameLength);
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// ChangePointer32Address is given the 1497 field and the element's 4-byte
						// value at 1505. The 1497 field is copied to 1501 further down, so that
						// copy sees the result of this call.
						Reference.ChangePointer32Address(_MF_WSBLOCK, 1497, (int)Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4), 0, this);
						// The block's value at 1473 replaces whatever 1432 held, including any
						// value recorded while passing claimed elements.
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1473, 4), _MF_WSBLOCK, 1432);
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 10u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4) % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
							_MF_PERFORM_169_3(ref _MF_LCDATA);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								int s = 0;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1637, 30);
								s += 30;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 996, 9);
								s += 9;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 954, 12);
								s += 12;
								int nameLength = 0;
								do
								{
									if (64 == _MF_WSBLOCK[2672 + nameLength])
										break;
									nameLength++;
								}
								while (100 > nameLength);
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							// The 2-byte field at 1560 is read big-endian and cut to 4 digits, so
							// bytes 00 1F print as 31.
							Edited.Store32bitNumericEditedE((((_MF_WSBLOCK[1560] << 8) + _MF_WSBLOCK[1561]) % 10000), _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								Buffer.BlockCopy(_MF_LITBLOCK, 1667, line, o, 20);
								Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 20, 4);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// The status of CBL_MF_SET_AMODE goes into wv, and the code only traces it
						// and never tests it.
						wv = MfpmAPI.CBL_MF_SET_AMODE(new Reference(_MF_WSBLOCK, 1560, 2, 168017921));
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Display.Store32bitLSE(wv % 1000000000, _MF_WSBLOCK, 1058, 9);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								Buffer.BlockCopy(_MF_LITBLOCK, 1687, line, o, 24);
								Buffer.BlockCopy(_MF_WSBLOCK, 1058, line, o + 24, 10);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// The converted copy is kept at 1501, so the 1497 field keeps its
						// unconverted value, and either one can become the returned address.
						Buffer.BlockCopy(_MF_WSBLOCK, 1497, _MF_WSBLOCK, 1501, 4);
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1501] << 8) + _MF_WSBLOCK[1502] << 8) + _MF_WSBLOCK[1503] << 8) + _MF_WSBLOCK[1504]) % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
							_MF_PERFORM_169_3(ref _MF_LCDATA);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								int s = 0;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1711, 22);
								s += 22;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1733, 22);
								s += 22;
								int nameLength = 0;
								do
								{
									if (64 == _MF_WSBLOCK[2672 + nameLength])
										break;
									nameLength++;
								}
								while (100 > nameLength);
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
								s += nameLength;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1755, 25);
								s += 25;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 996, 9);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// The conversion status reuses vp, so the failure check below
						// covers the conversion and not the earlier file read.
						vp = (uint)MfpmAPI.CBL_MF_NATIVE_TO_MF(new Reference(_MF_WSBLOCK, 1501, 4, 34127875));
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
							Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1501] << 8) + _MF_WSBLOCK[1502] << 8) + _MF_WSBLOCK[1503] << 8) + _MF_WSBLOCK[1504]) % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
							_MF_PERFORM_169_3(ref _MF_LCDATA);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								int s = 0;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1711, 22);
								s += 22;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1141, 13);
								s += 13;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1058, 10);
								s += 10;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1733, 22);
								s += 22;
								int nameLength = 0;
								do
								{
									if (64 == _MF_WSBLOCK[2672 + nameLength])
										break;
									nameLength++;
								}
								while (100 > nameLength);
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
								s += nameLength;
								Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1755, 25);
								s += 25;
								Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 996, 9);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Edited.Store32bitNumericEditedE((((_MF_WSBLOCK[1552] << 8) + _MF_WSBLOCK[1553]) % 10000), _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								Buffer.BlockCopy(_MF_LITBLOCK, 1667, line, o, 20);
								Buffer.BlockCopy(_MF_WSBLOCK, 1050, line, o + 20, 4);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// A second address-mode call uses the 2-byte field at 1552 and runs after
						// the conversion. Its status is likewise only traced.
						wv = MfpmAPI.CBL_MF_SET_AMODE(new Reference(_MF_WSBLOCK, 1552, 2, 168017921));
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
						{
							wm = 0u;
							wl = 5u;
							Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
							Display.Store32bitLSE(wv % 1000000000, _MF_WSBLOCK, 1058, 9);
							{
								byte[] line = _MF_WSBLOCK;
								int o = 1672;
								Buffer.BlockCopy(_MF_LITBLOCK, 1687, line, o, 24);
								Buffer.BlockCopy(_MF_WSBLOCK, 1058, line, o + 24, 10);
							}
							_MF_PERFORM_169_4(ref _MF_LCDATA);
						}
						// Only the conversion status is tested here, because vp was overwritten by
						// that call.
						if (0u != vp)
						{
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386, 2);
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388, 2);
							Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
							_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
							return;
						}
						// When amode_00011D43 is nonzero, the caller receives the 4 converted
						// bytes at 1501 unchanged. Otherwise it receives the 1497 value through
						// Comp5.Store32bit.
						if (0 != @this.amode_00011D43)
						{
							Buffer.BlockCopy(_MF_WSBLOCK, 1501, _MF_LCDATA.address, _MF_LCDATA.addressOffset, 4);
						}
						else
						{
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_LCDATA.address, _MF_LCDATA.addressOffset);
						}
						sizeBlock = _MF_LCDATA.size;
						position = _MF_LCDATA.sizeOffset;
						end = position + 3;
						requestedSize = (sbyte)sizeBlock[position];
						do
						{
							position++;
							requestedSize = (requestedSize << 8) + sizeBlock[position];
						}
						while (position != end);
						// The request is rounded up to whole 8-byte doublewords. For example, 13
						// bytes gives quotient 1 and remainder 5, so 2 doublewords and an
						// vo of 16. A request of 16 stays at 16, and a request of 0 gives
						// 0.
						int quotient = requestedSize / 8;
						@this.vq = (uint)quotient;
						@this.rem_00012223 = (ushort)(requestedSize - quotient * 8);
						if (0 != @this.rem_00012223) @this.vq++;
						// The product is taken in long before the cast. vo is the rounded byte
						// count that the split and the heap counters below use.
						@this.vo = (uint)(8L * @this.vq);
						// Only an element strictly larger than vo is split. A 16-byte element for
						// a 13-byte request gives vo 16 and is used whole, with its size field and
						// link left unchanged.
						if (@this.vo < (uint)((((_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496]))
						{
							// The element record is saved at 1512 before _MF_PERFORM_169_11 runs
							// and copied back afterwards, so the updates below start from the
							// record as it was read.
							Buffer.BlockCopy(_MF_WSBLOCK, 1488, _MF_WSBLOCK, 1512, 21);
							// vr takes the element's current link before the split. Its
							// block-chain value is no longer needed, because every path from here
							// ends in a return.
							@this.vr = Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4);
							// The remainder gets what is left after the allocation, placed
							// directly after the allocated bytes. For example, with size 64,
							// vo 16 and address 1000, the remainder is 48 bytes at
							// address 1016.
							@this.vs = ((((uint)_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496];
							@this.vs -= @this.vo;
							@this.vt = Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4);
							@this.vt += @this.vo;
							// _MF_PERFORM_169_11 is called right after vr, vs and vt are set, and
							// vu is used afterwards as the element's new link. If the first two FC
							// bytes then differ from the 2 literal bytes at 1260, the method
							// returns before the element is written back or any counter changes.
							_MF_PERFORM_169_11(ref _MF_LCDATA);
							if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2))
							{
								return;
							}
							Buffer.BlockCopy(_MF_WSBLOCK, 1512, _MF_WSBLOCK, 1488, 21);
							// The restored element is linked to the new remainder record through
							// its next-offset field. Its size is then cut to vo and
							// stored big-endian in 1493–1496.
							Comp5.Store32bit((int)@this.vu, _MF_WSBLOCK, 1488);
							{
								int value = (int)@this.vo;
								_MF_WSBLOCK[1496] = (byte)value;
								_MF_WSBLOCK[1495] = (byte)(value = value >> 8);
								_MF_WSBLOCK[1494] = (byte)(value = value >> 8);
								_MF_WSBLOCK[1493] = (byte)(value >> 8);
							}
						}
						// The updated element is written back to the position it was read from,
						// vw, with the same 21-byte length.
						wa = vw;
						wb = 21u;
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
						{
							if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
							{
								wm = 0u;
								wl = 32u;
								Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)wa % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)wb % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4) % 1000000000, _MF_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE(_MF_WSBLOCK[1492] % 100, _MF_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496]) % 1000000000, _MF_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4) % 1000000000, _MF_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
								_MF_PERFORM_169_3(ref _MF_LCDATA);
								Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1501] << 8) + _MF_WSBLOCK[1502] << 8) + _MF_WSBLOCK[1503] << 8) + _MF_WSBLOCK[1504]) % 1000000000, _MF_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								{
									byte[] line = _MF_WSBLOCK;
									int o = 1672;
									int s = 0;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1780, 19);
									s += 19;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 918, 8);
									s += 8;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1050, 4);
									s += 4;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 996, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 865, 6);
									s += 6;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1005, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1506, 18);
									s += 18;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1014, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1172, 7);
									s += 7;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 992, 2);
									s += 2;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 947, 7);
									s += 7;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1023, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 954, 12);
									s += 12;
									int nameLength = 0;
									do
									{
										if (64 == _MF_WSBLOCK[2672 + nameLength])
											break;
										nameLength++;
									}
									while (100 > nameLength);
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
									s += nameLength;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 966, 10);
									s += 10;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1041, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1032, 9);
								}
								_MF_PERFORM_169_4(ref _MF_LCDATA);
							}
						}
						// vp now takes the write status. A nonzero status writes the FC code and
						// returns before the heap counters change.
						vp = (uint)HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), wa, wb, new Reference(_MF_WSBLOCK, 1488, 21, -1207959552));
						if (128u == (128u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)) || 2048u == (2048u & Comp5.Load32bitU(_MF_WSBLOCK, 332, 4)))
						{
							if (0u >= Comp5.Load32bitU(_MF_WSBLOCK, 328, 4))
							{
								wm = 0u;
								wl = 32u;
								Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
								Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)wa % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)wb % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1488, 4) % 1000000000, _MF_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE(_MF_WSBLOCK[1492] % 100, _MF_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1493] << 8) + _MF_WSBLOCK[1494] << 8) + _MF_WSBLOCK[1495] << 8) + _MF_WSBLOCK[1496]) % 1000000000, _MF_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_WSBLOCK, 1505, 4) % 1000000000, _MF_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 1497, 4), _MF_WSBLOCK, 2772);
								_MF_PERFORM_169_3(ref _MF_LCDATA);
								Edited.Store32bitNumericEditedE(((((_MF_WSBLOCK[1501] << 8) + _MF_WSBLOCK[1502] << 8) + _MF_WSBLOCK[1503] << 8) + _MF_WSBLOCK[1504]) % 1000000000, _MF_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
								{
									byte[] line = _MF_WSBLOCK;
									int o = 1672;
									int s = 0;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1799, 19);
									s += 19;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1141, 13);
									s += 13;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1058, 10);
									s += 10;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1377, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1050, 4);
									s += 4;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 996, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 865, 6);
									s += 6;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1005, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1506, 18);
									s += 18;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1014, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 1172, 7);
									s += 7;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 992, 2);
									s += 2;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 947, 7);
									s += 7;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1023, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 954, 12);
									s += 12;
									int nameLength = 0;
									do
									{
										if (64 == _MF_WSBLOCK[2672 + nameLength])
											break;
										nameLength++;
									}
									while (100 > nameLength);
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 2672, nameLength);
									s += nameLength;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 966, 10);
									s += 10;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1041, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_LITBLOCK, 856, 9);
									s += 9;
									Alphanumeric.CopyBlock(line, o + s, _MF_WSBLOCK, 1032, 9);
								}
								_MF_PERFORM_169_4(ref _MF_LCDATA);
							}
						}
						if (0u != vp)
						{
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386, 2);
							Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388, 2);
							Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
							_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
							return;
						}
						// The 4-byte heapId is compared with a 4-byte literal at 1208. A match
						// updates the counters at 754 and 734, and any other value updates the
						// counters at 786 and 766.
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4))
						{
							byte[] statBlock = _MF_LCDATA.leExternal;
							position = _MF_LCDATA.leExternalOffset + 754;
							end = position + 3;
							// The in-use counter is read big-endian without sign extension, then
							// vo is added and the sum is stored back. For example, 100 plus a vo
							// of 16 stores 116.
							int inUse = statBlock[position];
							do
							{
								position++;
								inUse = (inUse << 8) + statBlock[position];
							}
							while (position != end);
							uint newInUse = (uint)inUse + @this.vo;
							{
								int start = _MF_LCDATA.leExternalOffset + 754;
								int index = start + 4;
								int value = (int)newInUse;
								// The store fills from the last byte backwards. For 116 (0x74),
								// byte start+3 gets 0x74 and bytes start through start+2 get 0.
								do
								{
									index--;
									statBlock[index] = (byte)value;
									value >>= 8;
								}
								while (index != start);
							}
							position = _MF_LCDATA.leExternalOffset + 754;
							end = position + 3;
							int current = statBlock[position];
							do
							{
								position++;
								current = (current << 8) + statBlock[position];
							}
							while (position != end);
							position = _MF_LCDATA.leExternalOffset + 734;
							end = position + 3;
							int peak = statBlock[position];
							do
							{
								position++;
								peak = (peak << 8) + statBlock[position];
							}
							while (position != end);
							// The peak is raised to the new in-use value only when that value is
							// larger, compared unsigned. An in-use value of 116 over a peak of 110
							// copies 116 across, while a peak of 200 stays.
							if ((uint)current > (uint)peak)
							{
								Buffer.BlockCopy(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 754, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 734, 4);
							}
						}
						else
						{
							// This is the same update for the other heap: the in-use counter at
							// 786 and the peak at 766.
							byte[] statBlock = _MF_LCDATA.leExternal;
							position = _MF_LCDATA.leExternalOffset + 786;
							end = position + 3;
							int inUse = statBlock[position];
							do
							{
								position++;
								inUse = (inUse << 8) + statBlock[position];
							}
							while (position != end);
							uint newInUse = (uint)inUse + @this.vo;
							{
								int start = _MF_LCDATA.leExternalOffset + 786;
								int index = start + 4;
								int value = (int)newInUse;
								do
								{
									index--;
									statBlock[index] = (byte)value;
									value >>= 8;
								}
								while (index != start);
							}
							position = _MF_LCDATA.leExternalOffset + 786;
							end = position + 3;
							int current = statBlock[position];
							do
							{
								position++;
								current = (current << 8) + statBlock[position];
							}
							while (position != end);
							position = _MF_LCDATA.leExternalOffset + 766;
							end = position + 3;
							int peak = statBlock[position];
							do
							{
								position++;
								peak = (peak << 8) + statBlock[position];
							}
							while (position != end);
							if ((uint)current > (uint)peak)
							{
								Buffer.BlockCopy(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 786, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 766, 4);
							}
						}
						// A successful allocation returns without this method writing the FC area,
						// so it keeps the bytes it held before the call or the bytes
						// _MF_PERFORM_169_11 left there.
						return;
					}
				}
			}
		}
	}
}
