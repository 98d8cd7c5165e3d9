/*
 * Writes XML markup for one item into the buffer _MF_LINK_TGT from _MF_LNKO_TGT on, with the
 * 4-byte length at _MF_TLBLOCK offset 0 as the running write position: each write lands at that
 * length and then adds its own byte count to it. The paragraphs share _MF_LCDATA: the value bytes
 * g from h, its 1-based start (4 bytes at _MF_LCBLOCK 3008) and length ak, the name at 3048 of
 * length am, and flag bytes. _26 must run on a value before _27, since _27 spends the escape count
 * that _26 adds up; _26 may also switch the item to hex through _44.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Xmlgen
{
	/// <summary>
	/// The paragraphs of xmlchk that write an element's closing tag (_23), count the characters of an
	/// alphanumeric value that need escaping (_26), write the value escaped or in hex (_27, _41), and write
	/// an item as an attribute of the open element (_28, _29); _44 switches a value with control
	/// characters to hex. xmlchkp holds the same paragraphs for its own literal pool.
	/// </summary>
	public partial class xmlchk : IObjectControl
	{
		/// <summary>
		/// Writes a closing tag: "&lt;/", then the bytes at _MF_TLBLOCK 3032 and ":" when the
		/// 2-byte count at _MF_TLBLOCK 28 is nonzero, then "hex." for a hex item, "_" when the byte
		/// at 3025 is 1, the name, and "&gt;". For a 4-byte name with no prefix and neither flag
		/// set, the length grows by 2 + 4 + 1 = 7.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_23(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Every write follows one pattern: copy to the current length, then store that length
			// plus the bytes written, so the next write follows on directly.
			Buffer.BlockCopy(_MF_LITBLOCK, 227, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
			int delimiter;
			if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0)
			{
			   Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1000, (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2));
			   Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
			   Buffer.BlockCopy(_MF_LITBLOCK, 229, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
			   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			// The byte at 3021 is the hex flag that _44 sets; a hex item is named with the "hex."
			// prefix here as in _28.
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 194, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			delimiter = _MF_LCDATA._MF_LCBLOCK[3025];
			if (delimiter == 1)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 198, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.am, (int)_MF_LCDATA.am);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
			Buffer.BlockCopy(_MF_LITBLOCK, 42, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
		}

		/// <summary>
		/// Counts, over the ak bytes from the start at 3008, the characters to escape (4 bytes at
		/// 3012) and the extra bytes their entities add (4 bytes at 3016); both fields are added
		/// to, not reset. For "a&amp;b&lt;", 3012 grows by 2 and 3016 by 4 + 3 = 7, since
		/// "&amp;amp;" turns one byte into five and "&amp;lt;" one into four.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_26(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// RARY is one past the last position, so with ak 0 the loop stops at once.
			_MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			_MF_LCDATA.TEMP_0002AAA8 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002AAA8 == _MF_LCDATA.RARY_0002AB0B)
				{
					break;
				}
				Buffer.BlockCopy(_MF_LCDATA.g, _MF_LCDATA.h + ((int)_MF_LCDATA.TEMP_0002AAA8 - 1), _MF_LCDATA._MF_LCBLOCK, 3176, 1);
				byte currentChar;
				currentChar = _MF_LCDATA._MF_LCBLOCK[3176];
				if (currentChar == 38)
				{
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 4, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				else if (currentChar == 62 || currentChar == 60)
				{
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 3, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				else if (currentChar == 34 || currentChar == 39)
				{
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				else if (_MF_LCDATA._MF_LCBLOCK[3176] < 32 && _MF_LCDATA._MF_LCBLOCK[3176] != 5 && _MF_LCDATA._MF_LCBLOCK[3176] != 21 && _MF_LCDATA._MF_LCBLOCK[3176] != 9 && _MF_LCDATA._MF_LCBLOCK[3176] != 10 && _MF_LCDATA._MF_LCBLOCK[3176] != 13)
				{
					// A byte below 32 other than 5, 21, 9, 10 or 13 switches the whole item to hex
					// and ends the count, so the counts cover only the bytes before it.
					_MF_PERFORM_169780_44(ref _MF_LCDATA);
					break;
				}
				_MF_LCDATA.TEMP_0002AAA8 = (uint)((ulong)_MF_LCDATA.TEMP_0002AAA8 + (1U));
			}
		}

		/// <summary>
		/// Writes the value: in hex through _41 when the hex flag is set; unchanged when _26
		/// counted nothing to escape, after a "-" when the byte at 3023 is set; otherwise escaped
		/// byte by byte with the entities at literal offsets 202 to 226.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_27(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				_MF_PERFORM_169780_41(ref _MF_LCDATA);
			}
			else
			{
				if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0U)
				{
					if (_MF_LCDATA._MF_LCBLOCK[3023] != 0)
					{
						Buffer.BlockCopy(_MF_LITBLOCK, 201, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
					}
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.g, _MF_LCDATA.h + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.ak, (int)_MF_LCDATA.ak);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.ak), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				else
				{
					// Here RARY is the last position itself, not one past it.
					_MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1U;
					_MF_LCDATA.TEMP_0002AAA8 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
					byte currentChar;
					while (true)
					{
						// The loop also stops once the count at 3012 reaches zero, since no byte
						// needing an entity can remain, and the rest is copied in one move below.
						if (_MF_LCDATA.TEMP_0002AAA8 > _MF_LCDATA.RARY_0002AB0B || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0U)
						{
							break;
						}
						currentChar = _MF_LCDATA.g[_MF_LCDATA.h + ((int)_MF_LCDATA.TEMP_0002AAA8 - 1)];
						if (currentChar == 38)
						{
						   Buffer.BlockCopy(_MF_LITBLOCK, 202, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 5);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5, _MF_LCDATA._MF_TLBLOCK, 0);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 62)
						{
						   Buffer.BlockCopy(_MF_LITBLOCK, 207, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 60)
						{
						   Buffer.BlockCopy(_MF_LITBLOCK, 211, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 34)
						{
						   Buffer.BlockCopy(_MF_LITBLOCK, 215, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 6);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 39)
						{
						   Buffer.BlockCopy(_MF_LITBLOCK, 221, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 6);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else
						{
						   Buffer.BlockCopy(_MF_LCDATA.g, _MF_LCDATA.h + ((int)_MF_LCDATA.TEMP_0002AAA8 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
						}
						_MF_LCDATA.TEMP_0002AAA8 = (uint)((ulong)_MF_LCDATA.TEMP_0002AAA8 + (1U));
					}
					// After the loop TEMP is one past the last byte handled, so stepping back
					// gives that byte, and RARY minus TEMP is what remains. With start 1, ak 5,
					// "a&bcd" and a count of 1: 'a' is copied, '&' becomes "&amp;" and the count
					// drops to 0, the loop stops at 3, TEMP becomes 2, and "bcd" is copied from
					// position 3. When the loop ran to the end, TEMP equals RARY and nothing is
					// copied.
					_MF_LCDATA.TEMP_0002AAA8 = (uint)((ulong)_MF_LCDATA.TEMP_0002AAA8 - (1U));
					_MF_LCDATA.RARY_0002AB0B = (uint)((ulong)_MF_LCDATA.RARY_0002AB0B - ((ulong)_MF_LCDATA.TEMP_0002AAA8));
					if (_MF_LCDATA.RARY_0002AB0B != 0U)
					{
						Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.g, _MF_LCDATA.h + ((int)_MF_LCDATA.TEMP_0002AAA8 + 1 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.RARY_0002AB0B, (int)_MF_LCDATA.RARY_0002AB0B);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002AB0B), _MF_LCDATA._MF_TLBLOCK, 0);
					}
				}
			}
		}

		/// <summary>
		/// Starts an attribute: replaces the last byte written with a space, then writes "hex." for
		/// a hex item, "_" when the byte at 3025 is 1, the name and "=" with the opening quote; the
		/// value follows, and _29 then writes the closing quote and "&gt;".
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_28(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			_MF_LCDATA._MF_LINK_TGT[_MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1)] = (byte)' ';
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 194, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			byte delimiter;
			delimiter = _MF_LCDATA._MF_LCBLOCK[3025];
			if (delimiter == 1)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 198, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.am, (int)_MF_LCDATA.am);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
			Buffer.BlockCopy(_MF_LITBLOCK, 199, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
		}

		/// <summary>
		/// Ends an attribute with the quote and "&gt;" from literal offset 192.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_29(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			Buffer.BlockCopy(_MF_LITBLOCK, 192, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
		}

		/// <summary>
		/// Writes the value in hex: each byte picks a two-byte entry from _MF_WSBLOCK at 16 + 2 ×
		/// byte value, so the output grows by 2 × ak; byte 65 reads offset 146.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_41(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// When the byte at 3030 is set, the i bytes of the value are first converted from
			// ASCII to EBCDIC in place, so the entries picked are those of the converted bytes.
			if (_MF_LCDATA._MF_LCBLOCK[3030] != 0)
			{
				Runtime.CharAPI.CBL_ASC_2_EBC(new Reference(_MF_LCDATA.g, _MF_LCDATA.h, _MF_LCDATA.i, -1744830464), new Reference(_MF_LCDATA.g, _MF_LCDATA.h, _MF_LCDATA.i, -1744830464), (int)_MF_LCDATA.i);
			}
			// Unlike _26 and _27, this loop starts at position 1, not at the start held at 3008.
			_MF_LCDATA.TEMP_0002AAA8 = 1U;
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002AAA8 > _MF_LCDATA.ak)
				{
					break;
				}
				Buffer.BlockCopy(_MF_WSBLOCK, 16 + 2 * ((int)_MF_LCDATA.g[_MF_LCDATA.h + ((int)_MF_LCDATA.TEMP_0002AAA8 - 1)] + 1 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
				_MF_LCDATA.TEMP_0002AAA8 = (uint)((ulong)_MF_LCDATA.TEMP_0002AAA8 + (1U));
			}
		}

		/// <summary>
		/// Marks the item as hex through the byte at 3021 and, when the byte at 3027 is set, clears
		/// it together with the byte at 3026.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169780_44(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			_MF_LCDATA._MF_LCBLOCK[3021] = 1;
			if (_MF_LCDATA._MF_LCBLOCK[3027] != 0)
			{
				_MF_LCDATA._MF_LCBLOCK[3027] = 0;
				_MF_LCDATA._MF_LCBLOCK[3026] = 0;
			}
		}
	}
}
