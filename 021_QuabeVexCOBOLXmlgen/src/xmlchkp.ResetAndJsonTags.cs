/*
 * Fills a two-byte-per-character (national) output buffer at _MF_LINK_NATTGT/_MF_LNKO_NATTGT,
 * piece by piece. The 32-bit value at _MF_TLBLOCK offset 0 is the shared write position: the count
 * of characters already written, so the next character goes at byte offset position*2.
 * _MF_PERFORM_169692_48 seeds that position, sets the flag at _MF_TLBLOCK[8] and copies up to four
 * caller fields into _MF_TLBLOCK with trailing characters trimmed. _MF_PERFORM_169692_19, _18 and
 * _17 append literals and a bx-character name taken from _MF_LCBLOCK offset 3048, or step the
 * position back, depending on flag bytes in _MF_LCBLOCK. _MF_PERFORM_169692_20 copies the final
 * position into br and clears the flag.
 */
namespace QuabeVex.COBOL.Xmlgen {
	using QuabeVex.COBOL.Program;

	public partial class xmlchkp : IObjectControl {

		/// <summary>
		/// Prepares the working block: it seeds the write position and flag, then copies each
		/// supplied field into its fixed _MF_TLBLOCK area and records that field's trimmed length.
		/// There are two alphanumeric areas of 1000 bytes, at 32 and 3032, and two national areas
		/// of 2000 bytes, at 1032 and 4032. Their lengths are kept as 16-bit values at offsets 24,
		/// 26, 28 and 30.
		/// </summary>
		private bool _MF_PERFORM_169692_48(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The starting write position comes from the four bytes at literal offset 248, not
			// from zero.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_TLBLOCK, 0, _MF_LITBLOCK, 248, 4);
			// The append routine checks this flag before writing its first piece, and
			// _MF_PERFORM_169692_20 resets it to 0.
			_MF_LCDATA._MF_TLBLOCK[8] = 1;
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_TLBLOCK, 16, _MF_LITBLOCK, 252, 2);
			// Zeroing all four length slots means a field whose array is null is left with length
			// 0.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_TLBLOCK, 24, (byte) 0, 8);
			int _MF_IX1;
			// Each field arrives as an array, an offset and a byte length (bf/bg/bh here). A null
			// array skips that field entirely.
			if (_MF_LCDATA.bf != null) {
				byte[] _MF_TGT = _MF_LCDATA.bf;
				int _MF_TGTOFS = _MF_LCDATA.bg;
				_MF_IX1 = _MF_LCDATA.bh;
				Alphanumeric.MoveAlphaToAlpha(_MF_TGT, _MF_TGTOFS, _MF_LCDATA._MF_TLBLOCK, 32, _MF_IX1, 1000);
				_MF_IX1 = _MF_LCDATA.bh;
				// For alphanumeric data the stored length is in bytes. It is written as 16 bits
				// and read back as a 2-byte unsigned value.
				Comp5.Store16bit((short) _MF_IX1, _MF_LCDATA._MF_TLBLOCK, 24);
				// This loop drops trailing bytes equal to 32. For example, with bh = 5 and the
				// last two bytes equal to 32, the length ends at 3. If every byte is 32, the loop
				// stops at 0 rather than going negative.
				while (true) {
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) == 0U) {
						break;
					}
					_MF_TGT = _MF_LCDATA._MF_TLBLOCK;
					_MF_TGTOFS = 32;
					_MF_IX1 = (int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) - 1;
					if (_MF_TGT[_MF_TGTOFS + _MF_IX1] != 32) {
						break;
					}
					Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) - 1), _MF_LCDATA._MF_TLBLOCK, 24);
				}
			}
			byte[] _MF_LPPDC;
			if (_MF_LCDATA.bi != null) {
				byte[] _MF_TGT = _MF_LCDATA.bi;
				int _MF_TGTOFS = _MF_LCDATA.bj;
				_MF_IX1 = _MF_LCDATA.bk;
				// bk is a byte count, and the national area holds two bytes per character.
				National.MoveNatToNat(_MF_TGT, _MF_TGTOFS, _MF_LCDATA._MF_TLBLOCK, 1032, _MF_IX1, 2000, true);
				_MF_IX1 = _MF_LCDATA.bk;
				// The length is stored in characters, so bk = 10 gives 5.
				Comp5.Store16bit((short) ((uint) _MF_IX1 / 2U), _MF_LCDATA._MF_TLBLOCK, 26);
				while (true) {
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) == 0U) {
						break;
					}
					// The trim character is one national character produced from the one-byte
					// literal at offset 0. It is rebuilt on each pass before the comparison.
					_MF_LPPDC = new byte[2];
					National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 0, _MF_LPPDC, 0, 1, 2, true, this);
					_MF_TGT = _MF_LCDATA._MF_TLBLOCK;
					_MF_TGTOFS = 1032;
					uint _MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) - 1U;
					// The character index is doubled to get a byte offset. A length of 5 compares
					// the bytes at 1032 + 8.
					_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
					if (National.CompareNatToNat(_MF_TGT, _MF_TGTOFS + _MF_IX1, _MF_LPPDC, 0, 2, 2, true) != 0) {
						break;
					}
					Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) - 1), _MF_LCDATA._MF_TLBLOCK, 26);
				}
			}
			if (_MF_LCDATA.bl != null) {
				byte[] _MF_TGT = _MF_LCDATA.bl;
				int _MF_TGTOFS = _MF_LCDATA.bm;
				_MF_IX1 = _MF_LCDATA.bn;
				// This is the same byte-trimming pattern as the first field, using the area at
				// 3032 and the slot at 28.
				Alphanumeric.MoveAlphaToAlpha(_MF_TGT, _MF_TGTOFS, _MF_LCDATA._MF_TLBLOCK, 3032, _MF_IX1, 1000);
				_MF_IX1 = _MF_LCDATA.bn;
				Comp5.Store16bit((short) _MF_IX1, _MF_LCDATA._MF_TLBLOCK, 28);
				while (true) {
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) == 0U) {
						break;
					}
					_MF_TGT = _MF_LCDATA._MF_TLBLOCK;
					_MF_TGTOFS = 3032;
					_MF_IX1 = (int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) - 1;
					if (_MF_TGT[_MF_TGTOFS + _MF_IX1] != 32) {
						break;
					}
					Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) - 1), _MF_LCDATA._MF_TLBLOCK, 28);
				}
			}
			if (_MF_LCDATA.bo != null) {
				byte[] _MF_TGT = _MF_LCDATA.bo;
				int _MF_TGTOFS = _MF_LCDATA.bp;
				_MF_IX1 = _MF_LCDATA.bq;
				// This is the same character-trimming pattern as the second field, using the area
				// at 4032 and the slot at 30.
				National.MoveNatToNat(_MF_TGT, _MF_TGTOFS, _MF_LCDATA._MF_TLBLOCK, 4032, _MF_IX1, 2000, true);
				_MF_IX1 = _MF_LCDATA.bq;
				Comp5.Store16bit((short) ((uint) _MF_IX1 / 2U), _MF_LCDATA._MF_TLBLOCK, 30);
				while (true) {
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) == 0U) {
						break;
					}
					_MF_LPPDC = new byte[2];
					National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 0, _MF_LPPDC, 0, 1, 2, true, this);
					_MF_TGT = _MF_LCDATA._MF_TLBLOCK;
					_MF_TGTOFS = 4032;
					uint _MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) - 1U;
					_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
					if (National.CompareNatToNat(_MF_TGT, _MF_TGTOFS + _MF_IX1, _MF_LPPDC, 0, 2, 2, true) != 0) {
						break;
					}
					Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) - 1), _MF_LCDATA._MF_TLBLOCK, 30);
				}
			}
			// The method always returns true, because no step reports failure.
			return true;
		}

		/// <summary>
		/// Finishes a run: it publishes the current write position in br and clears the flag set by
		/// _MF_PERFORM_169692_48.
		/// </summary>
		private void _MF_PERFORM_169692_20(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_LCDATA.br = (int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
			_MF_LCDATA._MF_TLBLOCK[8] = 0;
		}

		/// <summary>
		/// Appends one piece of output at the write position. What it writes is chosen by the bytes
		/// at _MF_LCBLOCK 3035 and 3037 and by the flag at _MF_TLBLOCK[8].
		/// </summary>
		private void _MF_PERFORM_169692_19(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			int _MF_IX1;
			// When 3035 is set and 3037 is clear, only the single character at literal 254 is
			// written.
			if (_MF_LCDATA._MF_LCBLOCK[3035] != 0 && _MF_LCDATA._MF_LCBLOCK[3037] == 0) {
				byte[] _MF_SRC = _MF_LITBLOCK;
				int _MF_SRCOFS = 254;
				byte[] _MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				int _MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				// The "+ 1U - 1U" leaves the position unchanged, so the byte offset is position*2.
				// For example, position 7 writes at byte 14, and the position then becomes 8.
				uint _MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
			}
			else {
				// The leading character from literal 254 is added only while the flag is nonzero.
				if (_MF_LCDATA._MF_TLBLOCK[8] != 0) {
					byte[] _MF_SEPSRC = _MF_LITBLOCK;
					int _MF_SEPSRCOFS = 254;
					byte[] _MF_SEPTGT = _MF_LCDATA._MF_LINK_NATTGT;
					int _MF_SEPTGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					uint _MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
					National.MoveNatToNat(_MF_SEPSRC, _MF_SEPSRCOFS, _MF_SEPTGT, _MF_SEPTGTOFS + _MF_IX1, 2, 2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				byte[] _MF_SRC = _MF_LITBLOCK;
				int _MF_SRCOFS = 78;
				byte[] _MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				int _MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				uint _MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				_MF_SRC = _MF_LCDATA._MF_LCBLOCK;
				_MF_SRCOFS = 3048;
				_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				uint _MF_UINT6 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT6 + _MF_UINT6);
				uint _MF_UINT8 = _MF_LCDATA.bx;
				int _MF_LDTRICNT5 = (int) (_MF_UINT8 + _MF_UINT8);
				// The source field is 128 bytes, but the target length is bx*2 bytes, so only bx
				// characters are written. With bx = 4, eight bytes are written and the position
				// advances by 4.
				National.MoveAlphaToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 128, _MF_LDTRICNT5, true, this);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + (int) _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
				_MF_SRC = _MF_LITBLOCK;
				_MF_SRCOFS = 256;
				_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				uint _MF_UINT10 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT10 + _MF_UINT10);
				// Four bytes make two national characters, so the position advances by 2, not 4.
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 4, 4, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2U), _MF_LCDATA._MF_TLBLOCK, 0);
				// When 3037 is set, one more character from literal 260 is written before the
				// closing character.
				if (_MF_LCDATA._MF_LCBLOCK[3037] != 0) {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 260;
					_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
					_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					_MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
					National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				// Every path through this branch ends with the character from literal 254.
				_MF_SRC = _MF_LITBLOCK;
				_MF_SRCOFS = 254;
				_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				uint _MF_UINT12 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT12 + _MF_UINT12);
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
			}
		}

		/// <summary>
		/// Steps back over specific trailing characters, or closes the current piece of output. In
		/// one case it instead erases a just-written run that matches a string it assembles.
		/// </summary>
		private void _MF_PERFORM_169692_18(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte[] _MF_KEY = new byte[2];
			// The comparison key is one national character produced from the single byte at
			// literal 262.
			National.MoveAlphaToNat(_MF_LITBLOCK, 262, _MF_KEY, 0, 1, 2, true, this);
			byte[] _MF_BUFF = _MF_LCDATA._MF_LINK_NATTGT;
			int _MF_BUFFOFS = _MF_LCDATA._MF_LNKO_NATTGT;
			// This reads the last written character at position-1, so at least one character must
			// already be written.
			uint _MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - (uint) 1;
			int _MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
			if (National.CompareNatToNat(_MF_BUFF, _MF_BUFFOFS + _MF_IX1, _MF_KEY, 0, 2, 2, true) == 0) {
				// Moving the position back by one does not clear that character. The next append
				// simply overwrites it.
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1U), _MF_LCDATA._MF_TLBLOCK, 0);
			}
			// When 3035 is set and 3036 is clear, a trailing character equal to literal 263 is
			// dropped. Otherwise two characters from literal 264 are appended.
			if (_MF_LCDATA._MF_LCBLOCK[3035] != 0 && _MF_LCDATA._MF_LCBLOCK[3036] == 0) {
				_MF_KEY = new byte[2];
				National.MoveAlphaToNat(_MF_LITBLOCK, 263, _MF_KEY, 0, 1, 2, true, this);
				_MF_BUFF = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_BUFFOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - (uint) 1;
				_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
				if (National.CompareNatToNat(_MF_BUFF, _MF_BUFFOFS + _MF_IX1, _MF_KEY, 0, 2, 2, true) == 0) {
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				else {
					byte[] _MF_SRC = _MF_LITBLOCK;
					int _MF_SRCOFS = 264;
					byte[] _MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
					int _MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					uint _MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
					National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 4, 4, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
			}
			else {
				// This branch assembles a comparison string in _MF_LCBLOCK at byte 1000. It starts
				// with one character from literal 50, and ca counts the characters built so far.
				National.MoveAlphaToNat(_MF_LITBLOCK, 50, _MF_LCDATA._MF_LCBLOCK, 1000, 1, 2, true, this);
				_MF_LCDATA.ca = (ushort) 1;
				byte[] _MF_SRC = _MF_LCDATA._MF_LCBLOCK;
				int _MF_SRCOFS = 3048;
				_MF_IX1 = (int) _MF_LCDATA.bx;
				byte[] _MF_TGT = _MF_LCDATA._MF_LCBLOCK;
				int _MF_TGTOFS = 1000;
				int _MF_UINT2_1 = _MF_LCDATA.ca + 1 - 1;
				int _MF_IX1_1 = _MF_UINT2_1 + _MF_UINT2_1;
				uint _MF_UINT4 = _MF_LCDATA.bx;
				int _MF_LDTRICNT3 = (int) (_MF_UINT4 + _MF_UINT4);
				// The bx-character name is placed at character index ca, that is at byte 1000 +
				// ca*2.
				National.MoveAlphaToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1_1, _MF_IX1, _MF_LDTRICNT3, true, this);
				_MF_LCDATA.ca = (ushort) (_MF_LCDATA.ca + (int) _MF_LCDATA.bx);
				// The string ends with four characters from literal 268 when 3036 is set, or three
				// from literal 272 otherwise. For example, bx = 5 with 3036 clear gives ca = 1 + 5
				// + 3 = 9.
				if (_MF_LCDATA._MF_LCBLOCK[3036] != 0) {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 268;
					_MF_TGT = _MF_LCDATA._MF_LCBLOCK;
					_MF_TGTOFS = 1000;
					_MF_UINT2_1 = _MF_LCDATA.ca + 1 - 1;
					_MF_IX1 = _MF_UINT2_1 + _MF_UINT2_1;
					National.MoveAlphaToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 4, 8, true, this);
					_MF_LCDATA.ca = (ushort) (_MF_LCDATA.ca + (int) 4);
				}
				else {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 272;
					_MF_TGT = _MF_LCDATA._MF_LCBLOCK;
					_MF_TGTOFS = 1000;
					_MF_UINT2_1 = _MF_LCDATA.ca + 1 - 1;
					_MF_IX1 = _MF_UINT2_1 + _MF_UINT2_1;
					National.MoveAlphaToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 3, 6, true, this);
					_MF_LCDATA.ca = (ushort) (_MF_LCDATA.ca + (int) 3);
				}
				// The comparison runs only if at least ca characters are written, so the start
				// index position-ca cannot fall below zero.
				if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) >= (uint) _MF_LCDATA.ca) {
					_MF_BUFF = _MF_LCDATA._MF_LINK_NATTGT;
					_MF_BUFFOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					// The output's last ca characters start here. With position 20 and ca 9, they
					// are characters 11 to 19, from byte 22.
					_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - _MF_LCDATA.ca + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
					_MF_UINT2_1 = _MF_LCDATA.ca;
					_MF_IX1_1 = _MF_UINT2_1 + _MF_UINT2_1;
					_MF_KEY = _MF_LCDATA._MF_LCBLOCK;
					int _MF_KEYOFS = 1000;
					_MF_UINT4 = _MF_LCDATA.ca;
					_MF_LDTRICNT3 = (int) (_MF_UINT4 + _MF_UINT4);
					// A match causes an erase only when 3032 is clear and 3034 is set.
					if (National.CompareNatToNat(_MF_BUFF, _MF_BUFFOFS + _MF_IX1, _MF_KEY, _MF_KEYOFS, _MF_IX1_1, _MF_LDTRICNT3, true) == 0 && _MF_LCDATA._MF_LCBLOCK[3032] == 0 && _MF_LCDATA._MF_LCBLOCK[3034] != 0) {
						// Moving back by ca makes the matched run the next place to write. With
						// the numbers above, the position becomes 11.
						Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - (uint) _MF_LCDATA.ca), _MF_LCDATA._MF_TLBLOCK, 0);
						_MF_SRC = _MF_LITBLOCK;
						_MF_SRCOFS = 0;
						_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
						_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
						_MF_UINT4 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_MF_IX1 = (int) (_MF_UINT4 + _MF_UINT4);
						ushort _MF_UINT6 = _MF_LCDATA.ca;
						int _MF_LDTRICNT5 = _MF_UINT6 + _MF_UINT6;
						// The ca characters are overwritten by the literal-0 character repeated.
						// The early return skips the closing characters below.
						National.MoveAllAlphaLitToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 1, _MF_LDTRICNT5, true, this);
						return ;
					}
				}
				// Closing sequence: first the character from literal 275, then 277 if 3036 is set.
				// After that comes literal 275 again when 3032 is set, or else literal 279 when
				// 3031 is set.
				_MF_SRC = _MF_LITBLOCK;
				_MF_SRCOFS = 275;
				_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				if (_MF_LCDATA._MF_LCBLOCK[3036] != 0) {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 277;
					_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
					_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
					National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				if (_MF_LCDATA._MF_LCBLOCK[3032] != 0) {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 275;
					_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
					_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
					National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
				else {
					if (_MF_LCDATA._MF_LCBLOCK[3031] != 0) {
						_MF_SRC = _MF_LITBLOCK;
						_MF_SRCOFS = 279;
						_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
						_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
						_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
						National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
						Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
					}
				}
			}
		}

		/// <summary>
		/// Appends a complete piece in one call: the literal-78 character, the bx-character name
		/// from 3048, four characters from literal 281, then one closing character. The closing
		/// character follows the same 3032/3031 choice that _MF_PERFORM_169692_18 uses.
		/// </summary>
		private void _MF_PERFORM_169692_17(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte[] _MF_SRC = _MF_LITBLOCK;
			int _MF_SRCOFS = 78;
			byte[] _MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
			int _MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
			uint _MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			int _MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
			National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
			Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
			_MF_SRC = _MF_LCDATA._MF_LCBLOCK;
			_MF_SRCOFS = 3048;
			_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
			_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
			_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
			uint _MF_UINT4 = _MF_LCDATA.bx;
			int _MF_LDTRICNT3 = (int) (_MF_UINT4 + _MF_UINT4);
			// As in _MF_PERFORM_169692_19, only bx characters of the 128-byte field are written.
			National.MoveAlphaToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 128, _MF_LDTRICNT3, true, this);
			Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + (int) _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
			_MF_SRC = _MF_LITBLOCK;
			_MF_SRCOFS = 281;
			_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
			_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
			_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
			// Eight bytes make four national characters, which is why the position advances by 4.
			National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 8, 8, true);
			Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4U), _MF_LCDATA._MF_TLBLOCK, 0);
			// The closing character is from literal 275 when 3032 is set, from literal 279 when
			// only 3031 is set, and absent when both are clear.
			if (_MF_LCDATA._MF_LCBLOCK[3032] != 0) {
				_MF_SRC = _MF_LITBLOCK;
				_MF_SRCOFS = 275;
				_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
				_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
				_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
				National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
			}
			else {
				if (_MF_LCDATA._MF_LCBLOCK[3031] != 0) {
					_MF_SRC = _MF_LITBLOCK;
					_MF_SRCOFS = 279;
					_MF_TGT = _MF_LCDATA._MF_LINK_NATTGT;
					_MF_TGTOFS = _MF_LCDATA._MF_LNKO_NATTGT;
					_MF_UINT2 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_MF_IX1 = (int) (_MF_UINT2 + _MF_UINT2);
					National.MoveNatToNat(_MF_SRC, _MF_SRCOFS, _MF_TGT, _MF_TGTOFS + _MF_IX1, 2, 2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U), _MF_LCDATA._MF_TLBLOCK, 0);
				}
			}
		}
	}
}
