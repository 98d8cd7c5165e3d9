/*
 * Walks structures held in memory blocks reached through Reference.GetReference and the art
 * buffer, checks them against working storage and records the results. All methods share the byte
 * array _MF_WSBLOCK and read and write fixed offsets in it. They report through a 2-byte status at
 * 35296: a first byte of 48 lets later steps continue, and failure paths copy other literal values
 * into it. _122 reads a 14-byte header and then, for each entry, _601 reads a 16-byte header and
 * searches with _603/_604, which compare two segment lists fed by _605 and _606, while _602 stores
 * each result in the aqr table. _121 computes a size rounded to multiples of 8, and _197 with _196
 * validates fields of a record in art.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Runs fixed groups of calls, each gated on the status at 35296, on the 4-byte fields at
		/// 64816, 64820 and 64824 differing from literal offset 0, and on the 32-bit value at 64864
		/// being zero. The status is reset from literal 324 before the first two groups, so a
		/// failure in the first group does not stop the second. The saved status at 37096 decides
		/// what is left in 35296 at the end.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_128(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 64816, _MF_LITBLOCK, 0, 4) != 0 && Comp5.Load32bitU(wSBLOCK, 64864, 4) == 0)
			{
				// _92 and _249 run only when the 64-bit value at 30000 is nonzero; 35680 is set
				// from 37096 either way.
				if (Comp5.Load64bitU(wSBLOCK, 30000, 8) != 0)
				{
					_MF_PERFORM_802794_92(ref _MF_LCDATA);
					_MF_PERFORM_802794_249(ref _MF_LCDATA);
				}
				wSBLOCK[35680] = wSBLOCK[37096];
				_MF_PERFORM_802794_260(ref _MF_LCDATA);
			}
			if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 64820, _MF_LITBLOCK, 0, 4) != 0)
			{
				Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				if (Comp5.Load32bitU(wSBLOCK, 64880, 4) != 0 && wSBLOCK[65074] == 0)
				{
					_MF_PERFORM_802794_90(ref _MF_LCDATA);
					_MF_PERFORM_802794_261(ref _MF_LCDATA);
				}
				// Reached only if the status still starts with 48 after the _90/_261 pair. 64544
				// is refreshed from 37079 here, and _126 reads that byte.
				if (wSBLOCK[35296] == 48)
				{
					wSBLOCK[64544] = wSBLOCK[37079];
					if (Comp5.Load32bitU(wSBLOCK, 64864, 4) == 0 && wSBLOCK[65074] == 0)
					{
						_MF_PERFORM_802794_1032(ref _MF_LCDATA);
						_MF_PERFORM_802794_46(ref _MF_LCDATA);
						_MF_PERFORM_802794_249(ref _MF_LCDATA);
					}
					_MF_PERFORM_802794_261(ref _MF_LCDATA);
				}
			}
			if (wSBLOCK[35296] == 48 && Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 64816, _MF_LITBLOCK, 0, 4) != 0)
			{
				// When the saved status at 37096 equals the literal-324 reset value, 35680 becomes
				// 130 if 64541 is 1 and 48 otherwise, before _262 runs.
				if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 37096, _MF_LITBLOCK, 324, 2) == 0)
				{
					if (wSBLOCK[64541] == 1)
					{
						wSBLOCK[35680] = 130;
					}
					else
					{
						wSBLOCK[35680] = 48;
					}
					_MF_PERFORM_802794_262(ref _MF_LCDATA);
				}
				if (Comp5.Load32bitU(wSBLOCK, 64864, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 64824, _MF_LITBLOCK, 0, 4) != 0)
				{
					_MF_PERFORM_802794_263(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_264(ref _MF_LCDATA);
				if (Comp5.Load32bitU(wSBLOCK, 64864, 4) == 0)
				{
					_MF_PERFORM_802794_53(ref _MF_LCDATA);
					_MF_PERFORM_802794_249(ref _MF_LCDATA);
				}
			}
			// _261 runs whatever status the earlier groups left.
			_MF_PERFORM_802794_261(ref _MF_LCDATA);
			if (wSBLOCK[35296] == 48)
			{
				wSBLOCK[37427] = 128;
				if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 37078, _MF_LITBLOCK, 2965, 2) == 0)
				{
					_MF_PERFORM_802794_265(ref _MF_LCDATA);
				}
				// A saved status that differs from the reset value is copied back into 35296 only
				// when rn is 0. Otherwise 35296 is reset from literal 324 again and the saved
				// value is dropped.
				if (Alphanumeric.CompareAlphaToAlpha(wSBLOCK, 37096, _MF_LITBLOCK, 324, 2) != 0)
				{
					if (0 == rn)
					{
						Buffer.BlockCopy(wSBLOCK, 37096, wSBLOCK, 35296, 2);
					}
					else
					{
						Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
					}
				}
				_MF_PERFORM_802794_129(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Accepts byte 35298 when it is 0, 128, 160, 161 or 162. Any other value overwrites the
		/// 4-byte field at 35496 from literal offset 0, and the callers in _604 then test 35496 for
		/// zero to end the walk.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_607(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			if (wSBLOCK[35298] != 0 && wSBLOCK[35298] != 128 && wSBLOCK[35298] != 162 && wSBLOCK[35298] != 160 && wSBLOCK[35298] != 161)
			{
				Alphanumeric.CopyBlock(wSBLOCK, 35496, _MF_LITBLOCK, 0, 4);
			}
		}

		/// <summary>
		/// Reads the next 10-byte segment entry from apn/apo into 40494..40503. The start is
		/// big-endian at 40496..40499 and the length at 40500..40503, while _604 compares 40494 and
		/// 40495 with 40408 and 40409. 35492 is the read offset, and 35480 counts entries against
		/// the big-endian limit at 40478..40479. Example: offset 20, count 1 and limit 3 read
		/// apn[apo+20..29], leaving offset 30 and count 2.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_606(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// At the limit, the start field at 40496 is overwritten from literal 545 and neither
			// offset nor count moves.
			if (Comp5.Load32bitU(wSBLOCK, 35480, 4) >= (wSBLOCK[40478] << 8) + wSBLOCK[40479])
			{
				Alphanumeric.CopyBlock(wSBLOCK, 40496, _MF_LITBLOCK, 545, 4);
				return;
			}
			Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int)Comp5.Load32bitU(wSBLOCK, 35492, 4) + 1 - 1, wSBLOCK, 40494, 10);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35492, 4) + 10, wSBLOCK, 35492);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35480, 4) + 1, wSBLOCK, 35480);
		}

		/// <summary>
		/// Feeds the other list: below the count at 40244 it calls _239, then increments 35496, so
		/// 35496 counts the items taken. Once that list is exhausted, 40404 becomes -1, which reads
		/// back unsigned as 0xFFFFFFFF and is compared with the start at 40496 in _604.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_605(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			if (Comp5.Load32bitU(wSBLOCK, 35496, 4) < Comp5.Load32bitU(wSBLOCK, 40244, 4))
			{
				_MF_PERFORM_802794_239(ref _MF_LCDATA);
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35496, 4) + 1, wSBLOCK, 35496);
			}
			else
			{
				Comp5.Store32bit(-1, wSBLOCK, 40404);
			}
		}

		/// <summary>
		/// Walks two segment lists in step: one fed by _605 (start 40404, length 40400, flags
		/// 40408/40409) and one fed by _606. It checks that both cover the same ranges with
		/// compatible flags. When boundaries differ, the longer segment is trimmed and the shorter
		/// list supplies its next piece. Callers read a zero at 35496 as a mismatch.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_604(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(wSBLOCK, 40208, wSBLOCK, 35476, 4);
			// 35492 starts at the entry offset held in 40480..40481 of the current 16-byte header.
			// Both counters are reset and each list is primed once, because the loop assumes both
			// current segments are loaded.
			Comp5.Store32bit((wSBLOCK[40480] << 8) + wSBLOCK[40481], wSBLOCK, 35492);
			Alphanumeric.CopyBlock(wSBLOCK, 35496, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(wSBLOCK, 35480, _MF_LITBLOCK, 0, 4);
			_MF_PERFORM_802794_605(ref _MF_LCDATA);
			_MF_PERFORM_802794_606(ref _MF_LCDATA);
			while (true)
			{
				// Starts must agree, and bit 0x40 of the first flag byte must match; otherwise
				// 35496 is reset and the walk stops.
				if ((((wSBLOCK[40496] << 8) + wSBLOCK[40497] << 8) + wSBLOCK[40498] << 8) + wSBLOCK[40499] != (int)Comp5.Load32bitU(wSBLOCK, 40404, 4) || (wSBLOCK[40494] & 0x40) != (wSBLOCK[40408] & 0x40))
				{
					Alphanumeric.CopyBlock(wSBLOCK, 35496, _MF_LITBLOCK, 0, 4);
					break;
				}
				// Differing second flag bytes are tolerated only if both values pass _607; a zero
				// at 35496 afterwards ends the walk.
				if (wSBLOCK[40495] != wSBLOCK[40409])
				{
					wSBLOCK[35298] = wSBLOCK[40495];
					_MF_PERFORM_802794_607(ref _MF_LCDATA);
					wSBLOCK[35298] = wSBLOCK[40409];
					_MF_PERFORM_802794_607(ref _MF_LCDATA);
					if (Comp5.Load32bitU(wSBLOCK, 35496, 4) == 0)
					{
						break;
					}
				}
				// Equal lengths consume both segments. If both lists are exhausted the walk ends
				// with 35496 as counted by _605; otherwise both advance.
				if ((((wSBLOCK[40500] << 8) + wSBLOCK[40501] << 8) + wSBLOCK[40502] << 8) + wSBLOCK[40503] == (int)Comp5.Load32bitU(wSBLOCK, 40400, 4))
				{
					if (Comp5.Load32bitU(wSBLOCK, 35496, 4) >= Comp5.Load32bitU(wSBLOCK, 40244, 4) && Comp5.Load32bitU(wSBLOCK, 35480, 4) >= (wSBLOCK[40478] << 8) + wSBLOCK[40479])
					{
						break;
					}
					_MF_PERFORM_802794_606(ref _MF_LCDATA);
					_MF_PERFORM_802794_605(ref _MF_LCDATA);
					continue;
				}
				// With unequal lengths, only the second flag byte of the _606 entry is checked by
				// _607.
				wSBLOCK[35298] = wSBLOCK[40495];
				_MF_PERFORM_802794_607(ref _MF_LCDATA);
				if (Comp5.Load32bitU(wSBLOCK, 35496, 4) == 0)
				{
					break;
				}
				// A shorter _606 segment is cut from the front of the _605 one, and a new entry is
				// read. Example: _605 start 0 length 10 against _606 length 4 becomes start 4
				// length 6.
				if ((uint)((((wSBLOCK[40500] << 8) + wSBLOCK[40501] << 8) + wSBLOCK[40502] << 8) + wSBLOCK[40503]) < Comp5.Load32bitU(wSBLOCK, 40400, 4))
				{
					Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 40404, 4) + ((((wSBLOCK[40500] << 8) + wSBLOCK[40501] << 8) + wSBLOCK[40502] << 8) + wSBLOCK[40503]), wSBLOCK, 40404);
					Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 40400, 4) - ((((wSBLOCK[40500] << 8) + wSBLOCK[40501] << 8) + wSBLOCK[40502] << 8) + wSBLOCK[40503]), wSBLOCK, 40400);
					_MF_PERFORM_802794_606(ref _MF_LCDATA);
					continue;
				}
				// Otherwise the _606 segment is longer: its start moves forward and its length
				// shrinks by 40400, both written back big-endian, and _605 supplies the next
				// piece. Example: start 0 length 10 against length 4 becomes start 4 length 6.
				int newStart = (((wSBLOCK[40496] << 8) + wSBLOCK[40497] << 8) + wSBLOCK[40498] << 8) + wSBLOCK[40499] + (int)Comp5.Load32bitU(wSBLOCK, 40400, 4);
				wSBLOCK[40499] = (byte)newStart;
				wSBLOCK[40498] = (byte)(newStart >> 8);
				wSBLOCK[40497] = (byte)(newStart >> 16);
				wSBLOCK[40496] = (byte)(newStart >> 24);
				int newLength = (((wSBLOCK[40500] << 8) + wSBLOCK[40501] << 8) + wSBLOCK[40502] << 8) + wSBLOCK[40503] - (int)Comp5.Load32bitU(wSBLOCK, 40400, 4);
				wSBLOCK[40503] = (byte)newLength;
				wSBLOCK[40502] = (byte)(newLength >> 8);
				wSBLOCK[40501] = (byte)(newLength >> 16);
				wSBLOCK[40500] = (byte)(newLength >> 24);
				_MF_PERFORM_802794_605(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Reports no match by overwriting 35496 from literal 0 when byte 40511 differs from 40262
		/// and 37086 is 0. With 37086 nonzero, that difference is ignored and _604 decides.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_603(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			if (wSBLOCK[40511] != wSBLOCK[40262] && wSBLOCK[37086] == 0)
			{
				Alphanumeric.CopyBlock(wSBLOCK, 35496, _MF_LITBLOCK, 0, 4);
			}
			else
			{
				_MF_PERFORM_802794_604(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Reads the 16-byte header at offset 35500 of apn/apo into 40478..40493, whose fields _604
		/// and _606 use, and advances 35500 by 16. It then repeats _603, resetting the status from
		/// literal 324 each time and calling _231 between tries. It stops when 35496 is nonzero or
		/// uu reaches the count at 64900.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_601(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int)Comp5.Load32bitU(wSBLOCK, 35500, 4) + 1 - 1, wSBLOCK, 40478, 16);
			wSBLOCK[35548] = wSBLOCK[40482];
			_MF_PERFORM_802794_596(ref _MF_LCDATA);
			Buffer.BlockCopy(wSBLOCK, 35744, wSBLOCK, 40510, 8);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35500, 4) + 16, wSBLOCK, 35500);
			Buffer.BlockCopy(wSBLOCK, 35508, wSBLOCK, 35484, 4);
			_MF_PERFORM_802794_280(ref _MF_LCDATA);
			while (true)
			{
				_MF_PERFORM_802794_603(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				if (Comp5.Load32bitU(wSBLOCK, 35496, 4) != 0)
				{
					break;
				}
				_MF_PERFORM_802794_231(ref _MF_LCDATA);
				// With no match, the status becomes literal 735 if 37086 is 0; otherwise uu is set
				// to uint.MaxValue and the reset status stands.
				if (uu >= Comp5.Load32bitU(wSBLOCK, 64900, 4))
				{
					if (wSBLOCK[37086] == 0)
					{
						Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
					}
					else
					{
						uu = uint.MaxValue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Stores uu in the 4-byte aqr slot numbered by 35488 (aqs + 35488*4), then advances 35488.
		/// Example: 35488 = 2 and uu = 5 writes 5 at aqs+8, sets 64543 to 1 because 5 differs from
		/// 2, and leaves 35488 at 3.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_602(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_608(ref _MF_LCDATA);
			Comp5.Store32bit((int)uu, _MF_LCDATA.aqr, _MF_LCDATA.aqs + (((int)Comp5.Load32bitU(wSBLOCK, 35488, 4) + 1) - 1) * 4);
			if (uu != Comp5.Load32bitU(wSBLOCK, 35488, 4))
			{
				wSBLOCK[64543] = 1;
				// 64538 takes the low byte of uu only for slot 0, with 37086 nonzero and uu not
				// uint.MaxValue.
				if (wSBLOCK[37086] != 0 && Comp5.Load32bitU(wSBLOCK, 35488, 4) == 0 && uu != uint.MaxValue)
				{
					wSBLOCK[64538] = (byte)uu;
				}
			}
			// 35508 is incremented only when uu equals it; _601 copies 35508 into 35484, and _122
			// compares 35508 with 64900.
			if (uu == Comp5.Load32bitU(wSBLOCK, 35508, 4))
			{
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35508, 4) + 1, wSBLOCK, 35508);
			}
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35488, 4) + 1, wSBLOCK, 35488);
			// _242 and _230 are skipped for uint.MaxValue and whenever 64864 is nonzero.
			if (Comp5.Load32bitU(wSBLOCK, 64864, 4) == 0 && uu != uint.MaxValue)
			{
				Buffer.BlockCopy(wSBLOCK, 40484, wSBLOCK, 40260, 2);
				wSBLOCK[40263] = wSBLOCK[40516];
				_MF_PERFORM_802794_242(ref _MF_LCDATA);
				_MF_PERFORM_802794_230(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Reads a 14-byte header from the block whose handle is at 37352 and takes its big-endian
		/// entry count from 40470..40471 into 64516. With 37086 at 0, that count must equal 64900,
		/// or the status becomes literal 735. Otherwise one pass runs per entry, with 35500
		/// starting at 14 so the first 16-byte header follows the 14-byte one.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_122(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Reference reference = Reference.GetReference((long)Comp5.Load64bitU(wSBLOCK, 37352, 8), 0, this);
			_MF_LCDATA.apn = reference.Bytes;
			_MF_LCDATA.apo = reference.Index;
			Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo, wSBLOCK, 40464, 14);
			Comp5.Store32bit((wSBLOCK[40470] << 8) + wSBLOCK[40471], wSBLOCK, 64516);
			if (Comp5.Load32bitU(wSBLOCK, 64516, 4) != (uint)Comp5.Load32bitU(wSBLOCK, 64900, 4) && wSBLOCK[37086] == 0)
			{
				Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
			}
			else
			{
				Comp5.Store32bit(14, wSBLOCK, 35500);
				Alphanumeric.CopyBlock(wSBLOCK, 35488, _MF_LITBLOCK, 0, 4);
				Alphanumeric.CopyBlock(wSBLOCK, 35508, _MF_LITBLOCK, 0, 4);
				while (Comp5.Load32bitU(wSBLOCK, 35488, 4) != (uint)Comp5.Load32bitU(wSBLOCK, 64516, 4))
				{
					// Once 35508 reaches 64900 no search is made, yet the loop does not stop, so
					// _602 still runs for each remaining entry.
					if (Comp5.Load32bitU(wSBLOCK, 35508, 4) >= Comp5.Load32bitU(wSBLOCK, 64900, 4))
					{
						if (wSBLOCK[37086] == 0)
						{
							Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
						}
						else
						{
							uu = uint.MaxValue;
						}
					}
					else
					{
						_MF_PERFORM_802794_601(ref _MF_LCDATA);
						// A status from _601 whose first byte is not 48 ends the loop before _602
						// records that entry.
						if (wSBLOCK[35296] != 48)
						{
							break;
						}
					}
					_MF_PERFORM_802794_602(ref _MF_LCDATA);
				}
			}
			// _150 runs on every path, including after an error status.
			_MF_PERFORM_802794_150(ref _MF_LCDATA);
		}

		/// <summary>
		/// Sets 64585 to 1 when 64544 is 1 or 3, or is 2 with 64545 nonzero; otherwise 64585 keeps
		/// its value.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_126(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			if (wSBLOCK[64544] == 1 || wSBLOCK[64544] == 3 || (wSBLOCK[64544] == 2 && wSBLOCK[64545] != 0))
			{
				wSBLOCK[64585] = 1;
			}
		}

		/// <summary>
		/// Rounds 64484 up to a multiple of 8 by adding 7, dividing by 8 and multiplying by 8.
		/// Example: 501 becomes 508, then 63, then 504, while 504 stays 504.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_158(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64484, 4) + 7, wSBLOCK, 64484);
			Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64484, 4) / 8), wSBLOCK, 64484);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64484, 4) * 8, wSBLOCK, 64484);
		}

		/// <summary>
		/// Builds a size in 64484: 496 plus the value at 65016 plus 4, rounded by _158. When 65078
		/// is nonzero, that result is saved in 64488 and the add-and-round is repeated. The result
		/// goes to 64492, and 4 bytes per header entry are then added without rounding. Example:
		/// 65016 = 10, 65078 = 0 and 3 entries give 510, then 512, so 64492 = 512 and 64484 = 524.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_121(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit(200, wSBLOCK, 64484);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64484, 4) + 296, wSBLOCK, 64484);
			Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64484, 4) + Comp5.Load32bitU(wSBLOCK, 65016, 4)), wSBLOCK, 64484);
			Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64484, 4) + 4, wSBLOCK, 64484);
			_MF_PERFORM_802794_158(ref _MF_LCDATA);
			if (wSBLOCK[65078] != 0)
			{
				Buffer.BlockCopy(wSBLOCK, 64484, wSBLOCK, 64488, 4);
				Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64484, 4) + Comp5.Load32bitU(wSBLOCK, 65016, 4)), wSBLOCK, 64484);
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64484, 4) + 4, wSBLOCK, 64484);
				_MF_PERFORM_802794_158(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(wSBLOCK, 64484, wSBLOCK, 64492, 4);
			// Rereads the same header as _122 and reuses 35484 for the count times 4.
			if (Comp5.Load64bitU(wSBLOCK, 37352, 8) != 0)
			{
				Reference reference = Reference.GetReference((long)Comp5.Load64bitU(wSBLOCK, 37352, 8), 0, this);
				_MF_LCDATA.apn = reference.Bytes;
				_MF_LCDATA.apo = reference.Index;
				Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo, wSBLOCK, 40464, 14);
				Comp5.Store32bit((wSBLOCK[40470] << 8) + wSBLOCK[40471], wSBLOCK, 35484);
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 35484, 4) * 4, wSBLOCK, 35484);
				Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64484, 4) + Comp5.Load32bitU(wSBLOCK, 35484, 4)), wSBLOCK, 64484);
			}
			_MF_PERFORM_802794_159(ref _MF_LCDATA);
		}

		/// <summary>
		/// 35298 becomes the low byte of the big-endian value at art+6..7, times 128, truncated to
		/// a byte. That makes it 0 for an even low byte and 128 for an odd one, and 64979 becomes 2
		/// or 1 accordingly. Example: 1024 gives 0 and 64979 = 2, while 255 gives 128 and 64979 =
		/// 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_197(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			wSBLOCK[35298] = (byte)((_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7]);
			wSBLOCK[35298] = (byte)((uint)wSBLOCK[35298] * 128u);
			if (wSBLOCK[35298] == 0)
			{
				wSBLOCK[64979] = 2;
			}
			else
			{
				wSBLOCK[64979] = 1;
			}
			// A differing value at art+19..20 is copied into 37400 and the status is set from
			// literal 2967. _196 runs only if the status still starts with 48.
			if ((wSBLOCK[37400] << 8) + wSBLOCK[37401] != ((_MF_LCDATA.art[_MF_LCDATA.aru + 19] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 20]))
			{
				Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 19, wSBLOCK, 37400, 2);
				Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 2967, 2);
			}
			Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 19, wSBLOCK, 65072, 2);
			if (wSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_196(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Validates and loads the record in art at aru. The big-endian size at +6..7 must lie in
		/// 254..16384, or the status is set from literal 735 and ut = 24. Example: 200 fails with
		/// ut = 24, while 4096 passes.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_196(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_203(ref _MF_LCDATA);
			wSBLOCK[65076] = _MF_LCDATA.art[_MF_LCDATA.aru + 11];
			Comp5.Store32bit((((_MF_LCDATA.art[_MF_LCDATA.aru + 67] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 68] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 69] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 70], wSBLOCK, 64808);
			if ((_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7] < 254 || (_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7] > 16384)
			{
				Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
				ut = 24;
			}
			else
			{
				// With bit 8 of 37435 clear, the value at +13..14 must already equal 64792 and
				// 37438 must be 0, or ut = 25. With the bit set, that value is adopted into 37372
				// and 64792, and 37438 is cleared.
				if ((wSBLOCK[37435] & 8) == 0)
				{
					if (Comp5.Load32bitU(wSBLOCK, 64792, 4) != (uint)((_MF_LCDATA.art[_MF_LCDATA.aru + 13] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 14]) || wSBLOCK[37438] != 0)
					{
						Alphanumeric.CopyBlock(wSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
						ut = 25;
					}
				}
				else
				{
					wSBLOCK[37438] = 0;
					Comp5.Store32bit((_MF_LCDATA.art[_MF_LCDATA.aru + 13] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 14], wSBLOCK, 37372);
					Comp5.Store32bit((_MF_LCDATA.art[_MF_LCDATA.aru + 13] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 14], wSBLOCK, 64792);
				}
			}
			// The setup below needs a status still starting with 48. 64800 is 64792 plus 64936,
			// and 64784 is the size plus 64936.
			if (wSBLOCK[35296] == 48)
			{
				wSBLOCK[64982] = 0;
				wSBLOCK[64981] = 0;
				_MF_PERFORM_802794_204(ref _MF_LCDATA);
				Buffer.BlockCopy(wSBLOCK, 64792, wSBLOCK, 64796, 4);
				Buffer.BlockCopy(wSBLOCK, 64792, wSBLOCK, 64800, 4);
				Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64800, 4) + Comp5.Load32bitU(wSBLOCK, 64936, 4)), wSBLOCK, 64800);
				Alphanumeric.CopyBlock(wSBLOCK, 64952, _MF_LITBLOCK, 0, 4);
				Comp5.Store32bit((_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7], wSBLOCK, 64780);
				Comp5.Store32bit((_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7], wSBLOCK, 64784);
				Comp5.Store32bit((int)(Comp5.Load32bitU(wSBLOCK, 64784, 4) + Comp5.Load32bitU(wSBLOCK, 64936, 4)), wSBLOCK, 64784);
				// The big-endian 32-bit value at +15..18 is widened into 35368 before _205. 65008
				// copies 35368 after _205, so it holds any change _205 makes.
				Comp5.Store64bit((long)(uint)((((_MF_LCDATA.art[_MF_LCDATA.aru + 15] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 16] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 17] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 18]), wSBLOCK, 35368);
				_MF_PERFORM_802794_205(ref _MF_LCDATA);
				Buffer.BlockCopy(wSBLOCK, 35368, wSBLOCK, 65008, 8);
				Comp5.Store32bit(_MF_LCDATA.art[_MF_LCDATA.aru + 2], wSBLOCK, 64920);
				Comp5.Store32bit((_MF_LCDATA.art[_MF_LCDATA.aru + 6] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 7], wSBLOCK, 64776);
				// 64776 is the size minus the byte at +3. Example: size 4096 and byte 16 give
				// 4080.
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 64776, 4) - _MF_LCDATA.art[_MF_LCDATA.aru + 3], wSBLOCK, 64776);
				_MF_PERFORM_802794_206(ref _MF_LCDATA);
			}
		}
	}
}
