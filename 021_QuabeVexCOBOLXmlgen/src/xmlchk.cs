/*
 * Writes two-byte national characters into the output area `_MF_LINK_NATTGT` at `_MF_LNKO_NATTGT`,
 * with a running character count kept in `_MF_TLBLOCK` at offset 0. Every write lands at byte `2 *
 * count`, and the count is then advanced by the characters written. `_MF_PERFORM_169780_36` scans
 * `ak` characters of `j` (from `k`, 1-based start position at `_MF_LCBLOCK` 3008) and adds to the
 * counters at 3012 and 3016. `_MF_PERFORM_169780_37` copies the same span, replacing matched
 * characters while the count at 3012 stays above zero. `_MF_PERFORM_169780_42` emits a table entry
 * per byte of `g` instead.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.Xmlgen
{
	public partial class xmlchk : IObjectControl
	{
		[SpecialName]
		private void _MF_PERFORM_169780_37(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// A nonzero flag byte at 3021 hands the whole job to `_MF_PERFORM_169780_43`, and
			// nothing below runs.
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				_MF_PERFORM_169780_43(ref _MF_LCDATA);
			}
			else
			{
				// A zero count at 3012 means no character needs replacing, so the span is copied
				// in one move.
				if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0u)
				{
					if (_MF_LCDATA._MF_LCBLOCK[3023] != 0)
					{
						// When flag 3023 is set, one literal character is written ahead of the
						// copied text.
						National.MoveNatToNat(_MF_LITBLOCK, 29, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 2, 2, false);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
					}
					// Source offset `k + 2 * (start - 1)` converts the 1-based start position to a
					// byte offset.
					National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2 * (int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1u), _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 2 * (int)_MF_LCDATA.ak, 2 * (int)_MF_LCDATA.ak, false);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.ak), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				else
				{
					// `RARY_0002AB0B` holds the last position to scan, inclusive. For example,
					// start 1 and `ak` 10 give 10.
					_MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1u;
					_MF_LCDATA.TEMP_0002AAA8 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
					while (true)
					{
						// The scan also stops once 3012 reaches zero, so the unmatched tail is
						// bulk-copied below instead of checked character by character.
						if (_MF_LCDATA.TEMP_0002AAA8 > _MF_LCDATA.RARY_0002AB0B || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0u)
						{
							break;
						}
						byte[] source = _MF_LCDATA.j;
						int sourceOffset = _MF_LCDATA.k + 2 * (int)(_MF_LCDATA.TEMP_0002AAA8 - 1u);
						byte[] literal = new byte[2];
						// Each candidate is a one-character literal converted into a fresh
						// two-byte national buffer before comparing.
						National.MoveAlphaToNat(_MF_LITBLOCK, 31, literal, 0, 1, 2, false, this);
						if (National.CompareNatToNat(source, sourceOffset, literal, 0, 2, 2, false) == 0)
						{
							// A match writes a 5-character literal (10 bytes), advances the count
							// by 5, and lowers the pending count at 3012 by one.
							National.MoveNatToNat(_MF_LITBLOCK, 32, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 10, 10, false);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5, _MF_LCDATA._MF_TLBLOCK, 0);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else
						{
							literal = new byte[2];
							National.MoveAlphaToNat(_MF_LITBLOCK, 42, literal, 0, 1, 2, false, this);
							if (National.CompareNatToNat(source, sourceOffset, literal, 0, 2, 2, false) == 0)
							{
								National.MoveNatToNat(_MF_LITBLOCK, 43, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 8, 8, false);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
							}
							else
							{
								literal = new byte[2];
								National.MoveAlphaToNat(_MF_LITBLOCK, 51, literal, 0, 1, 2, false, this);
								if (National.CompareNatToNat(source, sourceOffset, literal, 0, 2, 2, false) == 0)
								{
									National.MoveNatToNat(_MF_LITBLOCK, 52, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 8, 8, false);
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
								}
								else
								{
									literal = new byte[2];
									National.MoveAlphaToNat(_MF_LITBLOCK, 60, literal, 0, 1, 2, false, this);
									if (National.CompareNatToNat(source, sourceOffset, literal, 0, 2, 2, false) == 0)
									{
										National.MoveNatToNat(_MF_LITBLOCK, 61, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 12, 12, false);
										Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
										Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
									}
									else
									{
										literal = new byte[2];
										National.MoveAlphaToNat(_MF_LITBLOCK, 73, literal, 0, 1, 2, false, this);
										if (National.CompareNatToNat(source, sourceOffset, literal, 0, 2, 2, false) == 0)
										{
											National.MoveNatToNat(_MF_LITBLOCK, 74, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 12, 12, false);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
										}
										else
										{
											// An unmatched character is copied as is, one
											// character.
											National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2 * (int)(_MF_LCDATA.TEMP_0002AAA8 - 1u), _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 2, 2, false);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
										}
									}
								}
							}
						}
						_MF_LCDATA.TEMP_0002AAA8++;
					}
					// After the loop, the position is stepped back to the last one processed.
					// Example: end 10, count hits zero at position 3, so the loop leaves at 4,
					// this gives 3, and 7 characters remain. An end-of-span exit gives `end+1`,
					// then `end`, and 0 remain.
					_MF_LCDATA.TEMP_0002AAA8--;
					_MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.RARY_0002AB0B - _MF_LCDATA.TEMP_0002AAA8;
					if (_MF_LCDATA.RARY_0002AB0B != 0u)
					{
						// The remainder starts at byte `k + 2 * TEMP`, which is position `TEMP+1`,
						// the first one not processed.
						National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2 * (int)_MF_LCDATA.TEMP_0002AAA8, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 2 * (int)_MF_LCDATA.RARY_0002AB0B, 2 * (int)_MF_LCDATA.RARY_0002AB0B, false);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002AB0B), _MF_LCDATA._MF_TLBLOCK, 0);
					}
				}
			}
		}
		[SpecialName]
		private void _MF_PERFORM_169780_36(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The end is exclusive here, one past the last position. `ak` of 0 makes it equal the
			// start, and the loop does nothing.
			_MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			_MF_LCDATA.TEMP_0002AAA8 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002AAA8 == _MF_LCDATA.RARY_0002AB0B)
				{
					break;
				}
				// Each character is staged in a two-byte scratch field at 3184 so it can be
				// compared and read numerically.
				National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2 * (int)(_MF_LCDATA.TEMP_0002AAA8 - 1u), _MF_LCDATA._MF_LCBLOCK, 3184, 2, 2, false);
				if (National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 86, 2, 2, false) == 0)
				{
					// Each matched character adds one to the count at 3012 and adds to 3016 a
					// length that depends on which literal matched: 4 here, 3 and 5 in the
					// branches below.
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 4, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				else
				{
					if (National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 25, 2, 2, false) == 0 || National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 27, 2, 2, false) == 0)
					{
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 3, _MF_LCDATA._MF_LCBLOCK, 3016);
					}
					else
					{
						if (National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 88, 2, 2, false) == 0 || National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 90, 2, 2, false) == 0)
						{
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
						}
						else if ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3184, 2) < 32)
						{
							_MF_PERFORM_169780_44(ref _MF_LCDATA);
							break;
						}
					}
				}
				_MF_LCDATA.TEMP_0002AAA8++;
			}
		}
		[SpecialName]
		private void _MF_PERFORM_169780_42(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] @as = _MF_WSBLOCK;
			// When flag 3030 is set, `i` bytes of `g` from `h` are converted ASCII to EBCDIC in
			// place, since source and target reference the same bytes, before the lookup below
			// reads them.
			if (_MF_LCDATA._MF_LCBLOCK[3030] != 0)
			{
				Reference source = new Reference(_MF_LCDATA.g, _MF_LCDATA.h, _MF_LCDATA.i, -1744830464);
				Reference target = new Reference(_MF_LCDATA.g, _MF_LCDATA.h, _MF_LCDATA.i, -1744830464);
				CharAPI.CBL_ASC_2_EBC(source, target, _MF_LCDATA.i);
			}
			_MF_LCDATA.TEMP_0002AAA8 = 1u;
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002AAA8 > _MF_LCDATA.ak)
				{
					break;
				}
				int index = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
				// Indexes outside 0 to 16777215 raise `COBOLSubscriptOverflowException` rather
				// than reading past `g`.
				if (index >= 16777216 || index < 0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				int code = _MF_LCDATA.g[_MF_LCDATA.h + index];
				// The byte value selects a 4-byte entry (two national characters) of a table at
				// 528 in `_MF_WSBLOCK`. Byte 65, for example, reads bytes 788 to 791. Each entry
				// adds 2 to the character count.
				National.MoveNatToNat(@as, 528 + code * 4, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 2 * (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4), 4, 4, false);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
				_MF_LCDATA.TEMP_0002AAA8++;
			}
		}
	}
}
