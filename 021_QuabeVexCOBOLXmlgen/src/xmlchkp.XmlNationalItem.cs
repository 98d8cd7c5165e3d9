/*
 * Builds output text by appending pieces to target buffers, with a running 32-bit count at offset
 * 0 of _MF_TLBLOCK tracking how much has been written. _MF_PERFORM_169692_46 decodes a 4-byte
 * value and sets up state through other performs. It then picks one of three paths by whether az,
 * bc or neither is set, and along them calls _34 and _33 to append national (two bytes per
 * character) literals and field text to _MF_LINK_NATTGT. _34 and _33 derive each write position
 * from the count and advance it by the characters written, so the count must be current before
 * either runs. _24 works on the single-byte buffer _MF_LINK_TGT, using TE_0002A66B and the 16-bit
 * bound at _MF_TLBLOCK offset 16 that _46 stores to find and blank a matching earlier span.
 */
namespace QuabeVex.COBOL.Xmlgen
{
	using System.Collections.Concurrent;
	using System.Runtime.CompilerServices;
	using QuabeVex.COBOL.Program;

	public partial class xmlchkp:IObjectControl
	{
		/// <summary>
		/// Appends a sequence of national literals and field texts at the current count, choosing
		/// pieces by lengths stored in _MF_TLBLOCK and flag bytes in _MF_LCBLOCK.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_34(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Every numeric _S1 below is a byte offset into this literal table or into _MF_TLBLOCK
			// or _MF_LCBLOCK, whichever is passed as the source.
			byte[] _MF_LITBLOCK = xmlchkp._MF_LITBLOCK;
			int _S1;
			int _S2;
			byte[] _SOURCE;
			int _SOURCE_OFN;
			uint _DIV;
			int _DIST;
			int _CMP_V;
			_S1 = 17;
			_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
			_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
			// _DIV is the count at offset 0 (the +1U-1U turns the next 1-based position back into
			// a 0-based index); doubling it gives a byte offset because each national character is
			// two bytes, so a count of 10 writes at byte 20 past _MF_LNKO_NATTGT.
			_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_DIST = (int) (_DIV + _DIV);
			National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
			// Advances the count by one character, the 2-byte literal's length; every append in
			// this file adds its byte length halved.
			Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			// A nonzero 16-bit length at offset 28 selects the single-byte text at _MF_TLBLOCK
			// 3032, converted to national; otherwise a nonzero length at offset 30 selects
			// national text already at 4032; if both are zero neither is written.
			if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0U)
			{
				_S1 = 3032;
				_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
				_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
				_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_DIST = (int) (_DIV + _DIV);
				_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
				_S2 = (int) (_DIV + _DIV);
				// The destination length is twice the stored length, so a length of 5 writes 10
				// bytes and the count then advances by 5; 1000 is the source field's size.
				National.MoveAlphaToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 1000, _S2, true, this);
				Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
				_S1 = 164;
				_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
				_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
				_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_DIST = (int) (_DIV + _DIV);
				National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
				Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			else
			{
				if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0U)
				{
					_S1 = 4032;
					_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_DIST = (int) (_DIV + _DIV);
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
					_S2 = (int) (_DIV + _DIV);
					// Copied as national without conversion; 2000 is the source field's size and
					// the count advances by the length at offset 30.
					National.MoveNatToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2000, _S2, true);
					Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
					_S1 = 164;
					_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_DIST = (int) (_DIV + _DIV);
					National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
				}
			}
			// Flag bytes add optional literals: 3021 adds four characters, and 3025, which
			// _MF_PERFORM_169692_46 sets to 1, adds one.
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				_S1 = 1;
				_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
				_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
				_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_DIST = (int) (_DIV + _DIV);
				National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 8, 8, true);
				Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			if (_MF_LCDATA._MF_LCBLOCK[3025] == 1)
			{
				_S1 = 9;
				_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
				_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
				_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
				_DIST = (int) (_DIV + _DIV);
				National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
				Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			_S1 = 3048;
			_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
			_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
			_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_DIST = (int) (_DIV + _DIV);
			// bx is the character count taken from the 128-byte field at _MF_LCBLOCK 3048; with bx
			// zero the count is unchanged.
			_DIV = _MF_LCDATA.bx;
			_S2 = (int) (_DIV + _DIV);
			National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 128, _S2, true, this);
			Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
			// Runs only when the byte at _MF_TLBLOCK 8 is set and a length at 24 or 26 is nonzero;
			// it writes a six-character literal, the same optional 3032 or 4032 text as above but
			// with literal 164 before it instead of after, a two-character literal, one of two
			// texts, and a closing one-character literal.
			if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
			{
				if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0U || Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) != 0U)
				{
					_S1 = 166;
					_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_DIST = (int) (_DIV + _DIV);
					National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 12, 12, true);
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0U)
					{
						_S1 = 164;
						_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
						_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_DIST = (int) (_DIV + _DIV);
						National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
						Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
						_S1 = 3032;
						_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
						_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_DIST = (int) (_DIV + _DIV);
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
						_S2 = (int) (_DIV + _DIV);
						National.MoveAlphaToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 1000, _S2, true, this);
						Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
					}
					else
					{
						if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0U)
						{
							_S1 = 164;
							_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
							_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
							_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
							_DIST = (int) (_DIV + _DIV);
							National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
							Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
							_S1 = 4032;
							_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
							_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
							_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
							_DIST = (int) (_DIV + _DIV);
							_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
							_S2 = (int) (_DIV + _DIV);
							National.MoveNatToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2000, _S2, true);
							Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
						}
					}
					_S1 = 11;
					_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_DIST = (int) (_DIV + _DIV);
					National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 4, 4, true);
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
					// The length at 24 takes the single-byte text at _MF_TLBLOCK 32; otherwise the
					// enclosing test guarantees the length at 26 is nonzero, and the national text
					// at 1032 is used.
					if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0U)
					{
						_S1 = 32;
						_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
						_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_DIST = (int) (_DIV + _DIV);
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2);
						_S2 = (int) (_DIV + _DIV);
						National.MoveAlphaToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 1000, _S2, true, this);
						Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
					}
					else
					{
						_S1 = 1032;
						// Here _DIST holds the source length in bytes, _S2 the destination byte
						// offset and _CMP_V the destination length, unlike the other blocks; both
						// lengths are twice the value at 26.
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2);
						_DIST = (int) (_DIV + _DIV);
						_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
						_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
						_S2 = (int) (_DIV + _DIV);
						_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2);
						_CMP_V = (int) (_DIV + _DIV);
						National.MoveNatToNat(_MF_LCDATA._MF_TLBLOCK, _S1, _SOURCE, _SOURCE_OFN + _S2, _DIST, _CMP_V, true);
						Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
					}
					_S1 = 78;
					_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
					_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
					_DIST = (int) (_DIV + _DIV);
					National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
				}
			}
			// Appended on every call, whatever the flags, as the final one-character literal.
			_S1 = 15;
			_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
			_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
			_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_DIST = (int) (_DIV + _DIV);
			National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 2, 2, true);
			Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			return;
		}

		/// <summary>
		/// Appends the two-character literal at offset 178 at the current count and advances the
		/// count by two; _MF_PERFORM_169692_46 calls it last on the paths that start with _32.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_33(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LITBLOCK = xmlchkp._MF_LITBLOCK;
			int _S1;
			byte[] _SOURCE;
			int _SOURCE_OFN;
			uint _DIV;
			int _DIST;
			_S1 = 178;
			_SOURCE = _MF_LCDATA._MF_LINK_NATTGT;
			_SOURCE_OFN = _MF_LCDATA._MF_LNKO_NATTGT;
			_DIV = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1U;
			_DIST = (int) (_DIV + _DIV);
			National.MoveNatToNat(_MF_LITBLOCK, _S1, _SOURCE, _SOURCE_OFN + _DIST, 4, 4, true);
			Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
			return;
		}

		/// <summary>
		/// Returns true on every path, whether it stops early after a check by _30 or _22 or falls
		/// through to _20.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_169692_46(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			int _S2;
			byte[] _SOURCE;
			int _SOURCE_OFN;
			int _CMP_V;
			int _CMP_V1;
			_SOURCE = _MF_LCDATA.bt;
			_S2 = _MF_LCDATA.bu;
			// Reads four bytes from bt at bu as a big-endian signed integer: the first byte is
			// sign-extended and each of the three loop passes shifts left eight bits and adds the
			// next unsigned byte, so 00 00 01 02 gives 258 and a first byte of FF gives a negative
			// value before the cast to uint.
			_CMP_V = _S2 + 3;
			_CMP_V1 = (sbyte) _SOURCE[_S2];
			do
			{
				_SOURCE_OFN = _CMP_V1 << 8;
				_S2 = _S2 + 1;
				_CMP_V1 = _SOURCE_OFN + _SOURCE[_S2];
			}
			while (_S2 != _CMP_V);
			_MF_LCDATA.cd = (uint) _CMP_V1;
			this._MF_PERFORM_169692_0(ref _MF_LCDATA);
			// The first byte at _MF_LCBLOCK 3048 is tested only when bx is nonzero; passing
			// Display.IsNumericAlpha sets flag 3025, which makes _MF_PERFORM_169692_34 emit its
			// extra one-character literal.
			if (_MF_LCDATA.bx != 0U && Display.IsNumericAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, 1))
			{
				_MF_LCDATA._MF_LCBLOCK[3025] = 1;
			}
			this._MF_PERFORM_169692_1(ref _MF_LCDATA);
			_S2 = _MF_LCDATA._MF_LNKL_NATTGT;
			// bz is the target's character capacity: the national link length in bytes halved, so
			// 200 bytes gives 100.
			_MF_LCDATA.bz = (uint) _S2 / 2U;
			if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
			{
				if (_MF_LCDATA._MF_LCBLOCK[3028] != 0 && this._MF_PERFORM_169692_30(ref _MF_LCDATA))
				{
					return true;
				}
				// Stores the next 1-based position (count plus one) as a 16-bit value at offset
				// 16, the lower bound of the backward scan in _MF_PERFORM_169692_24; the cast
				// keeps only the low 16 bits.
				Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 16);
			}
			// az, then bc, chooses the path; bv and bw start at bb as is but at be halved, so be
			// is measured in bytes.
			if (_MF_LCDATA.az != null)
			{
				_S2 = _MF_LCDATA.bb;
				_MF_LCDATA.bv = (uint) _S2;
				_MF_LCDATA.bw = (uint) _S2;
				this._MF_PERFORM_169692_6(ref _MF_LCDATA);
				if (_MF_LCDATA._MF_LCBLOCK[3022] != 0)
				{
					if (_MF_LCDATA._MF_LCBLOCK[3024] == 0)
					{
						this._MF_PERFORM_169692_7(ref _MF_LCDATA);
					}
					else
					{
						this._MF_PERFORM_169692_8(ref _MF_LCDATA);
					}
				}
				this._MF_PERFORM_169692_26(ref _MF_LCDATA);
				if (this._MF_PERFORM_169692_22(ref _MF_LCDATA))
				{
					return true;
				}
				// With flag 3026 set and the byte at offset 8 clear, _31 runs alone if bx is zero
				// or flag 3027 is set, else between _32 and _33; otherwise _34 writes its prefix
				// before _31 and _35 follows.
				if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[8] == 0)
				{
					if (_MF_LCDATA.bx == 0U || _MF_LCDATA._MF_LCBLOCK[3027] != 0)
					{
						this._MF_PERFORM_169692_31(ref _MF_LCDATA);
					}
					else
					{
						this._MF_PERFORM_169692_32(ref _MF_LCDATA);
						this._MF_PERFORM_169692_31(ref _MF_LCDATA);
						this._MF_PERFORM_169692_33(ref _MF_LCDATA);
					}
				}
				else
				{
					this._MF_PERFORM_169692_34(ref _MF_LCDATA);
					this._MF_PERFORM_169692_31(ref _MF_LCDATA);
					this._MF_PERFORM_169692_35(ref _MF_LCDATA);
				}
			}
			else
			{
				if (_MF_LCDATA.bc != null)
				{
					_S2 = _MF_LCDATA.be;
					_MF_LCDATA.bv = (uint) _S2 / 2U;
					_MF_LCDATA.bw = _MF_LCDATA.bv;
					this._MF_PERFORM_169692_13(ref _MF_LCDATA);
					if (_MF_LCDATA._MF_LCBLOCK[3022] != 0 && _MF_LCDATA._MF_LCBLOCK[3024] == 0)
					{
						this._MF_PERFORM_169692_14(ref _MF_LCDATA);
					}
					this._MF_PERFORM_169692_36(ref _MF_LCDATA);
					if (this._MF_PERFORM_169692_22(ref _MF_LCDATA))
					{
						return true;
					}
					// Same choice as on the az path, with _37 in place of _31.
					if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[8] == 0)
					{
						if (_MF_LCDATA.bx == 0U || _MF_LCDATA._MF_LCBLOCK[3027] != 0)
						{
							this._MF_PERFORM_169692_37(ref _MF_LCDATA);
						}
						else
						{
							this._MF_PERFORM_169692_32(ref _MF_LCDATA);
							this._MF_PERFORM_169692_37(ref _MF_LCDATA);
							this._MF_PERFORM_169692_33(ref _MF_LCDATA);
						}
					}
					else
					{
						this._MF_PERFORM_169692_34(ref _MF_LCDATA);
						this._MF_PERFORM_169692_37(ref _MF_LCDATA);
						this._MF_PERFORM_169692_35(ref _MF_LCDATA);
					}
				}
				else
				{
					// With neither az nor bc set, both counts start at zero.
					_MF_LCDATA.bv = 0U;
					_MF_LCDATA.bw = 0U;
					if (this._MF_PERFORM_169692_22(ref _MF_LCDATA))
					{
						return true;
					}
					if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
					{
						// TE_0002A66B snapshots the count before _35 and _38 run, giving the fixed
						// position that _MF_PERFORM_169692_24 reads.
						_MF_LCDATA.TE_0002A66B = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
						this._MF_PERFORM_169692_35(ref _MF_LCDATA);
						this._MF_PERFORM_169692_38(ref _MF_LCDATA);
					}
					else
					{
						this._MF_PERFORM_169692_34(ref _MF_LCDATA);
					}
				}
			}
			// Every path that does not return early ends with _20.
			this._MF_PERFORM_169692_20(ref _MF_LCDATA);
			return true;
		}

		/// <summary>
		/// Works on the single-byte buffer _MF_LINK_TGT with 1-based positions: if the byte at
		/// TE_0002A66B is 62, it takes the ca bytes from TE+3 up to the count, searches backward
		/// for an earlier byte 60 followed by the same bytes and ending at TE, and if found and
		/// flag 3033 is clear, fills from that 60 to the count and moves the count back to just
		/// before it.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_24(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _SOURCE;
			int _SOURCE_OFN;
			int _DIST;
			int _CMP_V;
			_SOURCE = _MF_LCDATA._MF_LINK_TGT;
			_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
			_DIST = (int) _MF_LCDATA.TE_0002A66B - 1;
			if (_SOURCE[_SOURCE_OFN + _DIST] == 62)
			{
				// ca = count - TE - 3; with TE 20 and count 30 it is 7, copying positions 23
				// through 29 into _MF_LCBLOCK from offset 0.
				_MF_LCDATA.ca = (ushort) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - _MF_LCDATA.TE_0002A66B - 3U);
				_SOURCE = _MF_LCDATA._MF_LINK_TGT;
				_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
				_DIST = (int) _MF_LCDATA.TE_0002A66B + 3 - 1;
				_CMP_V = _MF_LCDATA.ca;
				Alphanumeric.MoveAlphaToAlpha(_SOURCE, _SOURCE_OFN + _DIST, _MF_LCDATA._MF_LCBLOCK, 0, _CMP_V, _CMP_V);
				_MF_LCDATA.TS_0002A6CC = _MF_LCDATA.TE_0002A66B;
				// Walks TS down from TE, stopping at a byte 60 or when TS reaches the 16-bit bound
				// at _MF_TLBLOCK 16; the bound position itself is never tested, and reaching it
				// means no match.
				while (_MF_LCDATA.TS_0002A6CC != Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 16, 2))
				{
					_SOURCE = _MF_LCDATA._MF_LINK_TGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
					_DIST = (int) _MF_LCDATA.TS_0002A6CC - 1;
					if (_SOURCE[_SOURCE_OFN + _DIST] == 60)
					{
						break;
					}
					_MF_LCDATA.TS_0002A6CC = _MF_LCDATA.TS_0002A6CC - 1U;
				}
				if (_MF_LCDATA.TS_0002A6CC != Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 16, 2))
				{
					_SOURCE = _MF_LCDATA._MF_LINK_TGT;
					_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
					_DIST = (int) _MF_LCDATA.TS_0002A6CC + 1 - 1;
					_CMP_V = _MF_LCDATA.ca;
					// Compares the ca bytes just after the found position, from TS+1 on, with the
					// copied run.
					if (Alphanumeric.CompareAlphaToAlpha(_SOURCE, _SOURCE_OFN + _DIST, _MF_LCDATA._MF_LCBLOCK, 0, _CMP_V, _CMP_V) == 0)
					{
						// C1 is the position just past those bytes; with TS 12 in the example, C1
						// = 12 + 7 + 1 = 20, which must equal TE for the fill to happen.
						_MF_LCDATA.C1_0002A72D = _MF_LCDATA.TS_0002A6CC + _MF_LCDATA.ca + 1U;
						_SOURCE = _MF_LCDATA._MF_LINK_TGT;
						_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
						_DIST = (int) _MF_LCDATA.C1_0002A72D - 1;
						if (_SOURCE[_SOURCE_OFN + _DIST] == 62 && _MF_LCDATA.C1_0002A72D == _MF_LCDATA.TE_0002A66B && _MF_LCDATA._MF_LCBLOCK[3033] == 0)
						{
							_SOURCE = _MF_LCDATA._MF_LINK_TGT;
							_SOURCE_OFN = _MF_LCDATA._MF_LNKO_TGT;
							_DIST = (int) _MF_LCDATA.TS_0002A6CC - 1;
							// The fill runs from TS through the count inclusive, 30 - 12 + 1 = 19
							// bytes in the example; flag 3030 picks fill byte 64 over 32.
							_CMP_V = (int) ((long) Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - (long) _MF_LCDATA.TS_0002A6CC + 1L);
							if (_MF_LCDATA._MF_LCBLOCK[3030] != 0)
							{
								Alphanumeric.InitBlock(_SOURCE, _SOURCE_OFN + _DIST, (byte) 64, _CMP_V);
							}
							else
							{
								Alphanumeric.InitBlock(_SOURCE, _SOURCE_OFN + _DIST, (byte) 32, _CMP_V);
							}
							// Sets the count to TS - 1, 11 in the example, so the next write
							// starts where the filled span began.
							Comp5.Store32bit((int) _MF_LCDATA.TS_0002A6CC - 1, _MF_LCDATA._MF_TLBLOCK, 0);
						}
					}
				}
			}
			return;
		}
	}
}
